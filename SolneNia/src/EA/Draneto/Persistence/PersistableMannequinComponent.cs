/*
 * Wraps one MannequinSimData as a protobuf-net message and attaches it to
 * PersistenceMaster.PersistableData as extension field 21034. The Extensions pair reads and writes
 * it there, so the data travels inside PersistableData without that type declaring it.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using SolneNia.Shared;
using System;
using System.Buffers;
using System.Collections.Concurrent;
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
namespace EA.Draneto.Persistence
{
    [ProtoBuf.ProtoContract]
    public class PersistableMannequinComponent : BRADATOProtoBuf, ProtoBuf.IExtensible
    {
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        private global::ProtoBuf.IExtension __pbn__extensionData;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"sim_info_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public MannequinSimData sim_info_data
        {
            get => __pbn__sim_info_data;
            set
            {
                // Compares only the held reference, or MannequinSimData's Equals, so edits inside
                // the held object call OnPropertyChanged on that object rather than on this one.
                if (object.Equals(sim_info_data, value))
                    return;
                __pbn__sim_info_data = value;
                OnPropertyChanged(nameof(sim_info_data));
            }
        }
        private MannequinSimData __pbn__sim_info_data;

        public static class Extensions
        {
            /// <summary>
            /// Returns null for a null obj without calling protobuf-net. Otherwise the cast needs
            /// PersistableData to implement IExtensible, or it throws InvalidCastException.
            /// </summary>
            public static EA.Draneto.Persistence.PersistableMannequinComponent Getpersistable_data(PersistenceMaster.PersistableData obj) => obj == null ? null : global::ProtoBuf.Extensible.GetValue<EA.Draneto.Persistence.PersistableMannequinComponent>((global::ProtoBuf.IExtensible)obj, 21034);
            /// <summary>
            /// Appends rather than replaces, so each call adds another occurrence of field 21034 to
            /// obj's extension data.
            /// </summary>
            public static void Setpersistable_data(PersistenceMaster.PersistableData obj, EA.Draneto.Persistence.PersistableMannequinComponent value) => global::ProtoBuf.Extensible.AppendValue<EA.Draneto.Persistence.PersistableMannequinComponent>((global::ProtoBuf.IExtensible)obj, 21034, value);
        }
    }
}
