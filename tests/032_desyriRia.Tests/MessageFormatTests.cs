using Xunit;

namespace Part032.Tests
{
    // 005's message helpers fill every placeholder of their text.
    public class MessageFormatTests
    {
        // Catches this fault: the duplicate-image text has two placeholders, but its helper passed one value and threw a FormatException.
        [Fact]
        public void DuplicateImageMessageNamesTheImageAndWhereItIsAlreadyImported()
        {
            Assert.Equal(@"Bild a.dcm: Die Datei ist bereits unter C:\Bilder\a.dcm importiert, die Datei wird nicht importiert.",
                de.syriRia.Messages.evtConverter18DuplicateImageFormat("a.dcm", @"C:\Bilder\a.dcm"));
        }
    }
}
