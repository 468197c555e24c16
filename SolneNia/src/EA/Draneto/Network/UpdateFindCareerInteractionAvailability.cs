/*
 * Describes a protobuf message with an optional enable flag and an optional localized tooltip. The
 * flag uses a nullable backing field, so an explicit false is written while an unset flag is not,
 * though the getter reads false in both cases. The tooltip is a plain reference compared with
 * object.Equals. Each setter calls OnPropertyChanged only when the value changes.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class UpdateFindCareerInteractionAvailability : BRADATOProtoBuf, IExtensible
    {
        private bool? __pbn__enable;
        private LocalizedString _tooltip;
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1)]
        public bool enable
        {
            get => __pbn__enable ?? false;
            set
            {
                // Setting false on an unset field stores it, so the field is written.
                if (__pbn__enable == value)
                    return;
                __pbn__enable = new bool?(value);
                OnPropertyChanged("enable");
            }
        }

        public bool ShouldSerializeenable() => __pbn__enable.HasValue;

        /// <summary>
        /// Returns enable to absent, so it is no longer written; no change notification is raised.
        /// </summary>
        public void Resetenable() => __pbn__enable = new bool?();

        [ProtoMember(2)]
        public LocalizedString tooltip
        {
            get => _tooltip;
            set
            {
                if (object.Equals(_tooltip, value))
                    return;
                _tooltip = value;
                OnPropertyChanged("tooltip");
            }
        }
    }
}
