/*
 * Defines protobuf-net message contracts for lot objects, a lot template, vector, quaternion and
 * transform values, a point curve and a memories list. Each optional scalar keeps its value in a
 * nullable backing field. The getter returns the type default while the field is unset, the
 * matching ShouldSerialize method tells the serializer whether to write it, and the setter raises
 * a change notice through the inherited OnPropertyChanged. LotObject also decodes its raw
 * attributes bytes into a PersistenceMaster on first read of obj and caches it until attributes is
 * replaced. Every class keeps unrecognised wire fields in extension data so they are written back
 * out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
	/// <summary>
	/// Wire record for one placed object. Tags run 1 and 3 through 24; nothing here claims tag 2.
	/// </summary>
	[ProtoContract]
	public class LotObject : BRADATOProtoBuf, IExtensible
	{
		/// <summary>
		/// Holds fields the contract does not declare, so they survive a read and write round trip.
		/// An incoming tag 2, for example, lands here and is written back out unchanged.
		/// </summary>
		private IExtension __pbn__extensionData;

		[ProtoMember(1)]
		public ulong id
		{
			get
			{
				return this.__pbn__id.GetValueOrDefault();
			}
			set
			{
				// The compare runs against the backing field, not the getter that yields zero when
				// the field is unset. Assigning zero to an unset field therefore stores it, raises
				// a notice, and puts the field in the output.
				if (this.__pbn__id != value)
				{
					this.__pbn__id = new ulong?(value);
					this.OnPropertyChanged("id");
				}
			}
		}

		/// <summary>
		/// protobuf-net calls ShouldSerialize plus the member name to decide whether to write a
		/// member. The test is whether a value was ever stored, not whether it is nonzero, so an
		/// explicitly stored zero is still written.
		/// </summary>
		public bool ShouldSerializeid()
		{
			return this.__pbn__id != null;
		}
		/// <summary>
		/// Returns the field to unset without a change notice, so the getter yields zero and the
		/// field is left out of the next serialization.
		/// </summary>
		public void Resetid()
		{
			this.__pbn__id = null;
		}

		/// <summary>
		/// Reference member with no ShouldSerialize method; the serializer skips it while it is
		/// null. The setter raises a notice only when Equals reports the new value as different.
		/// </summary>
		[ProtoMember(3)]
		public Transform quat_pos
		{
			get
			{
				return this.__pbn__quat_pos;
			}
			set
			{
				if (!Equals(this.__pbn__quat_pos, value))
				{
					this.__pbn__quat_pos = value;
					this.OnPropertyChanged("quat_pos");
				}
			}
		}

		[ProtoMember(4)]
		public uint object_def_guid
		{
			get
			{
				return this.__pbn__object_def_guid.GetValueOrDefault();
			}
			set
			{
				if (this.__pbn__object_def_guid != value)
				{
					this.__pbn__object_def_guid = new uint?(value);
					this.OnPropertyChanged("object_def_guid");
				}
			}
		}

		public bool ShouldSerializeobject_def_guid()
		{
			return this.__pbn__object_def_guid != null;
		}
		public void Resetobject_def_guid()
		{
			this.__pbn__object_def_guid = null;
		}

		/// <summary>
		/// Signed field with the default varint encoding: 1 takes one byte, but a negative value
		/// such as -1 is sign-extended to ten bytes on the wire.
		/// </summary>
		[ProtoMember(5)]
		public int level
		{
			get
			{
				return this.__pbn__level.GetValueOrDefault();
			}
			set
			{
				if (this.__pbn__level != value)
				{
					this.__pbn__level = value;
					this.OnPropertyChanged("level");
				}
			}
		}

		public bool ShouldSerializelevel()
		{
			return this.__pbn__level != null;
		}
		public void Resetlevel()
		{
			this.__pbn__level = null;
		}

		[ProtoMember(6)]
		public ulong parent_id
		{
			get
			{
				return this.__pbn__parent_id.GetValueOrDefault();
			}
			set
			{
				if (this.__pbn__parent_id != value)
				{
					this.__pbn__parent_id = new ulong?(value);
					this.OnPropertyChanged("parent_id");
				}
			}
		}

		public bool ShouldSerializeparent_id()
		{
			return this.__pbn__parent_id != null;
		}
		public void Resetparent_id()
		{
			this.__pbn__parent_id = null;
		}

		[ProtoMember(7)]
		public uint slot_hash
		{
			get
			{
				return this.__pbn__slot_hash.GetValueOrDefault();
			}
			set
			{
				if (this.__pbn__slot_hash != value)
				{
					this.__pbn__slot_hash = new uint?(value);
					this.OnPropertyChanged("slot_hash");
				}
			}
		}

		public bool ShouldSerializeslot_hash()
		{
			return this.__pbn__slot_hash != null;
		}
		public void Resetslot_hash()
		{
			this.__pbn__slot_hash = null;
		}

		[ProtoMember(8)]
		public uint slot_index
		{
			get
			{
				return this.__pbn__slot_index.GetValueOrDefault();
			}
			set
			{
				if (this.__pbn__slot_index != value)
				{
					this.__pbn__slot_index = new uint?(value);
					this.OnPropertyChanged("slot_index");
				}
			}
		}

		public bool ShouldSerializeslot_index()
		{
			return this.__pbn__slot_index != null;
		}
		public void Resetslot_index()
		{
			this.__pbn__slot_index = null;
		}

		[ProtoMember(9)]
		public uint object_state_idx
		{
			get
			{
				return this.__pbn__object_state_idx.GetValueOrDefault();
			}
			set
			{
				if (this.__pbn__object_state_idx != value)
				{
					this.__pbn__object_state_idx = new uint?(value);
					this.OnPropertyChanged("object_state_idx");
				}
			}
		}

		public bool ShouldSerializeobject_state_idx()
		{
			return this.__pbn__object_state_idx != null;
		}
		public void Resetobject_state_idx()
		{
			this.__pbn__object_state_idx = null;
		}

		[ProtoMember(10)]
		public uint parent_type
		{
			get
			{
				return this.__pbn__parent_type.GetValueOrDefault();
			}
			set
			{
				if (this.__pbn__parent_type != value)
				{
					this.__pbn__parent_type = new uint?(value);
					this.OnPropertyChanged("parent_type");
				}
			}
		}

		public bool ShouldSerializeparent_type()
		{
			return this.__pbn__parent_type != null;
		}
		public void Resetparent_type()
		{
			this.__pbn__parent_type = null;
		}

		[ProtoMember(11)]
		public ulong parent_location
		{
			get
			{
				return this.__pbn__parent_location.GetValueOrDefault();
			}
			set
			{
				if (this.__pbn__parent_location != value)
				{
					this.__pbn__parent_location = new ulong?(value);
					this.OnPropertyChanged("parent_location");
				}
			}
		}

		public bool ShouldSerializeparent_location()
		{
			return this.__pbn__parent_location != null;
		}
		public void Resetparent_location()
		{
			this.__pbn__parent_location = null;
		}

		/// <summary>
		/// Same null-means-absent rule as quat_pos; assigning null after a value raises a notice
		/// and drops the field from output.
		/// </summary>
		[ProtoMember(12)]
		public Vector3 light_color
		{
			get
			{
				return this.__pbn__light_color;
			}
			set
			{
				if (!Equals(this.__pbn__light_color, value))
				{
					this.__pbn__light_color = value;
					this.OnPropertyChanged("light_color");
				}
			}
		}

		/// <summary>
		/// An unset scale reads as 0, not 1. Only ShouldSerializescale tells an unset scale apart
		/// from an explicit 0.
		/// </summary>
		[ProtoMember(13)]
		public float scale
		{
			get
			{
				return this.__pbn__scale.GetValueOrDefault();
			}
			set
			{
				// The lifted != on float? is true for NaN against a stored NaN, so each NaN
				// assignment stores again and raises another notice.
				if (this.__pbn__scale != value)
				{
					this.__pbn__scale = new float?(value);
					this.OnPropertyChanged("scale");
				}
			}
		}

		public bool ShouldSerializescale()
		{
			return this.__pbn__scale != null;
		}
		public void Resetscale()
		{
			this.__pbn__scale = null;
		}

		[ProtoMember(14)]
		public float light_dimmer_value
		{
			get
			{
				return this.__pbn__light_dimmer_value.GetValueOrDefault();
			}
			set
			{
				if (this.__pbn__light_dimmer_value != value)
				{
					this.__pbn__light_dimmer_value = new float?(value);
					this.OnPropertyChanged("light_dimmer_value");
				}
			}
		}

		public bool ShouldSerializelight_dimmer_value()
		{
			return this.__pbn__light_dimmer_value != null;
		}
		public void Resetlight_dimmer_value()
		{
			this.__pbn__light_dimmer_value = null;
		}

		/// <summary>
		/// Separate from the 32-bit object_def_guid at tag 4; both can be present at once, and
		/// ToString reads only this one.
		/// </summary>
		[ProtoMember(15)]
		public ulong object_def_guid64
		{
			get
			{
				return this.__pbn__object_def_guid64.GetValueOrDefault();
			}
			set
			{
				if (this.__pbn__object_def_guid64 != value)
				{
					this.__pbn__object_def_guid64 = new ulong?(value);
					this.OnPropertyChanged("object_def_guid64");
				}
			}
		}

		public bool ShouldSerializeobject_def_guid64()
		{
			return this.__pbn__object_def_guid64 != null;
		}
		public void Resetobject_def_guid64()
		{
			this.__pbn__object_def_guid64 = null;
		}

		[ProtoMember(16)]
		public uint geo_state_id
		{
			get
			{
				return this.__pbn__geo_state_id.GetValueOrDefault();
			}
			set
			{
				if (this.__pbn__geo_state_id != value)
				{
					this.__pbn__geo_state_id = new uint?(value);
					this.OnPropertyChanged("geo_state_id");
				}
			}
		}

		public bool ShouldSerializegeo_state_id()
		{
			return this.__pbn__geo_state_id != null;
		}
		public void Resetgeo_state_id()
		{
			this.__pbn__geo_state_id = null;
		}

		[ProtoMember(17)]
		public ResourceKey model_override_key
		{
			get
			{
				return this.__pbn__model_override_key;
			}
			set
			{
				if (!Equals(this.__pbn__model_override_key, value))
				{
					this.__pbn__model_override_key = value;
					this.OnPropertyChanged("model_override_key");
				}
			}
		}

		[ProtoMember(18)]
		public uint material_state_id
		{
			get
			{
				return this.__pbn__material_state_id.GetValueOrDefault();
			}
			set
			{
				if (this.__pbn__material_state_id != value)
				{
					this.__pbn__material_state_id = new uint?(value);
					this.OnPropertyChanged("material_state_id");
				}
			}
		}

		public bool ShouldSerializematerial_state_id()
		{
			return this.__pbn__material_state_id != null;
		}
		public void Resetmaterial_state_id()
		{
			this.__pbn__material_state_id = null;
		}

		[ProtoMember(19)]
		public uint buildbuy_use_flags
		{
			get
			{
				return this.__pbn__buildbuy_use_flags.GetValueOrDefault();
			}
			set
			{
				if (this.__pbn__buildbuy_use_flags != value)
				{
					this.__pbn__buildbuy_use_flags = new uint?(value);
					this.OnPropertyChanged("buildbuy_use_flags");
				}
			}
		}

		public bool ShouldSerializebuildbuy_use_flags()
		{
			return this.__pbn__buildbuy_use_flags != null;
		}
		public void Resetbuildbuy_use_flags()
		{
			this.__pbn__buildbuy_use_flags = null;
		}

		/// <summary>
		/// Written as fixed64, always eight bytes after the tag: the value 1 costs eight bytes here
		/// instead of one as a varint, while values near the top of the range cost eight instead of
		/// ten.
		/// </summary>
		[ProtoMember(20, DataFormat = DataFormat.FixedSize)]
		public ulong texture_id
		{
			get
			{
				return this.__pbn__texture_id.GetValueOrDefault();
			}
			set
			{
				if (this.__pbn__texture_id != value)
				{
					this.__pbn__texture_id = new ulong?(value);
					this.OnPropertyChanged("texture_id");
				}
			}
		}

		public bool ShouldSerializetexture_id()
		{
			return this.__pbn__texture_id != null;
		}
		public void Resettexture_id()
		{
			this.__pbn__texture_id = null;
		}

		/// <summary>
		/// Nested message kept as raw bytes; obj decodes it on demand.
		/// </summary>
		[ProtoMember(21)]
		public byte[] attributes
		{
			get
			{
				return this.__pbn__attributes;
			}
			set
			{
				// Arrays do not override Equals, so unless something else intervenes this compares
				// references; a new array with identical bytes still counts as a change.
				if (!Equals(this.__pbn__attributes, value))
				{
					this.__pbn__attributes = value;
					// Drops the cached decode so the next obj read parses the new bytes. The extra
					// "obj" notice tells listeners that the derived view changed too.
					this._persistenceMaster = null;
					this.OnPropertyChanged("obj");
					this.OnPropertyChanged("attributes");
				}
			}
		}

		public bool ShouldSerializeattributes()
		{
			return this.__pbn__attributes != null;
		}
		public void Resetattributes()
		{
			this.__pbn__attributes = null;
		}

		[ProtoMember(22)]
		public uint material_variant
		{
			get
			{
				return this.__pbn__material_variant.GetValueOrDefault();
			}
			set
			{
				if (this.__pbn__material_variant != value)
				{
					this.__pbn__material_variant = new uint?(value);
					this.OnPropertyChanged("material_variant");
				}
			}
		}

		public bool ShouldSerializematerial_variant()
		{
			return this.__pbn__material_variant != null;
		}
		public void Resetmaterial_variant()
		{
			this.__pbn__material_variant = null;
		}

		[ProtoMember(23)]
		public uint texture_effect
		{
			get
			{
				return this.__pbn__texture_effect.GetValueOrDefault();
			}
			set
			{
				if (this.__pbn__texture_effect != value)
				{
					this.__pbn__texture_effect = new uint?(value);
					this.OnPropertyChanged("texture_effect");
				}
			}
		}

		public bool ShouldSerializetexture_effect()
		{
			return this.__pbn__texture_effect != null;
		}
		public void Resettexture_effect()
		{
			this.__pbn__texture_effect = null;
		}

		/// <summary>
		/// Getter-only list, so protobuf-net adds decoded entries into this existing instance.
		/// Adding to or removing from the list raises no change notice.
		/// </summary>
		[ProtoMember(24)]
		public List<Vector3> multicolor { get; } = new();

		/// <summary>
		/// Decodes attributes on first read and caches the result. Returns null while attributes is
		/// null. If decoding throws, nothing is cached, so the next read tries again and throws the
		/// same way.
		/// </summary>
		public PersistenceMaster? obj {
			get {
				if (_persistenceMaster == null && attributes != null) {
					_persistenceMaster = Serializer.Deserialize<PersistenceMaster>(new MemoryStream(attributes));
				}

				return _persistenceMaster;
			}
		}

		/// <summary>
		/// Looks up the display name by object_def_guid64; when that field is unset the lookup
		/// receives 0.
		/// </summary>
		public override string ToString()
		{
			return $"Lot Object: {BRADATO.ResourceNameCache.Default.GetObject(object_def_guid64)}";
		}

		/// <summary>
		/// Explicit interface hook that protobuf-net uses to read and write the unknown-field
		/// store. It creates the store only when createIfMissing is true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// A null backing value means absent on the wire; a non-null one means present, even if it
		/// equals the type default.
		/// </summary>
		private ulong? __pbn__id;

		private Transform __pbn__quat_pos;

		private uint? __pbn__object_def_guid;

		private int? __pbn__level;

		private ulong? __pbn__parent_id;

		private uint? __pbn__slot_hash;

		private uint? __pbn__slot_index;

		private uint? __pbn__object_state_idx;

		private uint? __pbn__parent_type;

		private ulong? __pbn__parent_location;

		private Vector3 __pbn__light_color;

		private float? __pbn__scale;

		private float? __pbn__light_dimmer_value;

		private ulong? __pbn__object_def_guid64;

		private uint? __pbn__geo_state_id;

		private ResourceKey __pbn__model_override_key;

		private uint? __pbn__material_state_id;

		private uint? __pbn__buildbuy_use_flags;

		private ulong? __pbn__texture_id;

		private byte[] __pbn__attributes;

		private uint? __pbn__material_variant;

		private uint? __pbn__texture_effect;

		/// <summary>
		/// Cache for obj. Only the attributes setter clears it.
		/// </summary>
		private PersistenceMaster? _persistenceMaster;
	}

	/// <summary>
	/// Wraps a lot's object list together with its architecture data, kept as undecoded bytes.
	/// </summary>
	[ProtoContract]
	public class LotTemplate : BRADATOProtoBuf, IExtensible
	{
		[ProtoMember(1)]
		public LotObjectList lot_object_list
		{
			get
			{
				return this.__pbn__lot_object_list;
			}
			set
			{
				if (!Equals(this.__pbn__lot_object_list, value))
				{
					this.__pbn__lot_object_list = value;
					this.OnPropertyChanged("lot_object_list");
				}
			}
		}

		/// <summary>
		/// Opaque bytes that nothing here parses. They are written only when the array is non-null,
		/// and the setter's Equals check compares array references.
		/// </summary>
		[ProtoMember(2)]
		public byte[] architecture
		{
			get
			{
				return this.__pbn__architecture;
			}
			set
			{
				if (!Equals(this.__pbn__architecture, value))
				{
					this.__pbn__architecture = value;
					this.OnPropertyChanged("architecture");
				}
			}
		}

		public bool ShouldSerializearchitecture()
		{
			return this.__pbn__architecture != null;
		}
		public void Resetarchitecture()
		{
			this.__pbn__architecture = null;
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}

		private IExtension __pbn__extensionData;

		private LotObjectList __pbn__lot_object_list;

		private byte[] __pbn__architecture;
	}

	/// <summary>
	/// Both coordinates are marked required, so they are always written, even at zero. Each float
	/// is a one-byte tag plus four fixed bytes, so (0, 0) still encodes to ten bytes.
	/// </summary>
	[ProtoContract]
	public class Vector2 : BRADATOProtoBuf, IExtensible
	{
		[ProtoMember(1, IsRequired = true)]
		public float x
		{
			get
			{
				return this.__pbn__x;
			}
			set
			{
				if (this.__pbn__x != value)
				{
					this.__pbn__x = value;
					this.OnPropertyChanged("x");
				}
			}
		}

		[ProtoMember(2, IsRequired = true)]
		public float y
		{
			get
			{
				return this.__pbn__y;
			}
			set
			{
				if (this.__pbn__y != value)
				{
					this.__pbn__y = value;
					this.OnPropertyChanged("y");
				}
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}

		private IExtension __pbn__extensionData;

		private float __pbn__x;

		private float __pbn__y;
	}

	/// <summary>
	/// Required coordinates as in Vector2; every instance encodes to fifteen bytes, five per float.
	/// </summary>
	[ProtoContract]
	public class Vector3 : BRADATOProtoBuf, IExtensible
	{
		[ProtoMember(1, IsRequired = true)]
		public float x
		{
			get
			{
				return this.__pbn__x;
			}
			set
			{
				if (this.__pbn__x != value)
				{
					this.__pbn__x = value;
					this.OnPropertyChanged("x");
				}
			}
		}

		[ProtoMember(2, IsRequired = true)]
		public float y
		{
			get
			{
				return this.__pbn__y;
			}
			set
			{
				if (this.__pbn__y != value)
				{
					this.__pbn__y = value;
					this.OnPropertyChanged("y");
				}
			}
		}

		[ProtoMember(3, IsRequired = true)]
		public float z
		{
			get
			{
				return this.__pbn__z;
			}
			set
			{
				if (this.__pbn__z != value)
				{
					this.__pbn__z = value;
					this.OnPropertyChanged("z");
				}
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}

		private IExtension __pbn__extensionData;

		private float __pbn__x;

		private float __pbn__y;

		private float __pbn__z;
	}

	/// <summary>
	/// Four required floats with w at tag 4; every instance encodes to twenty bytes.
	/// </summary>
	[ProtoContract]
	public class Quaternion : BRADATOProtoBuf, IExtensible
	{
		[ProtoMember(1, IsRequired = true)]
		public float x
		{
			get
			{
				return this.__pbn__x;
			}
			set
			{
				if (this.__pbn__x != value)
				{
					this.__pbn__x = value;
					this.OnPropertyChanged("x");
				}
			}
		}

		[ProtoMember(2, IsRequired = true)]
		public float y
		{
			get
			{
				return this.__pbn__y;
			}
			set
			{
				if (this.__pbn__y != value)
				{
					this.__pbn__y = value;
					this.OnPropertyChanged("y");
				}
			}
		}

		[ProtoMember(3, IsRequired = true)]
		public float z
		{
			get
			{
				return this.__pbn__z;
			}
			set
			{
				if (this.__pbn__z != value)
				{
					this.__pbn__z = value;
					this.OnPropertyChanged("z");
				}
			}
		}

		[ProtoMember(4, IsRequired = true)]
		public float w
		{
			get
			{
				return this.__pbn__w;
			}
			set
			{
				if (this.__pbn__w != value)
				{
					this.__pbn__w = value;
					this.OnPropertyChanged("w");
				}
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}

		private IExtension __pbn__extensionData;

		private float __pbn__x;

		private float __pbn__y;

		private float __pbn__z;

		private float __pbn__w;
	}

	/// <summary>
	/// Position plus rotation, each an optional nested message. A null part is left out, and on
	/// read it stays null rather than becoming a zero vector or an identity rotation.
	/// </summary>
	[ProtoContract]
	public class Transform : BRADATOProtoBuf, IExtensible
	{
		[ProtoMember(1)]
		public Vector3 translation
		{
			get
			{
				return this.__pbn__translation;
			}
			set
			{
				if (!Equals(this.__pbn__translation, value))
				{
					this.__pbn__translation = value;
					this.OnPropertyChanged("translation");
				}
			}
		}

		[ProtoMember(2)]
		public Quaternion orientation
		{
			get
			{
				return this.__pbn__orientation;
			}
			set
			{
				if (!Equals(this.__pbn__orientation, value))
				{
					this.__pbn__orientation = value;
					this.OnPropertyChanged("orientation");
				}
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}

		private IExtension __pbn__extensionData;

		private Vector3 __pbn__translation;

		private Quaternion __pbn__orientation;
	}

	/// <summary>
	/// Ordered list of x, y points. The list keeps insertion or wire order, and nothing here sorts
	/// the points or checks that x increases.
	/// </summary>
	[ProtoContract]
	public class LinearCurve : BRADATOProtoBuf, IExtensible
	{
		[ProtoContract]
		public class CurvePoint : BRADATOProtoBuf, IExtensible
		{
			[ProtoMember(1, IsRequired = true)]
			public float x
			{
				get
				{
					return this.__pbn__x;
				}
				set
				{
					if (this.__pbn__x != value)
					{
						this.__pbn__x = value;
						this.OnPropertyChanged("x");
					}
				}
			}

			[ProtoMember(2, IsRequired = true)]
			public float y
			{
				get
				{
					return this.__pbn__y;
				}
				set
				{
					if (this.__pbn__y != value)
					{
						this.__pbn__y = value;
						this.OnPropertyChanged("y");
					}
				}
			}

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
			}

			private IExtension __pbn__extensionData;

			private float __pbn__x;

			private float __pbn__y;
		}

		/// <summary>
		/// Getter-only, so deserialization appends into this instance; reading into a curve that
		/// already has points adds to them.
		/// </summary>
		[ProtoMember(1)]
		public List<LinearCurve.CurvePoint> points { get; } = new();

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}
		private IExtension __pbn__extensionData;
	}

	/// <summary>
	/// Record tying a sim and household id to a list of memory ids and a favourites flag, using the
	/// same nullable-presence scheme as LotObject.
	/// </summary>
	[ProtoContract]
	public class MemoriesList : BRADATOProtoBuf, IExtensible
	{
		[ProtoMember(1)]
		public ulong simId
		{
			get
			{
				return this.__pbn__simId.GetValueOrDefault();
			}
			set
			{
				if (this.__pbn__simId != value)
				{
					this.__pbn__simId = new ulong?(value);
					this.OnPropertyChanged("simId");
				}
			}
		}

		/// <summary>
		/// True once simId has been assigned, including zero; ResetsimId is the only way back to
		/// absent.
		/// </summary>
		public bool ShouldSerializesimId()
		{
			return this.__pbn__simId != null;
		}
		public void ResetsimId()
		{
			this.__pbn__simId = null;
		}

		[ProtoMember(2)]
		public ulong householdId
		{
			get
			{
				return this.__pbn__householdId.GetValueOrDefault();
			}
			set
			{
				if (this.__pbn__householdId != value)
				{
					this.__pbn__householdId = new ulong?(value);
					this.OnPropertyChanged("householdId");
				}
			}
		}

		public bool ShouldSerializehouseholdId()
		{
			return this.__pbn__householdId != null;
		}
		public void ResethouseholdId()
		{
			this.__pbn__householdId = null;
		}

		/// <summary>
		/// The getter returns false while unset; assigning false to an unset field stores it. This
		/// is the same rule as the other nullable members.
		/// </summary>
		[ProtoMember(3)]
		public bool isFavorites
		{
			get
			{
				return this.__pbn__isFavorites.GetValueOrDefault();
			}
			set
			{
				if (this.__pbn__isFavorites != value)
				{
					this.__pbn__isFavorites = new bool?(value);
					this.OnPropertyChanged("isFavorites");
				}
			}
		}

		public bool ShouldSerializeisFavorites()
		{
			return this.__pbn__isFavorites != null;
		}
		public void ResetisFavorites()
		{
			this.__pbn__isFavorites = null;
		}

		/// <summary>
		/// Null omits the field. The setter raises a notice only when a different array is
		/// assigned; changing elements in place raises none.
		/// </summary>
		[ProtoMember(4)]
		public ulong[] memoryIds
		{
			get
			{
				return this.__pbn__memoryIds;
			}
			set
			{
				if (!Equals(this.__pbn__memoryIds, value))
				{
					this.__pbn__memoryIds = value;
					this.OnPropertyChanged("memoryIds");
				}
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}
		/// <summary>
		/// Unknown-field store for this message, handled the same way as in the other classes.
		/// </summary>
		private IExtension __pbn__extensionData;

		private ulong? __pbn__simId;

		private ulong? __pbn__householdId;

		private bool? __pbn__isFavorites;

		private ulong[] __pbn__memoryIds;
	}
}
