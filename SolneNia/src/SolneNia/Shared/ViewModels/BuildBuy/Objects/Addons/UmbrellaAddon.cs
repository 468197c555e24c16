/*
 * Keeps a per-package umbrella snippet tuning in step with the umbrella objects in a catalog
 * custom content. ShouldHandle picks swatches in group 0x80000000 tagged as umbrellas. Init
 * registers every swatch only when the package has no umbrella snippet yet and all swatches
 * qualify. Each added swatch gets a trait and a loot tuning named from the creator name and object
 * name, plus an entry in the snippet linking object, trait and loot; the snippet is created on
 * first use. Removing a swatch deletes its trait, the trait's SimData and its loot, drops the
 * entry and saves the snippet again.
 */
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.IO.Tuning;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Generic;
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace SolneNia.Shared.ViewModels.BuildBuy.Objects.Addons;

public class UmbrellaAddon : ICatalogCustomContentAddon
{
    private readonly ICreatorNameProvider creator_name;

    public UmbrellaAddon(ICreatorNameProvider creator_name)
    {
        this.creator_name = creator_name;
    }

    public bool ShouldHandle(ISims4SwatchContent c)
    {
        var child = c.SwatchResource as ObjectCatalogResource;
        if (child.Key.Group != 0x80000000u)
            return false;

        // A missing Common block counts as not an umbrella.
        return child.Common?.HasTag(TagValue.Func_Umbrella) ?? false;
    }

    public void Init(CatalogSims4CustomContent cc)
    {
        var objects = cc.Swatches.Cast<ObjectSwatchItem>().ToArray();

        // Only a package without an existing umbrella snippet is populated, so content that is
        // already set up is not registered a second time.
        if (FindSnippet(cc.LocalSource) == null
            && objects.All(x => ShouldHandle(x)))
        {
            foreach (var obj in objects)
                OnSwatchAdded(obj);
        }
    }

    public void OnSwatchAdded(ISims4SwatchContent c)
    {
        var provider = new PackageResourceProvider(c.LocalPackage);
        var umbrella = FindSnippet(provider);
        if (umbrella == null)
        {
            // The new snippet's name carries the current local time to the second, with the hour
            // in 12-hour form and no AM/PM.
            umbrella = new CCUmbrellaInstance($"{creator_name.CreatorName}:umbrellaPack_{DateTime.Now.ToString("yyyyMMddhhmmss")}");
        }

        // Strips the creator prefix from the swatch's text, e.g. creator "X" and "X_Beach" give
        // "Beach".
        var objName = c.ToString().Replace(creator_name.CreatorName + "_", "");
        var trait = new UmbrellaTrait($"{creator_name.CreatorName}:{objName}_Trait");
        var loot = new UmbrellaLoot($"{creator_name.CreatorName}:{objName}_Loot", trait.Instance);

        var age = (c.SwatchResource as ObjectCatalogResource).Common.HasTag(TagValue.Func_Umbrella_Child)
            ? "CHILD"
            : "ADULT";

        umbrella.Umbrellas.Add(new CCUmbrellaItemInstance(age,
                                                          c.SwatchResource.Key.Instance,
                                                          trait.Instance,
                                                          loot.Instance));

        SaveTuning(c.LocalPackage, umbrella);
        SaveTuning(c.LocalPackage, trait);
        SaveTuning(c.LocalPackage, loot);
    }

    public void OnSwatchRemoved(ISims4SwatchContent c)
    {
        var provider = new PackageResourceProvider(c.LocalPackage);
        var umbrella = FindSnippet(provider);
        if (umbrella == null)
            return;

        // Entries are matched by the swatch's instance, so a swatch with no entry leaves the
        // package untouched.
        var item = umbrella.Umbrellas.FirstOrDefault(x => x.UmbrellaDefinition == c.SwatchResource.Key.Instance);
        if (item == null)
            return;

        var trait = provider.Find(TraitTuningResource.Type, item.UmbrellaTrait);
        if (trait != null)
            c.LocalPackage.Remove(trait);

        // SaveTuning writes the trait's SimData under the trait's instance, so the same id finds
        // it.
        var sim_data = provider.Find(SimDataResource.Type, item.UmbrellaTrait);
        if (sim_data != null)
            c.LocalPackage.Remove(sim_data);

        var loot = provider.Find(ActionTuningResource.Type, item.UmbrellaLoot);
        if (loot != null)
            c.LocalPackage.Remove(loot);

        umbrella.Umbrellas.Remove(item);
        SaveTuning(c.LocalPackage, umbrella);
    }

    private void SaveTuning(IDBPFPackage package, UmbrellaTuningBase tuning)
    {
        var child = tuning.Serialize();
        TuningResourceBase res = null;
        // All tuning keys use group 0; a trait's SimData gets its own type and group below.
        var res_key = new ResourceKey(tuning.Type, 0, tuning.Instance);
        SimDataResource sim_data = null;

        if (tuning is CCUmbrellaInstance)
            res = new SnippetTuningResource(res_key);
        else if (tuning is UmbrellaTrait trait)
        {
            res = new TraitTuningResource(res_key);
            sim_data = new SimDataResource(new ResourceKey(SimDataResource.Type, 0x005FDD0C, tuning.Instance));

            var xml = trait.SerializeSimData();
            sim_data.XmlText = new XDocument(xml).ToString();
        }
        else if (tuning is UmbrellaLoot)
            res = new ActionTuningResource(res_key);

        // The XML is saved without formatting into memory, then read back from the start to fill
        // XmlText.
        using (var ms = new MemoryStream())
        using (var reader = new StreamReader(ms))
        {
            new XDocument(child).Save(ms, SaveOptions.DisableFormatting);
            ms.Position = 0;
            res.XmlText = reader.ReadToEnd();
        }

        package.Add(res, DBPFCompressionType.Zlib);

        if (sim_data != null)
            package.Add(sim_data, DBPFCompressionType.Zlib);
    }

    private CCUmbrellaInstance FindSnippet(IResourceProvider provider)
    {
        // Returns the first snippet tuning that CCUmbrellaInstance accepts, or null if none does.
        foreach (var res in provider.FindAllByType(SnippetTuningResource.Type))
        {
            var doc = res.Data<SnippetTuningResource>().Document;
            if (!CCUmbrellaInstance.CanLoad(doc))
                continue;

            return CCUmbrellaInstance.Load(doc.Root);
        }

        return null;
    }
}
