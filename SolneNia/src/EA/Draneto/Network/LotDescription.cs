/*
 * Describes one lot as a protobuf-net message. It has nine required fields at tags 1 to 9: id,
 * position, rotation, tile sizes, owner family, level range and a playable flag. It also has four
 * optional fields at tags 10 to 13. Every setter skips equal values and otherwise stores the value
 * and calls OnPropertyChanged with the field name. Each optional field keeps a nullable backing
 * value and has two companion methods. The ShouldSerialize method lets protobuf-net omit an unset
 * field, and the Reset method returns the field to unset.
 */
using ProtoBuf;
using SolneNia.Shared;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace EA.Draneto.Network;

[ProtoContract]
public class LotDescription : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    private uint _id;

    private Vector3 _position;

    private float _rotation;

    private int _tilesizeX;

    private int _tilesizeZ;

    private ulong _ownerFamilyId;

    private int _minLevel;

    private int _maxLevel;

    private bool _playableLot;

    private int? __pbn__lot_price;

    private ulong? __pbn__blueprint_id;

    private uint? __pbn__active_plex;

    private uint? __pbn__building_type;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Required fields are always written, even when they are zero, so a zero id or a zero
    /// owner_family_id still appears on the wire.
    /// </summary>
    [ProtoMember(1, IsRequired = true)]
    public uint id
    {
        get
        {
            return _id;
        }
        set
        {
            uint newValue = value;
            LotDescription lotDescription = this;
            if (_id != newValue)
            {
                _id = newValue;
                lotDescription.OnPropertyChanged("id");
            }
        }
    }

    [ProtoMember(2, IsRequired = true)]
    public Vector3 position
    {
        get
        {
            return _position;
        }
        set
        {
            Vector3 newValue = value;
            LotDescription lotDescription = this;
            // object.Equals treats two nulls as equal and otherwise defers to the position type's
            // own Equals. Whether an assignment notifies therefore depends on that type's idea of
            // equality.
            if (!object.Equals(_position, newValue))
            {
                _position = newValue;
                lotDescription.OnPropertyChanged("position");
            }
        }
    }

    [ProtoMember(3, IsRequired = true)]
    public float rotation
    {
        get
        {
            return _rotation;
        }
        set
        {
            float newValue = value;
            LotDescription lotDescription = this;
            // A plain float comparison is used here. NaN is never equal to anything, so assigning
            // NaN stores it and raises a notification every time, even when the field already
            // holds NaN.
            if (_rotation != newValue)
            {
                _rotation = newValue;
                lotDescription.OnPropertyChanged("rotation");
            }
        }
    }

    /// <summary>
    /// No setter here checks ranges. Negative tile sizes, or a min_level above max_level, are
    /// stored and sent exactly as given.
    /// </summary>
    [ProtoMember(4, IsRequired = true)]
    public int tilesize_x
    {
        get
        {
            return _tilesizeX;
        }
        set
        {
            int newValue = value;
            LotDescription lotDescription = this;
            if (_tilesizeX != newValue)
            {
                _tilesizeX = newValue;
                lotDescription.OnPropertyChanged("tilesize_x");
            }
        }
    }

    [ProtoMember(5, IsRequired = true)]
    public int tilesize_z
    {
        get
        {
            return _tilesizeZ;
        }
        set
        {
            int newValue = value;
            LotDescription lotDescription = this;
            if (_tilesizeZ != newValue)
            {
                _tilesizeZ = newValue;
                lotDescription.OnPropertyChanged("tilesize_z");
            }
        }
    }

    [ProtoMember(6, IsRequired = true)]
    public ulong owner_family_id
    {
        get
        {
            return _ownerFamilyId;
        }
        set
        {
            ulong newValue = value;
            LotDescription lotDescription = this;
            if (_ownerFamilyId != newValue)
            {
                _ownerFamilyId = newValue;
                lotDescription.OnPropertyChanged("owner_family_id");
            }
        }
    }

    [ProtoMember(7, IsRequired = true)]
    public int min_level
    {
        get
        {
            return _minLevel;
        }
        set
        {
            int newValue = value;
            LotDescription lotDescription = this;
            if (_minLevel != newValue)
            {
                _minLevel = newValue;
                lotDescription.OnPropertyChanged("min_level");
            }
        }
    }

    [ProtoMember(8, IsRequired = true)]
    public int max_level
    {
        get
        {
            return _maxLevel;
        }
        set
        {
            int newValue = value;
            LotDescription lotDescription = this;
            if (_maxLevel != newValue)
            {
                _maxLevel = newValue;
                lotDescription.OnPropertyChanged("max_level");
            }
        }
    }

    [ProtoMember(9, IsRequired = true)]
    public bool playableLot
    {
        get
        {
            return _playableLot;
        }
        set
        {
            bool newValue = value;
            LotDescription lotDescription = this;
            if (_playableLot != newValue)
            {
                _playableLot = newValue;
                lotDescription.OnPropertyChanged("playableLot");
            }
        }
    }

    /// <summary>
    /// The getter cannot tell an unset price from a stored 0, because both read as 0. Call
    /// ShouldSerializelot_price when that difference matters.
    /// </summary>
    [ProtoMember(10)]
    public int lot_price
    {
        get
        {
            return __pbn__lot_price.GetValueOrDefault();
        }
        // Worked case: the price is unset, so get returns 0 and ShouldSerializelot_price is false.
        // Setting it to 0 stores 0, calls OnPropertyChanged("lot_price") and makes
        // ShouldSerializelot_price true. Setting 0 a second time changes nothing and raises
        // nothing.
        set
        {
            int newValue = value;
            LotDescription lotDescription = this;
            // Compares the backing field. Assigning 0 while unset stores it, so the field goes on
            // the wire.
            if (__pbn__lot_price != newValue)
            {
                __pbn__lot_price = newValue;
                lotDescription.OnPropertyChanged("lot_price");
            }
        }
    }

    /// <summary>
    /// protobuf-net finds this method by its name and calls it before writing tag 10. The field is
    /// written only when a value, including 0, has been assigned.
    /// </summary>
    public bool ShouldSerializelot_price()
    {
        return __pbn__lot_price.HasValue;
    }

    /// <summary>
    /// Clears the price back to unset, so tag 10 is omitted and the getter reads 0. It does not
    /// call OnPropertyChanged, so listeners are not told of the change.
    /// </summary>
    public void Resetlot_price()
    {
        __pbn__lot_price = null;
    }

    /// <summary>
    /// Optional 64-bit id at tag 11. It follows the same unset, 0 and Reset behaviour as lot_price.
    /// </summary>
    [ProtoMember(11)]
    public ulong blueprint_id
    {
        get
        {
            return __pbn__blueprint_id.GetValueOrDefault();
        }
        set
        {
            ulong newValue = value;
            LotDescription lotDescription = this;
            // Same rule as lot_price: assigning 0 to an unset blueprint_id stores it.
            if (__pbn__blueprint_id != newValue)
            {
                __pbn__blueprint_id = newValue;
                lotDescription.OnPropertyChanged("blueprint_id");
            }
        }
    }

    /// <summary>
    /// Becomes true on the first assignment of any value and false again only after
    /// Resetblueprint_id.
    /// </summary>
    public bool ShouldSerializeblueprint_id()
    {
        return __pbn__blueprint_id.HasValue;
    }

    /// <summary>
    /// Sets the field back to null without notifying listeners; the getter then returns 0.
    /// </summary>
    public void Resetblueprint_id()
    {
        __pbn__blueprint_id = null;
    }

    /// <summary>
    /// Optional value at tag 12. The getter reads 0 while the field is unset.
    /// </summary>
    [ProtoMember(12)]
    public uint active_plex
    {
        get
        {
            return __pbn__active_plex.GetValueOrDefault();
        }
        set
        {
            uint newValue = value;
            LotDescription lotDescription = this;
            // Assigning 0 while unset stores it, so the field is present.
            if (__pbn__active_plex != newValue)
            {
                __pbn__active_plex = newValue;
                lotDescription.OnPropertyChanged("active_plex");
            }
        }
    }

    /// <summary>
    /// Decides whether tag 12 is written; it is written only after an assignment.
    /// </summary>
    public bool ShouldSerializeactive_plex()
    {
        return __pbn__active_plex.HasValue;
    }

    /// <summary>
    /// Returns active_plex to unset without calling OnPropertyChanged.
    /// </summary>
    public void Resetactive_plex()
    {
        __pbn__active_plex = null;
    }

    /// <summary>
    /// Optional value at tag 13, stored in a nullable field like the other optional members.
    /// </summary>
    [ProtoMember(13)]
    public uint building_type
    {
        get
        {
            return __pbn__building_type.GetValueOrDefault();
        }
        set
        {
            uint newValue = value;
            LotDescription lotDescription = this;
            // Assigning 0 while unset stores it, so the field is present.
            if (__pbn__building_type != newValue)
            {
                __pbn__building_type = newValue;
                lotDescription.OnPropertyChanged("building_type");
            }
        }
    }

    /// <summary>
    /// Returns true exactly when __pbn__building_type holds a value, and that value can be 0.
    /// </summary>
    public bool ShouldSerializebuilding_type()
    {
        return __pbn__building_type.HasValue;
    }

    /// <summary>
    /// Clears building_type silently, so tag 13 is omitted on the next write.
    /// </summary>
    public void Resetbuilding_type()
    {
        __pbn__building_type = null;
    }
}
