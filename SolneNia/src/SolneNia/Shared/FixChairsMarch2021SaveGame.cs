using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Package;
using SolneNia.UI.Cheats.Batch;

namespace SolneNia.Shared
{
    /// <summary>
    /// The "chairfix.savegames.update" batch fix. The chairs that
    /// RenumberChairs64BitMarch2021PatchBug renumbered stand in the save games under their new
    /// instances; this gives every placed object of such a chair its original definition back, in
    /// each save game of the game's saves folder.
    /// </summary>
    public class FixChairsMarch2021SaveGame : BatchResourceEditor
    {
        private IDBPFPackage[] save_games = [];
        private readonly HashSet<IDBPFPackage> modified_save_games = [];

        public override string TitleText => "BatchFix_FixChairsMarch2021SaveGame";

        /// <summary>
        /// The packages that hold a batch-fix history, where the renumbering is logged.
        /// </summary>
        public override IEnumerable<uint> ResourceTypes { get { yield return BatchFixHistoryResource.Type; } }

        /// <summary>
        /// The save games folder of the game's documents folder.
        /// </summary>
        public virtual string SaveGamesFolder => Path.Combine(AppGlobals.EAFolder, "saves");

        public override async Task<List<string>> Run(IWindow window, string folder)
        {
            save_games = Directory.Exists(SaveGamesFolder)
                ? Directory.EnumerateFiles(SaveGamesFolder, "*.save").Select(x => (IDBPFPackage)new DBPFPackage(x)).ToArray()
                : [];
            try
            {
                var changed = await base.Run(window, folder);
                foreach (var save in modified_save_games)
                    save.Save();
                return changed;
            }
            finally
            {
                foreach (var save in save_games)
                    save.Dispose();
            }
        }

        public override void ProcessResources(BatchFixContext ctx)
        {
            ctx.SaveGames = save_games;
            ctx.ModifiedSaveGames = modified_save_games;
            var renumbered = RenumberChairs64BitMarch2021PatchBug.RenumberedChairs(ctx);
            if (renumbered.Count == 0)
                return;
            foreach (var save in ctx.SaveGames)
            {
                foreach (var zone in save.FindAllByType(ZoneObjectDataResource.Type).Select(x => save.FetchResource<ZoneObjectDataResource>(x)))
                {
                    foreach (var placed in zone.ZoneObjectData.objects.SelectMany(x => x.objects))
                    {
                        if (renumbered.TryGetValue(placed.guid, out var original))
                        {
                            placed.guid = original;
                            zone.IsChanged = true;
                            ctx.ModifiedSaveGames.Add(save);
                        }
                    }
                }
            }
        }
    }
}
