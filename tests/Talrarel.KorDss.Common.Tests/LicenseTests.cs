/*
 * Checks that the licence reader refuses text that is not a valid key, and that the AES string
 * helpers give back the original text only under the secret it was encrypted with.
 */
using Talrarel.KorDss.Common.Enums;
using Talrarel.KorDss.Common.Utilities;
using Xunit;

namespace Talrarel.KorDss.Common.Tests
{
    /// <summary>
    /// The licence check and the encryption it rests on.
    /// </summary>
    public class LicenseTests
    {
        /// <summary>
        /// Three inputs run with encrypted set and one without. Every one must make GetFeatureSet
        /// return false and leave both out values at Unknown.
        /// </summary>
        [Theory]
        [InlineData("LICENSE_KEY_PLACEHOLDER", true)]
        [InlineData("bm90IGEga2V5IGF0IGFsbCwganVzdCBCYXNlNjQgdGV4dCBvZiBzb21lIGxlbmd0aA==", true)]
        [InlineData("   ", true)]
        [InlineData("not a key", false)]
        public void GetFeatureSet_RefusesThePlaceholderAndTextThatIsNoKey(string text, bool encrypted)
        {
            PlatformProductType product;
            FeatureSetType featureSet;

            Assert.False(LicenseGenerator.GetFeatureSet(text, encrypted, out product, out featureSet));
            Assert.Equal(PlatformProductType.Unknown, product);
            Assert.Equal(FeatureSetType.Unknown, featureSet);
        }

        [Fact]
        public void Crypto_RoundTripsUnderTheSameSecretOnly()
        {
            var cipher = Crypto.EncryptStringAES("Sonde 12A000001 ° µS/cm", "first secret");

            // Two encryptions of the same text differ, so a check must compare decrypted text,
            // never cipher text.
            Assert.NotEqual(cipher, Crypto.EncryptStringAES("Sonde 12A000001 ° µS/cm", "first secret"));
            Assert.Equal("Sonde 12A000001 ° µS/cm", Crypto.DecryptStringAES(cipher, "first secret"));
            // Here a wrong secret yields different text rather than an exception.
            Assert.NotEqual("Sonde 12A000001 ° µS/cm", Crypto.DecryptStringAES(cipher, "other secret"));
        }
    }
}
