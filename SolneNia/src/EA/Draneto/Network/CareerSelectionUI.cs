/*
 * Holds the career choices offered for one sim id as a protobuf-net message: a required id and
 * branch flag, a repeated list of CareerInfo entries, and optional reason, shift, default choice
 * and selector type. Each setter raises OnPropertyChanged only when the new value differs from the
 * stored one. Optional scalars use nullable storage with ShouldSerialize/Reset pairs that control
 * whether each one is written. The nested SelectionReason enum supplies the values for reason.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.ComponentModel;
using System.Collections.Generic;

#pragma warning disable CS1591

namespace EA.Draneto.Network
{
    [ProtoContract()]
    public class CareerSelectionUI : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong _sim_id;
        private bool _is_branch_select;
        private SelectionReason? __pbn__reason;
        private uint? __pbn__current_shift;
        private ulong? __pbn__default_career_select_uid;
        private uint? __pbn__career_selector_type;

        [ProtoMember(1, IsRequired = true)]
        public ulong sim_id
        {
            get { return _sim_id; }
            set
            {
                if (_sim_id == value) return;

                _sim_id = value;
                OnPropertyChanged(nameof(sim_id));
            }
        }

        /// <summary>
        /// Get-only and created with the object, so it is never null; protobuf-net adds decoded
        /// entries to it, an empty list writes nothing, and editing its contents raises no
        /// OnPropertyChanged.
        /// </summary>
        [ProtoMember(2)]
        public List<CareerInfo> career_choices { get; } = new List<CareerInfo>();

        [ProtoMember(3, IsRequired = true)]
        public bool is_branch_select
        {
            get { return _is_branch_select; }
            set
            {
                if (_is_branch_select == value) return;

                _is_branch_select = value;
                OnPropertyChanged(nameof(is_branch_select));
            }
        }

        /// <summary>
        /// Unset reads as JOIN_CAREER, which is the enum's 0 value and the one DefaultValue names;
        /// only ShouldSerializereason shows whether a reason was actually stored.
        /// </summary>
        [ProtoMember(4)]
        [DefaultValue(SelectionReason.JOIN_CAREER)]
        public SelectionReason reason
        {
            get { return __pbn__reason ?? SelectionReason.JOIN_CAREER; }
            set
            {
                // Setting JOIN_CAREER on an unset field stores it, so reason is written.
                if (this.__pbn__reason == value) return;

                __pbn__reason = value;
                OnPropertyChanged(nameof(reason));
            }
        }

        public bool ShouldSerializereason()
        {
            return __pbn__reason != null;
        }

        /// <summary>
        /// Makes reason read JOIN_CAREER again and stops field 4 being written, without a change
        /// notification.
        /// </summary>
        public void Resetreason()
        {
            __pbn__reason = null;
        }

        [ProtoMember(5)]
        public uint current_shift
        {
            get { return __pbn__current_shift ?? default; }
            set
            {
                if (this.__pbn__current_shift == value) return;

                __pbn__current_shift = value;
                OnPropertyChanged(nameof(current_shift));
            }
        }

        public bool ShouldSerializecurrent_shift()
        {
            return __pbn__current_shift != null;
        }

        public void Resetcurrent_shift()
        {
            __pbn__current_shift = null;
        }

        [ProtoMember(6)]
        public ulong default_career_select_uid
        {
            // Reads 0 when unset, so to learn whether a default choice was sent, check
            // ShouldSerializedefault_career_select_uid instead of comparing with 0.
            get { return __pbn__default_career_select_uid ?? default; }
            set
            {
                if (this.__pbn__default_career_select_uid == value) return;

                __pbn__default_career_select_uid = value;
                OnPropertyChanged(nameof(default_career_select_uid));
            }
        }

        public bool ShouldSerializedefault_career_select_uid()
        {
            return __pbn__default_career_select_uid != null;
        }

        public void Resetdefault_career_select_uid()
        {
            __pbn__default_career_select_uid = null;
        }

        [ProtoMember(7)]
        public uint career_selector_type
        {
            get { return __pbn__career_selector_type ?? default; }
            set
            {
                if (this.__pbn__career_selector_type == value) return;

                __pbn__career_selector_type = value;
                OnPropertyChanged(nameof(career_selector_type));
            }
        }

        public bool ShouldSerializecareer_selector_type()
        {
            return __pbn__career_selector_type != null;
        }

        public void Resetcareer_selector_type()
        {
            __pbn__career_selector_type = null;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }
        /// <summary>
        /// These numbers are the values written for field 4, so changing them changes how data that
        /// has already been written decodes.
        /// </summary>
        [ProtoContract()]
        public enum SelectionReason
        {
            JOIN_CAREER = 0,
            QUIT_CAREER = 1,
            CALLED_IN_SICK = 2
        }
    }
}
