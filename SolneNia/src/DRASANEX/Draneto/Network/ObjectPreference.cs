/*
 * Protobuf message pairing a uint tag with a ulong object_id, each backed by a nullable field. An
 * unset field reads 0 and is not written, and Reset returns a field to that unset state without a
 * change notification.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using SolneNia.Shared;

namespace DRASANEX.Draneto.Network
{
	[ProtoContract]
	public class ObjectPreference : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;
		private uint? __pbn__tag;
		private ulong? __pbn__object_id;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public uint tag
		{
			get
			{
				return __pbn__tag ?? 0;
			}
			set
			{
				// Setting 0 on an unset tag stores it, so it is serialized.
				if (__pbn__tag != value)
				{
					__pbn__tag = value;
					this.OnPropertyChanged(nameof(tag));
				}
			}
		}

		public bool ShouldSerializetag()
		{
			return __pbn__tag != null;
		}

		public void Resettag()
		{
			__pbn__tag = null;
		}


		[ProtoMember(2)]
		public ulong object_id
		{
			get
			{
				return __pbn__object_id ?? 0;
			}
			set
			{
				// Setting 0 on an unset object_id stores it, so it is serialized.
				if (__pbn__object_id != value)
				{
					__pbn__object_id = value;
					this.OnPropertyChanged(nameof(object_id));
				}
			}
		}

		public bool ShouldSerializeobject_id()
		{
			return __pbn__object_id != null;
		}

		public void Resetobject_id()
		{
			// After this reset, assigning 0 counts as a change again because the backing field is
			// null: the setter stores it and notifies, even though the getter already read 0.
			__pbn__object_id = null;
		}


	}
}
