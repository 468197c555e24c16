/*
 * Holds one future-chapter entry for protobuf serialization: a uint index paired with a nested
 * chapter. A nullable backing field records whether index was ever assigned, and unknown fields
 * are kept in the extension object.
 */
using ProtoBuf;
using SolneNia.Core;
using SolneNia.Shared;

namespace DRASANEX.Draneto.Persistence
{
	[ProtoContract()]
	public class PersistableFutureStoryProgressionChapter : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;
		private uint? _index;

		[ProtoMember(1)]
		public uint index
		{
			get { return _index ?? default(uint); }
			// Comparing the backing field means assigning 0 to an unset index marks it set and
			// notifies.
			set { if (_index != value) { _index = value; OnPropertyChanged(); } }
		}
		/// <summary>
		/// protobuf-net consults this to omit index when it was never assigned or has been reset;
		/// an explicitly stored 0 is still written.
		/// </summary>
		public bool ShouldSerializeindex() => _index != null;
		public void Resetindex() => _index = null;

		private PersistableStoryProgressionChapter _future_chapter;

		[ProtoMember(2)]
		public PersistableStoryProgressionChapter future_chapter
		{
			get { return _future_chapter; }
			set { if (!Equals(_future_chapter, value)) { _future_chapter = value; OnPropertyChanged(); } }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}
}
