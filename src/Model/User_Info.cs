/*
 * The signed-in user's profile fields, with defaults for a guest.
 */
namespace Alnelin.Model
{
    /// <summary>
    /// 登录用户
    /// </summary>
    public class User_Info
    {
        public int id { get; set; }
        public string nickname { get; set; } = "";
        public string headpic { get; set; } = "";
        /// <summary>
        /// Defaults to "1", the group that Common.get_auth grants only Audio_OUT.
        /// </summary>
        public string gid { get; set; } = "1";
        public string gname { get; set; } = "";
        public string hy_time { get; set; } = "";
    }
}
