namespace SolneNia.Data.IO.Tuning
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Xml.Linq;
	using SolneNia.Data.FileDb;
	using SolneNia.Data.IO.Locale;
	using Data.FileDb.Models;
	using SolneNia.Logging;

	public static class CombinedTuning
	{
		public static IEnumerable<string> ExtractTuningInstanceNames(IEnumerable<XDocument> xds)
		{
			// Elements() yields each document's root, so DescendantNodesAndSelf covers every
			// element, roots included.
			var els = xds.SelectMany(x => x.Elements()).DescendantNodesAndSelf().Where(x => x is XElement).Cast<XElement>();
			// Each name is "i/n/group/s", or "module/n/group/s" for modules. Union drops duplicate
			// strings. A missing attribute or solneniagroup throws.
			return els.Where(x => x.Name == "I").Select(x => $"{x.Attribute("i").Value}/{x.Attribute("n").Value}/{x.Document.Root.Attribute("solneniagroup").Value}/{x.Attribute("s").Value}").Union(
				els.Where(x => x.Name == "M").Select(x => $"module/{x.Attribute("n").Value}/{x.Document.Root.Attribute("solneniagroup").Value}/{x.Attribute("s").Value}")
				);
		}

		public static IEnumerable<XElement> ExtractMergedTuning(IEnumerable<XDocument> xds, bool add_comments, string[] instances, StringTable merged, Sims4FileTable filetable)
		{
			var els = xds.SelectMany(x => x.Elements()).DescendantNodesAndSelf().Where(x => x is XElement).Cast<XElement>();
			var objs = filetable.ObjectItems;
			// new XElement deep-copies each match, so the splicing below edits copies and never
			// the loaded documents.
			var lookup = els.Where(x => x.Name == "I" && instances.Contains(x.Attribute("s").Value)).Select(x => new XElement(x)).Union(
				els.Where(x => x.Name == "M" && instances.Contains(x.Attribute("s").Value)).Select(x => new XElement(x))
				);

			/* create instance lookup */
			var instance_lookup = new Dictionary<string, string>();
			foreach (var item in els.Where(x => x.Name == "I" && x.Attribute("s") != null).ToList().ToArray())
			{
				var key = item.Attribute("s").Value;
				if (!instance_lookup.ContainsKey(key))
				{
					instance_lookup[key] = item.Attribute("n").Value;
				}
			}

			/* create xml ref lookup */
			var ref_lookup = new Dictionary<string, XElement>();
			// Maps each "x" value to the first non-"r" element carrying it; "r" elements are
			// skipped because they are the placeholders being resolved.
			foreach (var item in els.ToArray())
			{
				if (item.Name.LocalName == "r" || item.Attribute("x") == null)
					continue;

				var r = item.Attribute("x").Value;
				if (!ref_lookup.ContainsKey(r))
				{
					ref_lookup[r] = item;
				}
			}

			foreach (var item in lookup)
			{
				// This query is lazy, so re-running it after a pass sees the edited tree,
				// including "r" elements that arrived inside injected copies.
				var descendants = item.DescendantNodes().Where(x => x is XElement).Cast<XElement>();
				var refs = descendants.Where(x => x.Name.LocalName == "r").ToArray();

				/* keep injecting until no children have any injections */
				while (refs.Any())
				{
					var injection_occured = false;
					foreach (var child in refs)
					{
						var xRef = child.Attribute("x").Value;
						// Each injection is a fresh copy, so one source element can fill many
						// placeholders.
						var med = (ref_lookup.ContainsKey(xRef)) ? new XElement(ref_lookup[xRef]) : null;
						if (med == null)
							continue;

						// Setting "x" to null removes it, and the placeholder's "n" overrides the
						// copy's so the field keeps the name used at the referring site.
						med.SetAttributeValue("x", null);
						if (child.Attribute("n") != null)
							med.SetAttributeValue("n", child.Attribute("n").Value);
						// Adding after and then removing keeps the copy at the placeholder's
						// position; refs is an array, so removing during the foreach is allowed.
						child.AddAfterSelf(med);
						child.Remove();
						injection_occured = true;
					}

					if (!injection_occured)
						break;

					refs = descendants.Where(x => x.Name.LocalName == "r").ToArray();
				}

				// Runs after splicing, so values that arrived through references are annotated
				// too.
				if (add_comments)
				{
					DocumentInstanceNode(merged, objs, instance_lookup, descendants);
				}

				yield return item;
			}
		}

		/// <summary>
		/// Callback receiving the merged string table, the file table's object items, the instance
		/// lookup and the reference lookup.
		/// </summary>
		public delegate void TuningProcessorHandler(StringTable global_string_table, IEnumerable<ObjectContentMetadata> objs, Dictionary<string, string> instance_lookup, Dictionary<string, XElement> refs_lookup);

		public static void GlobalTuningContext(TuningProcessorHandler a, IEnumerable<XElement> extra_tunings = null)
		{
			var ft = new Sims4FileTable();
			GlobalTuningContext(ft, a, extra_tunings);
		}

		public static void GlobalTuningContext(Sims4FileTable ft, TuningProcessorHandler a, IEnumerable<XElement> extra_tunings = null)
		{
			var docs = new List<XDocument>();
			// Paths are built under Sims4FileTable.TuningRoot from each tuning item's file name.
			var fs = ft.TuningItems.Select(x => System.IO.Path.Combine(Sims4FileTable.TuningRoot, x.Filename));
			foreach (var item in fs)
			{
				var doc = XDocument.Load(item);
				uint group = 0;
				// The group is the hex prefix before the first '!'; e.g. "0x1A2B!foo" becomes
				// "1a2b", which parses to 6699. A parse failure is logged and rethrown.
				var f = System.IO.Path.GetFileNameWithoutExtension(item).Split('!').FirstOrDefault();
				if (f != null) { f = f.ToLower().Replace("0x", ""); try { group = Convert.ToUInt32(f, 16); } catch (Exception e) { BRADATOLog.Instance.Log(e); throw; } }

				// Stored as a decimal string; ExtractTuningInstanceNames reads this attribute and
				// throws if it is absent.
				doc.Root.SetAttributeValue("solneniagroup", group.ToString());
				docs.Add(doc);
			}
			GlobalTuningContext(ft, docs, a, extra_tunings);
		}

		/// <summary>
		/// "n" values of parent elements whose T children hold object definition ids.
		/// </summary>
		static string[] ObjectDefinitionLists = new[] { "objects", "starting_objects", "item_list" };

		public static void GlobalTuningContext(Sims4FileTable ft, IEnumerable<XDocument> xds, TuningProcessorHandler a, IEnumerable<XElement> extra_tunings = null)
		{
			var fp = new SolneNia.Data.FileDb.FiletableResourceProvider(ft);
			/* load monolithic string table */
			var merged = new StringTable();
			// Lazy: each table's Data<StringTable>() runs only in the merge loop below.
			var string_tables = fp.FindAllByType(StringTable.Type).Where(x => x != null).Select(x => x.Data<StringTable>());

			/* flatten xml elements into a list and then resolve refs */
			var els = xds.SelectMany(x => x.Elements()).DescendantNodesAndSelf().Where(x => x is XElement).Cast<XElement>().ToList();
			// Only the given elements themselves are added, not their descendants.
			if (extra_tunings != null)
				els.AddRange(extra_tunings);
			var lookup = els.Where(x => x.Name == "I" && x.Attribute("s") != null).ToList();

			foreach (var st in string_tables)
			{
				// Entries are appended in provider order; duplicate keys are not removed here.
				merged.Entries.AddRange(st.Entries);
			}

			/* create instance lookup */
			var instance_lookup = new Dictionary<string, string>();
			foreach (var item in lookup.ToArray())
			{
				var key = item.Attribute("s").Value;
				if (!instance_lookup.ContainsKey(key))
				{
					// The value is "c: n"; a missing "c" gives an empty prefix, e.g. ": foo",
					// while a missing "n" throws.
					instance_lookup[key] = $"{item.Attribute("c")?.Value}: {item.Attribute("n").Value}";
				}
			}

			/* create xml ref lookup */
			var ref_lookup = new Dictionary<string, XElement>();
			foreach (var item in els.ToArray())
			{
				if (item.Name.LocalName == "r" || item.Attribute("x") == null)
					continue;
				
				var r = item.Attribute("x").Value;
				if (!ref_lookup.ContainsKey(r))
				{
					ref_lookup[r] = item;
				}
			}

			// Called once, synchronously, after every lookup is complete.
			a(merged, ft.ObjectItems, instance_lookup, ref_lookup);
		}

		public static void DocumentInstanceNode(IResourceProvider game, Sims4FileTable ft, IEnumerable<TuningResourceBase> tuns)
		{
			// Each tuning's root joins the lookups as extra_tunings, so the tunings being
			// documented can resolve to one another.
			var xds = tuns.Select(x => XDocument.Load(new System.IO.MemoryStream(x.Data))).Select(x => x.Root).ToArray();
			GlobalTuningContext(ft, (global_string_table, objs, instance_lookup, ref_lookup) =>
			{
				foreach (var tun in tuns)
				{
					// Parsed again so the comments go into a fresh document, which is serialized
					// back into tun.Xml.
					var doc = XDocument.Load(new System.IO.MemoryStream(tun.Data));
					var root = doc.Root;
					var elms = root.DescendantNodes().Where(x => x is XElement).Cast<XElement>();
					DocumentInstanceNode(global_string_table, objs, instance_lookup, elms);
					tun.Xml = doc.ToString();
				}
			}, xds);
		}

		public static void DocumentInstanceNode(StringTable merged, IEnumerable<ObjectContentMetadata> definitions, Dictionary<string, string> instance_lookup, IEnumerable<XElement> iq)
		{
			// Existing comments inside each T are removed first, so running this again replaces
			// the annotations instead of stacking them.
			var tups = iq.Where(x => x.Name == "T").ToArray();

			foreach (var i in tups)
			{
				var p = i.Parent;
				var value = i.Value;
				var comments = i.Nodes().Where(x => x is XComment).ToArray();
				foreach (var c in comments) { c.Remove(); }

				string comment = "";
				string n = "";
				string pn = "";
				if (p != null && p.Attribute("n") != null) pn = p.Attribute("n").Value;
				if (i.Attribute("n") != null) { n = i.Attribute("n").Value; }
				// Object definitions: a T named "definition", or a T under a listed parent. The
				// value goes through long.Parse, so non-numeric text throws.
				if (!string.IsNullOrEmpty(i.Value) && (n == "definition" || ObjectDefinitionLists.Contains(pn)))
				{
					var def = definitions.FirstOrDefault(x => x.Instance == long.Parse(i.Value));
					if (def != null)
					{
						comment = def.ObjectName;
						var tname = merged[def.NameKey];
						if (!string.IsNullOrEmpty(tname))
							comment += $" ({tname})";
					}
				}
				else if (value.StartsWith("0x") && (value.Length <= 11))
				{
					var k = Convert.ToUInt64(i.Value.Replace("0x", ""), 16);
					comment = merged[(uint)k];
				}
				else
				{
					// Any other value is tried as an instance id; an unknown id leaves the comment
					// empty, and nothing is added.
					if (instance_lookup.ContainsKey(value))
					{
						comment = instance_lookup[value];
					}
				}

				if (!string.IsNullOrEmpty(comment))
				{
					i.Add(new XComment(comment));
				}
			}
		}
	}
}
