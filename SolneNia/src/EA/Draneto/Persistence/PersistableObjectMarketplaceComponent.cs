/*
 * Marketplace state is carried in scalar fields, each backed by a nullable or reference field so
 * that "unset" can be told apart from a stored zero or empty string. Each getter hides that
 * distinction and returns the type's default. protobuf-net calls the matching ShouldSerialize
 * method to decide whether to write a field, and the Reset methods return a field to unset. The
 * nested helpers move the whole message in and out of PersistableData.
 */
using System;
using System.ComponentModel;
using static EA.Draneto.Persistence.PersistenceMaster;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence
{
	/// <summary>
	/// Extension field 21061 of PersistableData. Numeric fields read 0 while unset; assigning 0 to
	/// an unset one stores it, so the field is written.
	/// </summary>
	[ProtoContract]	
	public class PersistableObjectMarketplaceComponent : BRADATOProtoBuf, IExtensible
	{
		public static class Extensions
		{
			/// <summary>
			/// Returns null for a null argument. Otherwise Extensible.GetValue reads tag 21061 from
			/// the instance's extension data. The cast through object compiles whatever
			/// PersistableData declares, but it succeeds at run time only if the instance
			/// implements IExtensible.
			/// </summary>
			public static PersistableObjectMarketplaceComponent Getpersistable_data(PersistableData obj)
			{
				if (obj == null)
					return null;
				return Extensible.GetValue<PersistableObjectMarketplaceComponent>((IExtensible)(object)obj, 21061);
			}

			public static void Setpersistable_data(PersistableData obj, PersistableObjectMarketplaceComponent value)
			{
				Extensible.AppendValue<PersistableObjectMarketplaceComponent>((IExtensible)(object)obj, 21061, value);
			}
		}

		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		/// <summary>
		/// The setter's lifted comparison treats null as unequal to every value. For example, with
		/// the field unset, assigning 0 stores 0 and calls OnPropertyChanged, while assigning 0
		/// again returns early.
		/// </summary>
		private uint? __pbn__sale_price;
		[ProtoMember(1)]
		public uint sale_price { get => __pbn__sale_price.GetValueOrDefault(); set { if (__pbn__sale_price == value) return; __pbn__sale_price = value; OnPropertyChanged(nameof(sale_price)); } }
		/// <summary>
		/// This is true only once a value has been assigned since construction or the last Reset,
		/// so an unset field is left out of the output.
		/// </summary>
		public bool ShouldSerializesale_price() => __pbn__sale_price != null;
		/// <summary>
		/// Resets the field without calling OnPropertyChanged, so listeners are not told that the
		/// value went back to unset.
		/// </summary>
		public void Resetsale_price() => __pbn__sale_price = default(uint?);

		private ulong? __pbn__seller_sim_id;
		[ProtoMember(2)]
		public ulong seller_sim_id { get => __pbn__seller_sim_id.GetValueOrDefault(); set { if (__pbn__seller_sim_id == value) return; __pbn__seller_sim_id = value; OnPropertyChanged(nameof(seller_sim_id)); } }
		public bool ShouldSerializeseller_sim_id() => __pbn__seller_sim_id != null;
		public void Resetseller_sim_id() => __pbn__seller_sim_id = default(ulong?);

		/// <summary>
		/// The field reads "" while null. Assigning "" to an unset field stores it because the
		/// ordinal comparison of null with "" fails, so ShouldSerializebuyer_name becomes true and
		/// an empty string is written. Assigning null to a set field clears it and calls
		/// OnPropertyChanged.
		/// </summary>
		private string __pbn__buyer_name;
		[ProtoMember(3), DefaultValue("")]
		public string buyer_name { get => __pbn__buyer_name ?? ""; set { if (string.Equals(__pbn__buyer_name, value, StringComparison.Ordinal)) return; __pbn__buyer_name = value; OnPropertyChanged(nameof(buyer_name)); } }
		public bool ShouldSerializebuyer_name() => __pbn__buyer_name != null;
		public void Resetbuyer_name() => __pbn__buyer_name = null;

		/// <summary>
		/// The three timer fields follow the same unset, stored and reset pattern as sale_price,
		/// each under its own tag from 4 to 6.
		/// </summary>
		private ulong? __pbn__expiration_timer_time;
		[ProtoMember(4)]
		public ulong expiration_timer_time { get => __pbn__expiration_timer_time.GetValueOrDefault(); set { if (__pbn__expiration_timer_time == value) return; __pbn__expiration_timer_time = value; OnPropertyChanged(nameof(expiration_timer_time)); } }
		public bool ShouldSerializeexpiration_timer_time() => __pbn__expiration_timer_time != null;
		public void Resetexpiration_timer_time() => __pbn__expiration_timer_time = default(ulong?);

		private ulong? __pbn__sale_timer_time;
		[ProtoMember(5)]
		public ulong sale_timer_time { get => __pbn__sale_timer_time.GetValueOrDefault(); set { if (__pbn__sale_timer_time == value) return; __pbn__sale_timer_time = value; OnPropertyChanged(nameof(sale_timer_time)); } }
		public bool ShouldSerializesale_timer_time() => __pbn__sale_timer_time != null;
		public void Resetsale_timer_time() => __pbn__sale_timer_time = default(ulong?);

		private ulong? __pbn__delivery_timer_time;
		[ProtoMember(6)]
		public ulong delivery_timer_time { get => __pbn__delivery_timer_time.GetValueOrDefault(); set { if (__pbn__delivery_timer_time == value) return; __pbn__delivery_timer_time = value; OnPropertyChanged(nameof(delivery_timer_time)); } }
		public bool ShouldSerializedelivery_timer_time() => __pbn__delivery_timer_time != null;
		public void Resetdelivery_timer_time() => __pbn__delivery_timer_time = default(ulong?);
	}
}
