/*
 * Describes one employee skill entry for protobuf-net: a skill id, current points, a tooltip and
 * two status flags. The skill id is held in a plain ulong and marked required, while points and
 * flags use nullable fields with ShouldSerialize and Reset pairs, so only those can be left unset.
 * Every setter calls OnPropertyChanged only when the stored value changes.
 */
namespace EA.Draneto.Network
{
	using global::ProtoBuf;
	using global::SolneNia.Shared;

	[global::ProtoBuf.ProtoContractAttribute()]
	public class ManageEmployeeSkillData : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		/// <summary>
		/// Not nullable, so this field always has a value, 0 on a new object, and there is no Reset
		/// method to clear it.
		/// </summary>
		private ulong __pbn__skill_id;
		private uint? __pbn__curr_points;
		private LocalizedString __pbn__skill_tooltip;
		private bool? __pbn__is_training;
		private bool? __pbn__has_skilled_up;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);



		/// <summary>
		/// IsRequired makes the serializer write skill_id even when it is 0, so it always appears
		/// in the output.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement, IsRequired = true)]
		public ulong skill_id { get => __pbn__skill_id; set { var propGraphVar = this; if (__pbn__skill_id == value) return; this.__pbn__skill_id = value;
			propGraphVar.OnPropertyChanged("skill_id"); } }

		[global::ProtoBuf.ProtoMemberAttribute(2)]
		public uint curr_points
		{
			get => __pbn__curr_points.GetValueOrDefault();
			set { var propGraphVar = this; if (__pbn__curr_points == value) return; this.__pbn__curr_points = value;
			propGraphVar.OnPropertyChanged("curr_points"); }
		}
		public bool ShouldSerializecurr_points() => __pbn__curr_points != null;
		public void Resetcurr_points() => __pbn__curr_points = null;

		/// <summary>
		/// A null tooltip is the unset state and is left out of the output, and object.Equals
		/// decides whether an assignment counts as a change.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3)]
		public LocalizedString skill_tooltip { get => __pbn__skill_tooltip; set { var propGraphVar = this; if (object.Equals(__pbn__skill_tooltip, value)) return; this.__pbn__skill_tooltip = value;
			propGraphVar.OnPropertyChanged("skill_tooltip"); } }

		[global::ProtoBuf.ProtoMemberAttribute(4)]
		public bool is_training
		{
			get => __pbn__is_training.GetValueOrDefault();
			set { var propGraphVar = this; if (__pbn__is_training == value) return; this.__pbn__is_training = value;
			propGraphVar.OnPropertyChanged("is_training"); }
		}
		public bool ShouldSerializeis_training() => __pbn__is_training != null;
		public void Resetis_training() => __pbn__is_training = null;

		/// <summary>
		/// A missing flag reads as false and is not written. Assigning false to a missing flag
		/// stores it.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(5)]
		public bool has_skilled_up
		{
			get => __pbn__has_skilled_up.GetValueOrDefault();
			set { var propGraphVar = this; if (__pbn__has_skilled_up == value) return; this.__pbn__has_skilled_up = value;
			propGraphVar.OnPropertyChanged("has_skilled_up"); }
		}
		public bool ShouldSerializehas_skilled_up() => __pbn__has_skilled_up != null;
		public void Resethas_skilled_up() => __pbn__has_skilled_up = null;
	}
}
