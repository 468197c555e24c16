/*
 * Fills in a missing catalog thumbnail for one gender from the other gender, for each swatch of a
 * CAS document, then refreshes the view and reports counts. One thumbnail manager is reused for
 * every swatch, and setting its swatch and gender changes which thumbnail it reads and writes, so
 * the order of these assignments matters.
 */
using SolneNia.Data.IO.Core;
using SolneNia.ViewModels.CAS;
using SolneNia.ViewModels.Thumbnails;

namespace SolneNia.Shared.Common
{
    public class CopyThumbnailToOppositeGenderPackageCommand : StudioPackageCommand
    {
        public override async void Run(StudioDocumentModel d, params string[] args)
        {
            if (d?.StudioViewModel is not CASStandalone cc)
                return;

            // The loading lambda updates these, and they are read after the await, so the totals
            // cover every swatch.
            int maleCopied = 0;
            int femaleCopied = 0;

            await d.Window.BeginLoading(Resources.Strings.generic_loading, () =>
            {
                CASThumbnailManager thumbnailManager = (CASThumbnailManager)cc.CreateThumbnailManager();
                foreach (var sw in cc.Swatches)
                {
                    thumbnailManager.SwatchResource = sw.SwatchResource;
                    if (thumbnailManager.HasOpposite)
                    {
                        thumbnailManager.IsMale = true;
                        var maleBytes = thumbnailManager.LocalThumbnailResource?.Bitmap;
                        // Switching gender before reading LocalThumbnailResource again is what
                        // makes femaleBytes hold the other gender's image.
                        thumbnailManager.IsFemale = true;
                        var femaleBytes = thumbnailManager.LocalThumbnailResource?.Bitmap;

                        // no male but female exists
                        if (maleBytes == null && femaleBytes != null)
                        {
                            // Gender is set back to male before assigning because the manager is
                            // still on female from the read above; swatches with both thumbnails
                            // or neither are left unchanged.
                            thumbnailManager.IsMale = true;
                            thumbnailManager.CatalogThumbnail = femaleBytes.Copy();
                            ++maleCopied;
                        }
                        // no female but male exists
                        else if (femaleBytes == null && maleBytes != null)
                        {
                            thumbnailManager.IsFemale = true;
                            thumbnailManager.CatalogThumbnail = maleBytes.Copy();
                            ++femaleCopied;
                        }
                    }
                }
            });

            cc.CatalogThumbnailManager.Refresh(); // refresh if current one has changed
            string message = (femaleCopied == 0 && maleCopied == 0) ? Resources.Strings.Modding_CopyThumbnailToOppositeGenderPackageCommand_NoResults 
                : string.Format(Resources.Strings.Modding_CopyThumbnailToOppositeGenderPackageCommand_Results, femaleCopied, maleCopied);
            d.Window.Alert(message);
        }
    }
}
