/*
 * Holds a single requires_claiming flag. The nested Extensions helpers attach it to a
 * PersistableData as extension field 21051, so it travels in that message's extension data rather
 * than as a declared member.
 */
using ProtoBuf;
using SolneNia.Shared;
using static EA.Draneto.Persistence.PersistenceMaster;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class PersistableObjectClaimComponent : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private bool? __pbn__requires_claiming;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public bool requires_claiming
    {
        // Unset reads as false. Assigning false while unset stores it, so the field is written.
        get => __pbn__requires_claiming ?? false;
        set
        {
            if (__pbn__requires_claiming == value) return;
            __pbn__requires_claiming = value;
            OnPropertyChanged(nameof(requires_claiming));
        }
    }
    public bool ShouldSerializerequires_claiming() => __pbn__requires_claiming != null;
    public void Resetrequires_claiming() => __pbn__requires_claiming = null;

    /// <summary>
    /// Get returns null for a null object; otherwise GetValue reads field 21051 as this type. Set
    /// appends a new field 21051 rather than replacing an existing one, and passes obj on without a
    /// null check.
    /// </summary>
    public static class Extensions
    {
        public static PersistableObjectClaimComponent Getpersistable_data(PersistableData obj)
            => obj == null ? null : Extensible.GetValue<PersistableObjectClaimComponent>(obj, 21051);

        public static void Setpersistable_data(PersistableData obj, PersistableObjectClaimComponent value)
            => Extensible.AppendValue(obj, 21051, value);
    }
}
