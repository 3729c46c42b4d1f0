using Xunit;

namespace RalviDex.Tests
{
    public class OptionsFileTests
    {
        // An options file may hold a password in plain text: it is not taken for cipher text.
        [Fact]
        public void PlainTextIsNotTakenForCipherText()
        {
            var cipher = new StringCipher();
            Assert.False(cipher.IsEncrypted("plain password"));
            Assert.Equal("plain password", cipher.Decrypt("plain password"));
        }
    }
}
