/*
 * Checks that a licence saved to a temporary file loads back with the same fields and hash, and
 * that the default options offer every algorithm.
 */
using System.IO;
using Xunit;

namespace MeltaZo.Encrypto.ModelData.Tests
{
    public class LicenceTests
    {
        [Fact]
        public void SaveThenLoadKeepsTheLicenceAndItsHash()
        {
            string path = Path.GetTempFileName();
            EncryptoLicense licence = new EncryptoLicense();
            licence.PopulateDefaultOptions();
            licence.Edition = ProductEdition.Professional;
            licence.Version = "2.1";
            // A single Custodial item with the flag set to true lets the test check that its type
            // and Required survive the round trip.
            licence.CredentialItems.Add(new CredentialItem(CredentialType.Custodial, true, true));
            // Two flags are combined to show that a multi-value OperatingSystems mask is kept
            // whole.
            licence.OperatingSystems = OperatingSystems.WindowsXP | OperatingSystems.WindowsME;
            licence.DefaultEncrypionID = EncryptionAlg.Serpent.Value;
            // Replacing the hash list with only Whirlpool narrows GetAvailableHashAlgs to that one
            // algorithm after loading.
            licence.HashAlgorithmIDs = new System.Collections.Generic.List<int> { HashAlg.Whirlpool.Value };
            licence.Save(path);

            EncryptoLicense loaded = EncryptoLicense.Load(path);
            // The file is deleted before the assertions, so a failing assert does not leave it
            // behind.
            File.Delete(path);

            // Configured is false on the object that was saved and true only on the copy read from
            // disk.
            Assert.False(licence.Configured);
            Assert.True(loaded.Configured);
            Assert.Equal(ProductEdition.Professional, loaded.Edition);
            Assert.Equal("2.1", loaded.Version);
            CredentialItem item = Assert.Single(loaded.CredentialItems);
            Assert.Equal(CredentialType.Custodial, item.Type);
            Assert.True(item.Required);
            Assert.Equal(OperatingSystems.WindowsXP | OperatingSystems.WindowsME, loaded.OperatingSystems);
            Assert.Equal(licence.EncryptionAlgorithmIDs, loaded.EncryptionAlgorithmIDs);
            Assert.Equal(EncryptionAlg.Serpent.Value, loaded.DefaultEncrypionID);
            Assert.Equal(new[] { HashAlg.Whirlpool }, loaded.GetAvailableHashAlgs());
            // Equal hashes show that the fields feeding GetHash come back unchanged.
            Assert.Equal(licence.GetHash(), loaded.GetHash());
        }

        [Fact]
        public void DefaultOptionsOfferEveryAlgorithm()
        {
            EncryptoLicense licence = new EncryptoLicense();
            licence.PopulateDefaultOptions();

            // The defaults list the encryption algorithms in the same order as the registry, 15 in
            // all.
            Assert.Equal(EncryptionAlg.GetValues(), licence.GetAvailableEncryptionAlgs());
            Assert.Equal(15, licence.GetAvailableEncryptionAlgs().Count);
            // The default hash list is ordered RIPEMD-160, SHA-1, Whirlpool, and SHA-1 is the
            // default hash.
            Assert.Equal(new[] { HashAlg.Ripemd160, HashAlg.Sha1, HashAlg.Whirlpool }, licence.GetAvailableHashAlgs());
            Assert.Equal(EncryptionAlg.Aes256.Value, licence.DefaultEncrypionID);
            Assert.Equal(HashAlg.Sha1.Value, licence.DefaultHashID);
        }
    }
}
