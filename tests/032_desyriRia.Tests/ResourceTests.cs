/*
 * Checks that strings, formatted messages, icons and images load from the resource assemblies. The
 * string resources read here return their own key names, so each key is also the expected text.
 */
using System.Drawing;
using de.syriRia.Common;
using Xunit;

namespace Part032.Tests
{
    public class ResourceTests
    {
        [Fact]
        public void StringsAndImagesLoadFromTheResourceAssemblies()
        {
            // 032's strings through its ResourceManager, 005's by the assembly name syriRia.Resourcen
            Assert.Equal("strOK", de.syriRia.Common.Resources.strings.strOK);
            Assert.Equal("strLblAufnahme", ResourceManager.GetResourceString("strLblAufnahme", true));
            Assert.Equal("Betriebsmodus: 7", string.Format(de.syriRia.Messages.msg00010002, 7));
            Icon icon = de.syriRia.Common.Resources.strings.expanded;
            Assert.Equal(16, icon.Width);
            Assert.Equal(16, de.syriRia.Resources.AttachmentHS.Width);
            Assert.NotNull(de.syriRia.Toolbars24g._100__24x24);
        }
    }
}
