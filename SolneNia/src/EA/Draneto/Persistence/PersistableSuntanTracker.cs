/*
 * Saves a tan level and a list of outfit PartData entries. The nested Extensions helpers attach
 * them to a PersistableData as extension field 21050, a different number from the claim
 * component's 21051, so both can sit in the same object.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;
using static EA.Draneto.Persistence.PersistenceMaster;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class PersistableSuntanTracker : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private uint? __pbn__tan_level;
    /// <summary>
    /// The list is created here and has no setter, so decoded parts are added into it. Edits to it
    /// raise no OnPropertyChanged.
    /// </summary>
    private List<PartData> _outfit_part_data_list = new List<PartData>();

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public uint tan_level
    {
        // An unset level reads as 0. Assigning 0 while unset stores it, so it is written.
        get => __pbn__tan_level ?? 0;
        set { if (__pbn__tan_level == value) return; __pbn__tan_level = value; OnPropertyChanged(nameof(tan_level)); }
    }
    public bool ShouldSerializetan_level() => __pbn__tan_level != null;
    public void Resettan_level() => __pbn__tan_level = null;

    [ProtoMember(2)]
    public List<PartData> outfit_part_data_list
    {
        get => _outfit_part_data_list;
    }

    public static class Extensions
    {
        public static PersistableSuntanTracker Getpersistable_data(PersistableData obj)
            => obj == null ? null : Extensible.GetValue<PersistableSuntanTracker>(obj, 21050);

        /// <summary>
        /// AppendValue adds another field 21050 instead of overwriting, so calling it twice leaves
        /// both encodings in the extension data.
        /// </summary>
        public static void Setpersistable_data(PersistableData obj, PersistableSuntanTracker value)
            => Extensible.AppendValue(obj, 21050, value);
    }
}
