/*
 * Wraps an AccountFamilyData record in field 1 together with an optional last-played index, sim
 * id, sim time and home zone id, as a protobuf-net message. The nested record is required and held
 * by reference. The four scalars use nullable backing fields whose presence drives their
 * ShouldSerialize methods, and Reset clears presence without notifying. Setters call
 * OnPropertyChanged only on an actual change.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network;

[ProtoContract]
public class FamilyData : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    /// <summary>
    /// Held by reference. This wrapper's setter notifies only when the reference itself is
    /// replaced, not when the record's own properties change.
    /// </summary>
    private AccountFamilyData __pbn__family_account;

    private ulong? __pbn__lastplayed_idx;

    private ulong? __pbn__lastplayed_simid;

    private float? __pbn__lastplayed_simtime;

    private ulong? __pbn__homezone_id;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Required message field, so it has no ShouldSerialize or Reset pair.
    /// </summary>
    [ProtoMember(1, IsRequired = true)]
    public AccountFamilyData family_account
    {
        get
        {
            return __pbn__family_account;
        }
        set
        {
            FamilyData source = this;
            // object.Equals checks identity before it calls AccountFamilyData's Equals, so
            // assigning the instance already held returns without notifying.
            if (!object.Equals(__pbn__family_account, value))
            {
                __pbn__family_account = value;
                source.OnPropertyChanged("family_account");
            }
        }
    }

    [ProtoMember(2)]
    public ulong lastplayed_idx
    {
        get
        {
            return __pbn__lastplayed_idx.GetValueOrDefault();
        }
        set
        {
            FamilyData source = this;
            if (__pbn__lastplayed_idx != value)
            {
                __pbn__lastplayed_idx = value;
                source.OnPropertyChanged("lastplayed_idx");
            }
        }
    }

    public bool ShouldSerializelastplayed_idx()
    {
        return __pbn__lastplayed_idx.HasValue;
    }

    public void Resetlastplayed_idx()
    {
        __pbn__lastplayed_idx = null;
    }

    [ProtoMember(3)]
    public ulong lastplayed_simid
    {
        get
        {
            return __pbn__lastplayed_simid.GetValueOrDefault();
        }
        set
        {
            FamilyData source = this;
            if (__pbn__lastplayed_simid != value)
            {
                __pbn__lastplayed_simid = value;
                source.OnPropertyChanged("lastplayed_simid");
            }
        }
    }

    public bool ShouldSerializelastplayed_simid()
    {
        return __pbn__lastplayed_simid.HasValue;
    }

    public void Resetlastplayed_simid()
    {
        __pbn__lastplayed_simid = null;
    }

    [ProtoMember(4)]
    public float lastplayed_simtime
    {
        get
        {
            return __pbn__lastplayed_simtime.GetValueOrDefault();
        }
        set
        {
            FamilyData source = this;
            // Lifted float comparison: NaN != NaN is true, so assigning NaN stores and notifies
            // every time, even when NaN is already stored. 0.0 and -0.0 compare equal, so
            // switching between them after the first store does nothing.
            if (__pbn__lastplayed_simtime != value)
            {
                __pbn__lastplayed_simtime = value;
                source.OnPropertyChanged("lastplayed_simtime");
            }
        }
    }

    public bool ShouldSerializelastplayed_simtime()
    {
        return __pbn__lastplayed_simtime.HasValue;
    }

    public void Resetlastplayed_simtime()
    {
        __pbn__lastplayed_simtime = null;
    }

    [ProtoMember(5)]
    public ulong homezone_id
    {
        get
        {
            return __pbn__homezone_id.GetValueOrDefault();
        }
        set
        {
            FamilyData source = this;
            if (__pbn__homezone_id != value)
            {
                __pbn__homezone_id = value;
                source.OnPropertyChanged("homezone_id");
            }
        }
    }

    /// <summary>
    /// Presence alone decides, so a stored home zone id of 0 is still written.
    /// </summary>
    public bool ShouldSerializehomezone_id()
    {
        return __pbn__homezone_id.HasValue;
    }

    public void Resethomezone_id()
    {
        __pbn__homezone_id = null;
    }
}
