/*
 * Loads Sims tuning XML, indexes its instance and reference elements, and rebuilds requested
 * tuning instances as standalone documents wrapped in warehouse resources. ExtractTuningResources2
 * builds one TuningContext and runs one task per reference. Each task takes a copy of the instance
 * element, replaces its "r" elements with copies of the elements they point to, optionally
 * documents each node, serializes the result and passes the resource to a callback.
 * ExtractTuningResources collects those callbacks into a list. GetCombinedXDocuments is a separate
 * loader for the user's Documents tuning folder.
 */
using SolneNia.Data.FileDb;
using SolneNia.Data.FileDb.Models;
using SolneNia.Logging;
using SolneNia.Shared;
using SolneNia.TuningEditor.Data;
using SolneNia.TuningEditor.Models;
using SolneNia.ViewModels.Warehouse;
using System.Xml.Linq;

namespace SolneNia.Data.IO.Tuning;

public static class CombinedTuning
{
    /// <summary>
    /// Shares the "type:instance" key format with the string overload, so a reference and a raw
    /// attribute pair map to the same entry, e.g. type "buff" and instance "123" give "buff:123".
    /// </summary>
    static string MakeKey(TuningReference tr)
    {
        return MakeKey(tr.Instance, tr.Type);
    }

    static string MakeKey(string instance, string type)
    {
        return type + ":" + instance;
    }

    /// <summary>
    /// Reads every file in the user's Documents "Sims 4 Studio\Tuning" folder and stamps each root
    /// with an "solneniagroup" attribute. A file that is not valid XML makes the whole call throw.
    /// </summary>
    public static IEnumerable<XDocument> GetCombinedXDocuments()
    {
        var xds = new List<XDocument>();

        var directory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Sims 4 Studio", "Tuning");

        var ff = Directory.EnumerateFiles(directory);

        foreach (var file in ff)
        {
            var xd = XDocument.Load(file);

            // set the group as an attribute on the Root
            uint group = 0;
            // The group is the file name up to the first '!', with any "0x" stripped and parsed as
            // hex, e.g. "0x1A2B!name" gives "1a2b", which is 6699; a prefix that is not hex makes
            // Convert throw.
            var groupstr = Path.GetFileNameWithoutExtension(file).Split('!').FirstOrDefault()?.ToLower().Replace("0x", "");

            if (groupstr is not null)
            {
                group = Convert.ToUInt32(groupstr, 16);
            }

            xd.Root.SetAttributeValue("solneniagroup", group.ToString());

            xds.Add(xd);
        }

        return xds;
    }

    /// <summary>
    /// Initializes the shared reference repository on every call and returns its GameTunings
    /// collection.
    /// </summary>
    public static IEnumerable<TuningReference> ExtractTuningInstanceNames(IEnumerable<TuningMetadata> xds)
    {
        TuningEditorData.TuningReferenceRepository.Init();
        var lookup = TuningEditorData.TuningReferenceRepository.GameTunings;

        return lookup;
    }

    /// <summary>
    /// The callback runs on thread-pool tasks, so adds are locked; list order follows completion
    /// order, not input order.
    /// </summary>
    public static async Task<IEnumerable<TuningResourceBase>> ExtractTuningResources(TuningReference[] instances, bool add_comments = false, bool includeClassInComments = true)
    {
        var trs = new List<TuningResourceBase>();

        await ExtractTuningResources2(instances, add_comments, includeClassInComments, (TuningResourceBase r) =>
        {
            lock (trs)
            {
                trs.Add(r);
            }
        });

        return trs;
    }

    public static async Task ExtractTuningResources2(TuningReference[] instances, bool add_comments = false, bool includeClassInComments = true, Action<TuningResourceBase> action = null)
    {
        using (var ctx = new TuningContext())
        {
            // The documenter exists only when comments are requested, and ima touches it only
            // under the same flag.
            var tuningDocumenter = add_comments ? new TuningDocumenter(AppModel.Instance.Settings.TuningPreferences) : null;

            DateTime s1 = DateTime.Now;
            BRADATOLog.Instance.Log(LogLevel.Info, $"Extracting {instances.Length} {s1}");

            // Handles one reference; a missing instance is only written to the console, so the
            // output can hold fewer resources than the input.
            void imb(Action<TuningResourceBase> action, TuningReference instance, TuningContext ctx, TuningDocumenter tuningDocumenter){
                var tuning_el = ctx.LookupInstance(instance.Instance, instance.Type);

                if (tuning_el == null)
                {
                    Console.WriteLine("FAILED " + instance.Name + " " + instance.Instance);
                    return;
                }

                // The element is a copy from the context, so adding it to a fresh document makes
                // it the root without altering the shared index.
                XDocument output = new XDocument();
                output.Add(tuning_el);

                // Walks a snapshot of the nodes because "r" elements are swapped out during the
                // loop. Each one is replaced by a copy of its target, with "x" removed and the "r"
                // element's "n" carried over. The recursion then expands references nested inside
                // the inserted copy. An unknown reference is left as it is.
                void ima(XElement xe)
                {
                    foreach (var e in xe.DescendantsAndSelf().ToArray())
                    {
                        if (e.Name == "r")
                        {
                            var refId = e.Attribute("x").Value;

                            var refEl = ctx.LookupRef(refId);

                            if (refEl == null)
                            {
                                continue;
                            }

                            refEl.SetAttributeValue("x", null);

                            if (e.Attribute("n") != null)
                            {
                                refEl.SetAttributeValue("n", e.Attribute("n").Value);
                            }

                            e.AddAfterSelf(refEl);
                            e.Remove();

                            ima(refEl);
                        }

                        if (add_comments)
                        {
                            tuningDocumenter.DocumentInstanceNode(e);
                        }
                    }
                }

                ima(tuning_el);

                // The "i" attribute, or an empty string, picks the type id, and the class map
                // turns that id into the concrete resource class to create.
                string type = string.Empty;
                var typeAttr = tuning_el.Attribute("i");

                if (typeAttr != null)
                {
                    type = typeAttr.Value;
                }

                uint typeId = TuningResourceBase.GetTypeId(type);
                // The "s" value is parsed as a decimal ulong, so a non-numeric value throws.
                var instanceId = ulong.Parse(tuning_el.Attribute("s").Value ?? "0");

                var resource = (TuningResourceBase)Activator.CreateInstance(WarehouseResourceClassMap.Instance.GetResourceType(typeId));
                using (var mem = new MemoryStream())
                {
                    output.Save(mem);
                    mem.Position = 0;
                    resource.Data = mem.ToArray();
                }
                resource.Key.Instance = instanceId;
                // The group comes from the reference's metadata, not from the file's
                // "solneniagroup" attribute.
                resource.Key.Group = instance.Metadata.GroupId;

                action.Invoke(resource);
            }

            // Select is deferred, so these tasks start only when Task.WhenAll enumerates them. The
            // first timing therefore covers setup only, and the second covers the real extraction.
            // Awaiting inside the using block keeps the shared context alive until all tasks end.
            var tasks = instances.Select(async delegate(TuningReference instance)
            {
                await Task.Run(() => imb(action, instance, ctx, tuningDocumenter));
            });


            DateTime s0 = DateTime.Now;

            BRADATOLog.Instance.Log(LogLevel.Info, $"Done Extracting at {s0} at {(s0 - s1).TotalSeconds / 60} minutes.");

            s1 = DateTime.Now;

            await Task.WhenAll(tasks);

            s0 = DateTime.Now;

            BRADATOLog.Instance.Log(LogLevel.Info, $"Done Saving at {s0} at {(s0 - s1).TotalSeconds / 60} minutes.");
        }
    }

    /// <summary>
    /// Loads every tuning file listed in the game file table and tags each root with its group. It
    /// then indexes instances by key and referenced elements by their "x" value. The field
    /// initializers run before the constructor body, so both dictionaries exist while indexing.
    /// </summary>
    public class TuningContext : IDisposable
    {
        public TuningContext()
        {

            var gameFileTable = AppModel.Instance.GameFileTable;

            List<XDocument> xds = new List<XDocument>();

            var ff = gameFileTable.TuningItems.Select(x => Path.Combine(Sims4FileTable.TuningRoot, x.Filename));

            foreach (var file in ff)
            {
                var xd = XDocument.Load(file);

                // set the group as an attribute on the Root
                uint group = 0;
                var groupstr = Path.GetFileNameWithoutExtension(file).Split('!').FirstOrDefault()?.ToLower().Replace("0x", "");

                if (groupstr is not null)
                {
                    group = Convert.ToUInt32(groupstr, 16);
                }

                xd.Root.SetAttributeValue("solneniagroup", group.ToString());

                xds.Add(xd);
            }

            // Taking the roots' DescendantsAndSelf visits every element of every loaded document.
            foreach (var xe in xds.SelectMany(x => x.Elements()).DescendantsAndSelf())
            {
                if (xe.Name == "I" || xe.Name == "M")
                {
                    if (xe.Attribute("s") != null)
                    {
                        string id = xe.Attribute("s").Value;

                        string class_name = xe.Attribute("n")?.Value;

                        string module_name = xe.Attribute("c")?.Value;

                        // Elements without "i" are keyed under type "module"; a later element with
                        // the same key replaces an earlier one.
                        string type_name = xe.Attribute("i")?.Value ?? "module";

                        var key = MakeKey(id, type_name);

                        instance_element_lookup[key] = xe;
                    }
                }

                var refAttr = xe.Attribute("x");

                // For "x" values, the first non-"r" element wins, so "r" elements themselves are
                // never indexed as targets.
                if (xe.Name.LocalName != "r" && refAttr != null)
                {
                    var ref_key = refAttr.Value;

                    if (!ref_lookup.ContainsKey(ref_key))
                    {
                        ref_lookup[ref_key] = xe;
                    }
                }
            }
        }

        Dictionary<string, XElement> instance_element_lookup = new Dictionary<string, XElement>();
        Dictionary<string, XElement> ref_lookup = new Dictionary<string, XElement>();

        /// <summary>
        /// Nulls both dictionaries, so any lookup after Dispose throws NullReferenceException.
        /// </summary>
        public void Dispose()
        {
            ref_lookup?.Clear();
            ref_lookup = null;

            instance_element_lookup?.Clear();
            instance_element_lookup = null;
        }

        /// <summary>
        /// Returns a deep copy so callers can edit and re-parent it while other tasks read the same
        /// indexed tree.
        /// </summary>
        internal XElement? LookupInstance(string instance, string type) {
            var key = MakeKey(instance, type);

            if (!instance_element_lookup.ContainsKey(key)) { 
                return null;
            }
            
            return new XElement(instance_element_lookup[key]);
        }

        /// <summary>
        /// Also returns a copy, so the same target can be inlined at several places without being
        /// moved out of the index.
        /// </summary>
        internal XElement? LookupRef(string key) {
            if (!ref_lookup.ContainsKey(key)) {
                return null;
            }

            return new XElement(ref_lookup[key]);
        }
    }
}
