/*
 * Describes one business manager entry for protobuf-net, holding a zone id, nested business save
 * data, a load-time flag and a sim id. Scalar values keep presence in nullable fields, so a value
 * that reads as 0 or false may still be unset, and only the values that were set are written. The
 * nested business_data has no such pair, and a null reference is its unset state.
 */
namespace EA.Draneto.Network
{
	using global::ProtoBuf;
	using global::SolneNia.Shared;
	using System.ComponentModel;

	[global::ProtoBuf.ProtoContractAttribute()]
	public class BusinessManagerData : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		private ulong? __pbn__zone_id;
		private BusinessSaveData __pbn__business_data;
		private bool? __pbn__make_unowned_on_load;
		private ulong? __pbn__sim_id;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);



		/// <summary>
		/// TwosComplement writes the 64-bit id as a plain varint, so large values take up to ten
		/// bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong zone_id
		{
			get => __pbn__zone_id.GetValueOrDefault();
			set { var propGraphVar = this; if (__pbn__zone_id == value) return; this.__pbn__zone_id = value;
			propGraphVar.OnPropertyChanged("zone_id"); }
		}
		public bool ShouldSerializezone_id() => __pbn__zone_id != null;
		public void Resetzone_id() => __pbn__zone_id = null;

		/// <summary>
		/// Change detection uses object.Equals, so assigning the same instance again does not call
		/// OnPropertyChanged, and assigning null drops the nested message from the output.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2)]
		public BusinessSaveData business_data { get => __pbn__business_data; set { var propGraphVar = this; if (object.Equals(__pbn__business_data, value)) return; this.__pbn__business_data = value;
			propGraphVar.OnPropertyChanged("business_data"); } }

		/// <summary>
		/// DefaultValue(false) matches the getter's fallback. Presence is tracked by the nullable
		/// field, so assigning false to a missing value stores it.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3), global::System.ComponentModel.DefaultValueAttribute(false)]
		public bool make_unowned_on_load
		{
			get => __pbn__make_unowned_on_load.GetValueOrDefault();
			set { var propGraphVar = this; if (__pbn__make_unowned_on_load == value) return; this.__pbn__make_unowned_on_load = value;
			propGraphVar.OnPropertyChanged("make_unowned_on_load"); }
		}
		public bool ShouldSerializemake_unowned_on_load() => __pbn__make_unowned_on_load != null;
		public void Resetmake_unowned_on_load() => __pbn__make_unowned_on_load = null;

		[global::ProtoBuf.ProtoMemberAttribute(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong sim_id
		{
			get => __pbn__sim_id.GetValueOrDefault();
			set { var propGraphVar = this; if (__pbn__sim_id == value) return; this.__pbn__sim_id = value;
			propGraphVar.OnPropertyChanged("sim_id"); }
		}
		/// <summary>
		/// An explicitly set sim id of 0 is still written, while an unset one is left out.
		/// </summary>
		public bool ShouldSerializesim_id() => __pbn__sim_id != null;
		public void Resetsim_id() => __pbn__sim_id = null;
	}
}
