/*
 * Holds one process-wide CacheEx of image data keyed by Guid; CreateImageDataCache creates it
 * once, and ImageDataCache reads it. ImageDataCache stays null until a creation call succeeds.
 * Creation uses double-checked locking around a one-slot semaphore. It creates the directory,
 * moves an older ImageDataCache.sys to ImageDataCache.cache, and caps memory by amount at 1 GB. It
 * returns true when the cache already exists or was just built, and false after logging an
 * exception.
 */
using System;
using System.IO;
using System.Threading;

namespace de.syriRia.Common.Cache
{
    public static class MDCache
    {
        private static CacheEx<Guid, Object> mImageDataCache = null;
        public static Semaphore mInit = new Semaphore(1, 1);

        public static bool CreateImageDataCache(string path)
        {
            if (mImageDataCache == null)
            {
                try
                {
                    mInit.WaitOne();

                    if (mImageDataCache == null)
                    {
                        if (!Directory.Exists(path))
                            Directory.CreateDirectory(path);

                        // The move happens only when no .cache file exists yet, so an existing
                        // cache file is never overwritten.
                        if (File.Exists(System.IO.Path.Combine(path, "ImageDataCache.sys")) && !File.Exists(System.IO.Path.Combine(path, "ImageDataCache.cache")))
                        {
                            File.Move(System.IO.Path.Combine(path, "ImageDataCache.sys"), System.IO.Path.Combine(path, "ImageDataCache.cache"));
                        }


                        string imageDataCachePath = System.IO.Path.Combine(path, "ImageDataCache.cache");

                        mImageDataCache = new CacheEx<Guid, object>(imageDataCachePath);
                        mImageDataCache.MemoryExpirationAmount = 1024 * 1024 * 1024; // 1 GB
                        mImageDataCache.MemoryExpirationMode = ExpirationModeConstant.Amount;
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    Diagnostics.Verboser.WriteLineError(ex);

                }
                finally
                {
                    mInit.Release();
                }


            }
            else
                return true;

            return false;

        }

        public static CacheEx<Guid, Object> ImageDataCache
        {
            get { return mImageDataCache; }
        }
    }
}
