/*
 * Pairs a required sim id, encoded as a fixed 8-byte value, with an array of trait ids (field 2)
 * that starts null.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace DRASANEX.Draneto.Network
{
	[ProtoContract]
	public class TraitAppearanceUpdate : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong __pbn__sim_id;

		private ulong[] __pbn__trait_ids;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.FixedSize)]
		public ulong sim_id
		{
			get
			{
				return __pbn__sim_id;
			}
			set
			{
				TraitAppearanceUpdate traitAppearanceUpdate = this;
				if (__pbn__sim_id != value)
				{
					__pbn__sim_id = value;
					traitAppearanceUpdate.OnPropertyChanged("sim_id");
				}
			}
		}

		[ProtoMember(2)]
		public ulong[] trait_ids
		{
			get
			{
				return __pbn__trait_ids;
			}
			set
			{
				TraitAppearanceUpdate traitAppearanceUpdate = this;
				// object.Equals on arrays compares references. Reassigning the same array after
				// editing it raises no change, while assigning an equal-content copy does.
				if (!object.Equals((object)__pbn__trait_ids, (object)value))
				{
					__pbn__trait_ids = value;
					traitAppearanceUpdate.OnPropertyChanged("trait_ids");
				}
			}
		}
	}
}
