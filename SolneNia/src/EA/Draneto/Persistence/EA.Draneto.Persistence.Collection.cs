/*
 * Holds one protobuf record with two required ids, two optional scalars and an optional icon
 * message. The ids are plain fields marked IsRequired, so every save writes them, even when they
 * are 0. The optional scalars use nullable backing fields and ShouldSerialize methods, so they are
 * written only after they are assigned. Unknown tags go to the extension object and are written
 * back out.
 */
using ProtoBuf;
using SolneNia.Shared;

using IconInfo = EA.Draneto.Network.IconInfo;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class CollectionData : BRADATOProtoBuf, IExtensible
{
    #region Constructor
    public CollectionData()
    { }
    #endregion

    #region Backing Fields
    private IExtension _extensionData;
    private ulong _collectible_def_id;
    private ulong _collection_id;
    private bool? _new;
    private uint? _quality;
    private IconInfo _icon_info;
    #endregion

    #region IExtensible
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref _extensionData, createIfMissing);
    #endregion

    #region Public Properties
    [ProtoMember(1, IsRequired = true)]
    public ulong collectible_def_id
    {
        get => _collectible_def_id;
        set => SetProperty(ref _collectible_def_id, value);
    }

    [ProtoMember(2, IsRequired = true)]
    public ulong collection_id
    {
        get => _collection_id;
        set => SetProperty(ref _collection_id, value);
    }

    /// <summary>
    /// The verbatim identifier is needed because new is a keyword. The member's real name is still
    /// new, which is why its helper methods end in new.
    /// </summary>
    [ProtoMember(3)]
    public bool @new
    {
        get => _new.GetValueOrDefault();
        // Assigning false to an unset flag stores it, so it is in the output.
        set { if (_new != value) SetProperty(ref _new, value); }
    }

    public bool ShouldSerializenew() => _new != null;
    public void Resetnew() => _new = null;

    [ProtoMember(4)]
    public uint quality
    {
        get => _quality.GetValueOrDefault();
        set { if (_quality != value) SetProperty(ref _quality, value); }
    }

    public bool ShouldSerializequality() => _quality != null;
    public void Resetquality() => _quality = null;

    /// <summary>
    /// A null icon is left out of the output. The setter has no change guard, so every assignment
    /// calls SetProperty.
    /// </summary>
    [ProtoMember(5)]
    public IconInfo icon_info
    {
        get => _icon_info;
        set => SetProperty(ref _icon_info, value);
    }
    #endregion
}
