/*
 * A protobuf-net message that names a UI or game message or service to send or call, with an
 * action and a list of named parameters. Each optional scalar has a nullable backing field: its
 * ShouldSerialize method tells protobuf-net whether to write it, and its Reset method clears it.
 * Setters ignore equal values and call OnPropertyChanged only on a real change.
 */
using ProtoBuf;
using SolneNia.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class UiSendMessageArgs : BRADATOProtoBuf, IExtensible
    {
        #region Enumerations

        [ProtoContract]
        public enum Action
        {
            SEND_UI_MESSAGE,
            SEND_GAME_MESSAGE,
            CALL_UI_SERVICE,
            CALL_GAME_SERVICE,
        }

        #endregion

        #region Fields

        private IExtension __pbn__extensionData;
        /// <summary>
        /// Null means never set or reset, which is not the same as holding SEND_UI_MESSAGE (0), the
        /// value the getter reports when unset.
        /// </summary>
        private Action? __pbn__action;
        private string __pbn__name;

        #endregion

        #region Properties

        [ProtoMember(3), DefaultValue(Action.SEND_UI_MESSAGE)]
        public Action action
        {
            get => this.__pbn__action.GetValueOrDefault();
            set
            {
                var newValue = this;
                // Setting SEND_UI_MESSAGE on an unset field stores it, so it is written.
                if (this.__pbn__action == value)
                    return;
                this.__pbn__action = value;
                newValue.OnPropertyChanged(nameof(action));
            }
        }

        /// <summary>
        /// protobuf-net calls this to decide whether to write field 3, so an assigned action is
        /// sent even when it equals the declared default.
        /// </summary>
        public bool ShouldSerializeaction()
        {
            return this.__pbn__action != null;
        }

        public void Resetaction()
        {
            this.__pbn__action = new Action?();
        }

        /// <summary>
        /// The getter turns null into "", but assigning "" to an unset name stores "" because
        /// string.Equals(null, "") is false, so ShouldSerializename becomes true and an empty name
        /// is written.
        /// </summary>
        [ProtoMember(1), DefaultValue("")]
        public string name
        {
            get => this.__pbn__name ?? "";
            set
            {
                var newValue = this;
                if (string.Equals(this.__pbn__name, value, StringComparison.Ordinal))
                    return;
                this.__pbn__name = value;
                newValue.OnPropertyChanged(nameof(name));
            }
        }

        public bool ShouldSerializename()
        {
            return this.__pbn__name != null;
        }

        public void Resetname()
        {
            this.__pbn__name = null;
        }

        /// <summary>
        /// Get-only and created with the object, so it is never null; protobuf-net appends parsed
        /// items to this list.
        /// </summary>
        [ProtoMember(2)]
        public List<Parameter> parameters { get; } = new List<Parameter>();

        #endregion

        #region Methods

        /// <summary>
        /// Wire fields this contract does not know are kept here, and the holder is created only
        /// when createIfMissing is true, so they survive a read and rewrite.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }

        #endregion

        #region Nested Types

        [ProtoContract]
        public class Parameter : BRADATOProtoBuf, IExtensible
        {
            private IExtension __pbn__extensionData;
            private string __pbn__name;
            private UiValue __pbn__value;

            /// <summary>
            /// Unlike the outer name, the getter returns the raw field, so an unset parameter name
            /// reads as null.
            /// </summary>
            [ProtoMember(1, IsRequired = true)]
            public string name
            {
                get => this.__pbn__name;
                set
                {
                    if (string.Equals(this.__pbn__name, value, StringComparison.Ordinal))
                        return;
                    this.__pbn__name = value;
                    this.OnPropertyChanged("name");
                }
            }

            [ProtoMember(2)]
            public UiValue value
            {
                get => this.__pbn__value;
                set
                {
                    // object.Equals counts two nulls as equal and otherwise uses UiValue's Equals,
                    // so an equal value raises no notification.
                    if (object.Equals((object)this.__pbn__value, (object)value))
                        return;

                    this.__pbn__value = value;
                    OnPropertyChanged(nameof(value));
                }
            }

            IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
            }
        }

        #endregion
    }
}
