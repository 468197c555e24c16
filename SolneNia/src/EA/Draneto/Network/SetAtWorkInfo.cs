/*
 * Describes a protobuf message about work status for one career. It holds a required career id,
 * optional attended and left flags, a work state, two display strings, an end-time override and
 * two go-to-work enable flags. Value-typed optional members use nullable backing fields, so
 * protobuf-net can tell an unset field from one set to false or 0. Their ShouldSerialize methods
 * write a field only when it is present, and the Reset methods return it to absent without a
 * change notification. Every setter calls OnPropertyChanged with the member name only when the
 * stored value changes.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.ComponentModel;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class SetAtWorkInfo : BRADATOProtoBuf, IExtensible
    {
        private ulong _career_uid;
        private bool? __pbn__attended_work;
        private bool? __pbn__left_work;
        private AtWorkState? __pbn__work_state;
        private LocalizedString _panel_string;
        private LocalizedString _tooltip_string;
        private uint? __pbn__end_time_override;
        private bool? __pbn__enable_go_to_work;
        private bool? __pbn__enable_go_to_work_early;
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// Required, so it is always written, even as 0; it has no nullable field and no
        /// ShouldSerialize method.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public ulong career_uid
        {
            get => _career_uid;
            set
            {
                if (_career_uid == value)
                    return;
                _career_uid = value;
                OnPropertyChanged("career_uid");
            }
        }

        [ProtoMember(2)]
        public bool attended_work
        {
            get => __pbn__attended_work ?? false;
            set
            {
                // Compares the backing field, not the getter. Setting false on an unset field
                // therefore stores it and raises a change notification.
                if (__pbn__attended_work == value)
                    return;
                __pbn__attended_work = new bool?(value);
                OnPropertyChanged("attended_work");
            }
        }

        public bool ShouldSerializeattended_work() => __pbn__attended_work.HasValue;

        public void Resetattended_work() => __pbn__attended_work = new bool?();

        [ProtoMember(3)]
        public bool left_work
        {
            get => __pbn__left_work ?? false;
            set
            {
                if (__pbn__left_work == value)
                    return;
                __pbn__left_work = new bool?(value);
                OnPropertyChanged("left_work");
            }
        }

        public bool ShouldSerializeleft_work() => __pbn__left_work.HasValue;

        public void Resetleft_work() => __pbn__left_work = new bool?();

        /// <summary>
        /// An absent work_state reads as WORKDAY_OVER, the enum member numbered 0, which matches
        /// the DefaultValue attribute. For example, a fresh instance reports WORKDAY_OVER while
        /// ShouldSerializework_state is false. Assigning WORKDAY_OVER explicitly stores it, so the
        /// field then counts as present.
        /// </summary>
        [ProtoMember(4)]
        [DefaultValue(AtWorkState.WORKDAY_OVER)]
        public AtWorkState work_state
        {
            get => __pbn__work_state ?? AtWorkState.WORKDAY_OVER;
            set
            {
                if (__pbn__work_state == value)
                    return;
                __pbn__work_state = new AtWorkState?(value);
                OnPropertyChanged("work_state");
            }
        }

        public bool ShouldSerializework_state() => __pbn__work_state.HasValue;

        public void Resetwork_state() => __pbn__work_state = new AtWorkState?();

        /// <summary>
        /// Optional but backed by a plain reference with no ShouldSerialize method, so presence
        /// follows the reference itself; the same holds for tooltip_string.
        /// </summary>
        [ProtoMember(5)]
        public LocalizedString panel_string
        {
            get => _panel_string;
            set
            {
                if (object.Equals(_panel_string, value))
                    return;
                _panel_string = value;
                OnPropertyChanged("panel_string");
            }
        }

        [ProtoMember(6)]
        public LocalizedString tooltip_string
        {
            get => _tooltip_string;
            set
            {
                if (object.Equals(_tooltip_string, value))
                    return;
                _tooltip_string = value;
                OnPropertyChanged("tooltip_string");
            }
        }

        /// <summary>
        /// Reads 0 when absent, so the getter alone cannot tell an explicit 0 from no override;
        /// ShouldSerializeend_time_override makes the difference.
        /// </summary>
        [ProtoMember(7)]
        public uint end_time_override
        {
            get => __pbn__end_time_override ?? 0U;
            set
            {
                if (__pbn__end_time_override == value)
                    return;
                __pbn__end_time_override = new uint?(value);
                OnPropertyChanged("end_time_override");
            }
        }

        public bool ShouldSerializeend_time_override() => __pbn__end_time_override.HasValue;

        public void Resetend_time_override() => __pbn__end_time_override = new uint?();

        /// <summary>
        /// enable_go_to_work and enable_go_to_work_early behave alike: each reads false when absent
        /// and is written once any value is assigned.
        /// </summary>
        [ProtoMember(8)]
        public bool enable_go_to_work
        {
            get => __pbn__enable_go_to_work ?? false;
            set
            {
                if (__pbn__enable_go_to_work == value)
                    return;
                __pbn__enable_go_to_work = new bool?(value);
                OnPropertyChanged("enable_go_to_work");
            }
        }

        public bool ShouldSerializeenable_go_to_work() => __pbn__enable_go_to_work.HasValue;

        public void Resetenable_go_to_work() => __pbn__enable_go_to_work = new bool?();

        [ProtoMember(9)]
        public bool enable_go_to_work_early
        {
            get => __pbn__enable_go_to_work_early ?? false;
            set
            {
                if (__pbn__enable_go_to_work_early == value)
                    return;
                __pbn__enable_go_to_work_early = new bool?(value);
                OnPropertyChanged("enable_go_to_work_early");
            }
        }

        public bool ShouldSerializeenable_go_to_work_early() => __pbn__enable_go_to_work_early.HasValue;

        public void Resetenable_go_to_work_early() => __pbn__enable_go_to_work_early = new bool?();

        /// <summary>
        /// The numbers are the values sent on the wire, so renumbering a member changes what the
        /// other side decodes.
        /// </summary>
        [ProtoContract]
        public enum AtWorkState
        {
            WORKDAY_OVER = 0,
            WORKDAY_AVAILABLE = 1,
            WORKDAY_ATTENDING = 2,
            WORKDAY_LATE = 3,
            WORKDAY_TIME_OFF = 4,
            WORKDAY_ASSIGNMENT = 5,
            WORKDAY_ASSIGNMENT_LATE = 6,
        }
    }
}
