/*
 * Defines the protobuf-net contract for one saved holiday: a required type id, an optional name
 * and icon key, two time-off flags, an array of tradition ids and a decoration preset id. The
 * optional scalars keep nullable backing fields that their ShouldSerialize methods check. The type
 * id, icon and traditions are stored directly, and each setter notifies only on change.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Xml.Serialization;
using SolneNia.Core;
using SolneNia.Shared;


namespace EA.Draneto.Persistence
{
	[global::ProtoBuf.ProtoContract]
	public class Holiday : BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}

		private ulong _holiday_type;
		/// <summary>
		/// IsRequired makes protobuf-net write this field on every save, even when it is 0, so it
		/// needs no ShouldSerialize pair; its plain ulong backing field cannot be unset.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize, IsRequired = true)]
		public ulong holiday_type
		{
			get => _holiday_type;
			set { if (_holiday_type == value) return; _holiday_type = value; OnPropertyChanged(nameof(holiday_type)); }
		}


		private string __pbn__name;
		[DefaultValue("")]
		[global::ProtoBuf.ProtoMember(2)]
		public string name
		{
			// An unset name reads as the empty string, and assigning the empty string while unset
			// stores it, so it is then written. Assigning null to a set name fails the ordinal
			// check, stores null and notifies, which unsets it like Resetname but with a
			// notification.
			get { return __pbn__name ?? ""; }
			set { if (string.Equals(__pbn__name, value, StringComparison.Ordinal)) return; __pbn__name = value; OnPropertyChanged(nameof(name)); }
		}
		public bool ShouldSerializename() => __pbn__name != null;
		public void Resetname() => __pbn__name = null;


		private EA.Draneto.Network.ResourceKey _icon;
		[global::ProtoBuf.ProtoMember(3)]
		public EA.Draneto.Network.ResourceKey icon
		{
			get => _icon;
			set { if (Equals(_icon, value)) return; _icon = value; OnPropertyChanged(nameof(icon)); }
		}


		private bool? __pbn__time_off_for_work;
		[global::ProtoBuf.ProtoMember(4)]
		public bool time_off_for_work
		{
			get { return __pbn__time_off_for_work ?? default(bool); }
			set { if (__pbn__time_off_for_work == value) return; __pbn__time_off_for_work = value; OnPropertyChanged(nameof(time_off_for_work)); }
		}
		public bool ShouldSerializetime_off_for_work() => __pbn__time_off_for_work != null;
		public void Resettime_off_for_work() => __pbn__time_off_for_work = null;


		private bool? __pbn__time_off_for_school;
		[global::ProtoBuf.ProtoMember(5)]
		public bool time_off_for_school
		{
			get { return __pbn__time_off_for_school ?? default(bool); }
			set { if (__pbn__time_off_for_school == value) return; __pbn__time_off_for_school = value; OnPropertyChanged(nameof(time_off_for_school)); }
		}
		public bool ShouldSerializetime_off_for_school() => __pbn__time_off_for_school != null;
		public void Resettime_off_for_school() => __pbn__time_off_for_school = null;


		private ulong[] _traditions;
		[global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong[] traditions
		{
			get => _traditions;
			// Equals on arrays compares references, so assigning a new array with the same ids
			// still notifies, while changing an element in place does not.
			set { if (Equals(_traditions, value)) return; _traditions = value; OnPropertyChanged(nameof(traditions)); }
		}


		private ulong? __pbn__lot_decoration_preset;
		[global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong lot_decoration_preset
		{
			get { return __pbn__lot_decoration_preset ?? default(ulong); }
			set { if (__pbn__lot_decoration_preset == value) return; __pbn__lot_decoration_preset = value; OnPropertyChanged(nameof(lot_decoration_preset)); }
		}
		public bool ShouldSerializelot_decoration_preset() => __pbn__lot_decoration_preset != null;
		public void Resetlot_decoration_preset() => __pbn__lot_decoration_preset = null;

	}
}
