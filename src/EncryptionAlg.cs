/*
 * A fixed set of cipher choices, built as static instances that each carry a numeric id and a
 * display name. Each instance adds itself to a shared dictionary as it is created. GetValues and
 * FromValue read that dictionary, which is how stored ids, such as the license's id lists, become
 * objects again. The constructor is private, so no code outside the class can add entries.
 */
using System;
using System.Collections.Generic;

namespace MeltaZo.Encrypto.ModelData
{
    public class EncryptionAlg
    {
        /// <summary>
        /// Must be declared before the static instances. Static initializers run in text order, so
        /// if this moved below them, the first Add would hit a null dictionary and the type's
        /// initialization would fail.
        /// </summary>
        private static Dictionary<int, EncryptionAlg> _htEncryptionAlgs = 
            new Dictionary<int, EncryptionAlg>();

        public static EncryptionAlg None = new EncryptionAlg(0, "None");

        public static EncryptionAlg Aes256 = new EncryptionAlg(1, "AES-256");
        public static EncryptionAlg Blowfish = new EncryptionAlg(2, "Blowfish");
        public static EncryptionAlg Cast = new EncryptionAlg(3, "CAST");
        public static EncryptionAlg Serpent = new EncryptionAlg(4, "Serpent");
        public static EncryptionAlg TripleDES = new EncryptionAlg(5, "Triple-DES");

        public static EncryptionAlg TwoFish = new EncryptionAlg(6, "Two Fish");
        public static EncryptionAlg TwoFish_Aes256 = new EncryptionAlg(7, "Two Fish + AES-256");
        public static EncryptionAlg Serpent_TwoFish_Aes256 = new EncryptionAlg(8, "Serpent + Two Fish + AES-256");
        public static EncryptionAlg Aes256_Serpent = new EncryptionAlg(9, "AES-256 + Serpent");
        public static EncryptionAlg Aes256_TwoFish_Serpent = new EncryptionAlg(10, "AES-256 + Two Fish + Serpent");

        public static EncryptionAlg Serpent_TwoFish = new EncryptionAlg(11, "Serpent + Two Fish");
        public static EncryptionAlg BlowFish_Aes256 = new EncryptionAlg(12, "Blowfish + AES-256");
        public static EncryptionAlg Serpent_BlowFish_Aes256 = new EncryptionAlg(13, "Serpent + Blowfish + AES-256");

        public static EncryptionAlg Aes128 = new EncryptionAlg(14, "AES-128");

        private int _value;
        private string _name;

        /// <summary>
        /// Adds the new instance under its id. If two static fields reuse an id, this throws during
        /// type initialization, and every later use of the class then fails.
        /// </summary>
        private EncryptionAlg(int value, string name)
        {
            if (_htEncryptionAlgs.ContainsKey(value))
            {
                throw new Exception("Duplicate Encryption Algorithm ID");
            }

            _name = name;
            _value = value;
            _htEncryptionAlgs.Add(value, this);
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// The setter changes only the stored id; the dictionary key stays as it was registered, so
        /// FromValue still finds the object under its old id.
        /// </summary>
        public int Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public override string ToString()
        {
            return this._name;
        }

        /// <summary>
        /// Copies the dictionary's values into a new list, so callers can add to or remove from the
        /// list without touching the registry.
        /// </summary>
        public static List<EncryptionAlg> GetValues()
        {
            List<EncryptionAlg> list = new List<EncryptionAlg>();
            foreach (EncryptionAlg encryptionAlg in _htEncryptionAlgs.Values)
            {
                list.Add(encryptionAlg);
            }

            return list;
        }

        /// <summary>
        /// Returns null for an id that was never registered instead of throwing. For example,
        /// FromValue(1) is Aes256 and FromValue(15) is null.
        /// </summary>
        public static EncryptionAlg FromValue(int value)
        {
            if (!_htEncryptionAlgs.ContainsKey(value))
            {
                return null;
            }

            return _htEncryptionAlgs[value];
        }

    }
}
