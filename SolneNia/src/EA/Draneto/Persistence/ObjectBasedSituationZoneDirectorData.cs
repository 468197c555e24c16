/*
 * Holds a protobuf-net message with two optional unsigned tags and an array of situation ids, and
 * raises OnPropertyChanged whenever a setter stores a different value. Each scalar is kept in a
 * nullable field so that being set is tracked apart from its value. The getter returns 0 when the
 * field is unset, ShouldSerialize reports whether it is set, and Reset clears it.
 */
using ProtoBuf;

namespace EA.Draneto.Persistence
{
	[ProtoContract]
	public class ObjectBasedSituationZoneDirectorData : SolneNia.Shared.BRADATOProtoBuf, IExtensible
	{
		/// <summary>
		/// Holds fields this contract does not declare, so they are kept when the message is read
		/// and written again. GetExtensionObject creates it only when createIfMissing is true.
		/// </summary>
		private ProtoBuf.IExtension __pbn__extensionData;

		private uint? __pbn__object_tag;

		private uint? __pbn__situation_list_guid;

		private ulong[] __pbn__situation_ids;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public uint object_tag
		{
			get
			{
				// An unset tag reads as 0, the same as an explicit 0. Only
				// ShouldSerializeobject_tag tells the two apart.
				return __pbn__object_tag.GetValueOrDefault();
			}
			set
			{
				// Comparing the backing field keeps unset apart from 0, so assigning 0 to an unset
				// field marks it present and notifies.
				if (__pbn__object_tag != value)
				{
					__pbn__object_tag = value;
					OnPropertyChanged("object_tag");
				}
			}
		}

		public bool ShouldSerializeobject_tag()
		{
			return __pbn__object_tag.HasValue;
		}

		public void Resetobject_tag()
		{
			// Clears the value without calling OnPropertyChanged, so listeners are not told of a
			// reset.
			__pbn__object_tag = null;
		}

		[ProtoMember(2)]
		public uint situation_list_guid
		{
			get
			{
				return __pbn__situation_list_guid.GetValueOrDefault();
			}
			set
			{
				if (__pbn__situation_list_guid != value)
				{
					__pbn__situation_list_guid = value;
					OnPropertyChanged("situation_list_guid");
				}
			}
		}

		public bool ShouldSerializesituation_list_guid()
		{
			return __pbn__situation_list_guid.HasValue;
		}

		public void Resetsituation_list_guid()
		{
			__pbn__situation_list_guid = null;
		}

		[ProtoMember(3)]
		public ulong[] situation_ids
		{
			get
			{
				return __pbn__situation_ids;
			}
			set
			{
				// object.Equals compares array references. A new array with equal contents still
				// notifies, but editing elements in place does not.
				if (!object.Equals(__pbn__situation_ids, value))
				{
					__pbn__situation_ids = value;
					OnPropertyChanged("situation_ids");
				}
			}
		}
	}
}
