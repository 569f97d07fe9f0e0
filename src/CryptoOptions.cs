/*
 * Holds one chosen hash and one chosen cipher as HashAlg and EncryptionAlg objects; both are null
 * until set.
 */
namespace MeltaZo.Encrypto.ModelData
{
    public class CryptoOptions
    {
        private HashAlg _hash;

        private EncryptionAlg _encryption;

        public HashAlg Hash
        {
            get { return _hash; }
            set { _hash = value; }
        }

        public EncryptionAlg Encryption
        {
            get { return _encryption; }
            set { _encryption = value; }
        }
    }
}
