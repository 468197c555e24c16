/*
 * Defines a small protobuf-net message describing an object by its 64-bit id, whether it can be
 * interacted with, and an optional flags word, with a nested enum giving two flag bits. Setters
 * store and then notify through OnPropertyChanged only when the value changes, and undeclared wire
 * fields are kept in the extension object.
 */
namespace EA.Draneto.Network
{
    using global::System;
    using global::System.ComponentModel;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Windows;
    using global::System.Windows.Controls;
    using global::System.Windows.Input;
    using global::System.Windows.Media;
    using global::System.Windows.Media.Animation;
    using global::ProtoBuf;
    using global::System.Collections.Generic;
    
    
    [global::ProtoBuf.ProtoContractAttribute()]
    public class Interactable : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        private bool __pbn__is_interactable;
        /// <summary>
        /// Required, so tag 1 is written on every serialization and false is sent explicitly rather
        /// than left out.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=true)]
        public bool is_interactable
        {
            get
            {
                return __pbn__is_interactable;
            }
            set
            {
                if (__pbn__is_interactable == value) return;
                this.__pbn__is_interactable = value;
                OnPropertyChanged("is_interactable");
            }
        }

        private ulong __pbn__object_id;
        /// <summary>
        /// FixedSize makes protobuf-net encode this as fixed64, always eight bytes whatever the
        /// magnitude, and IsRequired writes it even when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, DataFormat=global::ProtoBuf.DataFormat.FixedSize, IsRequired=true)]
        public ulong object_id
        {
            get
            {
                return __pbn__object_id;
            }
            set
            {
                if (__pbn__object_id == value) return;
                this.__pbn__object_id = value;
                OnPropertyChanged("object_id");
            }
        }

        private global::System.Nullable<ulong> __pbn__interactable_flags;
        [global::ProtoBuf.ProtoMemberAttribute(3), global::System.ComponentModel.DefaultValue(typeof(ulong), "0")]
        public ulong interactable_flags
        {
            get
            {
                // Unset reads as 0, matching the DefaultValue attribute;
                // ShouldSerializeinteractable_flags tells unset apart from an explicit 0.
                return __pbn__interactable_flags ?? default(ulong);
            }
            set
            {
                // Setting 0 while unset stores it, so it goes on the wire, as with the other
                // optional fields.
                if (__pbn__interactable_flags == value) return;
                this.__pbn__interactable_flags = value;
                OnPropertyChanged("interactable_flags");
            }
        }
        public bool ShouldSerializeinteractable_flags()
        {
            return __pbn__interactable_flags != null;
        }
        /// <summary>
        /// Returns the field to unset without raising OnPropertyChanged; tag 3 is then omitted on
        /// the next write.
        /// </summary>
        public void Resetinteractable_flags()
        {
            __pbn__interactable_flags = null;
        }
        
        [global::ProtoBuf.ProtoContractAttribute()]
        public enum InteractableFlags
        {
            
            /// <summary>
            /// The values 1 and 2 are separate bits, so both together give 3 and each can be tested
            /// with a mask; the ulong interactable_flags property does no conversion to this enum.
            /// </summary>
            INTERACTABLE = 1,
            
            FORSALE = 2,
        }
    }
}
