/*
 * Defines a protobuf-net message holding only a repeated list of nested Royalty messages, attached
 * to PersistenceMaster.PersistableData as extension field 21032 through the Extensions pair. Each
 * Royalty keeps four scalar values in nullable backing fields and a LocalizedString by reference.
 * Getters hide the unset state, ShouldSerialize methods tell the serializer what to write, and
 * setters call OnPropertyChanged only on a change. The list is get-only, so entries are added or
 * removed in place with no notification.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using SolneNia.Shared;
using System;
using System.Buffers;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Xml.Serialization;
using Buffer = System.Buffer;
using Stream = System.IO.Stream;
using StreamingContextStates = System.Runtime.Serialization.StreamingContextStates;
using static System.Math;
using EA.Draneto.Network;
using EA.Draneto.Persistence;
namespace EA.Draneto.Persistence
{
    [ProtoBuf.ProtoContract]
    public class PersistableRoyaltyTracker : BRADATOProtoBuf, ProtoBuf.IExtensible
    {
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        private global::ProtoBuf.IExtension __pbn__extensionData;

        /// <summary>
        /// Created with the object and has no setter, so it is not null. An empty list writes no
        /// bytes, and reading into an instance that already has royalties appends to them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"royalties", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<EA.Draneto.Persistence.PersistableRoyaltyTracker.Royalty> royalties { get; } = new System.Collections.Generic.List<EA.Draneto.Persistence.PersistableRoyaltyTracker.Royalty>();

    
        [global::ProtoBuf.ProtoContract]
        public class Royalty : BRADATOProtoBuf, ProtoBuf.IExtensible
        {
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
            /// <summary>
            /// Keeps this entry's undeclared fields, so a re-save writes them back instead of
            /// dropping them.
            /// </summary>
            private global::ProtoBuf.IExtension __pbn__extensionData;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"royalty_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint royalty_type
            {
                get => __pbn__royalty_type ?? default;
                set
                {
                    // Compares the backing field, so assigning 0 to an unset field stores it:
                    // ShouldSerialize turns true and 0 is written. Deserialization assigns through
                    // this setter too, so an explicit 0 read from a save stays set.
                    if (__pbn__royalty_type == value)
                        return;
                    __pbn__royalty_type = value;
                    OnPropertyChanged(nameof(royalty_type));
                }
            }
            public bool ShouldSerializeroyalty_type() => __pbn__royalty_type != null;
            public void Resetroyalty_type() => __pbn__royalty_type = null;
            private uint? __pbn__royalty_type;

            /// <summary>
            /// A varint ulong rather than fixed64: small values take few bytes, and any value at or
            /// above 2^63 takes ten.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"royalty_guid64", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public ulong royalty_guid64
            {
                get => __pbn__royalty_guid64 ?? default;
                set
                {
                    if (__pbn__royalty_guid64 == value)
                        return;
                    __pbn__royalty_guid64 = value;
                    OnPropertyChanged(nameof(royalty_guid64));
                }
            }
            public bool ShouldSerializeroyalty_guid64() => __pbn__royalty_guid64 != null;
            public void Resetroyalty_guid64() => __pbn__royalty_guid64 = null;
            private ulong? __pbn__royalty_guid64;

            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"entry_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public EA.Draneto.Network.LocalizedString entry_name
            {
                // Returns the stored reference, which is null when never set, since there is no
                // empty fallback as with strings.
                get => __pbn__entry_name;
                set
                {
                    if (object.Equals(entry_name, value))
                        return;
                    __pbn__entry_name = value;
                    OnPropertyChanged(nameof(entry_name));
                }
            }
            private EA.Draneto.Network.LocalizedString __pbn__entry_name;

            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"multiplier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public float multiplier
            {
                // Reads 0 when unset. A caller multiplying by it cannot tell that from a stored 0
                // without ShouldSerializemultiplier.
                get => __pbn__multiplier ?? default;
                set
                {
                    // Float comparison: NaN never equals a stored NaN, so it always stores and
                    // notifies, and -0.0 over 0.0 is ignored.
                    if (__pbn__multiplier == value)
                        return;
                    __pbn__multiplier = value;
                    OnPropertyChanged(nameof(multiplier));
                }
            }
            public bool ShouldSerializemultiplier() => __pbn__multiplier != null;
            public void Resetmultiplier() => __pbn__multiplier = null;
            private float? __pbn__multiplier;

            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"current_payment", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint current_payment
            {
                get => __pbn__current_payment ?? default;
                set
                {
                    // With 100 stored, assigning 100 returns early; assigning 150 stores it and
                    // notifies once.
                    if (__pbn__current_payment == value)
                        return;
                    __pbn__current_payment = value;
                    OnPropertyChanged(nameof(current_payment));
                }
            }
            public bool ShouldSerializecurrent_payment() => __pbn__current_payment != null;
            public void Resetcurrent_payment() => __pbn__current_payment = null;
            private uint? __pbn__current_payment;

        }

        public static class Extensions
        {
            /// <summary>
            /// Returns null for a null obj. Otherwise the cast to IExtensible throws
            /// InvalidCastException unless PersistableData implements it.
            /// </summary>
            public static EA.Draneto.Persistence.PersistableRoyaltyTracker Getpersistable_data(PersistenceMaster.PersistableData obj) => obj == null ? null : global::ProtoBuf.Extensible.GetValue<EA.Draneto.Persistence.PersistableRoyaltyTracker>((global::ProtoBuf.IExtensible)obj, 21032);
            /// <summary>
            /// Appends a further occurrence of field 21032 rather than replacing one already
            /// present.
            /// </summary>
            public static void Setpersistable_data(PersistenceMaster.PersistableData obj, EA.Draneto.Persistence.PersistableRoyaltyTracker value) => global::ProtoBuf.Extensible.AppendValue<EA.Draneto.Persistence.PersistableRoyaltyTracker>((global::ProtoBuf.IExtensible)obj, 21032, value);
        }
    }
}
