/*
 * Defines a protobuf message holding a weekday, an hour and a minute for the UI. The properties
 * follow one pattern: an equal value is ignored; otherwise the field is stored, IsChanged is set
 * and a change notification is raised. All three fields are required on the wire.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System;
namespace EA.Draneto.Network {
	/// <summary>
	/// <para>Used to pass real-world time (time of day readable by humans) to the UI.</para>
	/// </summary>
	[Serializable, ProtoContract(Name=@"UiDayAndTime")]
	public class UiDayAndTime : ViewModelBase, IExtensible {
		/// <summary>
		/// Numbering starts at SUNDAY = 0 and runs to SATURDAY = 6.
		/// </summary>
		[ProtoContract(Name=@"DaysInWeek")]
		public enum DaysInWeek {
			[ProtoEnum(Name=@"SUNDAY")]SUNDAY = 0,
			[ProtoEnum(Name=@"MONDAY")]MONDAY = 1,
			[ProtoEnum(Name=@"TUESDAY")]TUESDAY = 2,
			[ProtoEnum(Name=@"WEDNESDAY")]WEDNESDAY = 3,
			[ProtoEnum(Name=@"THURSDAY")]THURSDAY = 4,
			[ProtoEnum(Name=@"FRIDAY")]FRIDAY = 5,
			[ProtoEnum(Name=@"SATURDAY")]SATURDAY = 6,
		}
	
		private DaysInWeek _day;
		private uint _hour;
		private uint _minute;
		/// <summary>
		/// IsRequired makes protobuf-net write the field even at its default and fail
		/// deserialization when it is absent.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"day", DataFormat = DataFormat.TwosComplement)]
		public DaysInWeek day
		{
			get { return _day; }
			set {
				if (_day == value) { return; }
				_day = value;
				IsChanged = true;
				OnPropertyChanged("day"); } }

		/// <summary>
		/// No range check is made, so any uint is accepted, for example 25.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name=@"hour", DataFormat = DataFormat.TwosComplement)]
		public uint hour
		{
			get { return _hour; }
			set {
				if (_hour == value) { return; }
				_hour = value;
				IsChanged = true;
				OnPropertyChanged("hour"); } }

		[ProtoMember(3, IsRequired = true, Name=@"minute", DataFormat = DataFormat.TwosComplement)]
		public uint minute
		{
			get { return _minute; }
			set {
				if (_minute == value) { return; }
				_minute = value;
				IsChanged = true;
				OnPropertyChanged("minute"); } }


		/// <summary>
		/// Holds fields that this contract does not declare, so they survive a round trip.
		/// </summary>
		private IExtension extensionObject;
		#region IExtensible Members
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
}
