/*
 * Holds one relationship track as a protobuf-net message. Four required members (score, bit id,
 * fixed-width 64-bit id and popup priority) live in plain fields and are written on every
 * serialize. The optional members live in nullable fields, so "never set" stays distinct from a
 * value equal to the default. Each setter compares against the stored field and calls
 * OnPropertyChanged only when the value differs, while each ShouldSerialize* method tells
 * protobuf-net whether to write its member and each Reset* method clears it back to unset. Fields
 * the contract does not name are kept in the extension object, so they survive a read and
 * re-write.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using SolneNia.Shared;
using EA.Draneto.Network;

namespace DRASANEX.Draneto.Network
{
	[ProtoContract]
	public class RelationshipTrack : BRADATOProtoBuf, IExtensible
	{
		/// <summary>
		/// Created on demand by GetExtensionObject, it holds fields read from the wire that no
		/// ProtoMember here claims.
		/// </summary>
		private IExtension __pbn__extensionData;

		private float track_score_field;

		private uint track_bit_id_field;

		private ulong track_id_field;

		private uint track_popup_priority_field;

		/// <summary>
		/// Null means the member was never set or was reset, and the getter then falls back to a
		/// default without storing it.
		/// </summary>
		private float? __pbn__change_rate;

		private float? __pbn__delta;

		private bool? __pbn__visible_in_relationship_panel;

		private RelationshipTrackType? __pbn__track_type;

		private SentimentSignType? __pbn__sign_type;

		private SentimentDurationType? __pbn__duration_type;

		private LocalizedString archetype_name_field;

		private LocalizedString track_name_field;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// The field is passed by ref so the shared helper can allocate the extension lazily
			// and store it here when createIfMissing is true.
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// Required, so protobuf-net writes it on every serialize, even when it is 0, since no
		/// ShouldSerialize method guards it.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public float track_score
		{
			get
			{
				return track_score_field;
			}
			set
			{
				RelationshipTrack relationshipTrack = this;
				// This is a plain float compare, and NaN never equals itself, so assigning NaN
				// raises the change notice each time.
				if (track_score_field != value)
				{
					track_score_field = value;
					relationshipTrack.OnPropertyChanged("track_score");
				}
			}
		}

		[ProtoMember(2, IsRequired = true)]
		public uint track_bit_id
		{
			get
			{
				return track_bit_id_field;
			}
			set
			{
				RelationshipTrack relationshipTrack = this;
				if (track_bit_id_field != value)
				{
					track_bit_id_field = value;
					relationshipTrack.OnPropertyChanged("track_bit_id");
				}
			}
		}

		/// <summary>
		/// FixedSize writes the id as eight raw bytes rather than a varint, so its wire size does
		/// not depend on the value.
		/// </summary>
		[ProtoMember(3, DataFormat = DataFormat.FixedSize, IsRequired = true)]
		public ulong track_id
		{
			get
			{
				return track_id_field;
			}
			set
			{
				RelationshipTrack relationshipTrack = this;
				if (track_id_field != value)
				{
					track_id_field = value;
					relationshipTrack.OnPropertyChanged("track_id");
				}
			}
		}

		[ProtoMember(4, IsRequired = true)]
		public uint track_popup_priority
		{
			get
			{
				return track_popup_priority_field;
			}
			set
			{
				RelationshipTrack relationshipTrack = this;
				if (track_popup_priority_field != value)
				{
					track_popup_priority_field = value;
					relationshipTrack.OnPropertyChanged("track_popup_priority");
				}
			}
		}

		[ProtoMember(5)]
		public float change_rate
		{
			get
			{
				return __pbn__change_rate ?? 0f;
			}
			set
			{
				RelationshipTrack relationshipTrack = this;
				// This is a lifted compare: null != 0f is true, so writing 0 to an unset
				// change_rate stores it, and ShouldSerializechange_rate then returns true.
				if (__pbn__change_rate != value)
				{
					__pbn__change_rate = value;
					relationshipTrack.OnPropertyChanged("change_rate");
				}
			}
		}

		public bool ShouldSerializechange_rate()
		{
			return __pbn__change_rate.HasValue;
		}

		/// <summary>
		/// Clears the value without calling OnPropertyChanged, so listeners are not told that the
		/// getter now reads 0.
		/// </summary>
		public void Resetchange_rate()
		{
			__pbn__change_rate = null;
		}

		/// <summary>
		/// Field number 6 is not claimed by this class, so an incoming field 6 lands in the
		/// extension data.
		/// </summary>
		[ProtoMember(7), DefaultValue(0f)]
		public float delta
		{
			get
			{
				return __pbn__delta ?? 0f;
			}
			set
			{
				RelationshipTrack relationshipTrack = this;
				if (__pbn__delta != value)
				{
					__pbn__delta = value;
					relationshipTrack.OnPropertyChanged("delta");
				}
			}
		}

		public bool ShouldSerializedelta()
		{
			return __pbn__delta.HasValue;
		}

		public void Resetdelta()
		{
			__pbn__delta = null;
		}

		/// <summary>
		/// Unset reads as true, not false. Assigning either value to an unset field marks it set.
		/// </summary>
		[ProtoMember(8), DefaultValue(true)]
		public bool visible_in_relationship_panel
		{
			get
			{
				return __pbn__visible_in_relationship_panel ?? true;
			}
			set
			{
				RelationshipTrack relationshipTrack = this;
				if (__pbn__visible_in_relationship_panel != value)
				{
					__pbn__visible_in_relationship_panel = value;
					relationshipTrack.OnPropertyChanged("visible_in_relationship_panel");
				}
			}
		}

		public bool ShouldSerializevisible_in_relationship_panel()
		{
			return __pbn__visible_in_relationship_panel.HasValue;
		}

		public void Resetvisible_in_relationship_panel()
		{
			__pbn__visible_in_relationship_panel = null;
		}

		/// <summary>
		/// Unset reads as TYPE_RELATIONSHIP, and the DefaultValue attribute matches that fallback.
		/// </summary>
		[ProtoMember(9), DefaultValue(RelationshipTrackType.TYPE_RELATIONSHIP)]
		public RelationshipTrackType track_type
		{
			get
			{
				return __pbn__track_type ?? RelationshipTrackType.TYPE_RELATIONSHIP;
			}
			set
			{
				RelationshipTrack relationshipTrack = this;
				if (__pbn__track_type != value)
				{
					__pbn__track_type = value;
					relationshipTrack.OnPropertyChanged("track_type");
				}
			}
		}

		public bool ShouldSerializetrack_type()
		{
			return __pbn__track_type.HasValue;
		}

		public void Resettrack_type()
		{
			__pbn__track_type = null;
		}

		/// <summary>
		/// An unset sign_type reads as SIGN_INVALID; assigning SIGN_INVALID to it stores it and
		/// marks it set.
		/// </summary>
		[ProtoMember(10), DefaultValue(SentimentSignType.SIGN_INVALID)]
		public SentimentSignType sign_type
		{
			get
			{
				return __pbn__sign_type ?? SentimentSignType.SIGN_INVALID;
			}
			set
			{
				RelationshipTrack relationshipTrack = this;
				if (__pbn__sign_type != value)
				{
					__pbn__sign_type = value;
					relationshipTrack.OnPropertyChanged("sign_type");
				}
			}
		}

		public bool ShouldSerializesign_type()
		{
			return __pbn__sign_type.HasValue;
		}

		public void Resetsign_type()
		{
			__pbn__sign_type = null;
		}

		[ProtoMember(11), DefaultValue(SentimentDurationType.DURATION_INVALID)]
		public SentimentDurationType duration_type
		{
			get
			{
				return __pbn__duration_type ?? SentimentDurationType.DURATION_INVALID;
			}
			set
			{
				RelationshipTrack relationshipTrack = this;
				if (__pbn__duration_type != value)
				{
					__pbn__duration_type = value;
					relationshipTrack.OnPropertyChanged("duration_type");
				}
			}
		}

		public bool ShouldSerializeduration_type()
		{
			return __pbn__duration_type.HasValue;
		}

		public void Resetduration_type()
		{
			__pbn__duration_type = null;
		}

		[ProtoMember(12)]
		public LocalizedString archetype_name
		{
			get
			{
				return archetype_name_field;
			}
			set
			{
				RelationshipTrack relationshipTrack = this;
				// Static object.Equals treats two nulls as equal and a single null as different;
				// otherwise it defers to LocalizedString's Equals, which is reference equality
				// unless that type overrides it.
				if (!object.Equals(archetype_name_field, value))
				{
					archetype_name_field = value;
					relationshipTrack.OnPropertyChanged("archetype_name");
				}
			}
		}

		[ProtoMember(13)]
		public LocalizedString track_name
		{
			get
			{
				return track_name_field;
			}
			set
			{
				RelationshipTrack relationshipTrack = this;
				if (!object.Equals(track_name_field, value))
				{
					track_name_field = value;
					relationshipTrack.OnPropertyChanged("track_name");
				}
			}
		}
	}
}
