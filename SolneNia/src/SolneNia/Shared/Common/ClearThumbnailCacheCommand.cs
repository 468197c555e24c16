/*
 * Asks the user to confirm, then passes the game's thumbnail cache path to Bin.Throw and reports
 * success, or logs the exception and shows an error alert.
 */
using SolneNia.Logging;

namespace SolneNia.Shared.Common
{
    public class ClearThumbnailCacheCommand : StudioPackageCommand
    {
        /// <summary>
        /// Every popup goes through the home window and d is never read, so the command runs
        /// without an open document.
        /// </summary>
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            if (!((IWindow)App.HomeWindow).Confirm(Resources.Strings.tools_clear_thumbnail_cache_confirm, default, PopupType.Confirm_ClearThumbnailCache))
                return;

            try
            {
                Bin.Throw(AppGlobals.EAThumbnailCache);
                ((IWindow)App.HomeWindow).Alert(Resources.Strings.tools_clear_thumbnail_cache_complete, default, PopupType.Alert_ClearThumbnailCacheDone);
            }
            catch (Exception ex)
            {
                BRADATOLog.Instance.Log(ex);
                ((IWindow)App.HomeWindow).Alert(Resources.Strings.tools_clear_thumbnail_cache_error);
            }
        }
    }
}
