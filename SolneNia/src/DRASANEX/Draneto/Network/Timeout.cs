/*
 * Protobuf message holding a ulong hash and a float elapsed_time, each nullable-backed so that an
 * unset field reads 0 and is skipped on write.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using SolneNia.Shared;

namespace DRASANEX.Draneto.Network
{
	[ProtoContract]
	public class Timeout : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;
		private ulong? __pbn__timeout_bit_id_hash;
		private float? __pbn__elapsed_time;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public ulong timeout_bit_id_hash
		{
			get
			{
				return this.__pbn__timeout_bit_id_hash ?? 0;
			}
			set
			{
				// Compares the backing field, so assigning 0 to an unset field stores it and raises
				// a notification.
				if (__pbn__timeout_bit_id_hash != value)
				{
					this.__pbn__timeout_bit_id_hash = value;
					this.OnPropertyChanged(nameof(timeout_bit_id_hash));
				}
			}
		}

		public bool ShouldSerializetimeout_bit_id_hash()
		{
			return __pbn__timeout_bit_id_hash != null;
		}

		public void Resettimeout_bit_id_hash()
		{
			__pbn__timeout_bit_id_hash = null;
		}


		[ProtoMember(2)]
		public float elapsed_time
		{
			get
			{
				return __pbn__elapsed_time ?? 0;
			}
			set
			{
				// For a float the comparison is numeric: 1.5f over a stored 1.5f is ignored, NaN
				// always notifies, and -0f over a stored 0f is ignored.
				if (__pbn__elapsed_time != value)
				{
					__pbn__elapsed_time = value;
					this.OnPropertyChanged(nameof(elapsed_time));
				}
			}
		}

		public bool ShouldSerializeelapsed_time()
		{
			return __pbn__elapsed_time != null;
		}

		public void Resetelapsed_time()
		{
			// Unlike the setter, clearing raises no notification. Afterwards elapsed_time reads 0
			// and is left out of the next write.
			__pbn__elapsed_time = null;
		}


	}
}
