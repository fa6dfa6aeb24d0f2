/*
 * Builds and reads seven-character license keys that carry a product type and a feature set as
 * single digits. Keys can optionally be passed through Crypto with the class key. GetFeatureSet
 * reverses GenerateLicenseKey's layout by splitting on dots.
 */
using System;
using System.Collections.Generic;
using Talrarel.KorDss.Common.Enums;

namespace Talrarel.KorDss.Common.Utilities
{
    public class LicenseGenerator
    {
        private const string PasswordKey = "<LICENSE_PASSWORD_KEY>";
        public static string GenerateLicenseKey(PlatformProductType platformPlatformProduct, FeatureSetType requestedLicenseMode, bool encrypt)
        {
            var key = Guid.NewGuid().ToString();
            // Seven Guid characters give room for four dots, two digit slots and one random hex
            // character at index 3.
            key = key.Substring(0, 7);
            List<int> toDash = new List<int>{0, 2, 4, 6};

            var k = key.ToCharArray();
            foreach (int index in toDash)
            {
                k[index] = '.';
            }

            // Takes the first digit of each enum value; every current member is below 10. For
            // example, Exo (2) with Premium (3) gives ".2.x.3.", where x is a random hex
            // character.
            k[1] = ((int) platformPlatformProduct).ToString()[0];
            k[5] = ((int) requestedLicenseMode).ToString()[0];

            key = new string(k);

            if (encrypt)
            {
                key = Crypto.EncryptStringAES(key, PasswordKey);
            }

            return key;
        }

        public static bool GetFeatureSet(string key, bool encryptedKey, out PlatformProductType platformPlatformProduct, out FeatureSetType licenseMode)
        {
            // A blank or whitespace-only key returns false with both values Unknown, before any
            // decryption.
            if (key.Trim().Equals(string.Empty))
            {
                platformPlatformProduct = PlatformProductType.Unknown;
                licenseMode = FeatureSetType.Unknown;
                return false;
            }

            if (encryptedKey)
            {
                key = Crypto.DecryptStringAES(key, PasswordKey);
            }

            // ".2.x.3." splits into "", "2", "x", "3", "", so the product sits at index 1 and the
            // feature set at index 3.
            var split = key.Split('.');

            platformPlatformProduct = PlatformProductType.Unknown;
            licenseMode = FeatureSetType.Unknown;
            if (split.Length >= 5)
            {
                // A non-numeric segment makes int.Parse throw.
                platformPlatformProduct = (PlatformProductType) int.Parse(split[1]);
                licenseMode = (FeatureSetType) int.Parse(split[3]);
                return true;
            }

            return false;
        }
    }
}
