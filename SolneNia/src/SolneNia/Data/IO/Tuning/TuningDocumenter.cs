/*
 * Annotates tuning XML with readable comments that say what each referenced value points to. The
 * constructor builds an ordered list of comment providers from game metadata, global files, string
 * tables and known tuning references. AddPackage then merges a package's own resources into the
 * shared string cache and into every provider's lookup, overwriting entries that have the same
 * instance. DocumentInstanceNode parses each tuning resource and sorts the attributes of every
 * element. For each T element, it asks the providers in order and lets the first that accepts the
 * value decide the comment, then writes the XML text back. Packages must be added before
 * documenting if their content is to resolve.
 */
using MP = SolneNia.Data.FileDb.Models;
using DBPF = SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Tuning;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Locale;
using System.Xml.Linq;
using SolneNia.Data.IO.CAS;
using SolneNia.Logging;
using System.Text.Json;
using SolneNia.Shared;
using System.Text.RegularExpressions;
using System.Numerics;
using SolneNia.ViewModels.Warehouse;
using System.Reflection;
using static System.Net.Mime.MediaTypeNames;
using System.Linq;
using System.Security;
using SolneNia.TuningEditor.Data;
using IObj = SolneNia.Data.IO.Core.IDisplayName;
using System.IO;
using Autofac.Core;
using System.Xml;
using SolneNia.TuningEditor.Models;

namespace SolneNia.Data.IO.Tuning {


    /// <summary>
    /// Holds the providers, the combined string cache and the user's preferences that shape each
    /// comment.
    /// </summary>
    public class TuningDocumenter {

        /// <summary>
        /// The order of this list decides which provider wins, because DocumentInstanceNode stops
        /// at the first provider that returns true.
        /// </summary>
        public List<ICommentProvider> CommentProviders { get; } = new();
        /// <summary>
        /// Cache that only AddPackage fills; it is part of the aggregate below, so package strings
        /// become visible to every lookup.
        /// </summary>
        readonly StringTableCache extra_strings;
        /// <summary>
        /// Combined lookup over the default string table cache and extra_strings, handed to
        /// providers when a comment is resolved.
        /// </summary>
        readonly AggregateStringTableCache strings;

        /// <summary>
        /// Runs get_func and returns its result, or an empty sequence if get_func itself throws
        /// after the error is logged; a provider built from a failing source therefore starts with
        /// no game metadata.
        /// </summary>
        public IEnumerable<T> GetMetadataSource<T>(Func<IEnumerable<T>> get_func) {
            IEnumerable<T> items = Enumerable.Empty<T>();
            try {
                items = get_func();
            }
            catch(Exception e) {
                BRADATOLog.Instance.Log(e);
            }


            return items;
        }

        /// <summary>
        /// Collects the errors from providers that could not be constructed, so one broken source
        /// does not stop the rest.
        /// </summary>
        List<Exception> exceptions = new();
        readonly ITuningPreferences tuningPreferences;

        /// <summary>
        /// Builds the provider inside the try; on failure nothing is added, so CommentProviders may
        /// hold fewer providers than are registered below.
        /// </summary>
        void AddCommentProvider(Func<ICommentProvider> provider) {
            try {
                CommentProviders.Add(provider());
            }
            catch(Exception e){

                exceptions.Add(e);
                BRADATOLog.Instance.Log(e);
            }
        }

        /// <summary>
        /// Registers every provider once, in priority order, so path-restricted resource lookups
        /// are tried before the string table and the general tuning reference lookup.
        /// </summary>
        public TuningDocumenter(ITuningPreferences tuningPreferences) {
            strings = new AggregateStringTableCache();
            extra_strings = new StringTableCache();
            // extra_strings starts empty here and is filled later by AddPackage, so the aggregate
            // reflects packages added after construction.
            strings.AddRange(StringTableCache.Default, extra_strings);

            // Object and CAS providers start from game file table metadata; a failing table yields
            // an empty source rather than a missing provider.
            AddCommentProvider(() => new ObjectTuningCommenter(GetMetadataSource(() => AppModel.Instance.GameFileTable.ObjectItems)));
            AddCommentProvider(() => new CASCommenter(GetMetadataSource(() => AppModel.Instance.GameFileTable.CASItems)));
            // Generic providers receive no initial metadata and read their entries straight from
            // the global files in their constructor.
            AddCommentProvider(() => new GenericTuningCommenter<LotDescriptionResource,Data.FileDb.Models.LotDescriptionContentMetadata>("lotdescription", AppModel.Instance.GlobalFiles));
            AddCommentProvider(() => new GenericTuningCommenter<WorldDescriptionResource, Data.FileDb.Models.WorldDescriptionContentMetadata>("worlddescription", AppModel.Instance.GlobalFiles));
            AddCommentProvider(() => new GenericTuningCommenter<HouseholdDescriptionResource, Data.FileDb.Models.HouseholdDescriptionContentMetadata>("housedescription", AppModel.Instance.GlobalFiles));
            AddCommentProvider(() => new GenericTuningCommenter<SkintoneResource,Data.FileDb.Models.SkintoneContentMetadata>("skintone", AppModel.Instance.GlobalFiles));

            AddCommentProvider(() => new BuyBuildReferenceTuningCommenter<WallResource, MP.WallContentMetadata>("wallpattern", GetMetadataSource(() => AppModel.Instance.GameFileTable.Walls)));
            AddCommentProvider(() => new BuyBuildReferenceTuningCommenter<StairsResource, MP.StairsContentMetadata>("stair", GetMetadataSource(() => AppModel.Instance.GameFileTable.StairsItems)));
            AddCommentProvider(() => new BuyBuildReferenceTuningCommenter<RailingResource, MP.RailingContentMetadata>("railing", GetMetadataSource(() => AppModel.Instance.GameFileTable.RailingItems)));
            AddCommentProvider(() => new BuyBuildReferenceTuningCommenter<RoofResource, MP.RoofContentMetadata>("roof", GetMetadataSource(() => AppModel.Instance.GameFileTable.RoofItems)));
            AddCommentProvider(() => new BuyBuildReferenceTuningCommenter<RoofTrimResource, MP.RoofTrimContentMetadata>("rooftrim", GetMetadataSource(() => AppModel.Instance.GameFileTable.RoofTrimItems)));
            AddCommentProvider(() => new BuyBuildReferenceTuningCommenter<RoofPatternResource, MP.RoofPatternContentMetadata>("roofpattern", GetMetadataSource(() => AppModel.Instance.GameFileTable.RoofPatternItems)));
            AddCommentProvider(() => new BuyBuildReferenceTuningCommenter<PoolTrimResource, MP.PoolTrimContentMetadata>("pooltrim", GetMetadataSource(() => AppModel.Instance.GameFileTable.PoolTrimItems)));
            AddCommentProvider(() => new BuyBuildReferenceTuningCommenter<DecoTrimResource, MP.DecoTrimContentMetadata>("decotrim", GetMetadataSource(() => AppModel.Instance.GameFileTable.DecoTrimItems)));
            AddCommentProvider(() => new BuyBuildReferenceTuningCommenter<FenceResource, MP.FenceContentMetadata>("fence", GetMetadataSource(() => AppModel.Instance.GameFileTable.FenceItems)));
            AddCommentProvider(() => new BuyBuildReferenceTuningCommenter<FloorResource, MP.FloorContentMetadata>("floorpattern", GetMetadataSource(() => AppModel.Instance.GameFileTable.FloorItems)));
            AddCommentProvider(() => new BuyBuildReferenceTuningCommenter<FloorTrimResource, MP.FloorTrimContentMetadata>("floortrim", GetMetadataSource(() => AppModel.Instance.GameFileTable.FloorTrimItems)));
            AddCommentProvider(() => new BuyBuildReferenceTuningCommenter<SpandrelResource, MP.SpandrelContentMetadata>("ceilingrail", GetMetadataSource(() => AppModel.Instance.GameFileTable.SpandrelItems)));
            AddCommentProvider(() => new BuyBuildReferenceTuningCommenter<FriezeResource, MP.FriezeContentMetadata>("frieze", GetMetadataSource(() => AppModel.Instance.GameFileTable.FriezeItems)));
            AddCommentProvider(() => new BuyBuildReferenceTuningCommenter<WallTrimResource, MP.WallTrimContentMetadata>("halfwalltrim", GetMetadataSource(() => AppModel.Instance.GameFileTable.WallTrimItems)));
            AddCommentProvider(() => new BuyBuildReferenceTuningCommenter<HalfWallResource, MP.HalfWallContentMetadata>("halfwall", GetMetadataSource(() => AppModel.Instance.GameFileTable.HalfWallItems)));
            AddCommentProvider(() => new BuyBuildReferenceTuningCommenter<StyleResource, MP.StyleContentMetadata>("style", GetMetadataSource(() => AppModel.Instance.GameFileTable.StyleItems)));
            AddCommentProvider(() => new BuyBuildReferenceTuningCommenter<BlockResource, MP.BlockContentMetadata>("block", GetMetadataSource(() => AppModel.Instance.GameFileTable.BlockItems)));
            AddCommentProvider(() => new BuyBuildReferenceTuningCommenter<MagazineCollectionResource, MP.MagazineCollectionContentMetadata>("magazinecollection", GetMetadataSource(() => AppModel.Instance.GameFileTable.MagazineCollectionItems)));
            AddCommentProvider(() => new BuyBuildReferenceTuningCommenter<GenericMTXResource, MP.MTXBundleContentMetadata>("mtxbundle", GetMetadataSource(() => AppModel.Instance.GameFileTable.MTXBundleItems)));
            AddCommentProvider(() => new GenericTuningCommenter<SpawnerResource, MP.SpawnerContentMetadata>("locator", AppModel.Instance.GlobalFiles));
            AddCommentProvider(() => new GenericTuningCommenter<PeltLayerResource, Data.FileDb.Models.PeltLayerContentMetadata>("peltlayer", AppModel.Instance.GlobalFiles));
            AddCommentProvider(() => new GenericTuningCommenter<PeltBrushResource, Data.FileDb.Models.PeltBrushContentMetadata>("peltbrush", AppModel.Instance.GlobalFiles));

            // These two are registered last: they accept values anywhere in the document, not only
            // under known paths, so they must not shadow the path-specific providers.
            AddCommentProvider(() => new StringTableReferenceProvider());
            AddCommentProvider(() => new TuningReferenceCommentProvider(TuningEditorData.TuningReferenceRepository.All()));
            this.tuningPreferences = tuningPreferences;
        }

        /// <summary>
        /// Wraps the package once and shares that wrapper with the string cache and every provider,
        /// so all of them see the same resources.
        /// </summary>
        public void AddPackage(IDBPFPackage package) {
            var package_resources = new PackageResourceProvider(package);
            extra_strings.InitGlobal(package_resources);

            // Each provider merges the package's entries into its lookup; later packages overwrite
            // earlier ones with the same instance.
            foreach (var provider in CommentProviders) {
                provider.Add(package_resources);
            }
        }

        /// <summary>
        /// Rewrites XmlText on each resource in place, taking the input from its raw Data bytes.
        /// </summary>
        public void DocumentInstanceNode(IEnumerable<TuningResourceBase> tuns) {
            var documents = tuns.Select(x => XDocument.Load(new MemoryStream(x.Data)));
            var roots = documents.Select(x => x.Root).ToArray();

            foreach ( var tun in tuns ) {

                // Each resource is parsed from its raw bytes, so the comments are rebuilt from
                // Data rather than from any earlier XmlText.
                XDocument doc = XDocument.Load(new MemoryStream(tun.Data));

                // Takes every element below the root, not the root itself, so the root's
                // attributes are left in their original order.
                var items = doc.Root.DescendantNodes().Where(x => x is XElement).Cast<XElement>();
                DocumentInstanceNode(items);
                // Serialising the whole document stores both the sorted attributes and the new
                // comments.
                tun.XmlText = doc.ToString();
            }
        }


        /// <summary>
        /// Handles each element on its own; nested elements are already included because the caller
        /// passes all descendants.
        /// </summary>
        public void DocumentInstanceNode( IEnumerable<XElement> iq ) {
            foreach (var item in iq) {
                DocumentInstanceNode(item);
            }
        }

        /// <summary>
        /// Handles a single element; only T elements get comments, but every element passed in has
        /// its attributes sorted.
        /// </summary>
        public void DocumentInstanceNode(XElement xElement) {
            // Sorting happens before the T check, so non-T elements are normalised too.
            SortAttributes(xElement);

            if ( xElement.Name != "T") { return; }

            // Surrounding whitespace is trimmed so that keys such as a decimal instance or a hex
            // string match exactly.
            string val = xElement.Value?.Trim();
            string com = "";
            // The path lets path-restricted providers tell, for example, an object reference from
            // an unrelated number with the same value.
            var path = GetPath(xElement);

            // com is shared across all providers in this loop, so a provider that returns true
            // without setting it leaves whatever an earlier provider wrote, which is usually
            // empty.
            foreach(var provider in CommentProviders) {
                if ( provider.ProvideComment(val, path, strings, tuningPreferences, ref com) ) {
                    // Existing comments are removed before a new one is added, so running the
                    // documenter twice does not stack duplicates.
                    var comments = xElement.Nodes().OfType<XComment>().ToArray();
                    foreach ( var c in comments) {
                        c.Remove();
                    }

                    // An accepting provider with an empty comment still strips old comments; for
                    // example, an all-digit value that TuningReferenceCommentProvider does not
                    // know loses its comment and gains none.
                    if (!string.IsNullOrWhiteSpace(com)) {
                        xElement.Add(new XComment(com));
                    }

                    return;
                }
            }
        }

        static string GetPath(XElement e) {
            var sb = new List<string>();
            while ( e != null ) {
                sb.Add(e.Name.LocalName == "I" ? "" : e.Attribute("n")?.Value ?? "");
                e = e.Parent;
            }

            // With the extra empty part the example joins to "obj>objects>>", the form compared
            // against the reference path sets.
            sb.Add("");
            return String.Join(">", sb);
        }

        /// <summary>
        /// Reorders attributes alphabetically by local name by removing them all and adding them
        /// back in sorted order.
        /// </summary>
        static void SortAttributes(XElement e) {
            // Elements with no attributes or only one are skipped, since there is nothing to
            // reorder.
            if (e.HasAttributes && e.FirstAttribute != e.LastAttribute) {
                var a = e.Attributes().OrderBy(x => x.Name.LocalName).ToArray();
                e.RemoveAttributes();
                foreach (var attr in a) {
                    e.Add(attr);
                }
            }
        }

        /// <summary>
        /// A provider resolves one trimmed value and its path into a comment, and absorbs extra
        /// resources through Add; returning true ends the search, even when com stays empty.
        /// </summary>
        public interface ICommentProvider {
            bool ProvideComment(string val, string path, IStringTableCache cache, ITuningPreferences preferences, ref string com);
            void Add(IResourceProvider resources);
        }

        /// <summary>
        /// Common base for the providers that keep a lookup which packages extend.
        /// </summary>
        public abstract class ReferenceCommentProvider : ICommentProvider {
            public abstract void Add(IResourceProvider resources);

            public abstract bool ProvideComment(string val, string path, IStringTableCache cache, ITuningPreferences preferences, ref string com);
        }

        /// <summary>
        /// Resolves hex string-table keys through the combined string cache; it ignores packages
        /// because the cache already receives their strings.
        /// </summary>
        public class StringTableReferenceProvider : ICommentProvider {
            public void Add(IResourceProvider resources) {
            }

            public bool ProvideComment(string val, string path, IStringTableCache cache, ITuningPreferences preferences, ref string com) {
                // Accepts "0x" followed by at most nine characters; for example, "0x1A2B3C4D"
                // parses to 0x1A2B3C4D.
                if ( val != null && val.StartsWith("0x") && val.Length <= 11) {
                    var key = Convert.ToUInt64(val.Replace("0x", ""), 16);
                    // The parsed key is cast to uint, so any bits above 32 are dropped before the
                    // lookup.
                    com = cache.GetValue((uint)key);
                    return !string.IsNullOrWhiteSpace(com);
                }
                return false;
            }
        }

        /// <summary>
        /// Resolves decimal instance IDs of other tuning resources into their names.
        /// </summary>
        public class TuningReferenceCommentProvider : ReferenceCommentProvider {

            /// <summary>
            /// Matches values made only of digits, used to claim instance-like numbers that have no
            /// known name.
            /// </summary>
            static Regex regex = new Regex(@"^\d+$");


            /// <summary>
            /// Keyed by instance ID as a decimal string, matching how tuning XML writes references.
            /// </summary>
            readonly Dictionary<string, TuningReference> instance_lookup = new();

            public TuningReferenceCommentProvider(IEnumerable<TuningReference> all) {

                foreach (var tun in all) {
                    // A later entry with the same instance replaces an earlier one.
                    instance_lookup[tun.Instance] = tun;
                }
            }

            /// <summary>
            /// Loads every resource in the package whose mapped class derives from
            /// TuningResourceBase and registers it by decimal instance, overriding repository
            /// entries.
            /// </summary>
            public override void Add(IResourceProvider resources) {
                var tunable_types =
                    WarehouseResourceClassMap.Instance.Types.Where(x => typeof(TuningResourceBase).IsAssignableFrom(x.Type));

                foreach (var type in tunable_types) {
                    foreach (var resource in resources.FindAllByType(type.TypeId)) {

                        var tun = resource.Data(type.Type) as TuningResourceBase;
                        // PackID takes the low 16 bits of the group through the short cast, while
                        // GroupId keeps the full group.
                        instance_lookup[tun.Key.Instance.ToString()] = new TuningReference { Name = tun.Name, Instance = tun.Key.Instance.ToString(), Class = tun.Class, Type = tun.TuningType, 
                            Metadata = new MP.TuningMetadata { GroupId = tun.Key.Group, PackID = (short)tun.Key.Group} };
                        
                    }
                }
            }

            /// <summary>
            /// Known instances give their name, with the class name in front when the preference
            /// asks for it.
            /// </summary>
            public override bool ProvideComment(string val, string path, IStringTableCache cache, ITuningPreferences preferences, ref string com) {
                if (instance_lookup.TryGetValue(val, out var instance)) {
                    com = preferences.IncludeClassNamesInComments ? instance.Class + ": " + instance.Name : instance.Name;
                    return true;
                }

                // Unknown all-digit values are still claimed, so no later provider runs for them
                // and existing comments are cleared.
                if (regex.IsMatch(val)) {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Base for providers that resolve an instance to content metadata, but only at element
        /// paths listed for their type.
        /// </summary>
        public abstract class ResourceReferenceProvider<TResource, TContentMetadata> : ReferenceCommentProvider
            where TResource : class, IPackedResource, new()
            where TContentMetadata : MP.ContentMetadata, new() {
            protected Dictionary<string, TContentMetadata> metadata_lookup;
            protected HashSet<string> element_paths { get; }

            protected uint typeId;

            public ResourceReferenceProvider(string type, IEnumerable<TContentMetadata> contentMetadata) {
                // Metadata is grouped by instance, and only the first entry of each group is kept,
                // so duplicate instances never make ToDictionary throw; keys are the instance as
                // an unsigned decimal string.
                this.metadata_lookup = contentMetadata.GroupBy(x => x.Instance).Select(x => x.First()).ToDictionary(x => ((ulong)x.Instance).ToString(), x => x);
                // Reads the allowed element paths for this type from an embedded JSON resource
                // named after the type string and flattens them into a set.
                this.element_paths = new HashSet<string>(JsonDocument.Parse(Res.GetString($"SolneNia.Resources.Tuning.References.{type}_references.json")).Descendants());
                // The resource type id comes from the static Type field of TResource through
                // reflection.
                typeId = (uint)typeof(TResource).GetField("Type").GetValue(null);
            }

            /// <summary>
            /// Builds fresh metadata for every resource of this type in the package and overwrites
            /// lookup entries by instance.
            /// </summary>
            public override void Add(IResourceProvider resources) {
                try {

                    // The loop sits inside the try, so one resource that fails to read or
                    // initialise stops the rest of this package for this provider, after the error
                    // is logged.
                    foreach (var buy in resources.FindAllByType(typeId).Select(x => x.Data<TResource>())) {
                        var ci = new TContentMetadata();
                        ci.Initialize(buy, resources);
                        metadata_lookup[((ulong)ci.Instance).ToString()] = ci;
                    }
                }
                catch (Exception e) {
                    BRADATOLog.Instance.Log(e);
                }

            }

            /// <summary>
            /// Needs a non-empty value, a path listed for the type and a known instance; otherwise
            /// it declines and the next provider is tried.
            /// </summary>
            public override bool ProvideComment(string val, string path, IStringTableCache cache, ITuningPreferences preferences, ref string com) {
                if (!string.IsNullOrEmpty(val) && InJsonObject(element_paths, path) && metadata_lookup.TryGetValue(val, out var meta)) {
                    com = GetCommentFromMetadata(meta, cache, preferences);
                    return true;
                }

                return false;
            }

            private bool InJsonObject(HashSet<string> obj, string path) {
                return obj.Contains(path);
            }

            protected abstract string GetCommentFromMetadata(TContentMetadata meta, IStringTableCache cache, ITuningPreferences preferences);
        }

        /// <summary>
        /// Names resources by the Name on their generic metadata.
        /// </summary>
        public class GenericTuningCommenter<TResource, TContentMetadata> : ResourceReferenceProvider<TResource, TContentMetadata>
            where TResource : class, IPackedResource, IObj, new()
            where TContentMetadata : MP.GenericContentMetadata<TResource>, new() {

            /// <summary>
            /// Starts with no metadata and fills it at once from the given resources through Add.
            /// </summary>
            public GenericTuningCommenter(string type, IResourceProvider resources) : base(type, new TContentMetadata[] { }) {
                Add(resources);
            }

            protected override string GetCommentFromMetadata(TContentMetadata meta, IStringTableCache cache, ITuningPreferences preferences) =>
                meta.Name ?? "";
        }

        /// <summary>
        /// Names build-mode catalog items through their localised name key.
        /// </summary>
        public class BuyBuildReferenceTuningCommenter<TBuyBuild, TBuyBuildMetadata> : ResourceReferenceProvider<TBuyBuild, TBuyBuildMetadata>
            where TBuyBuild : class, IPackedResource, IBuyBuildCatalogResource, new()
            where TBuyBuildMetadata : MP.BuyBuildContentMetadataBase<TBuyBuild>, new() {
            public BuyBuildReferenceTuningCommenter(string type, IEnumerable<TBuyBuildMetadata> contentMetadata) : base(type, contentMetadata) {
            }

            /// <summary>
            /// Returns whatever the string cache gives for the name key.
            /// </summary>
            protected override string GetCommentFromMetadata(TBuyBuildMetadata meta, IStringTableCache cache, ITuningPreferences preferences) =>
                cache.GetValue(meta.NameKey);
        }

        /// <summary>
        /// Resolves object catalog references found at the listed object paths.
        /// </summary>
        public class ObjectTuningCommenter : ResourceReferenceProvider<ObjectCatalogResource, MP.ObjectContentMetadata> {
            public ObjectTuningCommenter(IEnumerable<MP.ObjectContentMetadata> contentMetadata) : base("object", contentMetadata) {
            }

            protected override string GetCommentFromMetadata(MP.ObjectContentMetadata meta, IStringTableCache cache, ITuningPreferences preferences) {
                var name = cache.GetValue(meta.NameKey);
                // Shows the object name, followed by its localised name in brackets when one
                // exists, as in "sofa_01 (Couch)"; otherwise it shows the object name alone.
                return !string.IsNullOrWhiteSpace(name) ? meta.ObjectName + " (" + name + ")" : meta.ObjectName;
            }
        }

        /// <summary>
        /// Resolves CAS part references at the listed caspart paths to their metadata name.
        /// </summary>
        public class CASCommenter : ResourceReferenceProvider<CASPartResource, MP.CASContentMetadata> {
            public CASCommenter(IEnumerable<MP.CASContentMetadata> contentMetadata) : base("caspart", contentMetadata) {
            }

            protected override string GetCommentFromMetadata(MP.CASContentMetadata meta, IStringTableCache cache, ITuningPreferences preferences) =>
                meta.Name;
        }
    }

}
