/*
 * Defines a protobuf-net message with a 64-bit hash (field 1) and a float elapsed time (field 2).
 * Both sit in nullable backing fields, so ShouldSerialize writes them only after assignment and
 * Reset clears them. Setters call OnPropertyChanged only on change.
 */
using System.Collections.Generic;

using ProtoBuf;

using SolneNia.Shared;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class Timeout : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__timeout_bit_id_hash;
        private float? __pbn__elapsed_time;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public ulong timeout_bit_id_hash
        {
            get
            {
                return this.__pbn__timeout_bit_id_hash.GetValueOrDefault();
            }
            set
            {
                // A lifted comparison of null with a ulong is false. So the first assignment, 0
                // included, always stores and notifies.
                if (this.__pbn__timeout_bit_id_hash == value)
                    return;
                this.__pbn__timeout_bit_id_hash = new ulong?(value);
                this.OnPropertyChanged("timeout_bit_id_hash");
            }
        }

        public bool ShouldSerializetimeout_bit_id_hash() => this.__pbn__timeout_bit_id_hash.HasValue;

        public void Resettimeout_bit_id_hash() => this.__pbn__timeout_bit_id_hash = new ulong?();

        [ProtoMember(2)]
        public float elapsed_time
        {
            get
            {
                // Returns 0f when unset, which looks the same as a stored 0f.
                return this.__pbn__elapsed_time.GetValueOrDefault();
            }
            set
            {
                // With float ==, NaN never equals itself, so assigning NaN always stores and
                // notifies. Assigning 0 to an unset field stores it.
                if (this.__pbn__elapsed_time == value)
                    return;
                this.__pbn__elapsed_time = new float?(value);
                this.OnPropertyChanged("elapsed_time");
            }
        }

        /// <summary>
        /// Returns true after any assignment, NaN and 0 included, until Resetelapsed_time is
        /// called.
        /// </summary>
        public bool ShouldSerializeelapsed_time() => this.__pbn__elapsed_time.HasValue;

        public void Resetelapsed_time() => this.__pbn__elapsed_time = new float?();
    }
}
