/*
 * Declares protobuf-net message contracts for network traffic: object deletion and reset, social
 * groups, club gatherings and club info, club validation results, parties and creation of sim
 * infos and clients. Every class derives from BRADATOProtoBuf and implements IExtensible, so
 * fields read from the wire that these contracts do not declare are kept and written back out.
 * Each property setter returns early when the value is unchanged and otherwise stores it and calls
 * the inherited OnPropertyChanged. Optional scalars use a nullable backing field with
 * ShouldSerialize and Reset methods to track presence. Required scalars use a plain backing field
 * and are always written, and repeated fields are lists or arrays.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using System;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class ObjectDelete : BRADATOProtoBuf, IExtensible
    {
        /// <summary>
        /// Stays null until the library asks for extension storage with createIfMissing set.
        /// Passing it by ref lets Extensible.GetExtensionObject create the storage and put it here,
        /// so later calls reuse it. Every message class in this file repeats this field and method
        /// pair.
        /// </summary>
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Field 1 is optional. Presence is tracked by the nullable backing field rather than by
        /// the value, so a stored 0 and an unset field both read as 0 but serialize differently.
        /// </summary>
        [ProtoMember(1)]
        public float fade_duration
        {
            get => __pbn__fade_duration ?? default;
            set
            {
                // The comparison reads the backing field; an unset field still reads as 0 through
                // the getter. Assigning 0 to it stores it, so ShouldSerializefade_duration turns
                // true and 0 is written.
                if (__pbn__fade_duration == value) return;
                __pbn__fade_duration = value;
                // Runs only after the new value is stored, so anything reacting to the
                // notification reads the updated value.
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// protobuf-net finds this method by its ShouldSerialize prefix plus the property name and
        /// writes field 1 only while it returns true. Resetfade_duration puts the field back to
        /// unset without calling OnPropertyChanged.
        /// </summary>
        public bool ShouldSerializefade_duration() => __pbn__fade_duration != null;
        public void Resetfade_duration() => __pbn__fade_duration = null;
        private float? __pbn__fade_duration;
    }

    [ProtoContract]
    public class ObjectReset : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// IsRequired makes protobuf-net write this field even when it is 0. The plain ulong
        /// backing field has no unset state, so there are no ShouldSerialize or Reset methods here.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public ulong object_id
        {
            get => __pbn__object_id;
            set
            {
                // Value comparison, so assigning the current id again neither stores it nor raises
                // a notification.
                if (__pbn__object_id == value) return;
                __pbn__object_id = value;
                OnPropertyChanged();
            }
        }
        private ulong __pbn__object_id;
    }

    [ProtoContract]
    public class SocialGroupCreate : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// A required message-typed field. object.Equals accepts null on either side, so the setter
        /// can move to or from null without a separate null check.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public OperationList operation_list
        {
            get => __pbn__operation_list;
            set
            {
                if (object.Equals(__pbn__operation_list, value)) return;
                __pbn__operation_list = value;
                OnPropertyChanged();
            }
        }
        private OperationList __pbn__operation_list;
    }

    [ProtoContract]
    public class SocialGroupUpdate : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// A nested contract describing one entry of the members list, with its own extension
        /// storage separate from the outer message's.
        /// </summary>
        [ProtoContract]
        public class SocialGroupMember : BRADATOProtoBuf, IExtensible
        {
            private IExtension __pbn__extensionData;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            /// <summary>
            /// FixedSize encodes the id as fixed64, always 8 bytes. An id of 300 takes 8 bytes
            /// instead of 2 as a varint, but ids near the top of the ulong range take 8 bytes
            /// instead of 10.
            /// </summary>
            [ProtoMember(1, DataFormat = DataFormat.FixedSize, IsRequired = true)]
            public ulong sim_id
            {
                get => __pbn__sim_id;
                set
                {
                    if (__pbn__sim_id == value) return;
                    __pbn__sim_id = value;
                    OnPropertyChanged();
                }
            }
            /// <summary>
            /// Optional and also fixed64, so when present it always costs 8 bytes plus its tag.
            /// </summary>
            [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
            public ulong social_context_bit_id
            {
                get => __pbn__social_context_bit_id ?? default;
                set
                {
                    // The same rule applies: the value reads as 0 when unset, and assigning 0 then
                    // stores it, so it is written.
                    if (__pbn__social_context_bit_id == value) return;
                    __pbn__social_context_bit_id = value;
                    OnPropertyChanged();
                }
            }
            public bool ShouldSerializesocial_context_bit_id() => __pbn__social_context_bit_id != null;
            public void Resetsocial_context_bit_id() => __pbn__social_context_bit_id = null;
            /// <summary>
            /// Where the backing fields are declared does not affect the wire format. Only the
            /// ProtoMember numbers decide which field is which.
            /// </summary>
            private ulong __pbn__sim_id;
            private ulong? __pbn__social_context_bit_id;
        }


        /// <summary>
        /// The list is created once and has no setter, so deserialization appends members to it. An
        /// empty list writes nothing for field 1.
        /// </summary>
        [ProtoMember(1)]
        public List<SocialGroupMember> members { get; } = new List<SocialGroupMember>();
    }

    [ProtoContract]
    public class StartClubGathering : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1, IsRequired = true)]
        public ulong club_id
        {
            get => __pbn__club_id;
            set
            {
                // Assigning the same club id again is ignored, so no notification is raised.
                if (__pbn__club_id == value) return;
                __pbn__club_id = value;
                OnPropertyChanged();
            }
        }
        private ulong __pbn__club_id;
    }

    [ProtoContract]
    public class UpdateClubGathering : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// The numbers given here are the values written on the wire for field 1 of
        /// UpdateClubGathering.
        /// </summary>
        [ProtoContract]
        public enum UpdateType
        {
            ADD_MEMBER = 0,
            REMOVE_MEMBER = 1,
        }

        [ProtoMember(1), DefaultValue(UpdateType.ADD_MEMBER)]
        public UpdateType club_update_type
        {
            // An unset field reads as ADD_MEMBER, matching DefaultValue. Assigning ADD_MEMBER while
            // unset stores it, so the field is written.
            get => __pbn__club_update_type ?? UpdateType.ADD_MEMBER;
            set
            {
                if (__pbn__club_update_type == value) return;
                __pbn__club_update_type = value;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeclub_update_type() => __pbn__club_update_type != null;
        /// <summary>
        /// After a reset the getter falls back to ADD_MEMBER and the field is left out of the
        /// output.
        /// </summary>
        public void Resetclub_update_type() => __pbn__club_update_type = null;
        private UpdateType? __pbn__club_update_type;

        /// <summary>
        /// club_id and member_id are both required, so a REMOVE_MEMBER update still carries both
        /// ids, and zeros are written if they were never set.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public ulong club_id
        {
            get => __pbn__club_id;
            set
            {
                if (__pbn__club_id == value) return;
                __pbn__club_id = value;
                OnPropertyChanged();
            }
        }
        private ulong __pbn__club_id;

        [ProtoMember(3, IsRequired = true)]
        public ulong member_id
        {
            get => __pbn__member_id;
            set
            {
                if (__pbn__member_id == value) return;
                __pbn__member_id = value;
                OnPropertyChanged();
            }
        }
        private ulong __pbn__member_id;
    }

    /// <summary>
    /// Same shape as StartClubGathering: one required club id.
    /// </summary>
    [ProtoContract]
    public class EndClubGathering : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1, IsRequired = true)]
        public ulong club_id
        {
            get => __pbn__club_id;
            set
            {
                if (__pbn__club_id == value) return;
                __pbn__club_id = value;
                OnPropertyChanged();
            }
        }
        private ulong __pbn__club_id;
    }

    [ProtoContract]
    public class ClubInfo : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoContract]
        public enum ClubMessageType
        {
            ADD = 0,
            REMOVE = 1,
            UPDATE = 2,
        }

        /// <summary>
        /// Required with no nullable backing, so a fresh instance reads as ADD, the enum's zero
        /// value, and writes it explicitly.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public ClubMessageType message_type
        {
            get => __pbn__message_type;
            set
            {
                if (__pbn__message_type == value) return;
                __pbn__message_type = value;
                OnPropertyChanged();
            }
        }
        private ClubMessageType __pbn__message_type;

        /// <summary>
        /// Repeated field of club records from the persistence namespace. It is appended to during
        /// deserialization because it has no setter.
        /// </summary>
        [ProtoMember(2)]
        public List<EA.Draneto.Persistence.Club> clubs { get; } = new List<EA.Draneto.Persistence.Club>();
    }

    [ProtoContract]
    public class ClubMembershipCriteriaValidation : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoContract]
        public class FailureInfo : BRADATOProtoBuf, IExtensible
        {
            private IExtension __pbn__extensionData;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            /// <summary>
            /// Optional, and encoded as a varint because it has no FixedSize format, unlike the sim
            /// ids in SocialGroupMember.
            /// </summary>
            [ProtoMember(1)]
            public ulong failed_sim_id
            {
                get => __pbn__failed_sim_id ?? default;
                set
                {
                    if (__pbn__failed_sim_id == value) return;
                    __pbn__failed_sim_id = value;
                    OnPropertyChanged();
                }
            }
            public bool ShouldSerializefailed_sim_id() => __pbn__failed_sim_id != null;
            public void Resetfailed_sim_id() => __pbn__failed_sim_id = null;
            private ulong? __pbn__failed_sim_id;

            /// <summary>
            /// object.Equals on arrays compares references. Assigning a new array with the same
            /// contents still stores it and notifies, while changing elements of the current array
            /// in place raises nothing.
            /// </summary>
            [ProtoMember(2)]
            public uint[] failed_criteria_ids
            {
                get => __pbn__failed_criteria_ids;
                set
                {
                    if (object.Equals(__pbn__failed_criteria_ids, value)) return;
                    __pbn__failed_criteria_ids = value;
                    OnPropertyChanged();
                }
            }
            /// <summary>
            /// Starts as null rather than an empty array, so code reading failed_criteria_ids must
            /// handle null.
            /// </summary>
            private uint[] __pbn__failed_criteria_ids;
        }

        /// <summary>
        /// Repeated field of FailureInfo entries. Each entry pairs an optional sim id with its own
        /// array of criteria ids.
        /// </summary>
        [ProtoMember(1)]
        public List<FailureInfo> failure_infos { get; } = new List<FailureInfo>();
    }

    [ProtoContract]
    public class ClubValidation : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Field 1 has the same optional-presence rules as FailureInfo.failed_sim_id. Here, though,
        /// it sits directly on the message next to an array of club ids.
        /// </summary>
        [ProtoMember(1)]
        public ulong failed_sim_id
        {
            get => __pbn__failed_sim_id ?? default;
            set
            {
                if (__pbn__failed_sim_id == value) return;
                __pbn__failed_sim_id = value;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializefailed_sim_id() => __pbn__failed_sim_id != null;
        public void Resetfailed_sim_id() => __pbn__failed_sim_id = null;
        private ulong? __pbn__failed_sim_id;

        /// <summary>
        /// Reference comparison applies as for the other arrays, and the field is null until
        /// assigned.
        /// </summary>
        [ProtoMember(2)]
        public ulong[] failed_club_ids
        {
            get => __pbn__failed_club_ids;
            set
            {
                if (object.Equals(__pbn__failed_club_ids, value)) return;
                __pbn__failed_club_ids = value;
                OnPropertyChanged();
            }
        }
        private ulong[] __pbn__failed_club_ids;
    }

    [ProtoContract]
    public class AskAboutClubsDialog : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Optional. Unset and 0 both read as 0 but only a stored value is written, so use
        /// ShouldSerializesim_id to tell them apart.
        /// </summary>
        [ProtoMember(1)]
        public ulong sim_id
        {
            get => __pbn__sim_id ?? default;
            set
            {
                if (__pbn__sim_id == value) return;
                __pbn__sim_id = value;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializesim_id() => __pbn__sim_id != null;
        public void Resetsim_id() => __pbn__sim_id = null;
        private ulong? __pbn__sim_id;

        /// <summary>
        /// Optional repeated field held as an array that is null until assigned.
        /// </summary>
        [ProtoMember(2)]
        public ulong[] club_ids
        {
            get => __pbn__club_ids;
            set
            {
                if (object.Equals(__pbn__club_ids, value)) return;
                __pbn__club_ids = value;
                OnPropertyChanged();
            }
        }
        private ulong[] __pbn__club_ids;

        [ProtoMember(3)]
        public bool show_orgs
        {
            // Unset reads as false; assigning false while unset stores it, so it is written.
            get => __pbn__show_orgs ?? default;
            set
            {
                if (__pbn__show_orgs == value) return;
                __pbn__show_orgs = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Resetshow_orgs returns the field to unset, so it reads as false again and is left out of
        /// the output.
        /// </summary>
        public bool ShouldSerializeshow_orgs() => __pbn__show_orgs != null;
        public void Resetshow_orgs() => __pbn__show_orgs = null;
        private bool? __pbn__show_orgs;
    }

    [ProtoContract]
    public class PartyMember : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Required, so it is always written, even as 0 on an instance whose sim_id was never set.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public ulong sim_id
        {
            get => __pbn__sim_id;
            set
            {
                if (__pbn__sim_id == value) return;
                __pbn__sim_id = value;
                OnPropertyChanged();
            }
        }
        private ulong __pbn__sim_id;

        /// <summary>
        /// Optional array of sim ids for this party member. It stays null unless assigned, and
        /// swapping in an equal but different array still notifies.
        /// </summary>
        [ProtoMember(2)]
        public ulong[] brb_sim_ids
        {
            get => __pbn__brb_sim_ids;
            set
            {
                if (object.Equals(__pbn__brb_sim_ids, value)) return;
                __pbn__brb_sim_ids = value;
                OnPropertyChanged();
            }
        }
        private ulong[] __pbn__brb_sim_ids;
    }

    [ProtoContract]
    public class PartyCreate : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Required operation list, the same shape as SocialGroupCreate and SimInfoCreate.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public OperationList operation_list
        {
            get => __pbn__operation_list;
            set
            {
                if (object.Equals(__pbn__operation_list, value)) return;
                __pbn__operation_list = value;
                OnPropertyChanged();
            }
        }
        private OperationList __pbn__operation_list;
    }

    [ProtoContract]
    public class PartyTurnUpdate : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// The whole turn state is this one array. Replacing it with a new array object is what
        /// raises a notification, not changing its elements.
        /// </summary>
        [ProtoMember(1)]
        public ulong[] active_sim_ids
        {
            get => __pbn__active_sim_ids;
            set
            {
                if (object.Equals(__pbn__active_sim_ids, value)) return;
                __pbn__active_sim_ids = value;
                OnPropertyChanged();
            }
        }
        private ulong[] __pbn__active_sim_ids;
    }

    [ProtoContract]
    public class PartyKickout : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Both sim ids are required, so a kickout always carries an initiator and a receiver, with
        /// 0 written for either one left unset.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public ulong initiator_sim_id
        {
            get => __pbn__initiator_sim_id;
            set
            {
                if (__pbn__initiator_sim_id == value) return;
                __pbn__initiator_sim_id = value;
                OnPropertyChanged();
            }
        }
        private ulong __pbn__initiator_sim_id;

        [ProtoMember(2, IsRequired = true)]
        public ulong receiver_sim_id
        {
            get => __pbn__receiver_sim_id;
            set
            {
                if (__pbn__receiver_sim_id == value) return;
                __pbn__receiver_sim_id = value;
                OnPropertyChanged();
            }
        }
        private ulong __pbn__receiver_sim_id;
    }

    [ProtoContract]
    public class SimInfoCreate : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Same single required operation list as PartyCreate.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public OperationList operation_list
        {
            get => __pbn__operation_list;
            set
            {
                if (object.Equals(__pbn__operation_list, value)) return;
                __pbn__operation_list = value;
                OnPropertyChanged();
            }
        }
        private OperationList __pbn__operation_list;
    }

    [ProtoContract]
    public class ClientCreate : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Field 1 of four. Every field in ClientCreate is required, so all four are written
        /// whatever their values.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public OperationList operation_list
        {
            get => __pbn__operation_list;
            set
            {
                if (object.Equals(__pbn__operation_list, value)) return;
                __pbn__operation_list = value;
                OnPropertyChanged();
            }
        }
        private OperationList __pbn__operation_list;

        /// <summary>
        /// A plain ulong with no presence tracking, so 0 is written when it was never assigned.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public ulong account_id
        {
            get => __pbn__account_id;
            set
            {
                if (__pbn__account_id == value) return;
                __pbn__account_id = value;
                OnPropertyChanged();
            }
        }
        private ulong __pbn__account_id;

        /// <summary>
        /// Required like account_id, with the same early return when the value is unchanged.
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public ulong household_id
        {
            get => __pbn__household_id;
            set
            {
                if (__pbn__household_id == value) return;
                __pbn__household_id = value;
                OnPropertyChanged();
            }
        }
        private ulong __pbn__household_id;

        /// <summary>
        /// Required bool, so false is written explicitly. Unlike AskAboutClubsDialog.show_orgs,
        /// there is no unset state to tell apart from false.
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        public bool is_active
        {
            get => __pbn__is_active;
            set
            {
                if (__pbn__is_active == value) return;
                __pbn__is_active = value;
                OnPropertyChanged();
            }
        }
        private bool __pbn__is_active;
    }

}
