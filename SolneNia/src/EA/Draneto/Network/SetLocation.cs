/*
 * Describes a placement as a protobuf message of seven optional fields. Two are nested messages,
 * transform at tag 1 and surface_id at tag 6. The other five are scalars kept in nullable backing
 * fields, so the message can tell unset from zero. Each scalar getter returns 0 when unset. Its
 * ShouldSerialize method lets protobuf-net write the field only when the backing value is
 * non-null, and its Reset method clears it back to unset. Every setter that changes a value raises
 * OnPropertyChanged with the field name.
 */
namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContractAttribute()]
	public class SetLocation : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds wire fields that match no member here; GetExtensionObject creates this storage
		/// only when called with createIfMissing set to true.
		/// </summary>
		private global::ProtoBuf.IExtension __pbn__extensionData;
		private Transform _transform;
		private int? __pbn__level;
		private ulong? __pbn__parent_id;
		private uint? __pbn__joint_name_hash;
		private uint? __pbn__slot_hash;
		private SurfaceId _surface_id;
		private ulong? __pbn__surface_object_id;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[global::ProtoBuf.ProtoMemberAttribute(1)]
		public Transform transform
		{
			get
			{
				return this._transform;
			}

			set
			{
				// The same instance, or both null, skips the update; otherwise the outcome rests
				// on Transform's own Equals.
				if (object.Equals(this._transform, value))
				{
					return;
				}

				this._transform = value;
				this.OnPropertyChanged("transform");
				;
			}
		}

		[global::ProtoBuf.ProtoMemberAttribute(2)]
		public int level
		{
			get
			{
				return __pbn__level ?? default;
			}

			set
			{
				// The check reads the backing field, so assigning 0 to an unset level stores it and
				// the field is present.
				if (this.__pbn__level == value)
				{
					return;
				}

				__pbn__level = value;
				this.OnPropertyChanged("level");
				;
			}
		}

		public bool ShouldSerializelevel() => __pbn__level != null;
		/// <summary>
		/// Reset writes the field directly, so no change notification is raised, and the getter
		/// then returns 0.
		/// </summary>
		public void Resetlevel() => __pbn__level = null;

		[global::ProtoBuf.ProtoMemberAttribute(3)]
		public ulong parent_id
		{
			get
			{
				return __pbn__parent_id ?? default;
			}

			set
			{
				// This is a lifted comparison: with parent_id unset, null == 5 is false, so 5 is
				// stored, marked present and announced.
				if (this.__pbn__parent_id == value)
				{
					return;
				}

				__pbn__parent_id = value;
				this.OnPropertyChanged("parent_id");
				;
			}
		}

		public bool ShouldSerializeparent_id() => __pbn__parent_id != null;
		public void Resetparent_id() => __pbn__parent_id = null;

		[global::ProtoBuf.ProtoMemberAttribute(4)]
		public uint joint_name_hash
		{
			get
			{
				return __pbn__joint_name_hash ?? default;
			}

			set
			{
				if (this.__pbn__joint_name_hash == value)
				{
					return;
				}

				__pbn__joint_name_hash = value;
				this.OnPropertyChanged("joint_name_hash");
				;
			}
		}

		public bool ShouldSerializejoint_name_hash() => __pbn__joint_name_hash != null;
		public void Resetjoint_name_hash() => __pbn__joint_name_hash = null;

		[global::ProtoBuf.ProtoMemberAttribute(5)]
		public uint slot_hash
		{
			get
			{
				return __pbn__slot_hash ?? default;
			}

			set
			{
				if (this.__pbn__slot_hash == value)
				{
					return;
				}

				__pbn__slot_hash = value;
				this.OnPropertyChanged("slot_hash");
				;
			}
		}

		public bool ShouldSerializeslot_hash() => __pbn__slot_hash != null;
		public void Resetslot_hash() => __pbn__slot_hash = null;

		[global::ProtoBuf.ProtoMemberAttribute(6)]
		public SurfaceId surface_id
		{
			get
			{
				return this._surface_id;
			}

			set
			{
				if (object.Equals(this._surface_id, value))
				{
					return;
				}

				this._surface_id = value;
				this.OnPropertyChanged("surface_id");
				;
			}
		}

		[global::ProtoBuf.ProtoMemberAttribute(7)]
		[global::System.ComponentModel.DefaultValue(typeof(ulong), "0")]
		public ulong surface_object_id
		{
			get
			{
				return __pbn__surface_object_id ?? default;
			}

			set
			{
				if (this.__pbn__surface_object_id == value)
				{
					return;
				}

				__pbn__surface_object_id = value;
				this.OnPropertyChanged("surface_object_id");
				;
			}
		}

		/// <summary>
		/// Only presence is checked here, so a stored 0 still returns true.
		/// </summary>
		public bool ShouldSerializesurface_object_id() => __pbn__surface_object_id != null;
		public void Resetsurface_object_id() => __pbn__surface_object_id = null;
	}
}
