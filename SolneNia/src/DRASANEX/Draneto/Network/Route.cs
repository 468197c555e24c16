/*
 * Declares the protobuf-net contracts for a route and its followers. Route holds an id, lists of
 * nodes, goals, events and polygons, timing, a track, a mask and top-level SlaveData entries. Each
 * SlaveData can list further SlaveData, forming a tree of followers, and each carries
 * AttachmentInfo offsets and WalkstyleOverride pairs. UpdateClientSim is a separate message with
 * an id, two required flags and a colour. Collections are get-only lists created with the object,
 * so they are never null and are filled in place, while optional scalars sit in nullable fields
 * whose ShouldSerialize methods decide whether they are written.
 */
using EA.Draneto.Network;
namespace DRASANEX.Draneto.Network
{
	using global::ProtoBuf;
	using SolneNia.Shared;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;

	/// <summary>
	/// Both walkstyles read 0 when unset. Assigning 0 to an unset one stores it, so an explicit 0
	/// is written.
	/// </summary>
	[ProtoContract]
	public class WalkstyleOverride : BRADATOProtoBuf, IExtensible
	{
		[ProtoMember(1), DefaultValue(default(uint))]
		public uint from_walkstyle
		{
			get { return __pbn__from_walkstyle ?? default(uint); }
			set { if (this.__pbn__from_walkstyle != value) { __pbn__from_walkstyle = value; OnPropertyChanged("from_walkstyle"); } }
		}
		public bool ShouldSerializefrom_walkstyle() { return __pbn__from_walkstyle != null; }
		public void Resetfrom_walkstyle() { __pbn__from_walkstyle = null; }
		private uint? __pbn__from_walkstyle;

		[ProtoMember(2), DefaultValue(default(uint))]
		public uint to_walkstyle
		{
			get { return __pbn__to_walkstyle ?? default(uint); }
			set { if (this.__pbn__to_walkstyle != value) { __pbn__to_walkstyle = value; OnPropertyChanged("to_walkstyle"); } }
		}
		public bool ShouldSerializeto_walkstyle() { return __pbn__to_walkstyle != null; }
		public void Resetto_walkstyle() { __pbn__to_walkstyle = null; }
		private uint? __pbn__to_walkstyle;

		private IExtension __pbn__extensionData;
		
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}
	}
	
	[ProtoContract]
	public class SlaveData : BRADATOProtoBuf, IExtensible
	{
		/// <summary>
		/// IsRequired makes the id be written even when it is 0. Its plain backing field has no
		/// unset state, so it gets no ShouldSerialize or Reset pair.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public ulong id
		{
			get { return _id; }
			set { if (_id != value) { _id = value; OnPropertyChanged("id"); } }
		}
		private ulong _id;

		[global::ProtoBuf.ProtoContract]
		public enum Type
		{
			SLAVE_NONE = 0,
			
			SLAVE_FOLLOW_ATTACHMENT = 1,
			
			SLAVE_PAIRED_CHILD = 2,
		}
  

		[ProtoMember(2), DefaultValue(Type.SLAVE_NONE)]
		public Type type
		{
			get { return __pbn__type ?? Type.SLAVE_NONE; }
			set { if (this.__pbn__type != value) { __pbn__type = value; OnPropertyChanged("type"); } }
		}
		public bool ShouldSerializetype() { return __pbn__type != null; }
		public void Resettype() { __pbn__type = null; }
		private Type? __pbn__type;

		[ProtoMember(3)]
		public List<AttachmentInfo> offset { get; } = new List<AttachmentInfo>();

		[ProtoMember(4)]
		public List<WalkstyleOverride> walkstyle_overrides { get; } = new List<WalkstyleOverride>();

		/// <summary>
		/// Each entry may carry its own slaves list, so visiting every follower means recursing
		/// through this member.
		/// </summary>
		[ProtoMember(10)]
		public List<SlaveData> slaves { get; } = new List<SlaveData>();

		[ProtoMember(11)]
		public Transform final_location_override
		{
			get { return _transform; }
			set { if (!Equals(_transform, value)) { _transform = value; OnPropertyChanged("final_location_override"); } }
		}
		private Transform _transform;

		private IExtension __pbn__extensionData;
		
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}
	}
	
	[ProtoContract]
	public class Route : BRADATOProtoBuf, IExtensible
	{
		[ProtoMember(1, IsRequired = true)]
		public ulong id
		{
			get { return _id; }
			set { if (_id != value) { _id = value; OnPropertyChanged("id"); } }
		}
		private ulong _id;

		/// <summary>
		/// The property has no setter, so a different list cannot be swapped in. Fill it with Add
		/// and empty it with Clear.
		/// </summary>
		[ProtoMember(2)]
		public List<RouteNode> nodes { get; } = new List<RouteNode>();

		[ProtoMember(3)]
		public float time
		{
			// time has no DefaultValue attribute, and unset reads 0. ShouldSerializetime alone
			// decides whether field 3 is written, so an explicit 0 is sent while an unset value is
			// not.
			get { return __pbn__time ?? default(float); }
			set { if (this.__pbn__time != value) { __pbn__time = value; OnPropertyChanged("time"); } }
		}
		public bool ShouldSerializetime() { return __pbn__time != null; }
		public void Resettime() { __pbn__time = null; }
		private float? __pbn__time;

		[ProtoMember(4)]
		public ulong absolute_time_ms
		{
			get { return __pbn__absolute_time_ms ?? default(ulong); }
			set { if (this.__pbn__absolute_time_ms != value) { __pbn__absolute_time_ms = value; OnPropertyChanged("absolute_time_ms"); } }
		}
		public bool ShouldSerializeabsolute_time_ms() { return __pbn__absolute_time_ms != null; }
		public void Resetabsolute_time_ms() { __pbn__absolute_time_ms = null; }
		private ulong? __pbn__absolute_time_ms;

		[ProtoMember(5)]
		public List<GoalPoint> goals { get; } = new List<GoalPoint>();

		[ProtoMember(6)]
		public List<RouteEvent> events { get; } = new List<RouteEvent>();

		[ProtoMember(7)]
		public List<RoutePolygon> bounds_polygons { get; } = new List<RoutePolygon>();

		/// <summary>
		/// Unset reads 10000. Assigning 10000 to an unset track stores it, so it is serialized.
		/// </summary>
		[ProtoMember(8), DefaultValue(10000u)]
		public uint track
		{
			get { return __pbn__track ?? 10000u; }
			set { if (this.__pbn__track != value) { __pbn__track = value; OnPropertyChanged("track"); } }
		}
		public bool ShouldSerializetrack() { return __pbn__track != null; }
		public void Resettrack() { __pbn__track = null; }
		private uint? __pbn__track;

		/// <summary>
		/// The element type here is RoutePolygons, which differs from the RoutePolygon entries held
		/// in bounds_polygons.
		/// </summary>
		[ProtoMember(9)]
		public List<RoutePolygons> obstacle_polygons { get; } = new List<RoutePolygons>();

		[ProtoMember(10)]
		public List<SlaveData> slaves { get; } = new List<SlaveData>();

		[ProtoMember(11), DefaultValue(4294967295u)]
		public uint mask
		{
			// Unset reads 4294967295u, with all 32 bits set. As with track, storing that value
			// explicitly still marks the field for writing, and Resetmask makes it unset again.
			get { return __pbn__mask ?? 4294967295u; }
			set { if (this.__pbn__mask != value) { __pbn__mask = value; OnPropertyChanged("mask"); } }
		}
		public bool ShouldSerializemask() { return __pbn__mask != null; }
		public void Resetmask() { __pbn__mask = null; }
		private uint? __pbn__mask;

		private IExtension __pbn__extensionData;
		
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}
	}
	
	[ProtoContract]
	public class UpdateClientSim : BRADATOProtoBuf, IExtensible
	{
		/// <summary>
		/// id, active and plumbbob_visible are all required and plainly backed, so each is written
		/// on every serialization, including false and 0.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public ulong id
		{
			get { return _id; }
			set { if (_id != value) { _id = value; OnPropertyChanged("id"); } }
		}
		private ulong _id;

		[ProtoMember(2, IsRequired = true)]
		public bool active
		{
			get { return _active; }
			set { if (_active != value) { _active = value; OnPropertyChanged("active"); } }
		}
		private bool _active;

		[ProtoMember(3, IsRequired = true)]
		public bool plumbbob_visible
		{
			get { return _plumbbobVisible; }
			set { if (_plumbbobVisible != value) { _plumbbobVisible = value; OnPropertyChanged("plumbbob_visible"); } }
		}
		private bool _plumbbobVisible;

		/// <summary>
		/// No member is 0, so default(PB_Color) names no colour. The plumbbob_color getter returns
		/// GREEN while its field is null, but code that reads the nullable field directly must
		/// handle null.
		/// </summary>
		[global::ProtoBuf.ProtoContract]
		public enum PB_Color
		{
			GREEN = 1,
			
			BLUE = 2,
		}
  

		[ProtoMember(4), DefaultValue(PB_Color.GREEN)]
		public PB_Color plumbbob_color
		{
			get { return __pbn__plumbbob_color ?? PB_Color.GREEN; }
			set { if (this.__pbn__plumbbob_color != value) { __pbn__plumbbob_color = value; OnPropertyChanged("plumbbob_color"); } }
		}
		public bool ShouldSerializeplumbbob_color() { return __pbn__plumbbob_color != null; }
		public void Resetplumbbob_color() { __pbn__plumbbob_color = null; }
		private PB_Color? __pbn__plumbbob_color;

		private IExtension __pbn__extensionData;
		
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}
	}
}
