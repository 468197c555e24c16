/*
 * Defines a protobuf message with a scholarship identifier and an amount. Each is kept in a
 * nullable backing field, so whether a field was set is tracked apart from its value. The getters
 * return 0 when unset. The ShouldSerialize methods let protobuf-net skip fields that were never
 * assigned, and the Reset methods make a field unset again. Setters call OnPropertyChanged only
 * when the stored value changes.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class UniversityScholarship : BRADATOProtoBuf, IExtensible
    {
        /// <summary>
        /// Holds fields not declared in this class; protobuf-net creates it on demand when
        /// createIfMissing is true.
        /// </summary>
        private IExtension __pbn__extensionData;
        [ProtoMember(1)]
        public ulong scholarship_id
        {
            get
            {
                // An unset ID reads as 0, so only ShouldSerializescholarship_id tells unset apart
                // from a stored 0.
                return this.__pbn__scholarship_id.GetValueOrDefault();
            }
            set
            {
                // The comparison reads the backing field, so assigning 0 to an unset ID stores it
                // and ShouldSerialize returns true.
                if (__pbn__scholarship_id == value)
                    return;
                __pbn__scholarship_id = value;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializescholarship_id() => this.__pbn__scholarship_id.HasValue;
        /// <summary>
        /// After this call the ID is left out of output and reads as 0 again, without raising
        /// OnPropertyChanged.
        /// </summary>
        public void Resetscholarship_id() => this.__pbn__scholarship_id = new ulong?();
        [ProtoMember(2)]
        public uint value
        {
            get
            {
                return this.__pbn__value.GetValueOrDefault();
            }
            set
            {

                // Same rule as the ID: assigning 0 to an unset amount stores it, so it is
                // serialized.
                if (this.__pbn__value == value)
                    return;
                this.__pbn__value = value;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializevalue() => this.__pbn__value.HasValue;
        public void Resetvalue() => this.__pbn__value = new uint?();
        private ulong? __pbn__scholarship_id;
        private uint? __pbn__value;
        #region IExtensible Interface Implementation
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }
        #endregion

    }

}
