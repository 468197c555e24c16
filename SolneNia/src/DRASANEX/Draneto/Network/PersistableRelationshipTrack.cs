/*
 * Protobuf message pairing a ulong track_id with a float value, each nullable-backed so it reads 0
 * and stays off the wire until assigned or read in.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using SolneNia.Shared;

namespace DRASANEX.Draneto.Network
{
	[ProtoContract]
	public class PersistableRelationshipTrack : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;
		private ulong? __pbn__track_id;
		private float? __pbn__value;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public ulong track_id
		{
			get
			{
				return __pbn__track_id ?? 0;
			}
			set
			{
				if (__pbn__track_id != value)
				{
					__pbn__track_id = value;
					this.OnPropertyChanged(nameof(track_id));
				}
			}
		}

		public bool ShouldSerializetrack_id()
		{
			return __pbn__track_id != null;
		}

		public void Resettrack_id()
		{
			__pbn__track_id = null;
		}


		[ProtoMember(2)]
		public float value
		{
			get
			{
				return __pbn__value ?? 0;
			}
			set
			{
				// NaN compares unequal to everything, so assigning NaN notifies each time.
				// Assigning -0f over a stored 0f compares equal and is ignored, keeping 0f.
				if (this.__pbn__value != value)
				{
					__pbn__value = value;
					this.OnPropertyChanged(nameof(this.value));
				}
			}
		}

		public bool ShouldSerializevalue()
		{
			return __pbn__value != null;
		}

		public void Resetvalue()
		{
			__pbn__value = null;
		}


	}
}
