// Library rules the jobs rest on: file size text (grid, space info) and password strength (005).
using System.Globalization;
using System.Threading;
using Cyrivik.Dropbox.CommonLibrary;
using Cyrivik.Dropbox.HelpingExtensions;
using Xunit;

namespace Cyrivik.Dropbox.Tests
{
    public class RuleTests : UiTest
    {
        [Theory]
        [InlineData(0, "{0:fs}", "0 bytes")]
        [InlineData(1023, "{0:fs}", "1023 bytes")]
        [InlineData(1536, "{0:fs}", "1.50 KB")]
        [InlineData(1536, "{0:fs1}", "1.5 KB")]
        [InlineData(5242880L, "{0:fs}", "5.00 MB")]
        [InlineData(3221225472L, "{0:fs}", "3.00 GB")]
        [InlineData(1536, "{0:N0}", "1,536")]
        [InlineData("n/a", "{0:fs}", "n/a")]
        public void FileSize_IsShownInBytesKbMbGb(object size, string format, string text)
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try { Assert.Equal(text, string.Format(new FileSizeFormatProvider(), format, size)); }
            finally { Thread.CurrentThread.CurrentCulture = culture; }
        }

        // Strong: at least three of upper case, lower case, digit, other character.
        [Theory]
        [InlineData("Abcdef1", true)]
        [InlineData("abc!1", true)]
        [InlineData("ABC def", true)]
        [InlineData("abcdef12", false)]
        [InlineData("ABCDEF", false)]
        public void Password_IsStrongWithThreeKindsOfCharacters(string password, bool strong)
        {
            Assert.Equal(strong, password.IsPasswordStrong());
        }
    }
}
