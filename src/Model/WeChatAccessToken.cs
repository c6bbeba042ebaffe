namespace Alnelin.Model
{
    /// <summary>
    /// 微信 access_token 接口返回
    /// </summary>
    public class WeChatAccessToken
    {
        public string access_token { get; set; }
        public string openid { get; set; }
    }
}
