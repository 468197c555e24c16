/*
 * Exposes pack-icon state for a catalog custom content item. It collects the swatch resources that
 * implement IPackID, reports whether any has a nonzero pack ID, and toggles HidePackIcon across
 * all of them together. It also fetches the icon for the selected swatch from PackIconCache.
 * Refresh raises notifications again for the derived properties, such as after the selection
 * changes.
 */
using System.Collections.Generic;
using System.Linq;
using SolneNia.Core;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.ViewModels.Generic;

namespace SolneNia.ViewModels.Thumbnails
{
    public class PackIconManager : Sims4CustomContent
    {
        public PackIconManager(CatalogSims4CustomContent csc) : base(csc) { }

        public CatalogSims4CustomContent Content => Parent as CatalogSims4CustomContent;

        public IEnumerable<IPackID> PackIDSwatch => Content
            .Swatches.Select(x => x.SwatchResource)
            .OfType<IPackID>();

        /// <summary>
        /// A pack ID of zero counts as no pack.
        /// </summary>
        public bool HasPackID => PackIDSwatch.Any(x => (uint)x.PackID != 0);

        public IPackID SelectedPackSwatch => Content?.SelectedSwatch?.SwatchResource as IPackID;

        public bool CanHavePackIcon => SelectedPackSwatch != null && (uint)SelectedPackSwatch.PackID != 0;

        public bool PackIconEnabled
        {
            // All returns true on an empty sequence, so content with no IPackID swatches reports
            // the icon as enabled.
            get => PackIDSwatch.All(x => !x.PackFlags.HidePackIcon);
            set
            {
                if (PackIconEnabled == value)
                    return;
                // The flag is applied to every IPackID swatch, not just the selected one.
                foreach (IPackID x in PackIDSwatch)
                    x.PackFlags.HidePackIcon = !value;
                OnPropertyChanged(nameof(PackIconEnabled));
                IsChanged = true;
            }
        }

        public IBitmap PackIcon
        {
            get
            {
                IPackID resource = SelectedPackSwatch;
                // The pack ID is cast to int for the cache lookup. No selected IPackID swatch
                // gives a null icon.
                return resource != null ? PackIconCache.GetIcon((int)resource.PackID) : null;
            }
        }

        public void Refresh()
        {
            OnPropertyChanged(nameof(CanHavePackIcon));
            OnPropertyChanged(nameof(PackIcon));
            OnPropertyChanged(nameof(PackIconEnabled));
        }
    }
}
