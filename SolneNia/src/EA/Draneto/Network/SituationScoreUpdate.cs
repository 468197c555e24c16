/*
 * Defines a protobuf-net message with an optional situation id, a required score, an optional
 * fixed64 sim id and an optional nested level. The optional ids keep a nullable backing field so
 * that whether a value is present is tracked apart from the value itself. The getter reads 0 while
 * unset, the ShouldSerialize method lets protobuf-net skip the field, and Reset clears it. Each
 * setter calls the inherited OnPropertyChanged only when the stored value changes.
 */
using EA.Draneto.Network;
using ProtoBuf;
using SolneNia.Shared;
using System;
using System.Collections.Generic;

namespace EA.Draneto.Network;

[ProtoContract]
public class SituationScoreUpdate : BRADATOProtoBuf, IExtensible
{
    /// <summary>
    /// Keeps fields read from the wire that match no member, so protobuf-net writes them back on
    /// re-serialization; it is created only when GetExtensionObject asks for it.
    /// </summary>
    private IExtension __pbn__extensionData;
    private ulong? __pbn__situation_id;
    private uint _score;
    private ulong? __pbn__sim_id;
    private SituationLevelUpdate _currentLevel;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public ulong situation_id
    {
        get
        {
            if (__pbn__situation_id != null)
            {
                return __pbn__situation_id.GetValueOrDefault();
            }
            return 0uL;
        }
        set
        {
            if (__pbn__situation_id != value)
            {
                __pbn__situation_id = value;
                OnPropertyChanged("situation_id");
            }
        }
    }
    public bool ShouldSerializesituation_id()
    {
        return __pbn__situation_id != null;
    }
    /// <summary>
    /// Writes the backing field directly, so no notification is raised even if the id read through
    /// the getter drops to 0.
    /// </summary>
    public void Resetsituation_id()
    {
        __pbn__situation_id = null;
    }
    [ProtoMember(2, IsRequired = true)]
    public uint score
    {
        get
        {
            return _score;
        }
        set
        {
            if (_score == value)
            {
                return;
            }
            _score = value;
            OnPropertyChanged("score");
        }
    }

    /// <summary>
    /// Written as fixed64, matching how sim ids are encoded in the other messages. Assigning 0
    /// while the field is unset stores it.
    /// </summary>
    [ProtoMember(4, DataFormat = DataFormat.FixedSize)]
    public ulong sim_id
    {
        get
        {
            if (__pbn__sim_id != null)
            {
                return __pbn__sim_id.GetValueOrDefault();
            }
            return 0uL;
        }
        set
        {
            if (__pbn__sim_id != value)
            {
                __pbn__sim_id = value;
                OnPropertyChanged("sim_id");
            }
        }
    }
    public bool ShouldSerializesim_id()
    {
        return __pbn__sim_id != null;
    }
    public void Resetsim_id()
    {
        __pbn__sim_id = null;
    }

    [ProtoMember(5)]
    public SituationLevelUpdate current_level
    {
        get
        {
            return _currentLevel;
        }
        set
        {
            // Two nulls count as equal, and otherwise the level type's own Equals decides, so an
            // equal replacement is not stored.
            if (object.Equals(_currentLevel, value))
            {
                return;
            }
            _currentLevel = value;
            OnPropertyChanged("current_level");
        }
    }
}
