/*
 * Defines a list of (utility number, allowed flag) pairs, stored as extension field 21059 of
 * PersistableData, along with the entry message that holds each pair. Entry fields read 0 or false
 * while unset but are written once assigned. The helpers read the component from a
 * PersistableData, returning null for a null argument, or append it to one.
 */
using System.Collections.Generic;
using static EA.Draneto.Persistence.PersistenceMaster;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence
{
	[ProtoContract]	
	public class AllowUtilityUsageData : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		/// <summary>
		/// This is kept as a raw uint, and no check here limits it to a known set of values.
		/// </summary>
		private uint? __pbn__utility_enum;
		[ProtoMember(1)]
		public uint utility_enum { get => __pbn__utility_enum.GetValueOrDefault(); set { if (__pbn__utility_enum == value) return; __pbn__utility_enum = value; OnPropertyChanged(nameof(utility_enum)); } }
		public bool ShouldSerializeutility_enum() => __pbn__utility_enum != null;
		public void Resetutility_enum() => __pbn__utility_enum = default(uint?);

		/// <summary>
		/// Reading false cannot tell a denied utility from one never set.
		/// ShouldSerializeallow_usage makes that difference, so an explicit false is written while
		/// an unset flag is not.
		/// </summary>
		private bool? __pbn__allow_usage;
		[ProtoMember(2)]
		public bool allow_usage { get => __pbn__allow_usage.GetValueOrDefault(); set { if (__pbn__allow_usage == value) return; __pbn__allow_usage = value; OnPropertyChanged(nameof(allow_usage)); } }
		public bool ShouldSerializeallow_usage() => __pbn__allow_usage != null;
		public void Resetallow_usage() => __pbn__allow_usage = default(bool?);
	}

	[ProtoContract]
	public class PersistableUtilitiesComponent : BRADATOProtoBuf, IExtensible
	{
		public static class Extensions
		{
			public static PersistableUtilitiesComponent Getpersistable_data(PersistableData obj)
			{
				if (obj == null)
					return null;
				return Extensible.GetValue<PersistableUtilitiesComponent>((IExtensible)(object)obj, 21059);
			}

			public static void Setpersistable_data(PersistableData obj, PersistableUtilitiesComponent value)
			{
				Extensible.AppendValue<PersistableUtilitiesComponent>((IExtensible)(object)obj, 21059, value);
			}
		}

		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		/// <summary>
		/// The list has no setter and is never null. Duplicate utility_enum entries are kept as
		/// they are, so deciding which entry wins is left to the code that reads the list.
		/// </summary>
		[ProtoMember(1)]
		public List<AllowUtilityUsageData> allow_utility_usage_list { get; } = new();
	}
}
