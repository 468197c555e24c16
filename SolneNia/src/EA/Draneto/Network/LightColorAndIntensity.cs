/*
 * Holds a light's colour channels and intensity, along with a target, a response id, palette,
 * style and checkbox values, and two localized labels. Each scalar lives in a nullable backing
 * field. Its getter turns unset into 0 or false, its ShouldSerializeX method reports presence so
 * protobuf-net writes only fields that have been set, and its ResetX method returns the field to
 * unset. Setters compare against the backing field and raise OnPropertyChanged with the member
 * name only on a real change. Unrecognised wire fields are kept in the extension object.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network;

/// <summary>
/// The colour channels are plain uints with no range check here. Each field stays absent until it
/// is read from the wire or assigned a value.
/// </summary>
[ProtoContract]
public class LightColorAndIntensity : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private uint? __pbn__red;
    private uint? __pbn__green;
    private uint? __pbn__blue;
    private float? __pbn__intensity;
    private ulong? __pbn__target_id;
    private uint? __pbn__response_id;
    private bool? __pbn__checkbox_state;
    private uint? __pbn__palette;
    private uint? __pbn__style;
    private LocalizedString _gridLabel;
    private LocalizedString _sliderLabel;

    [ProtoMember(1)]
    public uint red
    {
        get => __pbn__red.GetValueOrDefault();
        set
        {
            // Assigning 0 to an unset channel stores it, so 0 is written.
            if (__pbn__red == value) return;
            __pbn__red = value;
            OnPropertyChanged("red");
        }
    }

    public bool ShouldSerializered()
    {
        return __pbn__red.HasValue;
    }

    /// <summary>
    /// Clearing puts red back to unset without a notification, so listeners still hold the old
    /// value while the getter now returns 0.
    /// </summary>
    public void Resetred()
    {
        __pbn__red = null;
    }
    [ProtoMember(2)]
    public uint green
    {
        get => __pbn__green.GetValueOrDefault();
        set
        {
            if (__pbn__green == value) return;
            __pbn__green = value;
            OnPropertyChanged("green");
        }
    }

    public bool ShouldSerializegreen()
    {
        return __pbn__green.HasValue;
    }

    public void Resetgreen()
    {
        __pbn__green = null;
    }
    [ProtoMember(3)]
    public uint blue
    {
        get => __pbn__blue.GetValueOrDefault();
        set
        {
            if (__pbn__blue == value) return;
            __pbn__blue = value;
            OnPropertyChanged("blue");
        }
    }

    public bool ShouldSerializeblue()
    {
        return __pbn__blue.HasValue;
    }

    public void Resetblue()
    {
        __pbn__blue = null;
    }
    /// <summary>
    /// Nullable float comparison follows IEEE rules. A stored NaN never equals a new NaN, so
    /// assigning NaN always stores and notifies, while assigning -0.0 over a stored 0.0 counts as
    /// equal and returns early.
    /// </summary>
    [ProtoMember(4)]
    public float intensity
    {
        get => __pbn__intensity.GetValueOrDefault();
        set
        {
            if (__pbn__intensity == value) return;
            __pbn__intensity = value;
            OnPropertyChanged("intensity");
        }
    }

    public bool ShouldSerializeintensity()
    {
        return __pbn__intensity.HasValue;
    }

    public void Resetintensity()
    {
        __pbn__intensity = null;
    }
    /// <summary>
    /// The getter returns 0 for an unset target, so a caller that must tell "no target" apart from
    /// id 0 has to check ShouldSerializetarget_id.
    /// </summary>
    [ProtoMember(5, DataFormat = (ProtoBuf.DataFormat)3)]
    public ulong target_id
    {
        get => __pbn__target_id.GetValueOrDefault();
        set
        {
            if (__pbn__target_id == value) return;
            __pbn__target_id = value;
            OnPropertyChanged("target_id");
        }
    }

    public bool ShouldSerializetarget_id()
    {
        return __pbn__target_id.HasValue;
    }

    public void Resettarget_id()
    {
        __pbn__target_id = null;
    }
    [ProtoMember(6)]
    public uint response_id
    {
        get => __pbn__response_id.GetValueOrDefault();
        set
        {
            if (__pbn__response_id == value) return;
            __pbn__response_id = value;
            OnPropertyChanged("response_id");
        }
    }

    public bool ShouldSerializeresponse_id()
    {
        return __pbn__response_id.HasValue;
    }

    public void Resetresponse_id()
    {
        __pbn__response_id = null;
    }
    /// <summary>
    /// This field is declared before palette and style but tagged 9, after their tags 7 and 8. The
    /// tag number, not the position in the class, identifies the field on the wire, so renumbering
    /// breaks existing data.
    /// </summary>
    [ProtoMember(9)]
    public bool checkbox_state
    {
        get => __pbn__checkbox_state.GetValueOrDefault();
        set
        {
            if (__pbn__checkbox_state == value) return;
            __pbn__checkbox_state = value;
            OnPropertyChanged("checkbox_state");
        }
    }

    public bool ShouldSerializecheckbox_state()
    {
        return __pbn__checkbox_state.HasValue;
    }

    public void Resetcheckbox_state()
    {
        __pbn__checkbox_state = null;
    }
    [ProtoMember(7)]
    public uint palette
    {
        get => __pbn__palette.GetValueOrDefault();
        set
        {
            if (__pbn__palette == value) return;
            __pbn__palette = value;
            OnPropertyChanged("palette");
        }
    }

    public bool ShouldSerializepalette()
    {
        return __pbn__palette.HasValue;
    }

    public void Resetpalette()
    {
        __pbn__palette = null;
    }
    [ProtoMember(8)]
    public uint style
    {
        get => __pbn__style.GetValueOrDefault();
        set
        {
            if (__pbn__style == value) return;
            __pbn__style = value;
            OnPropertyChanged("style");
        }
    }

    public bool ShouldSerializestyle()
    {
        return __pbn__style.HasValue;
    }

    public void Resetstyle()
    {
        __pbn__style = null;
    }
    /// <summary>
    /// The labels have no presence flag, so null means absent. Assigning null over null returns
    /// early because object.Equals treats two nulls as equal.
    /// </summary>
    [ProtoMember(10)]
    public LocalizedString grid_label
    {
        get => _gridLabel;
        set
        {
            if (object.Equals((object)_gridLabel, (object)value)) return;
            _gridLabel = value;
            OnPropertyChanged("grid_label");
        }
    }

    [ProtoMember(11)]
    public LocalizedString slider_label
    {
        get => _sliderLabel;
        set
        {
            if (object.Equals((object)_sliderLabel, (object)value)) return;
            _sliderLabel = value;
            OnPropertyChanged("slider_label");
        }
    }

    /// <summary>
    /// The store for unknown fields is created only when createIfMissing is true, so round-tripped
    /// messages keep fields this class does not declare.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
