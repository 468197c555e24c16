using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto;

[ProtoContract(Name = @"GameInstanceInfoPB")]
public class GameInstanceInfoPB : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private ulong __pbn__zone_id;
    [ProtoMember(1, IsRequired = true, Name = @"zone_id", DataFormat = DataFormat.TwosComplement)]
    public ulong zone_id
    {
        get => __pbn__zone_id;
        set
        {
            var instance = this;
            if (__pbn__zone_id == value)
                return;
            __pbn__zone_id = value;
            instance.OnPropertyChanged(nameof(zone_id));
        }
    }

    private uint? __pbn__world_id;
    [ProtoMember(2, IsRequired = false, Name = @"world_id", DataFormat = DataFormat.TwosComplement)]
    public uint world_id
    {
        get => __pbn__world_id ?? default;
        set
        {
            var instance = this;
            if (__pbn__world_id == value)
                return;
            __pbn__world_id = value;
            instance.OnPropertyChanged(nameof(world_id));
        }
    }

    public bool ShouldSerializeworld_id() => __pbn__world_id != null;
    public void Resetworld_id() => __pbn__world_id = null;

    private string __pbn__neighborhood_name;
    [DefaultValue("")]
    [ProtoMember(3, IsRequired = false, Name = @"neighborhood_name", DataFormat = DataFormat.Default)]
    public string neighborhood_name
    {
        get => __pbn__neighborhood_name ?? "";
        set
        {
            var instance = this;
            if (string.Equals(__pbn__neighborhood_name, value, StringComparison.Ordinal))
                return;
            __pbn__neighborhood_name = value;
            instance.OnPropertyChanged(nameof(neighborhood_name));
        }
    }

    public bool ShouldSerializeneighborhood_name() => __pbn__neighborhood_name != null;
    public void Resetneighborhood_name() => __pbn__neighborhood_name = null;

    private string __pbn__zone_name;
    [DefaultValue("")]
    [ProtoMember(4, IsRequired = false, Name = @"zone_name", DataFormat = DataFormat.Default)]
    public string zone_name
    {
        get => __pbn__zone_name ?? "";
        set
        {
            var instance = this;
            if (string.Equals(__pbn__zone_name, value, StringComparison.Ordinal))
                return;
            __pbn__zone_name = value;
            instance.OnPropertyChanged(nameof(zone_name));
        }
    }

    public bool ShouldSerializezone_name() => __pbn__zone_name != null;
    public void Resetzone_name() => __pbn__zone_name = null;

    private ulong? __pbn__zone_session_id;
    [ProtoMember(5, IsRequired = false, Name = @"zone_session_id", DataFormat = DataFormat.TwosComplement)]
    public ulong zone_session_id
    {
        get => __pbn__zone_session_id ?? default;
        set
        {
            var instance = this;
            if (__pbn__zone_session_id == value)
                return;
            __pbn__zone_session_id = value;
            instance.OnPropertyChanged(nameof(zone_session_id));
        }
    }

    public bool ShouldSerializezone_session_id() => __pbn__zone_session_id != null;
    public void Resetzone_session_id() => __pbn__zone_session_id = null;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}

[ProtoContract(Name = @"AchievementMsg")]
public class AchievementMsg : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    private int? __pbn__resultcode;
    [ProtoMember(1, IsRequired = false, Name = @"resultcode", DataFormat = DataFormat.TwosComplement)]
    public int resultcode
    {
        get => __pbn__resultcode ?? default;
        set
        {
            var instance = this;
            if (__pbn__resultcode == value)
                return;
            __pbn__resultcode = value;
            instance.OnPropertyChanged(nameof(resultcode));
        }
    }

    public bool ShouldSerializeresultcode() => __pbn__resultcode != null;
    public void Resetresultcode() => __pbn__resultcode = null;
    [ProtoMember(3, Name = @"lists", DataFormat = DataFormat.Default)]
    public List<AchievementList> lists { get; } = new List<AchievementList>();

    private uint? __pbn__mode;
    [ProtoMember(2, IsRequired = false, Name = @"mode", DataFormat = DataFormat.TwosComplement)]
    public uint mode
    {
        get => __pbn__mode ?? default;
        set
        {
            var instance = this;
            if (__pbn__mode == value)
                return;
            __pbn__mode = value;
            instance.OnPropertyChanged(nameof(mode));
        }
    }

    public bool ShouldSerializemode() => __pbn__mode != null;
    public void Resetmode() => __pbn__mode = null;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}

[ProtoContract(Name = @"AchievementList")]
public class AchievementList : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    private string __pbn__name;
    [DefaultValue("")]
    [ProtoMember(1, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
    public string name
    {
        get => __pbn__name ?? "";
        set
        {
            var instance = this;
            if (string.Equals(__pbn__name, value, StringComparison.Ordinal))
                return;
            __pbn__name = value;
            instance.OnPropertyChanged(nameof(name));
        }
    }

    public bool ShouldSerializename() => __pbn__name != null;
    public void Resetname() => __pbn__name = null;

    private string __pbn__gamename;
    [DefaultValue("")]
    [ProtoMember(2, IsRequired = false, Name = @"gamename", DataFormat = DataFormat.Default)]
    public string gamename
    {
        get => __pbn__gamename ?? "";
        set
        {
            var instance = this;
            if (string.Equals(__pbn__gamename, value, StringComparison.Ordinal))
                return;
            __pbn__gamename = value;
            instance.OnPropertyChanged(nameof(gamename));
        }
    }

    public bool ShouldSerializegamename() => __pbn__gamename != null;
    public void Resetgamename() => __pbn__gamename = null;
    [ProtoMember(3, Name = @"achievements", DataFormat = DataFormat.Default)]
    public List<AchievementItem> achievements { get; } = new List<AchievementItem>();

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}

[ProtoContract(Name = @"UserShoppingCart")]
public class UserShoppingCart : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    [ProtoMember(1, Name = @"items", DataFormat = DataFormat.Default)]
    public List<UserShoppingCartItem> items { get; } = new List<UserShoppingCartItem>();

    private string __pbn__last_modified_date;
    [DefaultValue("")]
    [ProtoMember(2, IsRequired = false, Name = @"last_modified_date", DataFormat = DataFormat.Default)]
    public string last_modified_date
    {
        get => __pbn__last_modified_date ?? "";
        set
        {
            var instance = this;
            if (string.Equals(__pbn__last_modified_date, value, StringComparison.Ordinal))
                return;
            __pbn__last_modified_date = value;
            instance.OnPropertyChanged(nameof(last_modified_date));
        }
    }

    public bool ShouldSerializelast_modified_date() => __pbn__last_modified_date != null;
    public void Resetlast_modified_date() => __pbn__last_modified_date = null;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}

[ProtoContract(Name = @"Uint64Value")]
public class Uint64Value : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private ulong __pbn__value;
    [ProtoMember(1, IsRequired = true, Name = @"value", DataFormat = DataFormat.TwosComplement)]
    public ulong value
    {
        get => __pbn__value;
        set
        {
            var instance = this;
            if (__pbn__value == value)
                return;
            __pbn__value = value;
            instance.OnPropertyChanged("value");
        }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}
