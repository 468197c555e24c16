/*
 * A protobuf-net message for one story-progression participant, with a numeric type, a numeric
 * value, a string and a localized string. The scalar fields sit in nullable backing fields, so
 * whether a field is present is tracked apart from its default value. The ShouldSerialize methods
 * tell the serializer which fields to write, and the Reset methods clear that presence. Setters
 * raise OnPropertyChanged only when the stored value changes.
 */
using System;
using System.ComponentModel;
using EA.Draneto.Network;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class PersistableStoryProgressionParticipant : BRADATOProtoBuf,
    IExtensible
{
    /// <summary>
    /// Keeps fields not recognized during deserialization so they are written back out; it is
    /// created on demand when createIfMissing is true.
    /// </summary>
    private IExtension __pbn__extensionData;

    private uint? __pbn__participant_type;

    private ulong? __pbn__participant;

    private string __pbn__participant_str;

    private LocalizedString __pbn__participant_loc_str;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public uint participant_type
    {
        get
        {
            // An unset field reads as 0, so only ShouldSerializeparticipant_type distinguishes
            // unset from zero.
            return __pbn__participant_type.GetValueOrDefault();
        }
        set
        {
            PersistableStoryProgressionParticipant self = this;
            // Comparing the backing field means assigning 0 while unset stores it, so the field is
            // serialized.
            if (__pbn__participant_type != value)
            {
                __pbn__participant_type = value;
                self.OnPropertyChanged("participant_type");
            }
        }
    }

    /// <summary>
    /// protobuf-net finds this method by its name and writes field 1 only when it returns true.
    /// </summary>
    public bool ShouldSerializeparticipant_type()
    {
        return __pbn__participant_type.HasValue;
    }

    public void Resetparticipant_type()
    {
        // Clearing to null drops the field from output and raises no OnPropertyChanged.
        __pbn__participant_type = null;
    }

    [ProtoMember(2)]
    public ulong participant
    {
        get
        {
            return __pbn__participant.GetValueOrDefault();
        }
        set
        {
            PersistableStoryProgressionParticipant self = this;
            // The lifted comparison treats null as unequal to 0, so the first assignment always
            // records presence.
            if (__pbn__participant != value)
            {
                __pbn__participant = value;
                self.OnPropertyChanged("participant");
            }
        }
    }

    public bool ShouldSerializeparticipant()
    {
        return __pbn__participant.HasValue;
    }

    public void Resetparticipant()
    {
        __pbn__participant = null;
    }

    [ProtoMember(3)]
    [DefaultValue("")]
    public string participant_str
    {
        get
        {
            return __pbn__participant_str ?? "";
        }
        set
        {
            PersistableStoryProgressionParticipant self = this;
            // This compares the raw field, so assigning "" to an unset value marks it present
            // without changing what the getter returns.
            if (!string.Equals(__pbn__participant_str, value, StringComparison.Ordinal))
            {
                __pbn__participant_str = value;
                self.OnPropertyChanged("participant_str");
            }
        }
    }

    public bool ShouldSerializeparticipant_str()
    {
        // Checks the raw field, not the getter, because the getter turns null into "".
        return __pbn__participant_str != null;
    }

    public void Resetparticipant_str()
    {
        __pbn__participant_str = null;
    }

    [ProtoMember(4)]
    public LocalizedString participant_loc_str
    {
        // Unlike the other members this returns null when unset, and presence is that null itself.
        get
        {
            return __pbn__participant_loc_str;
        }
        set
        {
            PersistableStoryProgressionParticipant self = this;
            // object.Equals accepts null on either side, so assigning null over null raises
            // nothing.
            if (!object.Equals(__pbn__participant_loc_str, value))
            {
                __pbn__participant_loc_str = value;
                self.OnPropertyChanged("participant_loc_str");
            }
        }
    }
}
