/*
 * Defines protobuf-net message contracts: three wrappers that each carry one repeated field
 * numbered 1 (outfit, part or pelt layer records), and a tattoo record with two required fields.
 * Each class keeps an extension object so fields not mapped by ProtoMember are kept on read. The
 * tattoo setters report a change only when the value differs.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using ProtoBuf;
using SolneNia.Shared;
using EA.Draneto.Persistence;

namespace DRASANEX.Draneto.Persistence;

[ProtoContract]
public class OutfitList : BRADATOProtoBuf, IExtensible
{
    /// <summary>
    /// Created on demand by Extensible.GetExtensionObject when createIfMissing is true; holds
    /// fields that no ProtoMember maps.
    /// </summary>
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }

    /// <summary>
    /// The list has no setter, so protobuf-net adds deserialized items to this pre-built instance.
    /// </summary>
    [ProtoMember(1)]
    public List<OutfitData> outfits { get; } = new();
}

[ProtoContract]
public class PartDataList : BRADATOProtoBuf, IExtensible
{
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public List<PartData> parts { get; } = new();
}

[ProtoContract]
public class PeltLayerDataList : BRADATOProtoBuf, IExtensible
{
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public List<PeltLayerData> layers { get; } = new();
}

[ProtoContract]
public class SimPartCustomTattooData : BRADATOProtoBuf, IExtensible
{
    private IExtension extensionData;

    private uint bodyType;

    private ulong textureId;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }

    /// <summary>
    /// IsRequired makes protobuf-net write the field even when it is zero.
    /// </summary>
    [ProtoMember(1, IsRequired = true)]
    public uint body_type
    {
        get
        {
            return bodyType;
        }
        set
        {
            SimPartCustomTattooData tattooData = this;
            // Setting body_type to its current value, say 5, raises no change notification.
            if (bodyType != value)
            {
                bodyType = value;
                tattooData.OnPropertyChanged("body_type");
            }
        }
    }

    [ProtoMember(2, IsRequired = true)]
    public ulong texture_id
    {
        get
        {
            return textureId;
        }
        set
        {
            SimPartCustomTattooData tattooData = this;
            // The same guard applies here, so repeated writes of one id notify only once.
            if (textureId != value)
            {
                textureId = value;
                tattooData.OnPropertyChanged("texture_id");
            }
        }
    }
}
