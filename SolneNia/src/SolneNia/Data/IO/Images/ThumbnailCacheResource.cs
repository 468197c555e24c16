/*
 * Reads and writes a thumbnail cache table. The layout is a uint version (checked against 8), a
 * ulong next instance value, a uint entry count, and then the entries, each serialised by
 * ThumbnailCacheTableEntry. LoadNames copies each entry's ToString text into the shared resource
 * name cache under that entry's key.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.Collections.Generic;
using System.IO;

namespace SolneNia.Data.IO.Images
{
	public class ThumbnailCacheResource : PackedResource, IVersionResource, IContributeResourceNames
	{
		public static uint Type = 0xB93A9915;
		private ulong nextInstanceValue;

		public ThumbnailCacheResource(IResourceKey key) : base(key)
		{
			// The list is created here so that Read can Clear and refill it.
			Entries = new List<ThumbnailCacheTableEntry>();
		}

		public ThumbnailCacheResource() : this(new ResourceKey(Type)) { }

		public ulong NextInstanceValue
		{
			get => nextInstanceValue;
			set
			{
				if (nextInstanceValue == value)
					return;

				nextInstanceValue = value;
				IsChanged = true;
				OnPropertyChanged(nameof(NextInstanceValue));
			}
		}
		private List<ThumbnailCacheTableEntry> entries;
		public List<ThumbnailCacheTableEntry> Entries
		{
			get => entries;
			set
			{
				if (Equals(entries, value))
					return;

				entries = value;
				IsChanged = true;
				OnPropertyChanged(nameof(Entries));
			}
		}
		private uint version;
		public uint Version
		{
			get => version;
			set
			{
				if (version == value)
					return;

				version = value;
				IsChanged = true;
				OnPropertyChanged(nameof(Version));
			}
		}

		public override void Read(Stream stream)
		{
			var input = new BinaryStreamWrapper(stream);

			Version = input.ReadUInt32();
			// The version is validated before any other field is parsed.
			this.CheckVersion(8);

			NextInstanceValue = input.ReadUInt64();
			uint count = input.ReadUInt32();
			// Refills the existing list in place, so the Entries setter and its change event are
			// not triggered.
			Entries.Clear();
			for (uint i = 0; i < count; i++)
			{
				var entry = new ThumbnailCacheTableEntry();
				// Each entry reads from the same stream, continuing right after the header fields.
				entry.Read(stream);
				Entries.Add(entry);
			}
		}

		public override void Write(Stream stream)
		{
			var output = new BinaryStreamWrapper(stream);

			output.Write(Version);
			output.Write(NextInstanceValue);

			// The count written here is what Read later uses as its loop bound.
			output.Write(Entries.Count);
			foreach (var entry in Entries)
			{
				entry.Write(stream);
			}
		}

		public void LoadNames()
		{
			// The entry's group is passed as the last argument to Set.
			foreach (var entry in Entries)
				BRADATO.ResourceNameCache.Default.Set(entry.Key.Type, entry.Key.Instance, entry.ToString(), entry.Key.Group);
		}
	}
}
