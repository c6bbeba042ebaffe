/*
 * A SoundFont entry: display names, file path and where the font came from.
 */
namespace Alnelin.Model
{
    /// <summary>
    /// 音源，sf_type 0 为自带，1 为用户导入
    /// </summary>
    public class Sf_model
    {
        public string Id { get; set; }
        public string cn_name { get; set; }
        public string en_name { get; set; }
        public string sf_file { get; set; }
        public int sf_type { get; set; }
    }
}
