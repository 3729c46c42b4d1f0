using Xunit;

namespace RalviDex.Tests
{
    public class OptionsFileTests
    {
        // Server passwords are kept in the options file through StringCipher.
        [Fact]
        public void PasswordRoundTripsThroughTheCipher()
        {
            var cipher = new StringCipher();
            string stored = cipher.Encrypt("s3cr\u00e9t p\u00e4ss");
            Assert.NotEqual("s3cr\u00e9t p\u00e4ss", stored);
            Assert.True(cipher.IsEncrypted(stored));
            Assert.Equal("s3cr\u00e9t p\u00e4ss", cipher.Decrypt(stored));
        }

        [Fact]
        public void PlainTextIsNotTakenForCipherText()
        {
            var cipher = new StringCipher();
            Assert.False(cipher.IsEncrypted("plain password"));
            Assert.Equal("plain password", cipher.Decrypt("plain password"));
        }
    }
}
