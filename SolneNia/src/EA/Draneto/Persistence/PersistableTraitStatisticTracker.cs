/*
 * Defines the message stored as extension field 21062 of PersistableData, which holds a list of
 * TraitStatistic entries and an optional ulong. Each entry is its own message whose optional
 * scalar fields follow one pattern: a nullable backing field, a getter that returns the default, a
 * setter that notifies only on a change, a ShouldSerialize check, and a Reset method. The list has
 * no setter and is never null, so callers add and remove entries in place.
 */
using System.Collections.Generic;
using static EA.Draneto.Persistence.PersistenceMaster;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence
{
	[ProtoContract]
	public class PersistableTraitStatisticTracker : BRADATOProtoBuf, IExtensible
	{
		public static class Extensions
		{
			public static PersistableTraitStatisticTracker Getpersistable_data(PersistableData obj)
			{
				if (obj == null)
					return null;
				return Extensible.GetValue<PersistableTraitStatisticTracker>((IExtensible)(object)obj, 21062);
			}

			public static void Setpersistable_data(PersistableData obj, PersistableTraitStatisticTracker value)
			{
				Extensible.AppendValue<PersistableTraitStatisticTracker>((IExtensible)(object)obj, 21062, value);
			}
		}

		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		/// <summary>
		/// Entries are written in list order, and nothing here rejects two entries with the same
		/// trait_statistic_id.
		/// </summary>
		[ProtoMember(1)]
		public List<TraitStatistic> trait_statistics { get; } = new();

		private ulong? __pbn__time_to_next_periodic_test;
		/// <summary>
		/// This field is optional in the same way as the entry fields: it reads 0 while unset and
		/// is written only after an assignment.
		/// </summary>
		[ProtoMember(2)]
		public ulong time_to_next_periodic_test { get => __pbn__time_to_next_periodic_test.GetValueOrDefault(); set { if (__pbn__time_to_next_periodic_test == value) return; __pbn__time_to_next_periodic_test = value; OnPropertyChanged(nameof(time_to_next_periodic_test)); } }
		public bool ShouldSerializetime_to_next_periodic_test() => __pbn__time_to_next_periodic_test != null;
		public void Resettime_to_next_periodic_test() => __pbn__time_to_next_periodic_test = default(ulong?);
	}

	/// <summary>
	/// Entry in PersistableTraitStatisticTracker.trait_statistics. Every field reads its type's
	/// default while unset. Assigning that default to an unset field stores it, so it is written.
	/// </summary>
	[ProtoContract]
	public class TraitStatistic : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private ulong? __pbn__trait_statistic_id;
		[ProtoMember(1)]
		public ulong trait_statistic_id { get => __pbn__trait_statistic_id.GetValueOrDefault(); set { if (__pbn__trait_statistic_id == value) return; __pbn__trait_statistic_id = value; OnPropertyChanged(nameof(trait_statistic_id)); } }
		public bool ShouldSerializetrait_statistic_id() => __pbn__trait_statistic_id != null;
		public void Resettrait_statistic_id() => __pbn__trait_statistic_id = default(ulong?);

		/// <summary>
		/// The float comparison follows IEEE rules. Assigning NaN never matches, so each NaN
		/// assignment stores the value again and calls OnPropertyChanged. Assigning -0.0 when 0.0
		/// is stored compares equal and returns early, so 0.0 is kept.
		/// </summary>
		private float? __pbn__value;
		[ProtoMember(2)]
		public float value { get => __pbn__value.GetValueOrDefault(); set { if (this.__pbn__value == value) return; __pbn__value = value; OnPropertyChanged(nameof(value)); } }
		public bool ShouldSerializevalue() => __pbn__value != null;
		public void Resetvalue() => __pbn__value = default(float?);

		private uint? __pbn__state;
		[ProtoMember(3)]
		public uint state { get => __pbn__state.GetValueOrDefault(); set { if (__pbn__state == value) return; __pbn__state = value; OnPropertyChanged(nameof(state)); } }
		public bool ShouldSerializestate() => __pbn__state != null;
		public void Resetstate() => __pbn__state = default(uint?);

		private uint? __pbn__neglect_buff_index;
		[ProtoMember(4)]
		public uint neglect_buff_index { get => __pbn__neglect_buff_index.GetValueOrDefault(); set { if (__pbn__neglect_buff_index == value) return; __pbn__neglect_buff_index = value; OnPropertyChanged(nameof(neglect_buff_index)); } }
		public bool ShouldSerializeneglect_buff_index() => __pbn__neglect_buff_index != null;
		public void Resetneglect_buff_index() => __pbn__neglect_buff_index = default(uint?);

		/// <summary>
		/// A stored false is distinct from unset: after assigning false, ShouldSerializevalue_added
		/// returns true and the field is written even though the getter shows the same false.
		/// </summary>
		private bool? __pbn__value_added;
		[ProtoMember(5)]
		public bool value_added { get => __pbn__value_added.GetValueOrDefault(); set { if (__pbn__value_added == value) return; __pbn__value_added = value; OnPropertyChanged(nameof(value_added)); } }
		public bool ShouldSerializevalue_added() => __pbn__value_added != null;
		public void Resetvalue_added() => __pbn__value_added = default(bool?);

		/// <summary>
		/// The two cap fields are independent, and nothing here checks that min_daily_cap stays at
		/// or below max_daily_cap. Both read 0 while unset.
		/// </summary>
		private float? __pbn__max_daily_cap;
		[ProtoMember(6)]
		public float max_daily_cap { get => __pbn__max_daily_cap.GetValueOrDefault(); set { if (__pbn__max_daily_cap == value) return; __pbn__max_daily_cap = value; OnPropertyChanged(nameof(max_daily_cap)); } }
		public bool ShouldSerializemax_daily_cap() => __pbn__max_daily_cap != null;
		public void Resetmax_daily_cap() => __pbn__max_daily_cap = default(float?);

		private float? __pbn__min_daily_cap;
		[ProtoMember(7)]
		public float min_daily_cap { get => __pbn__min_daily_cap.GetValueOrDefault(); set { if (__pbn__min_daily_cap == value) return; __pbn__min_daily_cap = value; OnPropertyChanged(nameof(min_daily_cap)); } }
		public bool ShouldSerializemin_daily_cap() => __pbn__min_daily_cap != null;
		public void Resetmin_daily_cap() => __pbn__min_daily_cap = default(float?);
	}
}
