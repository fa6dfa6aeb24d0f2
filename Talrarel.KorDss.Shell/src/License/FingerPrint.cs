using System;
using System.Security.Cryptography;
using System.Text;

namespace Talrarel.KorDss.Shell.License
{
    /// <summary>
    /// The fingerprint of this computer that the user quotes when asking for a licence key.
    /// </summary>
    public static class FingerPrint
    {
        /// <summary>
        /// The machine name, processor count and operating system, hashed with SHA-256 and shown as
        /// five groups of four hexadecimal digits.
        /// </summary>
        public static string Value()
        {
            string identifiers = Environment.MachineName + "|" + Environment.ProcessorCount + "|" + Environment.OSVersion.VersionString;
            byte[] hash;
            using (var sha = SHA256.Create())
            {
                hash = sha.ComputeHash(Encoding.UTF8.GetBytes(identifiers));
            }

            string hex = BitConverter.ToString(hash).Replace("-", "");
            return string.Join("-", hex.Substring(0, 4), hex.Substring(4, 4), hex.Substring(8, 4), hex.Substring(12, 4), hex.Substring(16, 4));
        }
    }
}
