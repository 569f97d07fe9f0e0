/*
 * Bundles four password holders (main, admin and two custodial) with a selector that says which
 * ones are in use. CurrentPassword and Authenticate both branch on that selector. Authenticate
 * compares each holder in use with the matching holder of another instance. The selector is
 * XmlIgnore, so an instance rebuilt by XmlSerializer starts as Primary, the enum's zero value.
 */
using System;
using System.Xml.Serialization;

namespace MeltaZo.Encrypto.ModelData
{
    public class CompleteCredentials
    {
        private CredentialType _credentialType;

        [XmlIgnore()]
        public CredentialType CredentialType
        {
            get { return _credentialType; }
            set { _credentialType = value; }
        }

        /// <summary>
        /// Each holder is created up front, so CurrentPassword and Authenticate can read Password
        /// without checking for null on this instance. A setter can still replace a holder with
        /// null.
        /// </summary>
        private PersonalCredential _mainCredential = new PersonalCredential();

        public PersonalCredential MainCredential
        {
            get { return _mainCredential; }
            set { _mainCredential = value; }
        }
    
        private PersonalCredential _adminCredential = new PersonalCredential();

        public PersonalCredential AdminCredential
        {
            get { return _adminCredential; }
            set { _adminCredential = value; }
        }
    
        private PersonalCredential _custodialCredential1 = new PersonalCredential();

        public PersonalCredential CustodialCredential1
        {
            get { return _custodialCredential1; }
            set { _custodialCredential1 = value; }
        }

        private PersonalCredential _custodialCredential2 = new PersonalCredential();

        public PersonalCredential CustodialCredential2
        {
            get { return _custodialCredential2; }
            set { _custodialCredential2 = value; }
        }

        public CompleteCredentials()
        {
        }

        /// <summary>
        /// For Custodial the two passwords are joined in order, so "ab" and "cd" give "abcd"; a
        /// null part counts as empty. A selector outside the three cases throws
        /// InvalidEnumArgumentException.
        /// </summary>
        public string CurrentPassword
        {
            get
            {
                switch(_credentialType)
                {
                    case CredentialType.Administrative:
                        return _adminCredential.Password;
                    case CredentialType.Custodial:
                        return _custodialCredential1.Password + _custodialCredential2.Password;
                    case CredentialType.Primary:
                        return _mainCredential.Password;
                    default:
                        throw new System.ComponentModel.InvalidEnumArgumentException();
                }
            }
        }

        /// <summary>
        /// Only the holders chosen by this instance's type are compared; the target's own
        /// CredentialType is never read. Custodial needs both pairs to match. A mismatch, or a type
        /// outside the three, returns false. A null holder on the target throws from
        /// PersonalCredential.Authenticate.
        /// </summary>
        public Boolean Authenticate(CompleteCredentials target)
        {
            if(target == null) throw new ArgumentNullException("target");

            if(_credentialType == CredentialType.Primary && _mainCredential.Authenticate(target.MainCredential))
            {
                return true;
            }

            if(_credentialType == CredentialType.Administrative && _adminCredential.Authenticate(target.AdminCredential))
            {
                return true;
            }

            if(_credentialType == CredentialType.Custodial && _custodialCredential1.Authenticate(target.CustodialCredential1) && _custodialCredential2.Authenticate(target.CustodialCredential2))
            {
                return true; 
            }

            return false;
        }
    }
}
