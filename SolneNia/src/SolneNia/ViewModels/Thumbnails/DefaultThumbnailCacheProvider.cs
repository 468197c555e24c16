/*
 * Keeps one open package of the game's thumbnail cache file. It reopens the file when the file's
 * last write time is later than the time recorded at the last open, or when the stored package has
 * a different filename. A missing file, or a failure while opening, results in null, and the
 * failure is logged.
 */
using System;
using System.IO;
using SolneNia.Data.IO.Package;
using SolneNia.Logging;
using SolneNia.Util;

namespace SolneNia.ViewModels.Thumbnails
{
    public class DefaultThumbnailCacheProvider : IThumbnailCachePackageProvider
    {
        private IDBPFPackage package;
        private DateTime package_last_updated;

        public IDBPFPackage GetCache()
        {
            string name = AppGlobals.EAThumbnailCache;
            if (File.Exists(name))
            {
                // With no open package, time stays at MaxValue; the null package alone already
                // forces a load.
                var time = DateTime.MaxValue;
                if (package != null)
                    time = File.GetLastWriteTimeUtc(name);
                if (package == null || time > package_last_updated || package.Filename != name)
                {
                    try
                    {
                        // The file is only opened when it can be read. Otherwise the current
                        // package, which may be stale, is kept.
                        if (File.Exists(AppGlobals.EAThumbnailCache) &&
                            FileUtil.CanReadFile(AppGlobals.EAThumbnailCache))
                        {
                            package?.Dispose();
                            package_last_updated = time;
                            package = new DBPFPackage(AppGlobals.EAThumbnailCache);
                            // The file's write time is recorded after opening, replacing the
                            // placeholder stored just before.
                            package_last_updated = File.GetLastWriteTimeUtc(name);
                        }
                    }
                    catch (Exception e)
                    {
                        BRADATOLog.Instance.Log(e);
                        package = null;
                    }
                }
            }
            else 
                package = null;

            return package;
        }
    }
}
