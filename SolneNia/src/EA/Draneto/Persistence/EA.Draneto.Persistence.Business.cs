/*
 * Holds a protobuf record made of two optional scalars and a repeated list of Club messages. Each
 * scalar sits in a nullable backing field. protobuf-net calls the matching ShouldSerialize method
 * so that a field is written only after it has been assigned, and the Reset method returns it to
 * unset. Fields with unknown tags are kept in the extension object, so they are written back out
 * on save.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class PersistableClubService : BRADATOProtoBuf, IExtensible
{
    #region Constructor
    public PersistableClubService() { }
    #endregion

    #region Backing Fields
    private IExtension _extensionData;
    private bool? _has_seeded_clubs;
    private uint? _club_count;
    #endregion

    #region IExtensible
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref _extensionData, createIfMissing);
    #endregion

    #region Public Properties
    [ProtoMember(1)]
    public bool has_seeded_clubs
    {
        get => _has_seeded_clubs.GetValueOrDefault();
        // Setting false while unset stores the flag, because the unset field differs from false and
        // SetProperty runs.
        set { if (_has_seeded_clubs != value) SetProperty(ref _has_seeded_clubs, value); }
    }

    public bool ShouldSerializehas_seeded_clubs() => _has_seeded_clubs != null;
    public void Resethas_seeded_clubs() => _has_seeded_clubs = null;

    [ProtoMember(2)]
    [System.ComponentModel.DefaultValue((uint)0)]
    public uint club_count
    {
        get => _club_count.GetValueOrDefault();
        set { if (_club_count != value) SetProperty(ref _club_count, value); }
    }

    public bool ShouldSerializeclub_count() => _club_count != null;
    public void Resetclub_count() => _club_count = null;

    /// <summary>
    /// The list is created here and has no setter, so reading a stream adds to this instance and
    /// the list is never null.
    /// </summary>
    [ProtoMember(3)]
    public List<Club> clubs { get; } = new List<Club>();
    #endregion
}
