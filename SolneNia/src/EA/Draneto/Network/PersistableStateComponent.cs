using System.Collections.Generic;
using ProtoBuf;
using SolneNia.Shared;
using EA.Draneto.Persistence;

namespace EA.Draneto.Network;

/// <summary>
/// Object state payload held in extension field 21002.
/// </summary>
[ProtoContract]
public class PersistableStateComponent : BRADATOProtoBuf, IExtensible
{
    private IExtension? extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref extensionData, createIfMissing);

    /// <summary>
    /// Getter-only, so it is filled in place on read and empty when no states were saved.
    /// </summary>
    [ProtoMember(1, IsRequired = false)]
    public List<StateComponentState> states { get; } = [];

    public static class Extensions
    {
        /// <summary>
        /// A null record gives null.
        /// </summary>
        public static PersistableStateComponent? Getpersistable_data(PersistenceMaster.PersistableData? obj)
            => obj == null ? null : Extensible.GetValue<PersistableStateComponent>(obj, 21002);

        /// <summary>
        /// Appends rather than replaces the field 21002 data.
        /// </summary>
        public static void Setpersistable_data(PersistenceMaster.PersistableData? obj, PersistableStateComponent? value)
            => Extensible.AppendValue(obj, 21002, value);
    }
}
