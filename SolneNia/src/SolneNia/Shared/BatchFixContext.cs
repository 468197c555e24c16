/*
 * Carries the state of one batch fix run: the package and its resource handles, fix history and
 * versions, save games touched so far, and a text log. Resources<T> maps each handle through
 * Package.FetchResource, so Package and ResourceHandles must be set before enumerating.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using System.Text;

namespace SolneNia.Shared
{
	public class BatchFixContext
	{
		public BatchFixContext()
		{
			ModifiedSaveGames = [];
			Log = new StringBuilder();
		}

		public int? LastFixVersion { get; set; }
		public int CurrentFixVersion { get; set; }
		/// <summary>
		/// False when no earlier run was recorded; a last version of 1 and a current version of 2
		/// gives true.
		/// </summary>
		public bool OutdatedFix { get => LastFixVersion != null && LastFixVersion < CurrentFixVersion; }
		public IDBPFResourcePointer[] ResourceHandles { get; set; }
		public DBPFPackage Package { get; set; }
		public bool Modified { get; set; }
		public object Data { get; set; }
		public BatchFixHistoryResource[] History { get; set; }
		public IDBPFPackage[] SaveGames { get; set; }
		public HashSet<IDBPFPackage> ModifiedSaveGames { get; set; }
		public StringBuilder Log { get; }
		public IWindow Window { get; set; }


		public IEnumerable<T> Resources<T>() where T : class, IPackedResource, new()
		{
			return ResourceHandles.Select(x => Package.FetchResource<T>(x));
		}
	}
}
