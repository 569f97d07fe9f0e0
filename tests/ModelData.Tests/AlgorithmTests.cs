/*
 * Checks the encryption and hash registries: lookups by id, the size of each registry, and the
 * display names of the algorithms.
 */
using Xunit;

namespace MeltaZo.Encrypto.ModelData.Tests
{
    public class AlgorithmTests
    {
        [Fact]
        public void EncryptionRegistryFindsKnownIdsOnly()
        {
            Assert.Same(EncryptionAlg.Aes128, EncryptionAlg.FromValue(14));
            // For an id with no algorithm, FromValue returns null rather than throwing.
            Assert.Null(EncryptionAlg.FromValue(15));
            Assert.Equal(15, EncryptionAlg.GetValues().Count);
            Assert.Equal("Serpent + Two Fish + AES-256", EncryptionAlg.Serpent_TwoFish_Aes256.ToString());
        }

        [Fact]
        public void HashRegistryFindsKnownIdsOnly()
        {
            Assert.Same(HashAlg.Sha1, HashAlg.FromValue(2));
            // Zero is not a valid hash id.
            Assert.Null(HashAlg.FromValue(0));
            Assert.Equal(3, HashAlg.GetValues().Count);
            Assert.Equal("RIPEMD-160", HashAlg.Ripemd160.ToString());
        }
    }
}
