/*
 * Defines a protobuf-net message of four scalar fields: a 64-bit name hash, a float value, a
 * boolean flag and a 64-bit timestamp (fields 1 to 4). Every scalar uses a nullable backing field,
 * so its ShouldSerialize method writes it only after a setter has stored something, and its Reset
 * method clears it. Setters call OnPropertyChanged only on change.
 */
using System.Collections.Generic;

using ProtoBuf;

using SolneNia.Shared;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class Skill : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        /// <summary>
        /// A null backing field means unset. The getter then returns 0, 0f or false, and the field
        /// is left out of the output.
        /// </summary>
        private ulong? __pbn__name_hash;
        private float? __pbn__value;
        private bool? __pbn__level_0_buffer_full;
        private ulong? __pbn__time_of_last_value_change;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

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
                // An unset value reads as 0f, the same as a stored 0f.
                return this.__pbn__value.GetValueOrDefault();
            }
            // Because 0f == -0f, assigning -0f over a stored 0f returns early and keeps the stored
            // sign.
            set
            {
                // The backing field is compared with the setter argument value. NaN never compares
                // equal, so assigning it always stores and notifies.
                if (this.__pbn__value == value)
                    return;
                this.__pbn__value = new float?(value);
                this.OnPropertyChanged("value");
            }
        }

        public bool ShouldSerializevalue() => this.__pbn__value.HasValue;

        /// <summary>
        /// Makes value unset again: it reads 0f and field 2 is no longer written. OnPropertyChanged
        /// is not called.
        /// </summary>
        public void Resetvalue() => this.__pbn__value = new float?();

        [ProtoMember(3)]
        public bool level_0_buffer_full
        {
            get
            {
                return this.__pbn__level_0_buffer_full.GetValueOrDefault();
            }
            set
            {
                // Assigning false to an unset field stores it, so false is written and never-set is
                // omitted.
                if (this.__pbn__level_0_buffer_full == value)
                    return;
                this.__pbn__level_0_buffer_full = new bool?(value);
                this.OnPropertyChanged("level_0_buffer_full");
            }
        }

        /// <summary>
        /// Returns true for a stored false as well as a stored true. Only a never-set or reset flag
        /// returns false.
        /// </summary>
        public bool ShouldSerializelevel_0_buffer_full() => this.__pbn__level_0_buffer_full.HasValue;

        public void Resetlevel_0_buffer_full() => this.__pbn__level_0_buffer_full = new bool?();

        [ProtoMember(4)]
        public ulong time_of_last_value_change
        {
            get
            {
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

        /// <summary>
        /// Clears the timestamp, so it reads 0 and field 4 is skipped. The Reset methods here never
        /// call OnPropertyChanged.
        /// </summary>
        public void Resettime_of_last_value_change() => this.__pbn__time_of_last_value_change = new ulong?();
    }
}
