/*
 * Defines a protobuf message carrying a statistic id and a float amount, exposed as bindable
 * view-model properties. Each setter returns early on an equal value; otherwise it stores the
 * value, sets IsChanged and raises a property-changed notification. Unknown wire fields are held
 * in a lazily created extension object.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System;
using System.ComponentModel;
namespace EA.Draneto.Network {
	[Serializable, ProtoContract(Name=@"RankedStatisticChangeUpdate")]
	public class RankedStatisticChangeUpdate : ViewModelBase, IExtensible {
		private IExtension extensionObject;
		private ulong _stat_id = default(ulong);
		private float _amount = default(float);
		/// <summary>
		/// FixedSize writes stat_id as eight fixed bytes instead of a varint.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"stat_id", DataFormat = DataFormat.FixedSize)]
		[DefaultValue(default(ulong))]
		public ulong stat_id
		{
			get { return _stat_id; }
			set {
				if (_stat_id == value) { return; }
				_stat_id = value;
				IsChanged = true;
				OnPropertyChanged("stat_id"); } }

		[DefaultValue(default(float))]
		[ProtoMember(2, IsRequired = false, Name=@"amount", DataFormat = DataFormat.FixedSize)]
		public float amount
		{
			get { return _amount; }
			set {
				// The comparison is exact, so any differing float, however small the gap, counts
				// as a change.
				if (_amount == value) { return; }
				_amount = value;
				IsChanged = true;
				OnPropertyChanged("amount"); } }


		#region IExtensible Members
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
}
