/*
 * A server reply: a status code and a payload of any shape.
 */
namespace Alnelin.Model
{
    /// <summary>
    /// 接口返回
    /// </summary>
    public class Message
    {
        /// <summary>
        /// Common.Post returns a reply with code 0 when the request fails to connect.
        /// </summary>
        public int code { get; set; }
        public object data { get; set; }
    }
}
