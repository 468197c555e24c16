using System.Collections.Generic;
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;

namespace SolneNia.ViewModels
{
    /// <summary>
    /// The icon of a game pack, as the pickers and catalog items show it beside an item of that
    /// pack. The icons are images shipped with the program, one a pack, named by the pack
    /// (SolneNia.Resources.PackIcons.&lt;pack&gt;.png); a pack without one has no icon. Each is
    /// read once.
    /// </summary>
    public static class PackIconCache
    {
        private static readonly Dictionary<PackID, IBitmap> icons = new Dictionary<PackID, IBitmap>();

        public static IBitmap GetIcon(PackID pack_id)
        {
            lock (icons)
            {
                if (!icons.TryGetValue(pack_id, out var icon))
                {
                    using (var stream = typeof(PackIconCache).Assembly.GetManifestResourceStream($"SolneNia.Resources.PackIcons.{pack_id}.png"))
                    {
                        if (stream != null)
                        {
                            icon = TC.CreateImage();
                            var data = new MemoryStream();
                            stream.CopyTo(data);
                            icon.LoadBytes(data.ToArray());
                        }
                    }
                    icons[pack_id] = icon;
                }
                return icon;
            }
        }

        public static IBitmap GetIcon(int pack_id) => GetIcon((PackID)pack_id);

        /// <summary>
        /// The icons do not come from the game's files; the form the items call.
        /// </summary>
        public static IBitmap GetIcon(IResourceProvider files, int pack_id) => GetIcon((PackID)pack_id);

        public static IBitmap GetIcon(IResourceProvider files, PackID pack_id) => GetIcon(pack_id);
    }
}
