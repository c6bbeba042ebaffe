/*
 * Turns a string into uppercase hex ciphertext with AES, and provides a Decrypt that hands its
 * input back unchanged.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Alnelin.Common
{
    public class AESHelper
    {
        /// <summary>
        /// 登录字段的编码：AES-128 ECB（密钥不足 16 字节补 0），输出十六进制
        /// </summary>
        public static string Encrypt_None(string text, string key)
        {
            // The key's UTF-8 bytes are cut or zero-padded to exactly 16, e.g. a 3-byte key is
            // followed by 13 zero bytes, which always selects AES-128.
            byte[] keyBytes = new byte[16];
            byte[] k = Encoding.UTF8.GetBytes(key);
            Array.Copy(k, keyBytes, Math.Min(k.Length, keyBytes.Length));
            using (Aes aes = Aes.Create())
            {
                aes.Key = keyBytes;
                aes.Mode = CipherMode.ECB;
                // PKCS7 always pads to a whole 16-byte block, so a 5-byte text gives 16 bytes, or
                // 32 hex characters.
                aes.Padding = PaddingMode.PKCS7;
                byte[] data = Encoding.UTF8.GetBytes(text);
                byte[] result = aes.CreateEncryptor().TransformFinalBlock(data, 0, data.Length);
                StringBuilder sb = new StringBuilder();
                foreach (byte b in result)
                {
                    sb.Append(b.ToString("X2"));
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// 配置中的地址与密钥：不做解码，原样返回
        /// </summary>
        public static string Decrypt(string text, string key)
        {
            // The key is ignored.
            return text;
        }
    }
}
