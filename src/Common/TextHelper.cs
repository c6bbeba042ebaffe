/*
 * Makes random alphanumeric strings from a single shared Random.
 */
using System;
using System.Text;

namespace Alnelin.Common
{
    public class TextHelper
    {
        /// <summary>
        /// One shared instance, so calls made close together do not start from the same seed.
        /// </summary>
        private static readonly Random random = new Random();

        /// <summary>
        /// 生成指定长度的随机字母数字串（用于文件名）
        /// </summary>
        public static string GenerateRandomString(int length)
        {
            const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
            StringBuilder sb = new StringBuilder();
            // Random is not thread-safe, so every draw is serialized on it.
            lock (random)
            {
                // A length of 0 or less gives an empty string.
                for (int i = 0; i < length; i++)
                {
                    sb.Append(chars[random.Next(chars.Length)]);
                }
            }
            return sb.ToString();
        }
    }
}
