/*
 * Declares two protobuf-net message contracts for formation attachment. AttachmentInfo holds two
 * Vector2 offsets, an angle limit, a radius, flags, a follow type and an optional
 * FishtailParameters, which in turn nests noise and spring settings. Each setter stores a value
 * only when it differs from the backing field, then raises OnPropertyChanged with the wire name,
 * so repeating an equal assignment does nothing. Scalars kept in nullable fields are written only
 * once set, and their ShouldSerialize and Reset methods test and clear that state.
 */
using EA.Draneto.Network;
namespace DRASANEX.Draneto.Network
{
	using global::ProtoBuf;
	using SolneNia.Shared;
	using System.ComponentModel;

	[ProtoContract]
	public class FishtailParameters : BRADATOProtoBuf, IExtensible
	{
		[ProtoMember(1)]
		public NoiseParameters noise_behavior
		{
			get { return _noiseParameters; }
			// Equals here is the static object.Equals, so two nulls count as equal and otherwise
			// the non-null value's own Equals decides. Assigning null drops the nested message
			// from the output.
			set { if (!Equals(_noiseParameters, value)) { _noiseParameters = value; OnPropertyChanged("noise_behavior"); } }
		}
		private NoiseParameters _noiseParameters;

		[ProtoMember(2)]
		public SpringParameters spring_behavior
		{
			get { return _springParameters; }
			set { if (!Equals(_springParameters, value)) { _springParameters = value; OnPropertyChanged("spring_behavior"); } }
		}
		private SpringParameters _springParameters;

		/// <summary>
		/// Holds wire fields that match no ProtoMember here, so they survive a read and write back.
		/// It stays null until GetExtensionObject is called with createIfMissing true.
		/// </summary>
		private IExtension __pbn__extensionData;
		
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}
	}
	
	[ProtoContract]
	public class AttachmentInfo : BRADATOProtoBuf, IExtensible
	{
		[ProtoMember(1)]
		public Vector2 parent_offset
		{
			get { return _parentOffset; }
			set { if (!Equals(_parentOffset, value)) { _parentOffset = value; OnPropertyChanged("parent_offset"); } }
		}
		private Vector2 _parentOffset;

		[ProtoMember(2)]
		public Vector2 offset
		{
			get { return _offset; }
			set { if (!Equals(_offset, value)) { _offset = value; OnPropertyChanged("offset"); } }
		}
		private Vector2 _offset;

		/// <summary>
		/// Unset reads as 3.1415f. The setter compares the backing field, so assigning 3.1415f to
		/// an unset field stores it, raises a change and makes ShouldSerializeangle_constraint
		/// true. Resetangle_constraint returns the field to unset.
		/// </summary>
		[ProtoMember(3), DefaultValue(3.1415f)]
		public float angle_constraint
		{
			get { return __pbn__angle_constraint ?? 3.1415f; }
			// The comparison is made against the nullable field, not the value the getter shows.
			// Because NaN never equals itself, assigning float.NaN raises a change on every call.
			set { if (this.__pbn__angle_constraint != value) { __pbn__angle_constraint = value; OnPropertyChanged("angle_constraint"); } }
		}
		public bool ShouldSerializeangle_constraint() { return __pbn__angle_constraint != null; }
		public void Resetangle_constraint() { __pbn__angle_constraint = null; }
		private float? __pbn__angle_constraint;

		[ProtoMember(4), DefaultValue(0.25f)]
		public float radius
		{
			get { return __pbn__radius ?? 0.25f; }
			set { if (this.__pbn__radius != value) { __pbn__radius = value; OnPropertyChanged("radius"); } }
		}
		public bool ShouldSerializeradius() { return __pbn__radius != null; }
		public void Resetradius() { __pbn__radius = null; }
		private float? __pbn__radius;

		[ProtoMember(5), DefaultValue(default(uint))]
		public uint flags
		{
			get { return __pbn__flags ?? default(uint); }
			set { if (this.__pbn__flags != value) { __pbn__flags = value; OnPropertyChanged("flags"); } }
		}
		/// <summary>
		/// An unset flags and an explicit 0 read the same, and ShouldSerializeflags is the only way
		/// to tell them apart.
		/// </summary>
		public bool ShouldSerializeflags() { return __pbn__flags != null; }
		public void Resetflags() { __pbn__flags = null; }
		private uint? __pbn__flags;

		[global::ProtoBuf.ProtoContract]
		public enum RoutingFormationFollowType
		{
			/// <summary>
			/// An unset type reads as the member numbered 0. Renumbering these members changes what
			/// already-encoded messages decode to.
			/// </summary>
			NODE_TYPE_FOLLOW_LEADER = 0,
			
			NODE_TYPE_CHAIN = 1,
			
			NODE_TYPE_FISHTAIL = 2,
		}
  

		/// <summary>
		/// A fresh instance reads NODE_TYPE_FOLLOW_LEADER without it being set. Assigning any
		/// value, the default included, marks it for serialization.
		/// </summary>
		[ProtoMember(6), DefaultValue(RoutingFormationFollowType.NODE_TYPE_FOLLOW_LEADER)]
		public RoutingFormationFollowType type
		{
			get { return __pbn__type ?? RoutingFormationFollowType.NODE_TYPE_FOLLOW_LEADER; }
			set { if (this.__pbn__type != value) { __pbn__type = value; OnPropertyChanged("type"); } }
		}
		public bool ShouldSerializetype() { return __pbn__type != null; }
		public void Resettype() { __pbn__type = null; }
		private AttachmentInfo.RoutingFormationFollowType? __pbn__type;

		[ProtoMember(7)]
		public FishtailParameters fishtail_behavior
		{
			get { return _fishtailParameters; }
			// Replacing the whole FishtailParameters raises a change here. Editing properties on
			// the held instance raises that instance's own events instead.
			set { if (!Equals(_fishtailParameters, value)) { _fishtailParameters = value; OnPropertyChanged("fishtail_behavior"); } }
		}
		private FishtailParameters _fishtailParameters;

		private IExtension __pbn__extensionData;
		
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}
	}
}
