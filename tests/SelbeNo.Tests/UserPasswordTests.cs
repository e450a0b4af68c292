using SelbeNo;
using Xunit;

namespace SelbeNoTests
{
    /// <summary>
    /// User.Password stores the MD5 hash of a plain password and keeps a 32-character value.
    /// </summary>
    public class UserPasswordTests
    {
        [Fact]
        public void PlainPasswordIsHashedAndHashIsKept()
        {
            User user = new User { Password = "abc" };
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", user.Password.ToLowerInvariant());

            string stored = user.Password;
            user.Password = stored;
            Assert.Equal(stored, user.Password);
        }
    }
}
