/*
 * Prepares the Leadtools codec library once per process and hands out configured codec instances.
 * The static constructor runs before the first member is used. It registers RasterCodecs.Shutdown
 * for application exit, unlocks the listed support types, and then calls RasterCodecs.Startup.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using System.Management;

using Leadtools;
using Leadtools.Codecs;

using de.syriRia.Diagnostics;

namespace de.syriRia.Common
{
  public static class LeadRasterCodecs
  {
    static LeadRasterCodecs()
    {
      Application.ApplicationExit += new EventHandler(Application_ApplicationExit);

      Unlock();
      RasterCodecs.Startup();
    }

    static void Application_ApplicationExit(object sender, EventArgs e)
    {
      RasterCodecs.Shutdown();
    }

    /// <summary>
    /// Each call returns a new RasterCodecs that loads images into disk-backed, tiled memory and
    /// has its codecs preloaded before it is returned.
    /// </summary>
    public static RasterCodecs GetRasterCodecs()
    {
      RasterCodecs rastercodecs = new RasterCodecs();
      rastercodecs.Options.Load.DiskMemory = true;
      rastercodecs.Options.Load.TiledMemory = true;
      rastercodecs.PreloadCodecs(32, 32, null);

      return rastercodecs;
    }

    public static void Unlock()
    {
      RasterSupport.Unlock(RasterSupportType.Codecs, "CODECS_UNLOCK_KEY");
      RasterSupport.Unlock(RasterSupportType.Config, "CONFIG_UNLOCK_KEY");
      RasterSupport.Unlock(RasterSupportType.Document, "DOCUMENT_UNLOCK_KEY");
      RasterSupport.Unlock(RasterSupportType.ImageForge, "IMAGEFORGE_UNLOCK_KEY");
      RasterSupport.Unlock(RasterSupportType.Annotations, "ANNOTATIONS_UNLOCK_KEY");
    }
  }
}
