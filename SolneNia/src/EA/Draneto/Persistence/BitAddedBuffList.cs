/*
 * Defines a protobuf-net message that pairs one 64-bit id (field 1) with an array of 64-bit ids
 * (field 2). Setters compare against the stored value and call the inherited OnPropertyChanged,
 * with the property name, only when something changes.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;

using SolneNia.Shared;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class BitAddedBuffList : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        /// <summary>
        /// Null means bit_id was never set or was cleared by Resetbit_id. The getter then reports
        /// 0, and ShouldSerializebit_id returns false, so field 1 is left out.
        /// </summary>
        private ulong? __pbn__bit_id;
        private ulong[] __pbn__buff_ids;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public ulong bit_id
        {
            get
            {
                return this.__pbn__bit_id.GetValueOrDefault();
            }
            set
            {
                // Assigning 0 to an unset bit_id stores it, so it is written.
                if (this.__pbn__bit_id == value)
                    return;
                this.__pbn__bit_id = new ulong?(value);
                this.OnPropertyChanged("bit_id");
            }
        }

        public bool ShouldSerializebit_id() => this.__pbn__bit_id.HasValue;

        public void Resetbit_id() => this.__pbn__bit_id = new ulong?();

        [ProtoMember(2)]
        public ulong[] buff_ids
        {
            get
            {
                return this.__pbn__buff_ids;
            }
            set
            {
                // Arrays compare by reference here, so a new array with equal contents still
                // replaces the field and notifies. Editing the returned array in place never runs
                // the setter.
                if (object.Equals((object)this.__pbn__buff_ids, (object)value))
                    return;
                this.__pbn__buff_ids = value;
                this.OnPropertyChanged("buff_ids");
            }
        }
    }
}
