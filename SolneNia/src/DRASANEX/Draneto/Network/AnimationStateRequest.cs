/*
 * Defines a protobuf-net message naming an animation state: a resource key plus optional state and
 * actor names as fields 1 to 3. The names are held as nullable strings whose getters fall back to
 * an empty string. Their ShouldSerialize methods tell protobuf-net to write a name only after a
 * non-null value is assigned, and their Reset methods clear it back. Setters store changed values
 * and call OnPropertyChanged with the property name.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.ComponentModel;
using System.Xml.Serialization;
using EA.Draneto.Network;

namespace DRASANEX.Draneto.Network
{
    [ProtoContract]
    public class AnimationStateRequest : BRADATOProtoBuf, IExtensible
    {
        private ResourceKey _asm;
        private string __pbn__state_name;
        private string __pbn__actor_name;
        private IExtension __pbn__extensionData;

        /// <summary>
        /// Not marked required and has no ShouldSerialize method; equality in the setter depends on
        /// how ResourceKey implements Equals.
        /// </summary>
        [ProtoMember(1)]
        public ResourceKey asm
        {
            get
            {
                return this._asm;
            }
            set
            {
                AnimationStateRequest animationStateRequest = this;
                if (object.Equals((object)this._asm, (object)value))
                    return;
                this._asm = value;
                animationStateRequest.OnPropertyChanged("asm");
            }
        }

        [ProtoMember(2)]
        [DefaultValue("")]
        public string state_name
        {
            get
            {
                return this.__pbn__state_name ?? "";
            }
            set
            {
                AnimationStateRequest animationStateRequest = this;
                // Ordinal comparison, so 'Idle' replacing 'idle' counts as a change and is stored.
                if (string.Equals(this.__pbn__state_name, value, System.StringComparison.Ordinal))
                    return;
                this.__pbn__state_name = value;
                animationStateRequest.OnPropertyChanged("state_name");
            }
        }

        public bool ShouldSerializestate_name()
        {
            return this.__pbn__state_name != null;
        }

        /// <summary>
        /// After this the getter returns its fallback and field 2 is left out of the output; no
        /// OnPropertyChanged call is made.
        /// </summary>
        public void Resetstate_name()
        {
            this.__pbn__state_name = (string)null;
        }

        [ProtoMember(3)]
        [DefaultValue("")]
        public string actor_name
        {
            get
            {
                return this.__pbn__actor_name ?? "";
            }
            set
            {
                AnimationStateRequest animationStateRequest = this;
                if (string.Equals(this.__pbn__actor_name, value, System.StringComparison.Ordinal))
                    return;
                this.__pbn__actor_name = value;
                animationStateRequest.OnPropertyChanged("actor_name");
            }
        }

        public bool ShouldSerializeactor_name()
        {
            return this.__pbn__actor_name != null;
        }

        public void Resetactor_name()
        {
            this.__pbn__actor_name = (string)null;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }
    }
}
