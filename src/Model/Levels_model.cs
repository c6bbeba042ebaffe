/*
 * Named groups of chord progressions, each progression stored as a short text string.
 */
using System.Collections.Generic;

namespace Alnelin.Model
{
    /// <summary>
    /// 和弦进行分组
    /// </summary>
    public class Levels_model
    {
        public int Id { get; set; }
        public string cn_name { get; set; }
        public string en_name { get; set; }
        public List<level_model> levels { get; set; } = new List<level_model>();
    }

    /// <summary>
    /// 和弦进行，txt 为级数数字与 '-'
    /// </summary>
    public class level_model
    {
        public string cn_name { get; set; }
        public string en_name { get; set; }
        public string txt { get; set; }
    }
}
