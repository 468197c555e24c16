/*
 * Carries a protobuf message with a locked flag and a localized reason, and raises a change
 * notification through the base class only when either property actually changes. The flag lives
 * in a nullable field, so an unset flag stays distinct from an explicit false.
 * ShouldSerializebuild_buy_locked reports that state and Resetbuild_buy_locked restores it.
 */
using MahApps.Metro.Controls;
using ProtoBuf;
using SolneNia.Core;
using SolneNia.Shared;
using System.Collections.Generic;
using System.ComponentModel;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class BuildBuyLockUnlock : BRADATOProtoBuf, IExtensible
    {
        /// <summary>
        /// Holds wire fields that this class does not declare. GetExtensionObject creates it on
        /// demand, so unknown data read from the wire can be carried along.
        /// </summary>
        private IExtension __pbn__extensionData;
        private bool? __pbn__build_buy_locked;
        private LocalizedString _reason;


        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1), DefaultValue(false)]
        public bool build_buy_locked
        {
            get
            {
                return this.__pbn__build_buy_locked.GetValueOrDefault();
            }
            set
            {
                var i = this;
                // Assigning false while unset stores it, so it is written.
                if (this.__pbn__build_buy_locked == value)
                    return;
                this.__pbn__build_buy_locked = new bool?(value);
                i.OnPropertyChanged("build_buy_locked");
            }
        }

        public bool ShouldSerializebuild_buy_locked()
        {
            return this.__pbn__build_buy_locked.HasValue;
        }

        /// <summary>
        /// Clears the flag to unset without raising a notification. The getter then reads false
        /// again and the tag is left out when writing.
        /// </summary>
        public void Resetbuild_buy_locked()
        {
            this.__pbn__build_buy_locked = new bool?();
        }

        [ProtoMember(2)]
        public LocalizedString reason
        {
            get
            {
                return this._reason;
            }
            set
            {
                var i = this;
                // Static Equals counts two nulls as equal, so clearing an already null reason
                // raises nothing.
                if (Equals(this._reason, value))
                    return;
                this._reason = value;
                i.OnPropertyChanged("reason");
            }
        }
    }
}
