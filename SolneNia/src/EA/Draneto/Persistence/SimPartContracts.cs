using DRASANEX.Draneto.Persistence;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence;

/// <summary>
/// A sim's genetic data: its own sculpt/modifier blob, physique string, voice and part lists.
/// This file's messages are a saved sim's genetics, outfits, parts and pelt layers, which SimData,
/// OutfitList, PartDataList and PeltLayerDataList hold and SimInfoResource.FromSavedSim and
/// ApplyOccultForm read. Written from those readers: the members are the ones they read. No caller
/// or file shows the field numbers, so the fields are numbered in the order listed; fields of any
/// other number are kept as extension data and written back.
/// </summary>
[ProtoContract]
public class GeneticData : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private byte[] _sculpts_and_mods_attr;
    private string _physique;
    private uint _voice_actor;
    private float _voice_pitch;
    private PartDataList _parts_list;
    private PartDataList _growth_parts_list;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// Serialized BlobSimFacialCustomizationData of the genetic sculpts and modifiers.
    /// </summary>
    [ProtoMember(1)]
    public byte[] sculpts_and_mods_attr { get => _sculpts_and_mods_attr; set => SetProperty(ref _sculpts_and_mods_attr, value); }

    /// <summary>
    /// Comma separated physique values with a trailing comma, as in SimData.physique.
    /// </summary>
    [ProtoMember(2)]
    public string physique { get => _physique; set => SetProperty(ref _physique, value); }

    [ProtoMember(3)]
    public uint voice_actor { get => _voice_actor; set => SetProperty(ref _voice_actor, value); }

    [ProtoMember(4)]
    public float voice_pitch { get => _voice_pitch; set => SetProperty(ref _voice_pitch, value); }

    [ProtoMember(5)]
    public PartDataList parts_list { get => _parts_list; set => SetProperty(ref _parts_list, value); }

    [ProtoMember(6)]
    public PartDataList growth_parts_list { get => _growth_parts_list; set => SetProperty(ref _growth_parts_list, value); }
}

/// <summary>
/// One CAS part of a sim: the part instance and the body type it is worn on.
/// </summary>
[ProtoContract]
public class PartData : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private ulong _id;
    private uint _body_type;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public ulong id { get => _id; set => SetProperty(ref _id, value); }

    [ProtoMember(2)]
    public uint body_type { get => _body_type; set => SetProperty(ref _body_type, value); }
}

/// <summary>
/// One pelt layer of a pet: the layer instance and its ARGB colour.
/// </summary>
[ProtoContract]
public class PeltLayerData : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private ulong _layer_id;
    private uint _color;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public ulong layer_id { get => _layer_id; set => SetProperty(ref _layer_id, value); }

    [ProtoMember(2)]
    public uint color { get => _color; set => SetProperty(ref _color, value); }
}

/// <summary>
/// One outfit of a sim. parts, body_types_list, part_shifts, object_ids and layer_ids are parallel
/// lists, one entry per part.
/// </summary>
[ProtoContract]
public class OutfitData : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private ulong _outfit_id;
    private uint _category;
    private ulong _created;
    private IdList _parts;
    private BodyTypesList _body_types_list;
    private ColorShiftList _part_shifts;
    private ObjectIdsList _object_ids;
    private LayerIdsList _layer_ids;
    private bool _match_hair_style;
    private ulong _outfit_flags;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public ulong outfit_id { get => _outfit_id; set => SetProperty(ref _outfit_id, value); }

    /// <summary>
    /// The outfit category; outfits of one category are read together.
    /// </summary>
    [ProtoMember(2)]
    public uint category { get => _category; set => SetProperty(ref _category, value); }

    [ProtoMember(3)]
    public ulong created { get => _created; set => SetProperty(ref _created, value); }

    [ProtoMember(4)]
    public IdList parts { get => _parts; set => SetProperty(ref _parts, value); }

    [ProtoMember(5)]
    public BodyTypesList body_types_list { get => _body_types_list; set => SetProperty(ref _body_types_list, value); }

    [ProtoMember(6)]
    public ColorShiftList part_shifts { get => _part_shifts; set => SetProperty(ref _part_shifts, value); }

    [ProtoMember(7)]
    public ObjectIdsList object_ids { get => _object_ids; set => SetProperty(ref _object_ids, value); }

    [ProtoMember(8)]
    public LayerIdsList layer_ids { get => _layer_ids; set => SetProperty(ref _layer_ids, value); }

    [ProtoMember(9)]
    public bool match_hair_style { get => _match_hair_style; set => SetProperty(ref _match_hair_style, value); }

    [ProtoMember(10)]
    public ulong outfit_flags { get => _outfit_flags; set => SetProperty(ref _outfit_flags, value); }
}
