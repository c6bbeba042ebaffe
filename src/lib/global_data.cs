/*
 * Holds the program's shared lookup tables and session state as public static fields, none of them
 * readonly, so any code can read or replace them. The three model lists are read from JSON files
 * in the Data folder next to the executable while the class is initialized, which happens the
 * first time any member is touched. The other tables are fixed and built in code. Several tables
 * come in cn/en pairs with the same ids or keys, so a caller can switch language by picking the
 * other table and keep its ids.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Alnelin.Model;
using Newtonsoft.Json;

namespace Alnelin.Main.lib
{
    /// <summary>
    /// Static field initializers run in source order on first use of the class, so the JSON files
    /// are read before any later table exists. If reading or parsing one of them throws, the caller
    /// gets a TypeInitializationException. From then on, every access to any member of this class
    /// throws again, including the fixed tables and user_info.
    /// </summary>
    public class global_data
    {
        /// <summary>
        /// 当前登录用户，id 为 0 表示未登录
        /// </summary>
        public static User_Info user_info = new User_Info();

        public static string CurrentVersion = "1.0.0";

        #region 数据文件（程序目录下 Data 文件夹）
        /// <summary>
        /// A file whose whole text is the JSON literal null leaves this field null, not an empty
        /// list, while an empty JSON array gives an empty list.
        /// </summary>
        public static List<Fengge_model> list_fengge = load<List<Fengge_model>>("fengge.json");
        public static List<Levels_model> list_leves = load<List<Levels_model>>("levels.json");
        public static List<Sf_model> list_sf = load<List<Sf_model>>("sf.json");

        /// <summary>
        /// Builds the startup folder of the application plus Data plus name, so sf.json becomes
        /// &lt;startup folder&gt;\Data\sf.json. If name is an absolute path, Path.Combine drops the
        /// earlier parts and returns name itself.
        /// </summary>
        public static string data_file(string name)
        {
            return Path.Combine(Application.StartupPath, "Data", name);
        }
        /// <summary>
        /// Reads the whole file as text and lets Json.NET map it onto T. A missing file or folder
        /// throws from File.ReadAllText, and malformed JSON throws from JsonConvert. Nothing is
        /// caught here, so during static initialization either error fails the whole class.
        /// </summary>
        private static T load<T>(string name)
        {
            return JsonConvert.DeserializeObject<T>(File.ReadAllText(data_file(name)));
        }
        #endregion

        /// <summary>
        /// 调式：Id 见 Bianqu_BLL 的音阶表
        /// </summary>
        public static List<Diao_model> list_diaoshi_cn = new List<Diao_model>
        {
            new Diao_model(1, "大调"), new Diao_model(2, "自然小调"), new Diao_model(3, "多利亚"), new Diao_model(4, "弗里几亚"),
            new Diao_model(5, "利底亚"), new Diao_model(6, "混合利底亚"), new Diao_model(7, "洛克里亚"),
        };
        /// <summary>
        /// Holds the same ids 1 to 7 in the same order as list_diaoshi_cn, so an id or an index
        /// taken from one list names the same mode in the other.
        /// </summary>
        public static List<Diao_model> list_diaoshi_en = new List<Diao_model>
        {
            new Diao_model(1, "Major"), new Diao_model(2, "Natural Minor"), new Diao_model(3, "Dorian"), new Diao_model(4, "Phrygian"),
            new Diao_model(5, "Lydian"), new Diao_model(6, "Mixolydian"), new Diao_model(7, "Locrian"),
        };
        /// <summary>
        /// 调性：Id 为高于 C 的半音数
        /// </summary>
        public static List<Diao_model> list_diaoxing = new List<Diao_model>
        {
            new Diao_model(0, "C"), new Diao_model(1, "C#"), new Diao_model(2, "D"), new Diao_model(3, "Eb"),
            new Diao_model(4, "E"), new Diao_model(5, "F"), new Diao_model(6, "F#"), new Diao_model(7, "G"),
            new Diao_model(8, "Ab"), new Diao_model(9, "A"), new Diao_model(10, "Bb"), new Diao_model(11, "B"),
        };

        /// <summary>
        /// Keys 1 to 7 map to the single Unicode Roman numeral characters, not to strings built
        /// from the Latin letters I, V and X, so 4 gives Ⅳ as one character.
        /// </summary>
        public static Dictionary<int, string> dic_numTostring = new Dictionary<int, string>
        {
            { 1, "Ⅰ" }, { 2, "Ⅱ" }, { 3, "Ⅲ" }, { 4, "Ⅳ" }, { 5, "Ⅴ" }, { 6, "Ⅵ" }, { 7, "Ⅶ" },
        };
        /// <summary>
        /// Exact inverse of dic_numTostring, so change both tables together. Text typed with Latin
        /// letters, such as IV, is not a key here: the indexer throws KeyNotFoundException for it
        /// and TryGetValue returns false.
        /// </summary>
        public static Dictionary<string, int> dic_stringTonum = new Dictionary<string, int>
        {
            { "Ⅰ", 1 }, { "Ⅱ", 2 }, { "Ⅲ", 3 }, { "Ⅳ", 4 }, { "Ⅴ", 5 }, { "Ⅵ", 6 }, { "Ⅶ", 7 },
        };
        /// <summary>
        /// 和弦格底色，每小节（4 拍）一种
        /// </summary>
        public static Dictionary<int, Color> dic_colors = new Dictionary<int, Color>
        {
            { 0, Color.AliceBlue }, { 1, Color.Honeydew }, { 2, Color.LavenderBlush }, { 3, Color.LightYellow },
            { 4, Color.Lavender }, { 5, Color.MintCream }, { 6, Color.SeaShell }, { 7, Color.Azure },
        };
        /// <summary>
        /// 织体类型：midi_file.Id
        /// </summary>
        public static Dictionary<int, string> dic_midi_type_cn = new Dictionary<int, string>
        {
            { 1, "柱式和弦" }, { 2, "分解和弦" }, { 3, "节奏" }, { 4, "旋律" }, { 5, "多声部" },
        };
        /// <summary>
        /// Uses the same keys 1 to 5 as dic_midi_type_cn, so a texture id gives its name in either
        /// language.
        /// </summary>
        public static Dictionary<int, string> dic_midi_type_en = new Dictionary<int, string>
        {
            { 1, "Block chords" }, { 2, "Arpeggio" }, { 3, "Rhythm" }, { 4, "Melody" }, { 5, "Multi-part" },
        };
        /// <summary>
        /// Keys are strings such as "2", not ints, so a numeric level has to be turned into text
        /// before the lookup.
        /// </summary>
        public static Dictionary<string, string> dic_huyuan_en = new Dictionary<string, string>
        {
            { "1", "Free member" }, { "2", "VIP member" }, { "3", "SVIP member" },
        };

        /// <summary>
        /// The outer key is the language code, cn or en, and the inner key is a message id, so
        /// Lang["en"]["OkText"] gives "OK". Both inner tables hold the same set of ids, so an id
        /// added to only one fails for the other language. The doubled backslash in lbl_yuedui is a
        /// C# escape, and the shown text holds one backslash.
        /// </summary>
        public static Dictionary<string, Dictionary<string, string>> Lang = new Dictionary<string, Dictionary<string, string>>
        {
            {
                "cn", new Dictionary<string, string>
                {
                    { "Login_Exit", "退出" }, { "Login_Denglu", "登录" }, { "Login_WX", "微信登录" }, { "Login_Email", "邮箱登录" },
                    { "Login_palent_email", "邮箱" }, { "Login_palent_password", "密码" },
                    { "login_email_None", "请输入邮箱" }, { "login_password_None", "请输入密码" },
                    { "login_success", "登录成功" }, { "login_Erro", "登录失败，请检查账号和密码" },
                    { "btn_guanwang", "访问官网" }, { "btn_jishu", "技术支持" }, { "btn_QQ", "加入QQ群" },
                    { "Cur_Verin_NO", "当前版本已停用，请下载最新版本" },
                    { "Message_title_info", "提示" }, { "Message_title_erro", "错误" },
                    { "OkText", "确定" }, { "CancelText", "取消" },
                    { "lbl_yueduan_title", "乐段排序" }, { "lbl_Leves_title", "和弦进行" }, { "lbl_yuedui", "乐队\\配置选择" },
                    { "btn_shengcheng", "生成项目" }, { "main_form_btn_daochu", "导出音频" }, { "btn_save_fengge", "保存配置" },
                    { "Message_Xianzhi_Num", "只能输入数字 1-7" },
                    { "Message_file_shengcheng_ok", "文件已生成" }, { "Message_file_shengcheng_erro", "文件生成失败" },
                    { "Message_level_none", "请先输入和弦进行" }, { "Message_yueduan_none", "请先添加乐段" },
                    { "Message_shurumingcheng", "请输入名称" }, { "Message_save_success", "保存成功" },
                    { "Message_rename_success", "重命名成功" }, { "Message_delete", "确定删除吗？" },
                    { "Message_delete_success", "删除成功" }, { "Message_delete_Erro", "删除失败" },
                    { "Message_is_reload", "语言已保存，是否立即重启？" },
                    { "folderBrowserDialog_Description", "请选择文件夹" },
                    { "sf_uplode_ok", "音源导入成功" }, { "sf_uplode_erro", "音源导入失败（须为未导入过的 .sf2 文件）" },
                    { "aunth_buzu", "当前会员等级不支持此功能，请升级会员" },
                    { "xukeshuoming_title", "许可提示" },
                    { "xukeshuoming", "本软件生成的 MIDI 与音频可用于个人创作。所用音源的版权归其作者所有，商业使用前请确认音源的许可。" },
                }
            },
            {
                "en", new Dictionary<string, string>
                {
                    { "Login_Exit", "Exit" }, { "Login_Denglu", "Login" }, { "Login_WX", "WeChat" }, { "Login_Email", "Email" },
                    { "Login_palent_email", "Email" }, { "Login_palent_password", "Password" },
                    { "login_email_None", "Please enter your email" }, { "login_password_None", "Please enter your password" },
                    { "login_success", "Signed in" }, { "login_Erro", "Sign-in failed, check your account and password" },
                    { "btn_guanwang", "Official website" }, { "btn_jishu", "Technical support" }, { "btn_QQ", "Join QQ group" },
                    { "Cur_Verin_NO", "This version is no longer supported, please download the latest version" },
                    { "Message_title_info", "Info" }, { "Message_title_erro", "Error" },
                    { "OkText", "OK" }, { "CancelText", "Cancel" },
                    { "lbl_yueduan_title", "Section order" }, { "lbl_Leves_title", "Chord progression" }, { "lbl_yuedui", "Band\\Preset" },
                    { "btn_shengcheng", "Generate" }, { "main_form_btn_daochu", "Export audio" }, { "btn_save_fengge", "Save preset" },
                    { "Message_Xianzhi_Num", "Only the digits 1-7 can be entered" },
                    { "Message_file_shengcheng_ok", "File created" }, { "Message_file_shengcheng_erro", "File creation failed" },
                    { "Message_level_none", "Enter a chord progression first" }, { "Message_yueduan_none", "Add a section first" },
                    { "Message_shurumingcheng", "Enter a name" }, { "Message_save_success", "Saved" },
                    { "Message_rename_success", "Renamed" }, { "Message_delete", "Delete it?" },
                    { "Message_delete_success", "Deleted" }, { "Message_delete_Erro", "Delete failed" },
                    { "Message_is_reload", "Language saved. Restart now?" },
                    { "folderBrowserDialog_Description", "Choose a folder" },
                    { "sf_uplode_ok", "sound font added" }, { "sf_uplode_erro", "sound font not added (it must be a new .sf2 file)" },
                    { "aunth_buzu", "Your membership doesn't include this feature, please upgrade" },
                    { "xukeshuoming_title", "License Reminder" },
                    { "xukeshuoming", "The MIDI and audio this program makes may be used in your own work. The sound fonts belong to their authors: check a sound font's licence before commercial use." },
                }
            },
        };
    }
}
