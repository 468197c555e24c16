/*
 * Carries one employee type and its number of additional slots as a protobuf message for
 * protobuf-net. Each scalar sits in a nullable field so that unset and zero differ: getters read
 * unset as 0, setters store the value and call OnPropertyChanged only on a real change, and the
 * ShouldSerialize and Reset pairs let the serializer skip unset values or return them to unset.
 */
namespace EA.Draneto.Network
{
	using global::ProtoBuf;
	using global::SolneNia.Shared;

	[global::ProtoBuf.ProtoContractAttribute()]
	public class AdditionalEmployeeSlotData : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		private ulong? __pbn__employee_type;
		private uint? __pbn__additional_slot_count;

		/// <summary>
		/// Fields read from the wire that match no member here are kept in __pbn__extensionData so
		/// they survive a round trip, and that store is only created when createIfMissing is true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);



		[global::ProtoBuf.ProtoMemberAttribute(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong employee_type
		{
			get => __pbn__employee_type.GetValueOrDefault();
			// This compares the backing field, so assigning 0 to a missing field stores it and the
			// field is no longer missing.
			set { var propGraphVar = this; if (__pbn__employee_type == value) return; this.__pbn__employee_type = value;
			propGraphVar.OnPropertyChanged("employee_type"); }
		}
		public bool ShouldSerializeemployee_type() => __pbn__employee_type != null;
		public void Resetemployee_type() => __pbn__employee_type = null;

		[global::ProtoBuf.ProtoMemberAttribute(2)]
		public uint additional_slot_count
		{
			get => __pbn__additional_slot_count.GetValueOrDefault();
			set { var propGraphVar = this; if (__pbn__additional_slot_count == value) return; this.__pbn__additional_slot_count = value;
			propGraphVar.OnPropertyChanged("additional_slot_count"); }
		}
		public bool ShouldSerializeadditional_slot_count() => __pbn__additional_slot_count != null;
		public void Resetadditional_slot_count() => __pbn__additional_slot_count = null;
	}
}
