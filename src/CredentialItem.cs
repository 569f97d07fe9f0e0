/*
 * Describes one credential slot by its CredentialType, with Active and Required flags.
 * EncryptoLicense keeps a list of these items.
 */
using System;

namespace MeltaZo.Encrypto.ModelData
{
    public class CredentialItem
    {
        public CredentialItem()
        {
        }

        public CredentialItem(CredentialType type, Boolean active, Boolean required)
        {
            _type = type;
            _active = active;
            _required = required;
        }

        private CredentialType _type;

        public CredentialType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Starts true, so an item built with the parameterless constructor, as XmlSerializer
        /// builds it, is active unless its data sets otherwise.
        /// </summary>
        private Boolean _active = true;

        public Boolean Active
        {
            get { return _active; }
            set { _active = value; }
        }

        private Boolean _required;

        public Boolean Required
        {
            get { return _required; }
            set { _required = value; }
        }
    }
}
