/*
 * Describes one activity entry of a dynamic sign as a protobuf message with a localized name, a
 * description and an icon. Each setter notifies through the base class only when the stored value
 * changes. None of these members tracks an unset state of its own; a null reference is what leaves
 * a field out.
 */
using MahApps.Metro.Controls;
using ProtoBuf;
using SolneNia.Core;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class DynamicSignActivityInfo : BRADATOProtoBuf, IExtensible
    {
        private LocalizedString _name;
        private LocalizedString _description;
        private IconInfo _icon;
        /// <summary>
        /// Keeps wire fields this class does not declare, created on demand by GetExtensionObject.
        /// </summary>
        private IExtension __pbn__extensionData;


        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1)]
        public LocalizedString name
        {
            get
            {
                return this._name;
            }
            set
            {
                var i = this;
                // Static Equals returns true for two nulls or the same reference and otherwise
                // defers to the instance's own Equals. Reassigning an equal value therefore raises
                // no notification.
                if (Equals(this._name, value))
                    return;
                this._name = value;
                i.OnPropertyChanged("name");
            }
        }

        [ProtoMember(2)]
        public LocalizedString description
        {
            get
            {
                return this._description;
            }
            set
            {
                var i = this;
                if (Equals(this._description, value))
                    return;
                this._description = value;
                i.OnPropertyChanged("description");
            }
        }

        [ProtoMember(3)]
        public IconInfo icon
        {
            get
            {
                return this._icon;
            }
            set
            {
                var i = this;
                if (Equals(this._icon, value))
                    return;
                this._icon = value;
                i.OnPropertyChanged("icon");
            }
        }
    }
}
