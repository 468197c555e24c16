/*
 * Defines a protobuf-net message of three required numbers as fields 1 to 3: two 32-bit values and
 * a 64-bit tag. Because all three are required, a zero value is still written. Each setter
 * compares with ==, returns when nothing changed, and otherwise stores the value and calls
 * OnPropertyChanged with its property name. Unknown fields read from the wire go into the
 * extension object.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Xml.Serialization;

namespace DRASANEX.Draneto.Network
{
    [ProtoContract]
    public class AnimationEventHandler : BRADATOProtoBuf, IExtensible
    {
        private uint _event_type;
        private uint _event_id;
        private ulong _tag;
        private IExtension __pbn__extensionData;

        [ProtoMember(1, IsRequired = true)]
        public uint event_type
        {
            get
            {
                return _event_type;
            }
            set
            {
                AnimationEventHandler animationEventHandler = this;
                if (_event_type == value)
                    return;
                this._event_type = value;
                animationEventHandler.OnPropertyChanged("event_type");
            }
        }

        [ProtoMember(2, IsRequired = true)]
        public uint event_id
        {
            get
            {
                return _event_id;
            }
            set
            {
                AnimationEventHandler animationEventHandler = this;
                if (_event_id == value)
                    return;
                this._event_id = value;
                animationEventHandler.OnPropertyChanged("event_id");
            }
        }

        /// <summary>
        /// 64-bit field 3, so a tag such as 0x1_0000_0000 fits here but would not fit the 32-bit
        /// fields above.
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public ulong tag
        {
            get
            {
                return _tag;
            }
            set
            {
                AnimationEventHandler animationEventHandler = this;
                if (_tag == value)
                    return;
                this._tag = value;
                animationEventHandler.OnPropertyChanged("tag");
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }
    }
}
