/*
 * Checks how CompleteCredentials picks which stored passwords to compare and which password it
 * exposes. The stored CredentialType decides between the main, admin and the two custodial
 * passwords.
 */
using System;
using System.ComponentModel;
using Xunit;

namespace MeltaZo.Encrypto.ModelData.Tests
{
    public class CredentialTests
    {
        /// <summary>
        /// Builds credentials holding one password per role, so each test can vary a single role
        /// and see whether it counts.
        /// </summary>
        private static CompleteCredentials Make(CredentialType type, string main, string admin, string custodial1, string custodial2)
        {
            CompleteCredentials credentials = new CompleteCredentials();
            credentials.CredentialType = type;
            credentials.MainCredential.Password = main;
            credentials.AdminCredential.Password = admin;
            credentials.CustodialCredential1.Password = custodial1;
            credentials.CustodialCredential2.Password = custodial2;
            return credentials;
        }

        [Fact]
        public void AuthenticateChecksThePasswordsOfItsType()
        {
            CompleteCredentials stored = Make(CredentialType.Primary, "main", "admin", "c1", "c2");

            // The candidate is always Primary, so only the stored type chooses what is compared.
            // Under Primary, only the main password matters, and the other three can be anything.
            Assert.True(stored.Authenticate(Make(CredentialType.Primary, "main", "x", "x", "x")));
            // Giving the admin password in the main slot fails, because the comparison is per slot
            // and not against any stored password.
            Assert.False(stored.Authenticate(Make(CredentialType.Primary, "admin", "admin", "c1", "c2")));

            stored.CredentialType = CredentialType.Administrative;
            Assert.True(stored.Authenticate(Make(CredentialType.Primary, "x", "admin", "x", "x")));
            Assert.False(stored.Authenticate(Make(CredentialType.Primary, "main", "x", "c1", "c2")));

            stored.CredentialType = CredentialType.Custodial;
            // Custodial needs both custodial passwords; a wrong value in either one fails, even
            // when the main and admin passwords are right.
            Assert.True(stored.Authenticate(Make(CredentialType.Primary, "x", "x", "c1", "c2")));
            Assert.False(stored.Authenticate(Make(CredentialType.Primary, "main", "admin", "c1", "x")));
            Assert.False(stored.Authenticate(Make(CredentialType.Primary, "main", "admin", "x", "c2")));

            // A null candidate throws ArgumentNullException, both on the composite and on a single
            // credential.
            Assert.Throws<ArgumentNullException>(() => stored.Authenticate(null));
            Assert.Throws<ArgumentNullException>(() => stored.MainCredential.Authenticate(null));
        }

        [Fact]
        public void CurrentPasswordFollowsTheType()
        {
            CompleteCredentials credentials = Make(CredentialType.Primary, "main", "admin", "c1", "c2");
            Assert.Equal("main", credentials.CurrentPassword);

            credentials.CredentialType = CredentialType.Administrative;
            Assert.Equal("admin", credentials.CurrentPassword);

            credentials.CredentialType = CredentialType.Custodial;
            // Custodial joins the two custodial passwords in order: "c1" then "c2" gives "c1c2".
            Assert.Equal("c1c2", credentials.CurrentPassword);

            // Casting 7 gives a value outside the three handled types, so reading CurrentPassword
            // throws instead of returning a default.
            credentials.CredentialType = (CredentialType)7;
            Assert.Throws<InvalidEnumArgumentException>(() => credentials.CurrentPassword);
        }
    }
}
