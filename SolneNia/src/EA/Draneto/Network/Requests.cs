/*
 * Defines protobuf-net message contracts for exchange requests, each deriving from BRADATOProtoBuf
 * and implementing IExtensible. Most messages wrap one repeated field. ExchangeStatTickerMessage
 * carries a list of ExchangeStatTicker entries, and each entry holds two optional unsigned values.
 * Unknown wire fields are kept in a per-instance extension object so they survive a read and
 * re-write.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;

namespace EA.Draneto.Network
{
    [ProtoContract()]
    public class ExchangeFetchSubcriptionStats : BRADATOProtoBuf, IExtensible
    {
        /// <summary>
        /// Starts null. It is filled only when protobuf-net asks with createIfMissing true, for
        /// example on meeting an undeclared field number.
        /// </summary>
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// The property is get-only and initialized, so it is never null. Deserialization appends
        /// to this list, and an empty list writes no field 1.
        /// </summary>
        [ProtoMember(1)]
        public List<ExchangeFetchPlayerStatistics> fetchplayerstats
        {
            get;
        } = new List<ExchangeFetchPlayerStatistics>();
    }

    [ProtoContract()]
    public class ExchangeHashtagTrendsMessage : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public List<string> results
        {
            get;
        } = new List<string>();
    }

    [ProtoContract]
    public class ExchangeStatTicker : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Nullable backing fields keep a value that was never set apart from an explicit 0. The
        /// getters still return 0 for both.
        /// </summary>
        private uint? __pbn__type;
        private uint? __pbn__value;

        /// <summary>
        /// protobuf-net calls ShouldSerialize and Reset methods by naming convention. Fields are
        /// written only while non-null.
        /// </summary>
        public bool ShouldSerializetype() { return this.__pbn__type != null; }
        public void Resettype() { this.__pbn__type = null; }
        [ProtoMember(1)]
        public uint type { get { return this.__pbn__type ?? default(uint); } set { if (__pbn__type == value) return; this.__pbn__type = value; OnPropertyChanged(nameof(type)); } }
        public bool ShouldSerializevalue() { return this.__pbn__value != null; }
        public void Resetvalue() { this.__pbn__value = null; }
        [ProtoMember(2)]
        public uint value { get { return this.__pbn__value ?? default(uint); } set { if (this.__pbn__value == value) return; this.__pbn__value = value; OnPropertyChanged(nameof(value)); } }
    }

    [ProtoContract()]
    public class ExchangeStatTickerMessage : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public List<ExchangeStatTicker> data
        {
            get;
        } = new List<ExchangeStatTicker>();
    }

    [ProtoContract()]
    public class ExchangeGetSharedItemsByIdMessage : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Each byte array is written as a separate length-delimited field 1 entry.
        /// </summary>
        [ProtoMember(1)]
        public List<byte[]> remote_ids
        {
            get;
        } = new List<byte[]>();
    }
}
