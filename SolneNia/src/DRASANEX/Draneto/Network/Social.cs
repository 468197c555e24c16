/*
 * Declares two protobuf-net messages about aspiration progress. AspirationTrackerUpdate carries an
 * optional sim id, four ulong arrays and an init_message flag. TimedAspirationUpdate carries a
 * required UpdateType together with optional ids, an end time, a type and an objectives array.
 * Scalars sit in nullable fields whose ShouldSerialize methods decide what is written. Arrays are
 * held by reference and are replaced as a whole through their setters.
 */
namespace DRASANEX.Draneto.Network
{
	using global::ProtoBuf;
	using SolneNia.Shared;

	[ProtoContract]
	public class AspirationTrackerUpdate : BRADATOProtoBuf, IExtensible
	{
		[ProtoMember(1)]
		public ulong sim_id
		{
			// Unset reads 0. ShouldSerializesim_id tells an unset id apart from an explicit 0.
			get { return __pbn__sim_id ?? default(ulong); }
			set { if (this.__pbn__sim_id != value) { __pbn__sim_id = value; OnPropertyChanged("sim_id"); } }
		}
		public bool ShouldSerializesim_id() { return __pbn__sim_id != null; }
		public void Resetsim_id() { __pbn__sim_id = null; }
		private ulong? __pbn__sim_id;

		[ProtoMember(2)]
		public ulong[] aspirations_completed
		{
			get { return _aspirationsCompleted; }
			// Arrays do not override Equals, so the check compares references. Assigning a new
			// array with the same contents still raises a change, while editing elements of the
			// held array raises none. The same holds for every array property in this file.
			set { if (!Equals(_aspirationsCompleted, value)) { _aspirationsCompleted = value; OnPropertyChanged("aspirations_completed"); } }
		}
		private ulong[] _aspirationsCompleted;

		[ProtoMember(3)]
		public ulong[] objectives_completed
		{
			get { return _objectivesCompleted; }
			set { if (!Equals(_objectivesCompleted, value)) { _objectivesCompleted = value; OnPropertyChanged("objectives_completed"); } }
		}
		private ulong[] _objectivesCompleted;

		/// <summary>
		/// Assigning false to an unset init_message stores it, so it is written.
		/// </summary>
		[ProtoMember(4)]
		public bool init_message
		{
			get { return __pbn__init_message ?? default(bool); }
			set { if (this.__pbn__init_message != value) { __pbn__init_message = value; OnPropertyChanged("init_message"); } }
		}
		public bool ShouldSerializeinit_message() { return __pbn__init_message != null; }
		public void Resetinit_message() { __pbn__init_message = null; }
		private bool? __pbn__init_message;

		[ProtoMember(5)]
		public ulong[] unlocked_hidden_aspiration_tracks
		{
			get { return _unlockedHiddenAspirationTracks; }
			set { if (!Equals(_unlockedHiddenAspirationTracks, value)) { _unlockedHiddenAspirationTracks = value; OnPropertyChanged("unlocked_hidden_aspiration_tracks"); } }
		}
		private ulong[] _unlockedHiddenAspirationTracks;

		[ProtoMember(6)]
		public ulong[] objectives_reset
		{
			get { return _objectivesReset; }
			set { if (!Equals(_objectivesReset, value)) { _objectivesReset = value; OnPropertyChanged("objectives_reset"); } }
		}
		private ulong[] _objectivesReset;

		/// <summary>
		/// Keeps wire fields that match no ProtoMember, so reading and then writing a message
		/// preserves them. The object is created only when GetExtensionObject is called with
		/// createIfMissing true.
		/// </summary>
		private IExtension __pbn__extensionData;
		
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}
	}
	
	[ProtoContract]
	public class TimedAspirationUpdate : BRADATOProtoBuf, IExtensible
	{
		[global::ProtoBuf.ProtoContract]
		public enum UpdateType
		{
			ADD = 0,
			
			REMOVE = 1,
			
			OBJECTIVE_UPDATE = 2,
		}
  

		/// <summary>
		/// The plain backing field starts at ADD, value 0, and IsRequired makes it written every
		/// time. A fresh message is therefore sent as an ADD unless update_type is changed.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public TimedAspirationUpdate.UpdateType update_type
		{
			get { return _updateType; }
			set { if (_updateType != value) { _updateType = value; OnPropertyChanged("update_type"); } }
		}
		private TimedAspirationUpdate.UpdateType _updateType;

		/// <summary>
		/// Unlike update_type, the remaining scalars are optional and read 0 while unset.
		/// </summary>
		[ProtoMember(2)]
		public ulong sim_id
		{
			get { return __pbn__sim_id ?? default(ulong); }
			set { if (this.__pbn__sim_id != value) { __pbn__sim_id = value; OnPropertyChanged("sim_id"); } }
		}
		public bool ShouldSerializesim_id() { return __pbn__sim_id != null; }
		public void Resetsim_id() { __pbn__sim_id = null; }
		private ulong? __pbn__sim_id;

		[ProtoMember(3)]
		public ulong timed_aspiration_id
		{
			get { return __pbn__timed_aspiration_id ?? default(ulong); }
			set { if (this.__pbn__timed_aspiration_id != value) { __pbn__timed_aspiration_id = value; OnPropertyChanged("timed_aspiration_id"); } }
		}
		public bool ShouldSerializetimed_aspiration_id() { return __pbn__timed_aspiration_id != null; }
		public void Resettimed_aspiration_id() { __pbn__timed_aspiration_id = null; }
		private ulong? __pbn__timed_aspiration_id;

		[ProtoMember(4)]
		public ulong timed_aspiration_end_time
		{
			get { return __pbn__timed_aspiration_end_time ?? default(ulong); }
			set { if (this.__pbn__timed_aspiration_end_time != value) { __pbn__timed_aspiration_end_time = value; OnPropertyChanged("timed_aspiration_end_time"); } }
		}
		public bool ShouldSerializetimed_aspiration_end_time() { return __pbn__timed_aspiration_end_time != null; }
		public void Resettimed_aspiration_end_time() { __pbn__timed_aspiration_end_time = null; }
		private ulong? __pbn__timed_aspiration_end_time;

		[ProtoMember(5)]
		public ulong timed_aspiration_type
		{
			get { return __pbn__timed_aspiration_type ?? default(ulong); }
			set { if (this.__pbn__timed_aspiration_type != value) { __pbn__timed_aspiration_type = value; OnPropertyChanged("timed_aspiration_type"); } }
		}
		public bool ShouldSerializetimed_aspiration_type() { return __pbn__timed_aspiration_type != null; }
		public void Resettimed_aspiration_type() { __pbn__timed_aspiration_type = null; }
		private ulong? __pbn__timed_aspiration_type;

		/// <summary>
		/// A null array and an empty one both leave field 6 out of the output, so a receiver cannot
		/// tell them apart.
		/// </summary>
		[ProtoMember(6)]
		public ulong[] objectives
		{
			get { return _objectives; }
			set { if (!Equals(_objectives, value)) { _objectives = value; OnPropertyChanged("objectives"); } }
		}
		private ulong[] _objectives;

		private IExtension __pbn__extensionData;
		
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}
	}
}
