/*
 * Carries one utility's figures for a bill as a protobuf-net message: an id, a cost, current and
 * maximum values, a rate of change, a selling flag, a symbol number and a localized name. Each
 * value-type field has a nullable backing field. That field records whether the value was ever
 * set, and its getter returns default (0, 0f or false) while it is unset. ShouldSerialize methods
 * let protobuf-net skip unset fields. Reset methods clear presence without raising a change
 * notification, so observers keep seeing the old value until a later set.
 */
using ProtoBuf;
using System.Runtime.CompilerServices;
using SolneNia.Shared;
using System.Text.Json.Serialization;

namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContract()]
	public class BillUtilityInfo : BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		/// <summary>
		/// Null here means the field is absent, which is distinct from a stored 0.
		/// </summary>
		private ulong? __pbn__utility;
		private long? __pbn__cost;
		private long? __pbn__max_value;
		private long? __pbn__current_value;
		/// <summary>
		/// The localized name has no ShouldSerialize or Reset pair; it is omitted when null and
		/// present otherwise.
		/// </summary>
		private LocalizedString _utility_name;
		private float? __pbn__rate_of_change;
		private bool? __pbn__selling;
		private int? __pbn__utility_symbol;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[global::ProtoBuf.ProtoMember(1)]
		public ulong utility
		{
			get => __pbn__utility ?? default;
			set { if (__pbn__utility == value) return; __pbn__utility = value; OnPropertyChanged(); }
		}
		public bool ShouldSerializeutility() => __pbn__utility != null;
		public void Resetutility() => __pbn__utility = null;

		[global::ProtoBuf.ProtoMember(2)]
		public long cost
		{
			get => __pbn__cost ?? default;
			set { if (__pbn__cost == value) return; __pbn__cost = value; OnPropertyChanged(); }
		}
		public bool ShouldSerializecost() => __pbn__cost != null;
		public void Resetcost() => __pbn__cost = null;

		[global::ProtoBuf.ProtoMember(3)]
		public long max_value
		{
			get => __pbn__max_value ?? default;
			set { if (__pbn__max_value == value) return; __pbn__max_value = value; OnPropertyChanged(); }
		}
		public bool ShouldSerializemax_value() => __pbn__max_value != null;
		public void Resetmax_value() => __pbn__max_value = null;

		/// <summary>
		/// No relation between current_value and max_value is enforced here; either can be set to
		/// any long, including negatives.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4)]
		public long current_value
		{
			get => __pbn__current_value ?? default;
			set { if (__pbn__current_value == value) return; __pbn__current_value = value; OnPropertyChanged(); }
		}
		public bool ShouldSerializecurrent_value() => __pbn__current_value != null;
		public void Resetcurrent_value() => __pbn__current_value = null;

		[global::ProtoBuf.ProtoMember(5)]
		public LocalizedString utility_name
		{
			get => _utility_name;
			set { if (Equals(_utility_name, value)) return; _utility_name = value; OnPropertyChanged(); }
		}

		/// <summary>
		/// Nullable float comparison follows IEEE rules, so assigning NaN when NaN is already
		/// stored still counts as a change and raises a notification each time.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6)]
		public float rate_of_change
		{
			get => __pbn__rate_of_change ?? default;
			set { if (__pbn__rate_of_change == value) return; __pbn__rate_of_change = value; OnPropertyChanged(); }
		}
		public bool ShouldSerializerate_of_change() => __pbn__rate_of_change != null;
		public void Resetrate_of_change() => __pbn__rate_of_change = null;

		/// <summary>
		/// Setting selling to false on an unset field stores false, so it is then serialized even
		/// though it reads the same as before.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7)]
		public bool selling
		{
			get => __pbn__selling ?? default;
			set { if (__pbn__selling == value) return; __pbn__selling = value; OnPropertyChanged(); }
		}
		public bool ShouldSerializeselling() => __pbn__selling != null;
		public void Resetselling() => __pbn__selling = null;

		[global::ProtoBuf.ProtoMember(8)]
		public int utility_symbol
		{
			get => __pbn__utility_symbol ?? default;
			set { if (__pbn__utility_symbol == value) return; __pbn__utility_symbol = value; OnPropertyChanged(); }
		}
		public bool ShouldSerializeutility_symbol() => __pbn__utility_symbol != null;
		public void Resetutility_symbol() => __pbn__utility_symbol = null;

	}
}
