/*
 * Collects package triggers and runs those that match a condition against one package. Execute
 * filters by condition, sorts by ascending Priority, and passes every match the same context,
 * which wraps the package in a PackageResourceProvider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolneNia.Data;
using SolneNia.Data.IO.Package;

namespace SolneNia.Shared {
	public class PackageTriggerContext {
		public PackageTriggerCondition Condition { get; set; }
		public IDBPFPackage Package { get; set; }
		public IResourceProvider PackageProvider { get; set; }
	}

	public static class PackageTriggerRegistry {
		private static HashSet<IPackageTrigger> triggers;

		static PackageTriggerRegistry() {
			Init();
		}

		/// <summary>
		/// Replaces the set, so triggers added through Register before a later Init call are
		/// dropped.
		/// </summary>
		public static void Init() {
			triggers = new HashSet<IPackageTrigger>();
			// Creates one instance of each non-abstract type in the interface's assembly that
			// implements IPackageTrigger.
			foreach (var t in typeof(IPackageTrigger).Assembly.GetTypes().Where(t => !t.IsAbstract && typeof(IPackageTrigger).IsAssignableFrom(t)).Select(t => (IPackageTrigger)Activator.CreateInstance(t))) {
				triggers.Add(t);
			}
		}

		public static void Register(IPackageTrigger trigger) {
			triggers.Add(trigger);
		}

		public static void Execute(PackageTriggerCondition cond, IDBPFPackage p) {
			var ts = triggers.Where(x => x.Condition == cond).OrderBy(x => x.Priority).ToArray();
			var pp = new PackageResourceProvider(p);
			PackageTriggerContext ctx = new PackageTriggerContext() {
				Package = p,
				PackageProvider = pp,
				Condition = cond,
			};
			foreach (var t in ts) {
				t.Execute(ctx);
			}
		}
	}

}
