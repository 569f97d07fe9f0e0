/*
 * Uses the same pattern as EncryptionAlg for hash choices. Three static instances with ids 1 to 3
 * add themselves to a shared dictionary through the private constructor, and GetValues and
 * FromValue read that dictionary back. There is no entry for id 0, so FromValue(0) returns null.
 */
using System;
using System.Collections.Generic;

namespace MeltaZo.Encrypto.ModelData
{
    public class HashAlg
    {
        /// <summary>
        /// Must stay above the static instances. Their initializers run in text order, and an Add
        /// on a null dictionary would make the type's initialization fail.
        /// </summary>
        private static Dictionary<int, HashAlg> _htHashAlgs = new Dictionary<int, HashAlg>();

        public static HashAlg Ripemd160 = new HashAlg(1, "RIPEMD-160");
        public static HashAlg Sha1 = new HashAlg(2, "SHA-1");
        public static HashAlg Whirlpool = new HashAlg(3, "Whirlpool");

        private int _value;
        private string _name;

        private HashAlg(int value, string name)
        {
            // Reusing an id throws here during type initialization, after which every use of
            // HashAlg fails.
            if (_htHashAlgs.ContainsKey(value))
            {
                throw new Exception("Duplicate Hash Algorithm ID");
            }

            _value = value;
            _name = name;
            _htHashAlgs.Add(value, this);
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public int Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public override string ToString()
        {
            return this._name;
        }

        public static List<HashAlg> GetValues()
        {
            List<HashAlg> list = new List<HashAlg>();
            foreach (HashAlg hashAlg in _htHashAlgs.Values)
            {
                list.Add(hashAlg);
            }

            return list;
        }

        /// <summary>
        /// An unknown id gives null rather than an exception. For example, FromValue(2) is Sha1 and
        /// FromValue(4) is null.
        /// </summary>
        public static HashAlg FromValue(int value)
        {
            if (!_htHashAlgs.ContainsKey(value))
            {
                return null;
            }

            return _htHashAlgs[value];
        }
    }
}
