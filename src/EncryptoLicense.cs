/*
 * Holds the product configuration read from a license file: edition, name, password rules, allowed
 * credentials, allowed cipher and hash ids with their defaults, vault and device behavior, and
 * auto-dismount options. Save serializes the object to XML through XmlSerialize, wraps that XML as
 * Base64 in a SignedLicense/Data element, and writes the wrapper itself as Base64. Load undoes
 * both layers and deserializes. Algorithms are kept as int ids so they serialize as plain numbers;
 * the GetAvailable methods turn them back into objects.
 */
using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Collections.Generic;
using MeltaZo.Encrypto.ModelData.Utilities;

namespace MeltaZo.Encrypto.ModelData
{
	public class EncryptoLicense
	{
		/// <summary>
		/// Not serialized, because its property is XmlIgnore. Only Load sets it to true, so a
		/// license built in code reads false.
		/// </summary>
		private Boolean _configured;

		private String _version = String.Empty;
        /// <summary>
        /// These initial values are what a new instance holds, and what a deserialized license
        /// keeps for any element its XML does not contain.
        /// </summary>
        private Int32 _minimumPasswordLength = 6;
        private String _applicationName = "CE-Secure";
        private InterfaceStyle _interfaceStyle;
        private DeviceListFormat _deviceListFormat = DeviceListFormat.PartitionOnly;

        private ProductEdition _productEdition;

        private Boolean _allowVaultTasks = false;
        private Boolean _allowDeviceTasks = true;

        // credential options
		private List<CredentialItem> _credentialItems = new List<CredentialItem>();

        // crypto options
        private List<Int32> _encryptionAlgIDs = new List<Int32>();
        /// <summary>
        /// Both id lists start empty. PopulateDefaultOptions or the license XML fills them.
        /// </summary>
        private List<Int32> _hashAlgIDs = new List<Int32>(); 
        /// <summary>
        /// The default ids come from the registries' static instances: Aes256 is 1 and Sha1 is 2.
        /// </summary>
        private Int32 _defaultEncryptionID = EncryptionAlg.Aes256.Value;
        private Int32 _defaultHashID = HashAlg.Sha1.Value;

        private String _defaultVaultFilename = "ce-vault";
        
        // vault behavior options
        private Int32 _deviceOpenMountDelay = 1000;
        private Int32 _vaultOpenMountDelay = 5000;
        private Boolean _cacheEncryptPasswordForMounting;
        private Boolean _showVaultFolderColumn = true;
        private Int32 _ntfsThreshold = 4096;

        // auto dismount options
        private Boolean _dismountOnScreenSaver;
        private Boolean _dismountOnUserLogOff = true;
        private Boolean _dismountOnPowerSavingMode;
        private Boolean _dismountOnIdleTimeout;
        private Int32 _dismountOnIdleTimeoutValue = 3;
        
        // new vault options
        private Boolean _fixedEncryptionAlg;
        private Boolean _fixedHashIDAlg;
        /// <summary>
        /// Flags value that combines four members: 0x1 | 0x2 | 0x4 | 0x8 = 0x0F, which is XP, 2000,
        /// 2003 and Vista.
        /// </summary>
        private OperatingSystems _supportedOperatingSystems = OperatingSystems.WindowsXP | OperatingSystems.Windows2000 |
            OperatingSystems.Windows2003 | OperatingSystems.WindowsVista;
        private Int64 _defaultVaultSizeMB = 1;
		
		public EncryptoLicense()
		{
        
		}

		/// <summary>
		/// Appends every registered cipher id and hash id, then resets both defaults. The lists are
		/// not cleared first, so calling this twice, or after Load, leaves each id in a list twice.
		/// </summary>
		public void PopulateDefaultOptions()
		{
			// Populate CryptoOptions
			foreach(EncryptionAlg eAlg in EncryptionAlg.GetValues())
			{
                _encryptionAlgIDs.Add(eAlg.Value);
			}

            _defaultEncryptionID = EncryptionAlg.Aes256.Value;

            foreach(HashAlg hAlg in HashAlg.GetValues())
            {
                _hashAlgIDs.Add(hAlg.Value);
            }

            _defaultHashID = HashAlg.Sha1.Value;
		}

		/// <summary>
		/// Unwraps the file through LoadLicenseFile, then deserializes the root EncryptoLicense
		/// element and marks the result configured. A missing file, bad Base64 or bad XML surfaces
		/// as an exception from File, Convert or XmlDocument.
		/// </summary>
		public static EncryptoLicense Load(string fileName)
		{
			Boolean verified = false;
			XmlDocument signedDoc = new XmlDocument();

			if (!LoadLicenseFile(signedDoc, fileName))
			{
				verified = false;
			}
			else
			{
				verified = true;
			}

			if (verified)
			{
				// The path matches only a root element named EncryptoLicense, which is the name
				// XmlSerializer gives this type. Any other root name yields null, and reading
				// OuterXml on the next line then throws NullReferenceException.
				XmlElement licenseElement = (XmlElement)signedDoc.SelectSingleNode("EncryptoLicense");
				EncryptoLicense licence = (EncryptoLicense)XmlSerialize.DeserializeString(licenseElement.OuterXml, typeof(EncryptoLicense));
				licence._configured = true;
				return licence;
			}
			else
			{
				return null;
			}
		}

		public void Save(string fileName)
		{
			SaveLicense(this, fileName);
		}

		/// <summary>
		/// Serializes the current state, hashes its ASCII bytes with MD5, and returns the 16-byte
		/// digest as 24 Base64 characters. Changing any serialized property changes the result;
		/// Configured does not count. Non-ASCII characters become '?' before hashing.
		/// </summary>
		public String GetHash()
		{
			String contents = XmlSerialize.Serialize(this);

			MD5 md5 = MD5.Create();
			Byte[] buffer = md5.ComputeHash(Encoding.ASCII.GetBytes(contents));
			String hash = Convert.ToBase64String(buffer);

			return hash;
		}

		#region Public Properties

        [XmlIgnore()]
        public Boolean Configured
        {
            get { return _configured; }
            set { _configured = value; }
        }

        public String Version
        {
            get { return _version; }
            set { _version = value; }
        }

        public ProductEdition Edition
        {
            get { return _productEdition; }
            set { _productEdition = value; }
        }

        public Int32 NtfsThreshold
        {
            get { return _ntfsThreshold; }
            set { _ntfsThreshold = value; }
        }

        public Boolean ShowVaultFolderColumn
        {
            get { return _showVaultFolderColumn; }
            set { _showVaultFolderColumn = value; }
        }

        public OperatingSystems OperatingSystems
        {
            get { return _supportedOperatingSystems; }
            set { _supportedOperatingSystems = value; }
        }

        public Boolean CacheEncryptPasswordForMounting
        {
            get { return _cacheEncryptPasswordForMounting; }
            set { _cacheEncryptPasswordForMounting = value; }
        }

        public Int64 DefaultVaultSizeMB
        {
            get { return _defaultVaultSizeMB; }
            set { _defaultVaultSizeMB = value; }
        }

        public Boolean DismountOnScreenSaver
        {
            get { return _dismountOnScreenSaver; }
            set { _dismountOnScreenSaver = value; }
        }

        public Boolean DismountOnUserLogOff
        {
            get { return _dismountOnUserLogOff; }
            set { _dismountOnUserLogOff = value; }
        }

        public Boolean DismountOnPowerSavingMode
        {
            get { return _dismountOnPowerSavingMode; }
            set { _dismountOnPowerSavingMode = value; }
        }

        public Boolean DismountOnIdleTimeout
        {
            get { return _dismountOnIdleTimeout; }
            set { _dismountOnIdleTimeout = value; }
        }

        public Int32 DismountOnIdleTimeoutValue
        {
            get { return _dismountOnIdleTimeoutValue; }
            set { _dismountOnIdleTimeoutValue = value; }
        }

        public String ApplicationName
        {
            get { return _applicationName; }
            set { _applicationName = value; }
        }

        public Int32 MinimumPasswordLength
        {
            get { return _minimumPasswordLength; }
            set { _minimumPasswordLength = value;}
        }

        public InterfaceStyle InterfaceStyle
        {
            get { return _interfaceStyle; }
            set { _interfaceStyle = value; }
        }

        public DeviceListFormat DeviceListFormat
        {
            get { return _deviceListFormat; }
            set { _deviceListFormat = value; }
        }

        public Boolean AllowVaultTasks
        {
            get { return _allowVaultTasks; }
            set { _allowVaultTasks = value; }
        }

        public Boolean AllowDeviceTasks
        {
            get { return _allowDeviceTasks; }
            set { _allowDeviceTasks = value; }
        }

        /// <summary>
        /// This property has no setter, but XmlSerializer still fills it by adding to the list the
        /// getter returns, so items from the XML land here. Callers change the list in place.
        /// </summary>
        public List<CredentialItem> CredentialItems
        {
            get{return _credentialItems;}
        }

        public List<Int32> EncryptionAlgorithmIDs
        {
            get { return _encryptionAlgIDs; }
            set { _encryptionAlgIDs = value; }
        }

        /// <summary>
        /// The property name is also the XML element name, so renaming it would stop existing
        /// license files from filling it.
        /// </summary>
        public Int32 DefaultEncrypionID
        {
            get { return _defaultEncryptionID; }
            set { _defaultEncryptionID = value; }
        }

        public List<Int32> HashAlgorithmIDs
        {
            get { return _hashAlgIDs; }
            set { _hashAlgIDs = value; }
        }

        public Int32 DefaultHashID
        {
            get { return _defaultHashID; }
            set { _defaultHashID = value; }
        }

        public Boolean FixedEncryptionAlgorithm
        {
            get { return _fixedEncryptionAlg; }
            set { _fixedEncryptionAlg = value; }
        }

        public Boolean FixedHashAlgorithm
        {
            get { return _fixedHashIDAlg; }
            set { _fixedHashIDAlg = value; }
        }

        public String DefaultVaultFileName
        {
            get { return _defaultVaultFilename; }
            set { _defaultVaultFilename = value; }
        }

        public Int32 DeviceOpenMountDelay
        {
            get { return _deviceOpenMountDelay; }
            set { _deviceOpenMountDelay = value; }
        }

        public Int32 VaultOpenMountDelay
        {
            get { return _vaultOpenMountDelay; }
            set { _vaultOpenMountDelay = value; }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Maps each stored id through EncryptionAlg.FromValue, keeping list order. An unregistered
        /// id becomes a null entry rather than being dropped, so ids {1, 99} give [Aes256, null]. A
        /// repeated id appears once for each time it is stored.
        /// </summary>
        public List<EncryptionAlg> GetAvailableEncryptionAlgs()
        {
            List<EncryptionAlg> list = new List<EncryptionAlg>();
            foreach(Int32 encID in _encryptionAlgIDs)
            {
                list.Add(EncryptionAlg.FromValue(encID));
            }

            return list;
        }

        /// <summary>
        /// Same mapping for hash ids through HashAlg.FromValue: an unknown id gives a null entry,
        /// so ids {2, 9} give [Sha1, null].
        /// </summary>
        public List<HashAlg> GetAvailableHashAlgs()
        {
            List<HashAlg> list = new List<HashAlg>();
            foreach (Int32 hashID in _hashAlgIDs)
            {
                list.Add(HashAlg.FromValue(hashID));
            }

            return list;
        }

        #endregion Public Methods

        #region Private Methods
        /// <summary>
        /// Reverses SaveDocument in four steps. It reads the whole file, decodes it from Base64
        /// (which ignores the trailing newline), and parses the ASCII wrapper XML. It then decodes
        /// SignedLicense/Data from Base64 and loads the inner license XML into the caller's doc. It
        /// returns true when every step succeeds; any failing step throws instead.
        /// </summary>
        private static Boolean LoadLicenseFile(XmlDocument doc, String fileName)
		{
			ASCIIEncoding encoding = new ASCIIEncoding();
			
            String contents;
			using (StreamReader sr = File.OpenText(fileName)) 
			{ 
				contents = sr.ReadToEnd(); 
			} // using 

			Byte[] bytes = Convert.FromBase64String(contents);
			String signedDocString = encoding.GetString(bytes);

			XmlDocument signedDoc = new XmlDocument();
			// With no resolver set, the parser does not fetch external resources, such as a DTD,
			// that the XML refers to.
			signedDoc.XmlResolver = null;
			signedDoc.LoadXml(signedDocString);

			// If SignedLicense/Data is missing, SelectSingleNode returns null and reading
			// InnerText on the next line throws NullReferenceException.
			XmlElement licenseData = (XmlElement)signedDoc.SelectSingleNode("SignedLicense/Data");
			byte[] licenseBytes = Convert.FromBase64String(licenseData.InnerText);

			doc.XmlResolver = null;
			doc.LoadXml(encoding.GetString(licenseBytes));

			return true;
		}

		/// <summary>
		/// Parses the serialized text into an XmlDocument, because SaveDocument takes a document
		/// rather than a string.
		/// </summary>
		private static void SaveLicense(EncryptoLicense license, String fileName)
		{
			String licenseText = XmlSerialize.Serialize(license);
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(licenseText);
			SaveDocument(doc, fileName);
		}
		/// <summary>
		/// Builds a SignedLicense wrapper with three children in order: Data, Signature and
		/// PublicKey. Data holds the inner XML's ASCII bytes as Base64, and LoadLicenseFile reads
		/// only Data. The whole wrapper is then Base64-encoded and written as one line, replacing
		/// any existing file. Non-ASCII characters become '?' in both layers.
		/// </summary>
		private static void SaveDocument(XmlDocument doc, String fileName)
		{
			ASCIIEncoding encoding = new ASCIIEncoding();
			Byte[] docBytes = encoding.GetBytes(doc.OuterXml);
			
			XmlDocument secure = new XmlDocument();
			
			XmlElement signedLicense = secure.CreateElement("SignedLicense");
			secure.AppendChild(signedLicense);
			XmlElement data = secure.CreateElement("Data");
			data.InnerText = Convert.ToBase64String(docBytes);
			XmlElement signature = secure.CreateElement("Signature");
			XmlElement publicKey = secure.CreateElement("PublicKey");
			signedLicense.AppendChild(data);
			signedLicense.AppendChild(signature);
			signedLicense.AppendChild(publicKey);
			String secureDocContent = secure.OuterXml;

			Byte[] buffer = encoding.GetBytes(secureDocContent);
			using (StreamWriter sw = File.CreateText(fileName)) 
			{
				sw.WriteLine(Convert.ToBase64String(buffer)); 
			} // using 
		}

        #endregion Private Methods
    }
}
