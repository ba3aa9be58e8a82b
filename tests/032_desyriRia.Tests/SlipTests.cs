using System;
using System.IO;
using System.Net;
using de.syriRia.Net;
using Xunit;

namespace Part032.Tests
{
    /// <summary>Slips of the first commit (survey G2 §8) that are mended; each test failed before the mend.</summary>
    public class SlipTests
    {
        [Fact]
        public void UdpSweepLeavesTheCallersEndPointAlone()
        {
            IPEndPoint ep = new IPEndPoint(IPAddress.Loopback, 0);
            Assert.True(UdpDispatcher.Send("H032-sweep", new byte[] { 1 }, ep));
            Assert.Equal(0, ep.Port);
        }

        [Fact]
        public void ImageDataCachePathCreatesTheCacheFolderUnderAnExistingParent()
        {
            string parent = Path.Combine(Path.GetTempPath(), "h032-cache-" + Guid.NewGuid());
            Directory.CreateDirectory(parent);
            ConnectionSettings settings = new ConnectionSettings();
            settings.ImageDataCachePath = Path.Combine(parent, "Cache");
            Assert.True(Directory.Exists(settings.ImageDataCachePath));
        }
    }
}

namespace Part032.Tests
{
    using de.syriRia.Common;
    using de.syriRia.Common.Resources;

    public class ResourceKeySlipTests
    {
        [Fact]
        public void QueryRetrieveModuleNamesUseTheScuKeys()
        {
            // the module is the query/retrieve SCU; its names were looked up under ...Scp keys that do not exist
            Assert.Equal(strings.str146shDispDQScu, KnownModules.GetShortDisplayName(230));
        }

        [Fact]
        public void CentigrayUnitUsesItsResourceKey()
        {
            Assert.Equal(strings.strImageAreaDoseProductUnit_cGy_cm2, Unit.GetDisplayText(ImageAreaDoseProductUnit.cGy_cm2));
        }
    }
}
