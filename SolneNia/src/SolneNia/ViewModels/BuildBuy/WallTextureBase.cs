/*
 * Shared base for wall and corner textures, adding optional size adjustment to import and export.
 * When the wall root's AutoresizeTextures is set, both directions take target dimensions from
 * WallHeightSize.Lookup indexed by Height. Otherwise they fall back to the base Export and Import.
 */
using System.IO;
using SolneNia.Data;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Package;
using SolneNia.Util;
using SolneNia.ViewModels.Generic;

namespace SolneNia.ViewModels.BuildBuy;

public abstract class WallTextureBase : Sims4SwatchTextureBase {
    protected WallTextureBase(ISims4CustomContent parent) : base(parent) { }
    
    protected WallTextureBase(IResourceProvider remoteSource,
        IDBPFPackage localPackage, ISims4CustomContent parent)
        : base(remoteSource, localPackage, parent) { }

    public WallPatternStandalone WallRoot => Root as WallPatternStandalone;

    public abstract int Height { get; }

    public override void Export(string file) {
        if (WallRoot.AutoresizeTextures) {
            // Height must be a valid key in the lookup, or the lookup throws before any file is
            // created.
            WallHeightSize size = WallHeightSize.Lookup[Height];

            using (IBitmap bmp = Image.Bitmap) {
                using (FileStream fs = File.Create(file)) {
                    // Export resizes to the actual size, while Import resizes to the stored size,
                    // so the file on disk and the packed image can differ in dimensions.
                    using (IBitmap img = bmp.Resize(size.ActualWidth, size.ActualHeight)) {
                        // The resized PNG bytes are converted to whatever format the output file's
                        // extension names.
                        byte[] data = TC.ConvertData("png", Path.GetExtension(file), img.SaveBytes(), false);

                        fs.Write(data, 0, data.Length);
                    }
                }
            }
        } else {
            base.Export(file);
        }
    }

    public override void Import(string file) {
        if (WallRoot.AutoresizeTextures) {
            WallHeightSize size = WallHeightSize.Lookup[Height];

            using (FileStream fs = File.OpenRead(file)) {
                using (IBitmap bmp = TC.CreateImage()) {
                    byte[] data = new byte[fs.Length];
                    fs.Read(data, 0, data.Length);

                    // The input is first converted to PNG according to its own extension, so that
                    // LoadBytes receives PNG data.
                    byte[] png = TC.ConvertData(Path.GetExtension(file), "png", data, false);
                    bmp.LoadBytes(png);

                    IBitmap resized = bmp.Resize(size.StoredWidth, size.StoredHeight);
                    // The resized bitmap is DDS-compressed with CompressOption.None and replaces
                    // the image's raw data.
                    Image.RawImageData = TC.DDS.CompressImage(resized, false, CompressOption.None);
                }
            }
        } else {
            base.Import(file);
        }
    }
}
