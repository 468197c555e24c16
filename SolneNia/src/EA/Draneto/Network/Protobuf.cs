/*
 * Declares protobuf-net message contracts for a sim-selector plumbbob key, a failed server
 * response, a sim summary and interaction queue entries, plus add and update batches of those
 * entries. The batch messages hold a sim id and a list of Interaction objects, and Interaction in
 * turn holds icon info, target and participant ids. Each class keeps required fields in plain
 * backing fields and optional scalar fields in nullable fields, so null means the field is absent.
 * protobuf-net calls the ShouldSerialize methods to decide whether an optional field is written.
 * Every setter calls OnPropertyChanged only when the stored value actually changes.
 */
using ProtoBuf;
using SolneNia.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace EA.Draneto.Network
{
	/// <summary>
	/// The state is required and is always written. The key is optional, so an unset key and a key
	/// of 0 read back alike through the getter but differ on the wire.
	/// </summary>
	[ProtoContract]
	public class PlumbbobOverrideModelKey : BRADATOProtoBuf, IExtensible
	{
		[ProtoContract]
		public enum PLUMBBOB_STATE
		{
			PlayerActive,
			Social,
			PlayerClubLeader,
			NpcClub,
			NpcClubLeader,
			Ensemble
		}

		/// <summary>
		/// Holds any fields read from the wire that match no ProtoMember tag, so they survive a
		/// read and write round trip; GetExtensionObject creates it only when createIfMissing is
		/// true.
		/// </summary>
		private IExtension __pbn__extensionData;

		private PLUMBBOB_STATE _state;

		/// <summary>
		/// Null marks the key as absent. This is distinct from an explicit 0, which is present and
		/// gets serialized.
		/// </summary>
		private ulong? __pbn__key;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1, IsRequired = true)]
		public PLUMBBOB_STATE state
		{
			get
			{
				return _state;
			}
			set
			{
				// The equality check keeps repeated assignments of the same state from calling
				// OnPropertyChanged.
				if (_state != value)
				{
					_state = value;
					OnPropertyChanged("state");
				}
			}
		}

		[ProtoMember(2)]
		public ulong key
		{
			get
			{
				// Example: on a new instance, key returns 0 and ShouldSerializekey returns false,
				// so tag 2 is left out of the output.
				return __pbn__key ?? 0;
			}
			set
			{
				// Compares the backing field rather than the getter, so assigning 0 to an unset key
				// stores it, an event fires, and the key is written.
				if (__pbn__key != value)
				{
					__pbn__key = value;
					OnPropertyChanged("key");
				}
			}
		}

		/// <summary>
		/// protobuf-net finds this method by its name pattern and writes tag 2 only when it returns
		/// true.
		/// </summary>
		public bool ShouldSerializekey()
		{
			return __pbn__key.HasValue;
		}

		/// <summary>
		/// Returns the field to absent without calling OnPropertyChanged, so listeners aren't told
		/// the getter now yields 0.
		/// </summary>
		public void Resetkey()
		{
			__pbn__key = null;
		}
	}

	/// <summary>
	/// Carries a required handle and an optional numeric reason code.
	/// </summary>
	[ProtoContract]
	public class ServerResponseFailed : BRADATOProtoBuf, IExtensible
	{
		[ProtoContract]
		public enum Reason
		{
			REJECT_CLIENT_SELECT_MIXERINTERACTION = 1,
			REJECT_CLIENT_CANCEL_SUPERINTERACTION,
			REJECT_CLIENT_SELECT_MIXER_INVALID
		}

		private IExtension __pbn__extensionData;

		private uint _handle;

		/// <summary>
		/// The reason is stored as a plain uint, not as the nested Reason enum, so any code number
		/// read from the wire is kept as is. The enum's members start at 1, so the absent default
		/// of 0 matches none of them.
		/// </summary>
		private uint? __pbn__reason;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// Being required, the handle is written even when it is 0.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public uint handle
		{
			get
			{
				return _handle;
			}
			set
			{
				if (_handle != value)
				{
					_handle = value;
					OnPropertyChanged("handle");
				}
			}
		}

		[ProtoMember(2)]
		public uint reason
		{
			get
			{
				return __pbn__reason ?? 0;
			}
			set
			{
				if (__pbn__reason != value)
				{
					__pbn__reason = value;
					OnPropertyChanged("reason");
				}
			}
		}

		public bool ShouldSerializereason()
		{
			return __pbn__reason.HasValue;
		}

		public void Resetreason()
		{
			__pbn__reason = null;
		}
	}

	/// <summary>
	/// Carries a required sim id and an optional instance-info message. The rest are optional
	/// scalars, each with a ShouldSerialize and Reset pair.
	/// </summary>
	[ProtoContract]
	public class SimPB : BRADATOProtoBuf, IExtensible
	{
		[ProtoContract]
		public enum SelectorVisualType
		{
			NORMAL,
			OTHER,
			BABY,
			AT_WORK,
			LATE_FOR_WORK,
			MISSING_ACTIVE_WORK,
			AT_DAYCARE,
			PET_MISSING
		}

		private IExtension __pbn__extensionData;

		private ulong _id;

		/// <summary>
		/// A message-typed member with no presence flag: null means absent, and protobuf-net skips
		/// null members when writing.
		/// </summary>
		private GameInstanceInfoPB _instance_info;

		private string __pbn__firstname;

		private string __pbn__lastname;

		private bool? __pbn__at_work;

		private bool? __pbn__is_selectable;

		private SelectorVisualType? __pbn__selector_visual_type;

		private uint? __pbn__career_category;

		private bool? __pbn__can_care_for_toddler_at_home;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1, IsRequired = true)]
		public ulong id
		{
			get
			{
				return _id;
			}
			set
			{
				if (_id != value)
				{
					_id = value;
					OnPropertyChanged("id");
				}
			}
		}

		[ProtoMember(2)]
		public GameInstanceInfoPB instance_info
		{
			get
			{
				return _instance_info;
			}
			set
			{
				// object.Equals defers to GameInstanceInfoPB's own Equals, so whether an equal but
				// separate instance raises a change event depends on that type.
				if (!object.Equals(_instance_info, value))
				{
					_instance_info = value;
					OnPropertyChanged("instance_info");
				}
			}
		}

		[ProtoMember(3)]
		[DefaultValue("")]
		public string firstname
		{
			get
			{
				// Null and "" look the same through the getter. Only ShouldSerializefirstname can
				// tell an unset name from an empty one.
				return __pbn__firstname ?? "";
			}
			set
			{
				// This compares the raw backing field. Assigning "" to an unset name therefore
				// marks it present and raises a change event, even though the getter already
				// returned "".
				if (!string.Equals(__pbn__firstname, value, StringComparison.Ordinal))
				{
					__pbn__firstname = value;
					OnPropertyChanged("firstname");
				}
			}
		}

		public bool ShouldSerializefirstname()
		{
			return __pbn__firstname != null;
		}

		public void Resetfirstname()
		{
			__pbn__firstname = null;
		}

		[ProtoMember(4)]
		[DefaultValue("")]
		public string lastname
		{
			get
			{
				return __pbn__lastname ?? "";
			}
			// Follows the same null-versus-empty rule as firstname, with its own presence check
			// below.
			set
			{
				if (!string.Equals(__pbn__lastname, value, StringComparison.Ordinal))
				{
					__pbn__lastname = value;
					OnPropertyChanged("lastname");
				}
			}
		}

		public bool ShouldSerializelastname()
		{
			return __pbn__lastname != null;
		}

		public void Resetlastname()
		{
			__pbn__lastname = null;
		}

		[ProtoMember(5)]
		public bool at_work
		{
			get
			{
				// Unset reads as false, the same as an explicit false. Only ShouldSerializeat_work
				// tells the two apart.
				return __pbn__at_work ?? false;
			}
			set
			{
				if (__pbn__at_work != value)
				{
					__pbn__at_work = value;
					OnPropertyChanged("at_work");
				}
			}
		}

		public bool ShouldSerializeat_work()
		{
			return __pbn__at_work.HasValue;
		}

		public void Resetat_work()
		{
			__pbn__at_work = null;
		}

		[ProtoMember(6)]
		public bool is_selectable
		{
			get
			{
				return __pbn__is_selectable ?? false;
			}
			set
			{
				if (__pbn__is_selectable != value)
				{
					__pbn__is_selectable = value;
					OnPropertyChanged("is_selectable");
				}
			}
		}

		public bool ShouldSerializeis_selectable()
		{
			return __pbn__is_selectable.HasValue;
		}

		public void Resetis_selectable()
		{
			__pbn__is_selectable = null;
		}

		[ProtoMember(7)]
		[DefaultValue(SelectorVisualType.NORMAL)]
		public SelectorVisualType selector_visual_type
		{
			get
			{
				// NORMAL is the first enum member, so an unset value and an explicit NORMAL read
				// the same. The DefaultValue attribute names this same value.
				return __pbn__selector_visual_type ?? SelectorVisualType.NORMAL;
			}
			set
			{
				if (__pbn__selector_visual_type != value)
				{
					__pbn__selector_visual_type = value;
					OnPropertyChanged("selector_visual_type");
				}
			}
		}

		public bool ShouldSerializeselector_visual_type()
		{
			return __pbn__selector_visual_type.HasValue;
		}

		public void Resetselector_visual_type()
		{
			__pbn__selector_visual_type = null;
		}

		[ProtoMember(8)]
		public uint career_category
		{
			get
			{
				// Reads 0 when absent. Callers that need to tell an unset category from category 0
				// must use ShouldSerializecareer_category.
				return __pbn__career_category ?? 0;
			}
			set
			{
				if (__pbn__career_category != value)
				{
					__pbn__career_category = value;
					OnPropertyChanged("career_category");
				}
			}
		}

		public bool ShouldSerializecareer_category()
		{
			return __pbn__career_category.HasValue;
		}

		public void Resetcareer_category()
		{
			__pbn__career_category = null;
		}

		[ProtoMember(9)]
		public bool can_care_for_toddler_at_home
		{
			get
			{
				return __pbn__can_care_for_toddler_at_home ?? false;
			}
			set
			{
				if (__pbn__can_care_for_toddler_at_home != value)
				{
					__pbn__can_care_for_toddler_at_home = value;
					OnPropertyChanged("can_care_for_toddler_at_home");
				}
			}
		}

		public bool ShouldSerializecan_care_for_toddler_at_home()
		{
			return __pbn__can_care_for_toddler_at_home.HasValue;
		}

		public void Resetcan_care_for_toddler_at_home()
		{
			__pbn__can_care_for_toddler_at_home = null;
		}
	}

	/// <summary>
	/// Describes one entry in a sim's interaction queue. Tags 1, 2, 4 and 5 are required and always
	/// written. Most other scalars are optional nullable fields with a ShouldSerialize and Reset
	/// pair. The two arrays, the two icon-info members and the target id are written only when they
	/// are non-null. Tag numbers are the wire contract, so renumbering a member breaks reading of
	/// existing data.
	/// </summary>
	[ProtoContract]
	public class Interaction : BRADATOProtoBuf, IExtensible
	{
		[ProtoContract]
		public enum VisualType
		{
			SIMPLE,
			PARENT,
			MIXER,
			POSTURE
		}

		private IExtension __pbn__extensionData;

		private ulong _interaction_id;

		private ulong _insert_after_id;

		private IconInfo _icon_info;

		private bool _canceled;

		private bool _cancelable;

		private bool? __pbn__is_pending;

		private uint? __pbn__priority;

		private bool? __pbn__is_guaranteed;

		private bool? __pbn__visible;

		private ulong? __pbn__super_id;

		private VisualType? __pbn__visual_type;

		private ulong? __pbn__initiating_id;

		/// <summary>
		/// A null array and an empty array both produce no elements on the wire.
		/// </summary>
		private ulong[] _interactions_to_be_canceled;

		private ulong? __pbn__skill_id;

		private bool? __pbn__is_primary;

		private IQ_PipelineStage? __pbn__pipeline_progress;

		private IQ_UI_State? __pbn__queue_ui_state;

		private ManagerObjectId _target_manager_object_id;

		private ulong? __pbn__stc_bit_id;

		private IconInfo _super_icon_info;

		private ulong[] _mood_list;

		/// <summary>
		/// The list is created once and has no setter. When reading, protobuf-net adds decoded
		/// elements to it, and it is never null. Adding or removing items does not call
		/// OnPropertyChanged.
		/// </summary>
		[ProtoMember(33)]
		public List<ManagerObjectId> participant_manager_object_ids { get; } = new List<ManagerObjectId>();

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1, IsRequired = true)]
		public ulong interaction_id
		{
			get
			{
				return _interaction_id;
			}
			set
			{
				if (_interaction_id != value)
				{
					_interaction_id = value;
					OnPropertyChanged("interaction_id");
				}
			}
		}

		[ProtoMember(2, IsRequired = true)]
		public ulong insert_after_id
		{
			get
			{
				return _insert_after_id;
			}
			set
			{
				// Required like interaction_id, so a value of 0 is still written explicitly.
				if (_insert_after_id != value)
				{
					_insert_after_id = value;
					OnPropertyChanged("insert_after_id");
				}
			}
		}

		[ProtoMember(3)]
		public IconInfo icon_info
		{
			get
			{
				return _icon_info;
			}
			set
			{
				if (!object.Equals(_icon_info, value))
				{
					_icon_info = value;
					OnPropertyChanged("icon_info");
				}
			}
		}

		[ProtoMember(4, IsRequired = true)]
		public bool canceled
		{
			get
			{
				return _canceled;
			}
			set
			{
				if (_canceled != value)
				{
					_canceled = value;
					OnPropertyChanged("canceled");
				}
			}
		}

		[ProtoMember(5, IsRequired = true)]
		public bool cancelable
		{
			get
			{
				return _cancelable;
			}
			set
			{
				if (_cancelable != value)
				{
					_cancelable = value;
					OnPropertyChanged("cancelable");
				}
			}
		}

		[ProtoMember(7)]
		public bool is_pending
		{
			get
			{
				return __pbn__is_pending ?? false;
			}
			set
			{
				if (__pbn__is_pending != value)
				{
					__pbn__is_pending = value;
					OnPropertyChanged("is_pending");
				}
			}
		}

		public bool ShouldSerializeis_pending()
		{
			return __pbn__is_pending.HasValue;
		}

		public void Resetis_pending()
		{
			__pbn__is_pending = null;
		}

		[ProtoMember(8)]
		public uint priority
		{
			get
			{
				return __pbn__priority ?? 0;
			}
			set
			{
				if (__pbn__priority != value)
				{
					__pbn__priority = value;
					OnPropertyChanged("priority");
				}
			}
		}

		public bool ShouldSerializepriority()
		{
			return __pbn__priority.HasValue;
		}

		public void Resetpriority()
		{
			__pbn__priority = null;
		}

		[ProtoMember(9)]
		public bool is_guaranteed
		{
			get
			{
				return __pbn__is_guaranteed ?? false;
			}
			set
			{
				if (__pbn__is_guaranteed != value)
				{
					__pbn__is_guaranteed = value;
					OnPropertyChanged("is_guaranteed");
				}
			}
		}

		public bool ShouldSerializeis_guaranteed()
		{
			return __pbn__is_guaranteed.HasValue;
		}

		public void Resetis_guaranteed()
		{
			__pbn__is_guaranteed = null;
		}

		[ProtoMember(12)]
		public bool visible
		{
			get
			{
				// An unset visibility reads as false, so ShouldSerializevisible is the only way to
				// know whether a value was ever supplied.
				return __pbn__visible ?? false;
			}
			set
			{
				if (__pbn__visible != value)
				{
					__pbn__visible = value;
					OnPropertyChanged("visible");
				}
			}
		}

		public bool ShouldSerializevisible()
		{
			return __pbn__visible.HasValue;
		}

		public void Resetvisible()
		{
			__pbn__visible = null;
		}

		[ProtoMember(13)]
		public ulong super_id
		{
			get
			{
				// Reads 0 when no super id was set. Check ShouldSerializesuper_id to tell that
				// from an explicit 0.
				return __pbn__super_id ?? 0;
			}
			set
			{
				if (__pbn__super_id != value)
				{
					__pbn__super_id = value;
					OnPropertyChanged("super_id");
				}
			}
		}

		public bool ShouldSerializesuper_id()
		{
			return __pbn__super_id.HasValue;
		}

		public void Resetsuper_id()
		{
			__pbn__super_id = null;
		}

		[ProtoMember(14)]
		[DefaultValue(VisualType.SIMPLE)]
		public VisualType visual_type
		{
			get
			{
				return __pbn__visual_type ?? VisualType.SIMPLE;
			}
			set
			{
				if (__pbn__visual_type != value)
				{
					__pbn__visual_type = value;
					OnPropertyChanged("visual_type");
				}
			}
		}

		public bool ShouldSerializevisual_type()
		{
			return __pbn__visual_type.HasValue;
		}

		public void Resetvisual_type()
		{
			__pbn__visual_type = null;
		}

		/// <summary>
		/// FixedSize encodes the value as eight bytes instead of a varint. A reader of this field
		/// must use the same encoding.
		/// </summary>
		[ProtoMember(15, DataFormat = DataFormat.FixedSize)]
		public ulong initiating_id
		{
			get
			{
				return __pbn__initiating_id ?? 0;
			}
			set
			{
				if (__pbn__initiating_id != value)
				{
					__pbn__initiating_id = value;
					OnPropertyChanged("initiating_id");
				}
			}
		}

		public bool ShouldSerializeinitiating_id()
		{
			return __pbn__initiating_id.HasValue;
		}

		public void Resetinitiating_id()
		{
			__pbn__initiating_id = null;
		}

		[ProtoMember(16, DataFormat = DataFormat.FixedSize)]
		public ulong[] interactions_to_be_canceled
		{
			get
			{
				return _interactions_to_be_canceled;
			}
			set
			{
				// Arrays don't override Equals, so assigning a different array with equal contents
				// still raises the event. Changing elements of the current array in place raises
				// nothing.
				if (!Equals(_interactions_to_be_canceled, value))
				{
					_interactions_to_be_canceled = value;
					OnPropertyChanged("interactions_to_be_canceled");
				}
			}
		}

		[ProtoMember(23)]
		public ulong skill_id
		{
			get
			{
				return __pbn__skill_id ?? 0;
			}
			set
			{
				if (__pbn__skill_id != value)
				{
					__pbn__skill_id = value;
					OnPropertyChanged("skill_id");
				}
			}
		}

		public bool ShouldSerializeskill_id()
		{
			return __pbn__skill_id.HasValue;
		}

		public void Resetskill_id()
		{
			__pbn__skill_id = null;
		}

		[ProtoMember(26)]
		public bool is_primary
		{
			get
			{
				return __pbn__is_primary ?? false;
			}
			set
			{
				if (__pbn__is_primary != value)
				{
					__pbn__is_primary = value;
					OnPropertyChanged("is_primary");
				}
			}
		}

		public bool ShouldSerializeis_primary()
		{
			return __pbn__is_primary.HasValue;
		}

		public void Resetis_primary()
		{
			__pbn__is_primary = null;
		}

		[ProtoMember(29)]
		[DefaultValue(IQ_PipelineStage.NONE)]
		public IQ_PipelineStage pipeline_progress
		{
			get
			{
				// An unset stage reads as NONE, the same value the DefaultValue attribute
				// declares.
				return __pbn__pipeline_progress ?? IQ_PipelineStage.NONE;
			}
			set
			{
				if (__pbn__pipeline_progress != value)
				{
					__pbn__pipeline_progress = value;
					OnPropertyChanged("pipeline_progress");
				}
			}
		}

		public bool ShouldSerializepipeline_progress()
		{
			return __pbn__pipeline_progress.HasValue;
		}

		public void Resetpipeline_progress()
		{
			__pbn__pipeline_progress = null;
		}

		[ProtoMember(30)]
		[DefaultValue(IQ_UI_State.IQ_QUEUED)]
		public IQ_UI_State queue_ui_state
		{
			get
			{
				// An unset queue state reads as IQ_QUEUED. Set it explicitly if the output must
				// carry that value.
				return __pbn__queue_ui_state ?? IQ_UI_State.IQ_QUEUED;
			}
			set
			{
				if (__pbn__queue_ui_state != value)
				{
					__pbn__queue_ui_state = value;
					OnPropertyChanged("queue_ui_state");
				}
			}
		}

		public bool ShouldSerializequeue_ui_state()
		{
			return __pbn__queue_ui_state.HasValue;
		}

		public void Resetqueue_ui_state()
		{
			__pbn__queue_ui_state = null;
		}

		[ProtoMember(32)]
		public ManagerObjectId target_manager_object_id
		{
			get
			{
				return _target_manager_object_id;
			}
			set
			{
				// As with the icon members, equality depends on ManagerObjectId's Equals. Null
				// leaves tag 32 out of the output.
				if (!object.Equals(_target_manager_object_id, value))
				{
					_target_manager_object_id = value;
					OnPropertyChanged("target_manager_object_id");
				}
			}
		}

		/// <summary>
		/// Uses fixed eight-byte encoding like initiating_id, and reads 0 when unset.
		/// </summary>
		[ProtoMember(34, DataFormat = DataFormat.FixedSize)]
		public ulong stc_bit_id
		{
			get
			{
				return __pbn__stc_bit_id ?? 0;
			}
			set
			{
				if (__pbn__stc_bit_id != value)
				{
					__pbn__stc_bit_id = value;
					OnPropertyChanged("stc_bit_id");
				}
			}
		}

		public bool ShouldSerializestc_bit_id()
		{
			return __pbn__stc_bit_id.HasValue;
		}

		public void Resetstc_bit_id()
		{
			__pbn__stc_bit_id = null;
		}

		[ProtoMember(35)]
		public IconInfo super_icon_info
		{
			get
			{
				return _super_icon_info;
			}
			set
			{
				if (!object.Equals(_super_icon_info, value))
				{
					_super_icon_info = value;
					OnPropertyChanged("super_icon_info");
				}
			}
		}

		/// <summary>
		/// Shares the same reference-only change check and fixed-size encoding as
		/// interactions_to_be_canceled.
		/// </summary>
		[ProtoMember(36, DataFormat = DataFormat.FixedSize)]
		public ulong[] mood_list
		{
			get
			{
				return _mood_list;
			}
			set
			{
				if (!Equals(_mood_list, value))
				{
					_mood_list = value;
					OnPropertyChanged("mood_list");
				}
			}
		}
	}

	/// <summary>
	/// Pairs a required sim id (tag 1) with a repeated list of Interaction entries (tag 2). An
	/// empty list writes no tag-2 entries.
	/// </summary>
	[ProtoContract]
	public class InteractionsAdd : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong _sim_id;

		/// <summary>
		/// Getter-only and created up front, so reading appends into this same list instance.
		/// </summary>
		[ProtoMember(2)]
		public List<Interaction> interactions { get; } = new List<Interaction>();

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1, IsRequired = true)]
		public ulong sim_id
		{
			get
			{
				return _sim_id;
			}
			set
			{
				if (_sim_id != value)
				{
					_sim_id = value;
					OnPropertyChanged("sim_id");
				}
			}
		}
	}

	/// <summary>
	/// Has the same shape and tags as InteractionsAdd, so the message type alone tells the two
	/// apart. Each Interaction carries its own id to identify the entry.
	/// </summary>
	[ProtoContract]
	public class InteractionsUpdate : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong _sim_id;

		/// <summary>
		/// Like the add batch, decoded entries are appended to this pre-created list, and changes
		/// to it raise no property event.
		/// </summary>
		[ProtoMember(2)]
		public List<Interaction> interactions { get; } = new List<Interaction>();

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1, IsRequired = true)]
		public ulong sim_id
		{
			get
			{
				return _sim_id;
			}
			set
			{
				if (_sim_id != value)
				{
					_sim_id = value;
					OnPropertyChanged("sim_id");
				}
			}
		}
	}
}
