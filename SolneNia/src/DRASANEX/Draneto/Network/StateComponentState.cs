/*
 * Protobuf message holding two ulong hashes, each with a nullable backing field. An unset hash
 * reads 0 and is not written, and its Reset method restores that state without a change
 * notification.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using SolneNia.Shared;

namespace DRASANEX.Draneto.Network
{
	[ProtoContract]
	public class StateComponentState : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;
		private ulong? __pbn__state_name_hash;
		private ulong? __pbn__value_name_hash;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public ulong state_name_hash
		{
			get
			{
				return __pbn__state_name_hash ?? 0;
			}
			set
			{
				// Assigning 0 to an unset field marks it set, so 0 is written out.
				if (__pbn__state_name_hash != value)
				{
					__pbn__state_name_hash = value;
					this.OnPropertyChanged(nameof(state_name_hash));
				}
			}
		}

		public bool ShouldSerializestate_name_hash()
		{
			return __pbn__state_name_hash != null;
		}

		public void Resetstate_name_hash()
		{
			__pbn__state_name_hash = null;
		}


		[ProtoMember(2)]
		public ulong value_name_hash
		{
			get
			{
				return __pbn__value_name_hash ?? 0;
			}
			set
			{
				// Same rule: the comparison reads the backing field, so assigning 0 to an unset
				// field stores it.
				if (__pbn__value_name_hash != value)
				{
					__pbn__value_name_hash = value;
					this.OnPropertyChanged(nameof(value_name_hash));
				}
			}
		}

		public bool ShouldSerializevalue_name_hash()
		{
			// Returning false for null lets protobuf-net drop an unset field while still writing
			// an explicitly assigned 0. After a read, that written 0 can be told apart from
			// absence through this method.
			return __pbn__value_name_hash != null;
		}

		public void Resetvalue_name_hash()
		{
			__pbn__value_name_hash = null;
		}


	}
}
