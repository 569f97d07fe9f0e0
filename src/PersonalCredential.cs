/*
 * Wraps one password. Authenticate compares it with another credential's password using string ==,
 * which is ordinal, so two null passwords match. A null target throws ArgumentNullException.
 */
using System;

namespace MeltaZo.Encrypto.ModelData
{
    public class PersonalCredential
    {
        private String _password;

        public String Password
        {
            get { return _password; }
            set { _password = value; }
        }

        public PersonalCredential()
        {
        }

        public Boolean Authenticate(PersonalCredential target)
        {
            if(target == null) throw new ArgumentNullException("target");

            if(target.Password == _password) return true;

            return false;
        }
    }
}
