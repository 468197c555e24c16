/*
 * Describes one story arc as a protobuf message: an optional ulong type, the current chapter,
 * earlier chapters and saved participants. Scalar presence lives in a nullable backing field,
 * while the nested chapter and both lists are written as sub-messages and repeated fields.
 */
using ProtoBuf;
using SolneNia.Core;
using SolneNia.Shared;
using System.Collections.Generic;

namespace DRASANEX.Draneto.Persistence
{
	[ProtoContract()]
	public class PersistableStoryProgressionArc : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;
		private ulong? _type;

		[ProtoMember(1)]
		public ulong type
		{
			get { return _type ?? default(ulong); }
			// Comparison reads the backing field, so assigning 0 to an unset type stores it and
			// raises a notification.
			set { if (_type != value) { _type = value; OnPropertyChanged(); } }
		}
		public bool ShouldSerializetype() => _type != null;
		public void Resettype() => _type = null;

		private PersistableStoryProgressionChapter _current_chapter;

		[ProtoMember(2)]
		public PersistableStoryProgressionChapter current_chapter
		{
			get { return _current_chapter; }
			set { if (!Equals(_current_chapter, value)) { _current_chapter = value; OnPropertyChanged(); } }
		}

		/// <summary>
		/// The list is get-only and starts empty, so deserialization appends into it and callers
		/// edit it in place; adding or removing items raises no property notification.
		/// </summary>
		[ProtoMember(3)]
		public List<PersistableStoryProgressionChapter> historical_chapters { get; } = new List<PersistableStoryProgressionChapter>();

		[ProtoMember(4)]
		public List<PersistableStoryProgressionSavedParticipant> saved_participants { get; } = new List<PersistableStoryProgressionSavedParticipant>();

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}
}
