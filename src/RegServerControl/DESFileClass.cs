/*
 * Encrypts or decrypts a whole file with DES set up by ClassDesPwd.CreateDes, so the password's
 * first 8 characters serve as key and IV. Transform reads the input fully into memory, then writes
 * it through a CryptoStream into outFile, which is created or overwritten.
 */
using System.IO;
using System.Security.Cryptography;

namespace RegServerControl
{
    /// <summary>
    /// DES文件加解密
    /// </summary>
    public static class DESFileClass
    {
        public static void EncryptFile(string inFile, string outFile, string password)
        {
            using (DESCryptoServiceProvider des = ClassDesPwd.CreateDes(password))
            {
                Transform(inFile, outFile, des.CreateEncryptor());
            }
        }

        public static void DecryptFile(string inFile, string outFile, string password)
        {
            using (DESCryptoServiceProvider des = ClassDesPwd.CreateDes(password))
            {
                Transform(inFile, outFile, des.CreateDecryptor());
            }
        }

        private static void Transform(string inFile, string outFile, ICryptoTransform transform)
        {
            byte[] data = File.ReadAllBytes(inFile);
            using (FileStream fs = new FileStream(outFile, FileMode.Create, FileAccess.Write))
            using (CryptoStream cs = new CryptoStream(fs, transform, CryptoStreamMode.Write))
            {
                // Disposing the CryptoStream writes or checks the final padded block; when
                // decrypting with a wrong password the padding check can throw here, after outFile
                // was already created.
                cs.Write(data, 0, data.Length);
            }
        }
    }
}
