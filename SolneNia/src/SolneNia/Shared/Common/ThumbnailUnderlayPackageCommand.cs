/*
 * Places a user-chosen texture beneath the catalog thumbnail of every swatch in the open custom
 * content. Only documents whose view model is CatalogSims4CustomContent are handled. The image is
 * loaded once, and one thumbnail manager is pointed at each swatch in turn while StampThumbnail
 * updates its thumbnail. The content's own thumbnail manager is refreshed afterwards.
 */
using System.Collections.Generic;
using SolneNia.ViewModels.CAS;
using SolneNia.ViewModels.Generic;
using SolneNia.ViewModels.Thumbnails;

namespace SolneNia.Shared.Common;
public class ThumbnailUnderlayPackageCommand : StudioPackageCommand
{
    public override async void Run(StudioDocumentModel d, params string[] args)
    {
        if (d?.StudioViewModel is not CatalogSims4CustomContent cc)
            return;

        IFilePickerResult sfd = d.Window.GetOpenFilepath(FilePickerOptions.TextureFilePicker());

        if (!sfd.Result)
            return;

        await d.Window.BeginLoading(SolneNia.Resources.Strings.generic_loading, () =>
        {
            IBitmap img = TC.CreateImage();
            img.LoadFile(sfd.FileName);

            CatalogThumbnailManager thumbManager = cc.CreateThumbnailManager();

            foreach (var item in cc.Swatches)
            {
                thumbManager.SwatchResource = item.SwatchResource;

                StampThumbnail(d.Window, thumbManager, img);

                // For CAS items with an opposite-sex version, IsMale is flipped to stamp that
                // thumbnail too, then flipped back so the manager is left as it was found.
                if (thumbManager is CASThumbnailManager cass && cass.HasOpposite)
                {
                    cass.IsMale = !cass.IsMale;
                    StampThumbnail(d.Window, thumbManager, img);
                    cass.IsMale = !cass.IsMale;
                }
            }
        });

        cc.CatalogThumbnailManager.Refresh();
    }

    private static void StampThumbnail(IWindow win, CatalogThumbnailManager item, IBitmap overlay)
    {
        // Falls back to the cached bitmap; if neither exists, the chosen image itself becomes the
        // thumbnail.
        var orig = item.CatalogThumbnail ?? item.RetrieveFromCache()?.Bitmap;
        if (orig is null)
        {
            win.Invoke(() => item.CatalogThumbnail = overlay);
        }
        else
        {
            IBitmap stamped = orig.AddUnderlay(overlay);
            win.Invoke(() => item.CatalogThumbnail = stamped);
        }
    }

    public IEnumerable<Sims4SwatchContent> Thumbmanagers(StudioDocumentModel d)
    {
        // Yields an empty sequence instead of null when the document holds other content.
        return (d.StudioViewModel as CatalogSims4CustomContent)?.Swatches ?? System.Linq.Enumerable.Empty<Sims4SwatchContent>();
    }
}
