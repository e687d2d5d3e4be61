/*
 * DES-encrypts UTF-8 text and returns Base64, using the first 8 characters of the key string as
 * both key and IV. DESFileClass shares CreateDes, so strings and files use the same key setup.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace RegServerControl
{
    /// <summary>
    /// DES加密
    /// </summary>
    public static class ClassDesPwd
    {
        /// <summary>
        /// DES加密，密钥取key的前8位，返回Base64
        /// </summary>
        public static string DesEncrypt(string text, string key)
        {
            using (DESCryptoServiceProvider des = CreateDes(key))
            using (MemoryStream ms = new MemoryStream())
            {
                using (CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    byte[] data = Encoding.UTF8.GetBytes(text);
                    cs.Write(data, 0, data.Length);
                }
                // ms is read only after the CryptoStream is disposed, because disposal writes the
                // final padded block.
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        /// <summary>
        /// 以key的前8位为密钥和向量
        /// </summary>
        internal static DESCryptoServiceProvider CreateDes(string key)
        {
            // key needs at least 8 characters or Substring throws; non-ASCII characters give more
            // than 8 UTF-8 bytes, which DES rejects as a key size.
            byte[] keyBytes = Encoding.UTF8.GetBytes(key.Substring(0, 8));
            return new DESCryptoServiceProvider() { Key = keyBytes, IV = keyBytes };
        }
    }
}
