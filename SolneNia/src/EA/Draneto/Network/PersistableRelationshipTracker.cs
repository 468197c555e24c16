/*
 * Protobuf message holding a list of relationships. It travels inside a
 * PersistenceMaster.PersistableData record as extension field 21003, read and written through the
 * nested static helpers.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network;

[ProtoContract]
public class PersistableRelationshipTracker : BRADATOProtoBuf, IExtensible
{
    private IExtension? extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref extensionData, createIfMissing);

    [ProtoMember(1, IsRequired = false)]
    public List<PersistableRelationship> relationships { get; } = [];

    public static class Extensions
    {
        /// <summary>
        /// A null record gives null; otherwise the tracker is read from the record's extension
        /// field 21003.
        /// </summary>
        public static PersistableRelationshipTracker? Getpersistable_data(PersistenceMaster.PersistableData? obj)
            => obj == null ? null : Extensible.GetValue<PersistableRelationshipTracker>(obj, 21003);

        /// <summary>
        /// Appends to field 21003 without clearing values already stored there.
        /// </summary>
        public static void Setpersistable_data(PersistenceMaster.PersistableData? obj, PersistableRelationshipTracker? value)
            => Extensible.AppendValue(obj, 21003, value);
    }
}
