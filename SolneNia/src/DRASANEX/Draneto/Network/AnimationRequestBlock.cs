/*
 * Defines a protobuf-net animation request message: a required byte payload, two optional flags,
 * and lists of event handlers and object ids to reset. The flags use nullable backing fields, so
 * the ShouldSerialize and Reset methods can tell unset from false. protobuf-net writes a flag only
 * when it has been assigned. The two lists are read-only and filled in place during
 * deserialization, and setters store changed values and call OnPropertyChanged.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using EA.Draneto.Network;

namespace DRASANEX.Draneto.Network
{
    [ProtoContract]
    public class AnimationRequestBlock : BRADATOProtoBuf, IExtensible
    {
        private byte[] _arb_data;
        private bool? __pbn__is_interruptible;
        private bool? __pbn__should_analyze;
        private IExtension __pbn__extensionData;

        [ProtoMember(1, IsRequired = true)]
        public byte[] arb_data
        {
            get
            {
                return this._arb_data;
            }
            set
            {
                AnimationRequestBlock animationRequestBlock = this;
                // object.Equals on arrays compares references, so assigning a new array with
                // identical bytes still replaces the field and calls OnPropertyChanged.
                if (object.Equals((object)this._arb_data, (object)value))
                    return;
                this._arb_data = value;
                animationRequestBlock.OnPropertyChanged("arb_data");
            }
        }

        /// <summary>
        /// Field 4 is declared ahead of fields 2 and 3, but protobuf-net orders fields by tag
        /// number, not by declaration order.
        /// </summary>
        [ProtoMember(4)]
        [DefaultValue(false)]
        public bool is_interruptible
        {
            get
            {
                return this.__pbn__is_interruptible.GetValueOrDefault();
            }
            set
            {
                AnimationRequestBlock animationRequestBlock = this;
                // Compares the backing field. Assigning false to an unset flag stores it, so false
                // is written.
                if (this.__pbn__is_interruptible == value)
                    return;
                this.__pbn__is_interruptible = new bool?(value);
                animationRequestBlock.OnPropertyChanged("is_interruptible");
            }
        }

        public bool ShouldSerializeis_interruptible()
        {
            return this.__pbn__is_interruptible.HasValue;
        }

        /// <summary>
        /// After a reset the getter returns false and field 4 is omitted; OnPropertyChanged is not
        /// called.
        /// </summary>
        public void Resetis_interruptible()
        {
            this.__pbn__is_interruptible = new bool?();
        }

        [ProtoMember(5)]
        [DefaultValue(false)]
        public bool should_analyze
        {
            get
            {
                return this.__pbn__should_analyze.GetValueOrDefault();
            }
            set
            {
                AnimationRequestBlock animationRequestBlock = this;
                // Same rule as is_interruptible: assigning false while unset stores it.
                if (this.__pbn__should_analyze == value)
                    return;
                this.__pbn__should_analyze = new bool?(value);
                animationRequestBlock.OnPropertyChanged("should_analyze");
            }
        }

        public bool ShouldSerializeshould_analyze()
        {
            return this.__pbn__should_analyze.HasValue;
        }

        public void Resetshould_analyze()
        {
            this.__pbn__should_analyze = new bool?();
        }

        /// <summary>
        /// Repeated field 2; each AnimationEventHandler is written as a nested message in list
        /// order.
        /// </summary>
        [ProtoMember(2)]
        public List<AnimationEventHandler> event_handlers { get; } = new List<AnimationEventHandler>();

        [ProtoMember(3)]
        public List<ManagerObjectId> objects_to_reset { get; } = new List<ManagerObjectId>();

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }
    }
}
