using bravator.Helpers;
using Xunit;

namespace Tests.Web
{
    // The download actions (File, Import, CallSheet) name the content type of a file by its extension.
    public class MimeTypesTests
    {
        [Fact]
        public void ExtensionIsMatchedWithoutDotOrCaseAndTheLastListingWins()
        {
            Assert.Equal("image/png", MimeTypes.GetMIMEType("PNG"));
            Assert.Equal("image/pjpeg", MimeTypes.GetMIMEType(".jpg"));
            Assert.Equal("application/octet-stream", MimeTypes.GetMIMEType(".nosuchext"));
        }
    }
}
