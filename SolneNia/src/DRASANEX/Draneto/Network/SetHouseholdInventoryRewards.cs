/*
 * Wraps one required RewardPartList as field 1. The field starts null and has no ShouldSerialize
 * or Reset pair to track presence. The setter stores the value and notifies only when
 * object.Equals finds the new list different from the current one.
 */
using DRASANEX.Draneto.Persistence;
using ProtoBuf;
using SolneNia.Shared;
using System;
using EA.Draneto.Persistence;

namespace DRASANEX.Draneto.Network
{
	[ProtoContract]
	public class SetHouseholdInventoryRewards : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private RewardPartList __pbn__reward_part_list;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1, IsRequired = true)]
		public RewardPartList reward_part_list
		{
			get
			{
				return __pbn__reward_part_list;
			}
			set
			{
				SetHouseholdInventoryRewards setHouseholdInventoryRewards = this;
				if (!object.Equals((object)__pbn__reward_part_list, (object)value))
				{
					__pbn__reward_part_list = value;
					setHouseholdInventoryRewards.OnPropertyChanged("reward_part_list");
				}
			}
		}
	}
}
