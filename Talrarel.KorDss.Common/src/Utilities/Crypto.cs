using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Talrarel.KorDss.Common.Utilities
{
    /// <summary>
    /// AES encryption of text under a key derived from a shared secret. The Base64 result carries
    /// the random salt and IV it was made with, so the same text encrypts differently each time.
    /// </summary>
    public static class Crypto
    {
        private const int SaltSize = 16;
        private const int BlockSize = 16;
        private const int KeySize = 32;
        private const int Iterations = 10000;

        /// <summary>
        /// Encrypts the UTF-8 text and returns it as Base64.
        /// </summary>
        public static string EncryptStringAES(string plainText, string sharedSecret)
        {
            var salt = new byte[SaltSize];
            using (var random = RandomNumberGenerator.Create())
            {
                random.GetBytes(salt);
            }

            using (var aes = CreateAes(sharedSecret, salt))
            using (var output = new MemoryStream())
            {
                aes.GenerateIV();
                output.Write(salt, 0, salt.Length);
                output.Write(aes.IV, 0, aes.IV.Length);

                using (var cryptoStream = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    var plainBytes = Encoding.UTF8.GetBytes(plainText);
                    cryptoStream.Write(plainBytes, 0, plainBytes.Length);
                }

                return Convert.ToBase64String(output.ToArray());
            }
        }

        /// <summary>
        /// Decrypts Base64 made by EncryptStringAES with the same secret. Text that is not such
        /// Base64, or that was made with another secret, gives an empty string.
        /// </summary>
        public static string DecryptStringAES(string cipherText, string sharedSecret)
        {
            try
            {
                var cipherBytes = Convert.FromBase64String(cipherText);
                var cipherLength = cipherBytes.Length - SaltSize - BlockSize;
                if (cipherLength < BlockSize || cipherLength % BlockSize != 0)
                {
                    return string.Empty;
                }

                var salt = new byte[SaltSize];
                Array.Copy(cipherBytes, salt, SaltSize);

                using (var aes = CreateAes(sharedSecret, salt))
                {
                    var iv = new byte[BlockSize];
                    Array.Copy(cipherBytes, SaltSize, iv, 0, BlockSize);
                    aes.IV = iv;

                    using (var decryptor = aes.CreateDecryptor())
                    {
                        var plainBytes = decryptor.TransformFinalBlock(cipherBytes, SaltSize + BlockSize, cipherLength);
                        return Encoding.UTF8.GetString(plainBytes);
                    }
                }
            }
            catch (FormatException)
            {
                return string.Empty;
            }
            catch (CryptographicException)
            {
                return string.Empty;
            }
        }

        private static Aes CreateAes(string sharedSecret, byte[] salt)
        {
            using (var keyDerivation = new Rfc2898DeriveBytes(sharedSecret, salt, Iterations))
            {
                var aes = Aes.Create();
                aes.Key = keyDerivation.GetBytes(KeySize);
                return aes;
            }
        }
    }
}
