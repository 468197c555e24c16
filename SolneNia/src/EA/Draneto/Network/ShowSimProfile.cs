/*
 * Names the sims used to show a profile: a sim id plus an actor and a target sim id, all optional.
 * Each getter returns 0 while its nullable backing field is null. Each ShouldSerialize method
 * tells protobuf-net to write the field only when it is set, and each Reset method sets it back to
 * null.
 */
using ProtoBuf;
using SolneNia.Shared;
namespace EA.Draneto.Network
{
	[ProtoContract]
	public class ShowSimProfile : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong? __pbn__sim_id;

		private ulong? __pbn__actor_sim_id;

		private ulong? __pbn__target_sim_id;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// No DataFormat is given, so these ids use the default varint encoding rather than fixed 8
		/// bytes.
		/// </summary>
		[ProtoMember(1)]
		public ulong sim_id
		{
			get { return __pbn__sim_id ?? 0; }
			set
			{
				// Compares the backing field, so assigning 0 to an unset id stores it and it is
				// sent.
				if (__pbn__sim_id == value)
				{
					return;
				}
				__pbn__sim_id = value;
				OnPropertyChanged("sim_id");
			}
		}

		public bool ShouldSerializesim_id()
		{
			return __pbn__sim_id != null;
		}

		public void Resetsim_id()
		{
			__pbn__sim_id = null;
		}

		[ProtoMember(2)]
		public ulong actor_sim_id
		{
			get { return __pbn__actor_sim_id ?? 0; }
			set
			{
				if (__pbn__actor_sim_id == value)
				{
					return;
				}
				__pbn__actor_sim_id = value;
				OnPropertyChanged("actor_sim_id");
			}
		}

		public bool ShouldSerializeactor_sim_id()
		{
			return __pbn__actor_sim_id != null;
		}

		public void Resetactor_sim_id()
		{
			// Example: after actor_sim_id = 7, Resetactor_sim_id makes the getter read 0 and drops
			// the field from output, with no notification.
			__pbn__actor_sim_id = null;
		}

		[ProtoMember(3)]
		public ulong target_sim_id
		{
			get { return __pbn__target_sim_id ?? 0; }
			set
			{
				if (__pbn__target_sim_id == value)
				{
					return;
				}
				__pbn__target_sim_id = value;
				OnPropertyChanged("target_sim_id");
			}
		}

		public bool ShouldSerializetarget_sim_id()
		{
			return __pbn__target_sim_id != null;
		}

		public void Resettarget_sim_id()
		{
			__pbn__target_sim_id = null;
		}
	}
}
