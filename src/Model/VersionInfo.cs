namespace Alnelin.Model
{
    /// <summary>
    /// 版本信息，old 为 0 时必须更新
    /// </summary>
    public class VersionInfo
    {
        public string Version { get; set; }
        public int old { get; set; }
    }
}
