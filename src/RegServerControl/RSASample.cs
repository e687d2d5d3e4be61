/*
 * RSA string encryption with keys passed as Base64 CSP blobs. Encrypt splits the UTF-8 text into
 * blocks that fit PKCS#1 v1.5 padding and concatenates the encrypted blocks. Decrypt undoes this
 * block by block. GetKeyPair writes a new 1024-bit pair as two Base64 files in the program folder.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace RegServerControl
{
    /// <summary>
    /// RSA加解密，密钥为Base64的CSP格式
    /// </summary>
    public class RSASample
    {
        /// <summary>
        /// 公钥加密，超过一块的文本分块加密
        /// </summary>
        public static string Encrypt(string text, string publicKey)
        {
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                rsa.ImportCspBlob(Convert.FromBase64String(publicKey));
                byte[] data = Encoding.UTF8.GetBytes(text);
                // PKCS#1 v1.5 padding (the false argument) takes 11 bytes, so a 1024-bit key holds
                // 128 - 11 = 117 data bytes per block; 300 bytes split into 117, 117 and 66.
                int blockLen = rsa.KeySize / 8 - 11;
                using (MemoryStream ms = new MemoryStream())
                {
                    for (int i = 0; i < data.Length; i += blockLen)
                    {
                        byte[] block = new byte[Math.Min(blockLen, data.Length - i)];
                        Array.Copy(data, i, block, 0, block.Length);
                        byte[] enc = rsa.Encrypt(block, false);
                        ms.Write(enc, 0, enc.Length);
                    }
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        /// <summary>
        /// 私钥解密
        /// </summary>
        public static string Decrypt(string privateKey, string text)
        {
            // The key comes first here, unlike Encrypt.
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                rsa.ImportCspBlob(Convert.FromBase64String(privateKey));
                byte[] data = Convert.FromBase64String(text);
                // Each encrypted block is exactly the key size in bytes (128 for 1024 bits), so
                // the input length must be a multiple of it. The blocks are joined before UTF-8
                // decoding, so a character split across two blocks still decodes.
                int blockLen = rsa.KeySize / 8;
                using (MemoryStream ms = new MemoryStream())
                {
                    for (int i = 0; i < data.Length; i += blockLen)
                    {
                        byte[] block = new byte[blockLen];
                        Array.Copy(data, i, block, 0, blockLen);
                        byte[] dec = rsa.Decrypt(block, false);
                        ms.Write(dec, 0, dec.Length);
                    }
                    return Encoding.UTF8.GetString(ms.ToArray());
                }
            }
        }

        /// <summary>
        /// 生成一对1024位密钥，保存在程序目录下
        /// </summary>
        public void GetKeyPair()
        {
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(1024))
            {
                File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PublicKey.txt"), Convert.ToBase64String(rsa.ExportCspBlob(false)));
                File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PrivateKey.txt"), Convert.ToBase64String(rsa.ExportCspBlob(true)));
            }
        }
    }
}
