/*
 * Represents a protobuf update that pairs a sim_id with a current and a target value, plus an
 * optional flag for continuous display. The first three are required members held in plain fields,
 * so they have no unset state and are written even when zero. Only show_continuously uses a
 * nullable field with ShouldSerialize and Reset companions. Each setter notifies through the base
 * class only when the stored value changes.
 */
using MahApps.Metro.Controls;
using ProtoBuf;
using SolneNia.Core;
using SolneNia.Shared;
using System.Collections.Generic;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class PurchaseIntentUpdate : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong _sim_id;
        private uint _curr_value;
        private uint _target_value;
        private bool? __pbn__show_continuously;


        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// IsRequired makes this tag written even when its value is 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public ulong sim_id
        {
            get
            {
                return this._sim_id;
            }
            set
            {
                var i = this;
                // A new instance already holds 0, so a first assignment of 0 raises no
                // notification.
                if (this._sim_id == (ulong)value)
                    return;
                this._sim_id = value;
                i.OnPropertyChanged("sim_id");
            }
        }

        [ProtoMember(2, IsRequired = true)]
        public uint curr_value
        {
            get
            {
                return this._curr_value;
            }
            set
            {
                var i = this;
                // Casting both uints to int maps each value to a distinct int, so equality is
                // unchanged. For example, 4294967295 becomes -1 on both sides and still matches.
                if ((int)this._curr_value == (int)value)
                    return;
                this._curr_value = value;
                i.OnPropertyChanged("curr_value");
            }
        }

        [ProtoMember(3, IsRequired = true)]
        public uint target_value
        {
            get
            {
                return this._target_value;
            }
            set
            {
                var i = this;
                if ((int)this._target_value == (int)value)
                    return;
                this._target_value = value;
                i.OnPropertyChanged("target_value");
            }
        }

        [ProtoMember(4)]
        public bool show_continuously
        {
            get
            {
                return this.__pbn__show_continuously.GetValueOrDefault();
            }
            set
            {
                var i = this;
                // Compares with the backing field, so assigning false while unset stores it and it
                // is written.
                if (this.__pbn__show_continuously == value)
                    return;
                this.__pbn__show_continuously = new bool?(value);
                i.OnPropertyChanged("show_continuously");
            }
        }

        /// <summary>
        /// Returns false until show_continuously is assigned, then true until
        /// Resetshow_continuously runs.
        /// </summary>
        public bool ShouldSerializeshow_continuously()
        {
            return this.__pbn__show_continuously.HasValue;
        }

        public void Resetshow_continuously()
        {
            this.__pbn__show_continuously = new bool?();
        }
    }
}
