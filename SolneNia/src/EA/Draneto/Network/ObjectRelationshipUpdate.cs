/*
 * Carries a relationship value for a target object with a start, update or stop type; unlike the
 * required fields of the interrogation update, all three fields here are optional, with presence
 * kept in nullable backing fields. Setters call OnPropertyChanged only on a change, and the
 * ShouldSerialize and Reset pairs decide whether protobuf-net writes each field.
 */
using System.ComponentModel;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContract()]
	public class ObjectRelationshipUpdate : BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		private ObjectRelationshipUpdate.UpdateType? __pbn__type;

		[global::ProtoBuf.ProtoMember(1)]
		[DefaultValue(ObjectRelationshipUpdate.UpdateType.TYPE_UPDATE)]
		public ObjectRelationshipUpdate.UpdateType type
		{
			// An unset type reads TYPE_UPDATE (1), not the enum's zero, TYPE_START. Assigning
			// TYPE_UPDATE to an unset field stores it, so it is written.
			get => this.__pbn__type ?? ObjectRelationshipUpdate.UpdateType.TYPE_UPDATE;
			set
			{
				if (this.__pbn__type == value)
					return;
				this.__pbn__type = new ObjectRelationshipUpdate.UpdateType?(value);
				OnPropertyChanged();
			}
		}

		public bool ShouldSerializetype() => this.__pbn__type.HasValue;

		public void Resettype() => this.__pbn__type = new ObjectRelationshipUpdate.UpdateType?();

		private ulong? __pbn__target_id;

		[global::ProtoBuf.ProtoMember(2)]
		public ulong target_id
		{
			// target_id reads 0 when unset, so a target of 0 and an absent target look the same to
			// callers; ShouldSerializetarget_id tells them apart.
			get => this.__pbn__target_id ?? 0UL;
			set
			{
				if (this.__pbn__target_id == value)
					return;
				this.__pbn__target_id = new ulong?(value);
				OnPropertyChanged();
			}
		}

		public bool ShouldSerializetarget_id() => this.__pbn__target_id.HasValue;

		public void Resettarget_id() => this.__pbn__target_id = new ulong?();

		private float? __pbn__value;

		[global::ProtoBuf.ProtoMember(3)]
		public float value
		{
			get => this.__pbn__value ?? 0.0f;
			set
			{
				// Equality is lifted over the nullable: assigning 0 to an unset value stores it,
				// while assigning NaN never matches and so stores and notifies each time.
				if (this.__pbn__value == value)
					return;
				this.__pbn__value = new float?(value);
				OnPropertyChanged();
			}
		}

		public bool ShouldSerializevalue() => this.__pbn__value.HasValue;

		public void Resetvalue() => this.__pbn__value = new float?();

		[global::ProtoBuf.ProtoContract()]
		public enum UpdateType
		{
			TYPE_START = 0,
			TYPE_UPDATE = 1,
			TYPE_STOP = 2,
		}
	}
}
