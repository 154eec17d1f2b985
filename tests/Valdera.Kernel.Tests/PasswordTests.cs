/*
 * Checks that UbiPassword salts its hashes: the same password hashed twice gives two different
 * strings, both of which match it, while a password that differs only in case matches neither.
 */
using Valdera.Kernel.Core;
using Xunit;

namespace Valdera.Kernel.Tests
{
    public class PasswordTests
    {
        [Fact]
        public void SaltedHashMatchesOnlyTheRightPassword()
        {
            string first = UbiPassword.EncryptPassword("Secret#2024");
            string second = UbiPassword.EncryptPassword("Secret#2024");

            Assert.NotEqual(first, second);
            Assert.True(UbiPassword.Matches("Secret#2024", first));
            Assert.True(UbiPassword.Matches("Secret#2024", second));
            Assert.False(UbiPassword.Matches("secret#2024", first));
        }
    }
}
