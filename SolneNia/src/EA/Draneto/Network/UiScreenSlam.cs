/*
 * Describes a screen slam for the UI: a type and size stored as plain uints, a localized name and
 * title, icon and audio sting resource keys, an optional sim id and a string ui key. The scalars
 * and the key keep presence in nullable or null backing fields, each with a ShouldSerializeX and
 * ResetX pair. The name, title, icon and audio sting have no presence flag and count as absent
 * when null. Each setter raises OnPropertyChanged only when the backing value changes.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.ComponentModel;

namespace EA.Draneto.Network;

[ProtoContract]
public class UiScreenSlam : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private uint? __pbn__type;
    private LocalizedString _name;
    private ResourceKey _icon;
    private uint? __pbn__size;
    private LocalizedString _title;
    private ulong? __pbn__sim_id;
    private string __pbn__ui_key;
    private ResourceKey _audioSting;

    [ProtoMember(1)]
    public uint type
    {
        get => __pbn__type.GetValueOrDefault();
        set
        {
            // This compares the backing field, not the getter that reports 0 while unset, so
            // assigning 0 to an unset field stores it. The field becomes present and a notification
            // fires.
            if (__pbn__type == value) return;
            __pbn__type = value;
            OnPropertyChanged("type");
        }
    }

    public bool ShouldSerializetype()
    {
        return __pbn__type.HasValue;
    }

    public void Resettype()
    {
        __pbn__type = null;
    }
    [ProtoMember(2)]
    public LocalizedString name
    {
        get => _name;
        set
        {
            if (object.Equals((object)_name, (object)value)) return;
            _name = value;
            OnPropertyChanged("name");
        }
    }

    /// <summary>
    /// Equality comes from object.Equals against the stored key, so two null keys count as equal
    /// and no notification fires.
    /// </summary>
    [ProtoMember(3)]
    public ResourceKey icon
    {
        get => _icon;
        set
        {
            if (object.Equals((object)_icon, (object)value)) return;
            _icon = value;
            OnPropertyChanged("icon");
        }
    }
    /// <summary>
    /// The members take 0 to 3 in declaration order. The size property stores a raw uint and does
    /// not convert to or check against this enum.
    /// </summary>
    [ProtoContract]
    public enum Size
    {
        SMALL,
        MEDIUM,
        LARGE,
        EXTRA_LARGE
    }
    [ProtoMember(4)]
    public uint size
    {
        get => __pbn__size.GetValueOrDefault();
        set
        {
            if (__pbn__size == value) return;
            __pbn__size = value;
            OnPropertyChanged("size");
        }
    }

    public bool ShouldSerializesize()
    {
        return __pbn__size.HasValue;
    }

    public void Resetsize()
    {
        __pbn__size = null;
    }
    [ProtoMember(5)]
    public LocalizedString title
    {
        get => _title;
        set
        {
            if (object.Equals((object)_title, (object)value)) return;
            _title = value;
            OnPropertyChanged("title");
        }
    }
    /// <summary>
    /// LEGACY is 0 and CUSTOM is 1 by declaration order. The type property is a raw uint, so any
    /// value outside these passes through unchanged.
    /// </summary>
    [ProtoContract]
    public enum Types
    {
        LEGACY,
        CUSTOM
    }
    /// <summary>
    /// Reads 0 when unset, so ShouldSerializesim_id is the way to tell no sim apart from sim id 0.
    /// </summary>
    [ProtoMember(6)]
    public ulong sim_id
    {
        get => __pbn__sim_id.GetValueOrDefault();
        set
        {
            if (__pbn__sim_id == value) return;
            __pbn__sim_id = value;
            OnPropertyChanged("sim_id");
        }
    }

    public bool ShouldSerializesim_id()
    {
        return __pbn__sim_id.HasValue;
    }

    public void Resetsim_id()
    {
        __pbn__sim_id = null;
    }
    [ProtoMember(7)]
    [DefaultValue("")]
    public string ui_key
    {
        get => __pbn__ui_key ?? "";
        set
        {
            // This compares the backing field, so assigning "" to an unset key stores it, notifies,
            // and gets it written.
            if (string.Equals(__pbn__ui_key, value, System.StringComparison.Ordinal)) return;
            __pbn__ui_key = value;
            OnPropertyChanged("ui_key");
        }
    }

    public bool ShouldSerializeui_key()
    {
        return __pbn__ui_key != null;
    }

    /// <summary>
    /// Clears the key to null without notifying. The getter then returns an empty string, and the
    /// key is left off the wire.
    /// </summary>
    public void Resetui_key()
    {
        __pbn__ui_key = null;
    }

    [ProtoMember(8)]
    public ResourceKey audio_sting
    {
        get => _audioSting;
        set
        {
            if (object.Equals((object)_audioSting, (object)value)) return;
            _audioSting = value;
            OnPropertyChanged("audio_sting");
        }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
