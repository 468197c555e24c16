/*
 * Reads a save through a narrow view. Only tags 1, 2 and 5 are declared, with the DescOnly slot
 * and household types, and every other field of the input is kept in the extension object instead
 * of being mapped to a member.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.Shared;
using DRASANEX.Draneto.Persistence;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class SaveGameDataDescOnly : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    private uint? __pbn__guid;

    [ProtoMember(1)]
    public uint guid
    {
        get { return __pbn__guid.GetValueOrDefault(); }
        set
        {
            if (__pbn__guid == value) return;
            __pbn__guid = value;
            OnPropertyChanged(nameof(guid));
        }
    }
    public bool ShouldSerializeguid() => __pbn__guid.HasValue;
    public void Resetguid() => __pbn__guid = null;

    private SaveSlotDataDescOnly __pbn__save_slot;
    [ProtoMember(2)]
    public SaveSlotDataDescOnly save_slot
    {
        get { return __pbn__save_slot; }
        set
        {
            if (object.Equals(__pbn__save_slot, value)) return;
            __pbn__save_slot = value;
            OnPropertyChanged(nameof(save_slot));
        }
    }

    /// <summary>
    /// Tag 5 is the number the full save record uses for households, so the same bytes decode into
    /// these lighter items.
    /// </summary>
    [ProtoMember(5)]
    public List<HouseholdDataDescOnly> households { get; } = new List<HouseholdDataDescOnly>();
}
