/*
 * Encrypts and decrypts whole buffers with AES (ECB, zero padding); each call builds a new Aes
 * object from the key and runs one TransformFinalBlock over all of data.
 */
using System.Security.Cryptography;

namespace CommTools
{
    /// <summary>
    /// AES-128 加解密（ECB，零填充）
    /// </summary>
    public static class AesHelper
    {
        public static byte[] AesEncrypt(byte[] data, byte[] key)
        {
            using (ICryptoTransform transform = Create(key).CreateEncryptor())
            {
                return transform.TransformFinalBlock(data, 0, data.Length);
            }
        }

        public static byte[] AesDecrypt(byte[] data, byte[] key)
        {
            using (ICryptoTransform transform = Create(key).CreateDecryptor())
            {
                return transform.TransformFinalBlock(data, 0, data.Length);
            }
        }

        private static Aes Create(byte[] key)
        {
            Aes aes = Aes.Create();
            aes.Key = key;
            aes.Mode = CipherMode.ECB;
            // Output is rounded up to whole 16-byte blocks, so 20 input bytes encrypt to 32.
            aes.Padding = PaddingMode.Zeros;
            return aes;
        }
    }
}
