/*
 * Defines a protobuf-net message with five fields: a 64-bit name hash, a float value, a start-up
 * flag, a LocalizedString reason and a 64-bit timestamp (fields 1 to 5). Scalar fields live in
 * nullable backing fields, so the message can tell "never set" apart from a default value. The
 * matching ShouldSerialize and Reset methods read and clear that state. Setters call
 * OnPropertyChanged only after a real change.
 */
using System;
using System.Collections.Generic;

using EA.Draneto.Network;

using ProtoBuf;

using SolneNia.Shared;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class Commodity : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        /// <summary>
        /// For these nullable fields, null means absent. The getter then reports the type's default
        /// (0, 0f or false), and ShouldSerialize returns false, so nothing is written for that
        /// field.
        /// </summary>
        private ulong? __pbn__name_hash;
        private float? __pbn__value;
        private bool? __pbn__apply_buff_on_start_up;
        private LocalizedString __pbn__buff_reason;
        private ulong? __pbn__time_of_last_value_change;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public ulong name_hash
        {
            get
            {
                return this.__pbn__name_hash.GetValueOrDefault();
            }
            set
            {
                // Assigning 0 to an unset name_hash stores it.
                if (this.__pbn__name_hash == value)
                    return;
                this.__pbn__name_hash = new ulong?(value);
                this.OnPropertyChanged("name_hash");
            }
        }

        public bool ShouldSerializename_hash() => this.__pbn__name_hash.HasValue;

        public void Resetname_hash() => this.__pbn__name_hash = new ulong?();

        [ProtoMember(2)]
        public float value
        {
            get
            {
                // An unset value reads as 0f. Only ShouldSerializevalue tells that apart from a
                // stored 0f.
                return this.__pbn__value.GetValueOrDefault();
            }
            // Because 0f == -0f, assigning -0f over a stored 0f returns early and keeps the old
            // sign.
            set
            {
                // The backing field is compared with the setter argument value. A NaN argument
                // never compares equal, so it always stores and notifies.
                if (this.__pbn__value == value)
                    return;
                this.__pbn__value = new float?(value);
                this.OnPropertyChanged("value");
            }
        }

        public bool ShouldSerializevalue() => this.__pbn__value.HasValue;

        /// <summary>
        /// After Resetvalue the getter reads 0f again and field 2 is no longer written.
        /// OnPropertyChanged is not called.
        /// </summary>
        public void Resetvalue() => this.__pbn__value = new float?();

        [ProtoMember(3)]
        public bool apply_buff_on_start_up
        {
            get
            {
                return this.__pbn__apply_buff_on_start_up.GetValueOrDefault();
            }
            set
            {
                // Assigning false to an unset field stores it, so false is written.
                if (this.__pbn__apply_buff_on_start_up == value)
                    return;
                this.__pbn__apply_buff_on_start_up = new bool?(value);
                this.OnPropertyChanged("apply_buff_on_start_up");
            }
        }

        public bool ShouldSerializeapply_buff_on_start_up() => this.__pbn__apply_buff_on_start_up.HasValue;

        public void Resetapply_buff_on_start_up() => this.__pbn__apply_buff_on_start_up = new bool?();

        [ProtoMember(4)]
        public LocalizedString buff_reason
        {
            get
            {
                return this.__pbn__buff_reason;
            }
            set
            {
                // object.Equals returns true for the same reference or for two nulls, and
                // otherwise defers to the stored instance's Equals. buff_reason has no nullable
                // wrapper, ShouldSerialize or Reset, so null is its only unset state.
                if (object.Equals((object)this.__pbn__buff_reason, (object)value))
                    return;
                this.__pbn__buff_reason = value;
                this.OnPropertyChanged("buff_reason");
            }
        }

        [ProtoMember(5)]
        public ulong time_of_last_value_change
        {
            get
            {
                // A stored 0 and an unset field both read as 0 here. Only
                // ShouldSerializetime_of_last_value_change tells them apart.
                return this.__pbn__time_of_last_value_change.GetValueOrDefault();
            }
            set
            {
                // Assigning 0 to an unset field stores it, so it is written.
                if (this.__pbn__time_of_last_value_change == value)
                    return;
                this.__pbn__time_of_last_value_change = new ulong?(value);
                this.OnPropertyChanged("time_of_last_value_change");
            }
        }

        public bool ShouldSerializetime_of_last_value_change()
          => this.__pbn__time_of_last_value_change.HasValue;

        public void Resettime_of_last_value_change() => this.__pbn__time_of_last_value_change = new ulong?();
    }
}
