/*
 * A protobuf message carrying a list of picker ids, combined maximum and minimum selection counts,
 * and a tooltip for each limit. Every setter returns early on an equal value; otherwise it stores
 * the value and raises OnPropertyChanged with the property name. The two counts sit in nullable
 * fields, so protobuf-net writes them only after they are set, through the ShouldSerialize and
 * Reset pairs. Fields that the contract does not declare are kept in the extension object.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class UIDialogMultiPickerCombinedLimitsData : BRADATOProtoBuf, IExtensible
    {
        /// <summary>
        /// Created lazily by Extensible.GetExtensionObject, and only when createIfMissing is true.
        /// </summary>
        private IExtension __pbn__extensionData;
        private uint[] pickerIds;
        /// <summary>
        /// Null means unset, which is separate from an explicit 0 when serializing.
        /// </summary>
        private uint? __pbn__max_selectable;
        private uint? __pbn__min_selectable;
        private LocalizedString maxSelectableTooltip;
        private LocalizedString minSelectableTooltip;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public uint[] picker_ids
        {
            get => this.pickerIds;
            set
            {
                // Arrays compare by reference, so assigning a new array with the same contents
                // still stores it and raises the notification.
                if (object.Equals((object) this.pickerIds, (object) value))
                    return;
                this.pickerIds = value;
                this.OnPropertyChanged(nameof (picker_ids));
            }
        }

        [ProtoMember(2)]
        public uint max_selectable
        {
            // An unset value reads as 0, so callers can only tell it from an explicit 0 through
            // ShouldSerializemax_selectable.
            get => this.__pbn__max_selectable.GetValueOrDefault();
            set
            {
                // Compares the backing field, so setting 0 on an unset value stores it; it is then
                // serialized.
                if (this.__pbn__max_selectable == value)
                    return;
                this.__pbn__max_selectable = new uint?(value);
                this.OnPropertyChanged(nameof (max_selectable));
            }
        }

        /// <summary>
        /// protobuf-net finds this method by its name and calls it to decide whether to write field
        /// 2.
        /// </summary>
        public bool ShouldSerializemax_selectable() => this.__pbn__max_selectable.HasValue;

        /// <summary>
        /// Returns the field to unset, so it reads as 0 and is left out of the output again.
        /// </summary>
        public void Resetmax_selectable() => this.__pbn__max_selectable = new uint?();

        [ProtoMember(3)]
        public uint min_selectable
        {
            get => this.__pbn__min_selectable.GetValueOrDefault();
            set
            {
                // As with max_selectable, setting 0 on an unset value stores it.
                if (this.__pbn__min_selectable == value)
                    return;
                this.__pbn__min_selectable = new uint?(value);
                this.OnPropertyChanged(nameof (min_selectable));
            }
        }

        /// <summary>
        /// Follows the same naming pattern to decide whether field 3 is written.
        /// </summary>
        public bool ShouldSerializemin_selectable() => this.__pbn__min_selectable.HasValue;

        public void Resetmin_selectable() => this.__pbn__min_selectable = new uint?();

        [ProtoMember(4)]
        public LocalizedString max_selectable_tooltip
        {
            get => this.maxSelectableTooltip;
            set
            {
                if (object.Equals((object) this.maxSelectableTooltip, (object) value))
                    return;
                this.maxSelectableTooltip = value;
                this.OnPropertyChanged(nameof (max_selectable_tooltip));
            }
        }

        [ProtoMember(5)]
        public LocalizedString min_selectable_tooltip
        {
            get => this.minSelectableTooltip;
            set
            {
                if (object.Equals((object) this.minSelectableTooltip, (object) value))
                    return;
                this.minSelectableTooltip = value;
                this.OnPropertyChanged(nameof (min_selectable_tooltip));
            }
        }
    }
}
