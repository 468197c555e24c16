/*
 * Protobuf contracts for live-event reward data: a message holding a list of reward items, each
 * keyed by an id whose display name is looked up through SimDataResource. Both classes keep
 * unrecognized protobuf fields through IExtensible so that reading and rewriting does not lose
 * them.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.Data.IO.Tuning;
using SolneNia.Shared;

namespace SolneNia.Data.IO;

[ProtoContract]
public class LiveEventRewardData : BRADATOProtoBuf, IExtensible
{
    private IExtension _extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref _extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public List<LiveEventRewardItem> items { get; } = new List<LiveEventRewardItem>();
}

[ProtoContract]
public class LiveEventRewardItem : BRADATOProtoBuf, IExtensible
{
    private IExtension _extensionData;

    private ulong _id;

    [ProtoMember(1, IsRequired = true)]
    public ulong id
    {
        get => _id;
        set
        {
            if (_id == value)
            {
                return;
            }

            _id = value;
            // name is derived from id, so it is announced as changed too.
            OnPropertyChanged("name");
            OnPropertyChanged("id");
        }
    }

    /// <summary>
    /// Null when no SimDataResource matches the id, in which case ToString also returns null.
    /// </summary>
    public string name => BRADATO.Query.Find<SimDataResource>(id)?.DisplayName;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref _extensionData, createIfMissing);
    }

    public override string ToString()
    {
        return name;
    }
}
