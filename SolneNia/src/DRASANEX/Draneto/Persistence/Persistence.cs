/*
 * Defines two protobuf-net message types for saved component state, each holding one field, and
 * lets them ride as extension fields 21063 and 21064 on a PersistenceMaster.PersistableData
 * message. Each setter stores the value and raises OnPropertyChanged from the base class only when
 * the new value differs from the old.
 */
using EA.Draneto.Persistence;
#pragma warning disable CS1591, CS0612, CS3021, IDE1006, CA1801
namespace DRASANEX.Draneto.Persistence
{
    [global::ProtoBuf.ProtoContract()]
    public class PersistableModularObjectComponent : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds fields this contract does not map, so they survive a read and re-write.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong[] _piece_ids;
        /// <summary>
        /// FixedSize encodes each id as an 8-byte fixed64 instead of a varint, so every id costs
        /// eight bytes whatever its value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong[] piece_ids
        {
            get => _piece_ids;
            set
            {
                var baseInstance = this;
                // Static Equals on arrays compares references: assigning a new array with
                // identical contents still notifies, while changing elements of the current array
                // notifies nothing.
                if (Equals(_piece_ids, value))
                    return;

                _piece_ids = value;

                baseInstance.OnPropertyChanged(nameof(piece_ids));
            }
        }

        public static class Extensions
        {
            public static PersistableModularObjectComponent Getpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj)
                => obj == null ? null : global::ProtoBuf.Extensible.GetValue<PersistableModularObjectComponent>(obj, 21063);

            public static void Setpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj, PersistableModularObjectComponent value)
                => global::ProtoBuf.Extensible.AppendValue(obj, 21063, value);

        }
    }

    [global::ProtoBuf.ProtoContract()]
    public class PersistableStoredActorLocationComponent : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private StoredLocation _stored_location;
        [global::ProtoBuf.ProtoMember(1)]
        public StoredLocation stored_location
        {
            get => _stored_location;
            set
            {
                var baseInstance = this;
                // Uses StoredLocation's own Equals override if it has one; null replacing null
                // counts as unchanged.
                if (Equals(_stored_location, value))
                    return;

                _stored_location = value;

                baseInstance.OnPropertyChanged(nameof(stored_location));
            }
        }

        public static class Extensions
        {
            public static PersistableStoredActorLocationComponent Getpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj)
                => obj == null ? null : global::ProtoBuf.Extensible.GetValue<PersistableStoredActorLocationComponent>(obj, 21064);

            public static void Setpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj, PersistableStoredActorLocationComponent value)
                => global::ProtoBuf.Extensible.AppendValue(obj, 21064, value);

        }
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006, CA1801
