/*
 * Data shapes for band styles, as they are stored and edited. A style holds its sections, and each
 * section holds instruments, each with its list of pattern files. A saved user setup keeps its
 * key, mode, tempo and per-section instrument choices.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Alnelin.Model
{
    /// <summary>
    /// 乐队风格
    /// </summary>
    public class Fengge_model
    {
        public int Id { get; set; }
        public string cn_name { get; set; }
        public string en_name { get; set; }
        public int Is_auth { get; set; }
        public int Is_user_id { get; set; }
        public int Tempo { get; set; }
        public string Sf_Id { get; set; }
        public string Yueduan_text { get; set; }
        public List<yueduan> Yueduan { get; set; } = new List<yueduan>();
        public List<My_fengge> my_fengge { get; set; } = new List<My_fengge>();

        /// <summary>
        /// A deep copy made by a JSON round trip: the lists and their items are new objects, and
        /// only what Json.NET serializes is carried over.
        /// </summary>
        public Fengge_model Clone()
        {
            return JsonConvert.DeserializeObject<Fengge_model>(JsonConvert.SerializeObject(this));
        }
    }

    /// <summary>
    /// 我的风格配置
    /// </summary>
    public class My_fengge
    {
        public string cn_name { get; set; }
        public string en_name { get; set; }
        public int Diaoshi { get; set; }
        public int Diaoxing { get; set; }
        public int Tempo { get; set; }
        public string Yueduan { get; set; }
        public string Level_global { get; set; }
        public string Sf_Id { get; set; }
        public string Is_Delete { get; set; }
        public int Is_auth { get; set; }
        public int Is_user_id { get; set; }
        public List<yueduan_info> Yueduan_Infos { get; set; } = new List<yueduan_info>();
    }

    /// <summary>
    /// 乐段
    /// </summary>
    public class yueduan
    {
        public string Name { get; set; }
        public List<yue_qi> Yue_qi { get; set; } = new List<yue_qi>();
    }

    /// <summary>
    /// 保存的乐段：乐器选择与和弦
    /// </summary>
    public class yueduan_info
    {
        public List<yue_qi> Yueqi { get; set; } = new List<yue_qi>();
        public string level { get; set; }
    }

    /// <summary>
    /// 乐器，Id 为 GM 音色号
    /// </summary>
    public class yue_qi
    {
        public int Id { get; set; }
        /// <summary>
        /// Read by Bianqu_BLL as a 1-based index into Midi_file; 0 or less means the instrument is
        /// unused.
        /// </summary>
        public int Select_vlaue { get; set; }
        /// <summary>
        /// Each entry is one selectable pattern, which may be split into several voices.
        /// </summary>
        public List<midi_file> Midi_file { get; set; } = new List<midi_file>();
    }

    /// <summary>
    /// 织体 midi，Multiple 非 0 时 file 为 '|' 分隔的多个声部
    /// </summary>
    public class midi_file
    {
        public int Id { get; set; }
        public string file { get; set; }
        public int Multiple { get; set; }
    }
}
