/*
 * Holds one named multiplier entry as a protobuf message: a required localized name, an optional
 * multiplier and an optional selected flag. The two optional members use nullable fields, so
 * ShouldSerialize can omit any that were never assigned and Reset can return them to that state.
 * Each setter notifies through the base class only on an actual change.
 */
using MahApps.Metro.Controls;
using ProtoBuf;
using SolneNia.Core;
using SolneNia.Shared;
using System.Collections.Generic;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class RetailMarkupMultiplierEntry : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        private LocalizedString _name;
        private float? __pbn__multiplier;
        private bool? __pbn__is_selected;


        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1, IsRequired = true)]
        public LocalizedString name
        {
            get
            {
                return this._name;
            }
            set
            {
                var i = this;
                // Static Equals treats two nulls or the same reference as equal; otherwise
                // LocalizedString's own Equals decides.
                if (Equals(this._name, value))
                    return;
                this._name = value;
                i.OnPropertyChanged("name");
            }
        }

        [ProtoMember(2)]
        public float multiplier
        {
            get
            {
                return this.__pbn__multiplier.GetValueOrDefault();
            }
            // Widening float to double is exact, so the comparison gives the same result as a
            // float comparison. For example, a stored 1.5f and an assigned 1.5f compare as 1.5 ==
            // 1.5 and return early.
            set
            {
                var i = this;
                // Compares with the backing field, so assigning 0 while unset stores it. NaN never
                // equals itself, so assigning NaN always stores and notifies.
                if ((double?)this.__pbn__multiplier == (double)value)
                    return;
                this.__pbn__multiplier = new float?(value);
                i.OnPropertyChanged("multiplier");
            }
        }

        public bool ShouldSerializemultiplier()
        {
            return this.__pbn__multiplier.HasValue;
        }

        /// <summary>
        /// Clears the value without notifying. multiplier then reads 0 and is omitted when writing.
        /// </summary>
        public void Resetmultiplier()
        {
            this.__pbn__multiplier = new float?();
        }

        [ProtoMember(3)]
        public bool is_selected
        {
            get
            {
                return this.__pbn__is_selected.GetValueOrDefault();
            }
            set
            {
                var i = this;
                // While the field is unset the lifted comparison fails, so even false is stored
                // and notified.
                if (this.__pbn__is_selected == value)
                    return;
                this.__pbn__is_selected = new bool?(value);
                i.OnPropertyChanged("is_selected");
            }
        }

        public bool ShouldSerializeis_selected()
        {
            return this.__pbn__is_selected.HasValue;
        }

        public void Resetis_selected()
        {
            this.__pbn__is_selected = new bool?();
        }
    }
}
