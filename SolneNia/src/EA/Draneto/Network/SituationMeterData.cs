/*
 * Defines one meter as a protobuf-net message: a required id, optional minimum and maximum bounds,
 * text, a tooltip and a list of SituationMeterThreshold entries. The bounds use fixed32 encoding,
 * which always takes four bytes, while the other integers are varints. Setters skip equal values
 * and otherwise store the value and pass the name to the inherited OnPropertyChanged. The optional
 * bounds are written only once they have been assigned.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network;

[ProtoContract]
public class SituationMeterData : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private uint _meterId;
    private uint? __pbn__minimum_value;
    private uint? __pbn__maximum_value;
    private LocalizedString _meterText;
    private LocalizedString _meterTooltip;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
        Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    /// <summary>
    /// Because the id is required, it is written even when 0, and it has no ShouldSerialize pair.
    /// </summary>
    [ProtoMember(1, IsRequired = true)]
    public uint meter_id
    {
        get => this._meterId;
        set
        {
            var self = this;
            bool flag = this._meterId == value;
            if (flag)
            {
                return;
            }

            this._meterId = value;
            self.OnPropertyChanged(nameof(meter_id));
        }
    }

    /// <summary>
    /// FixedSize writes four bytes whatever the value. For example, 10 costs four bytes instead of
    /// one as a varint, while 268435456 costs four instead of five. Changing DataFormat changes the
    /// wire type, so both sides must agree on it.
    /// </summary>
    [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
    public uint minimum_value
    {
        get => this.__pbn__minimum_value.GetValueOrDefault();
        set
        {
            var self = this;
            bool flag = this.__pbn__minimum_value == value;
            if (flag)
            {
                return;
            }

            this.__pbn__minimum_value = new uint?(value);
            self.OnPropertyChanged(nameof(minimum_value));
        }
    }

    public bool ShouldSerializeminimum_value() => this.__pbn__minimum_value.HasValue;
    public void Resetminimum_value() => this.__pbn__minimum_value = new uint?();

    [ProtoMember(3, DataFormat = DataFormat.FixedSize)]
    public uint maximum_value
    {
        // Reads 0 while unset, exactly as a stored 0 would, so use ShouldSerializemaximum_value to
        // tell the two apart.
        get => this.__pbn__maximum_value.GetValueOrDefault();
        set
        {
            var self = this;
            bool flag = this.__pbn__maximum_value == value;
            if (flag)
            {
                return;
            }

            this.__pbn__maximum_value = new uint?(value);
            self.OnPropertyChanged(nameof(maximum_value));
        }
    }

    public bool ShouldSerializemaximum_value() => this.__pbn__maximum_value.HasValue;
    public void Resetmaximum_value() => this.__pbn__maximum_value = new uint?();

    [ProtoMember(4)]
    public LocalizedString meter_text
    {
        get => this._meterText;
        set
        {
            var self = this;
            bool flag = object.Equals(this._meterText, value);
            if (flag)
            {
                return;
            }

            this._meterText = value;
            self.OnPropertyChanged(nameof(meter_text));
        }
    }

    [ProtoMember(5)]
    public LocalizedString meter_tooltip
    {
        get => this._meterTooltip;
        set
        {
            var self = this;
            bool flag = object.Equals(this._meterTooltip, value);
            if (flag)
            {
                return;
            }

            this._meterTooltip = value;
            self.OnPropertyChanged(nameof(meter_tooltip));
        }
    }

    /// <summary>
    /// Get-only and never null. Deserialization appends entries in the order they appear on the
    /// wire, and edits to the list bypass OnPropertyChanged.
    /// </summary>
    [ProtoMember(6)]
    public List<SituationMeterThreshold> thresholds { get; } = new();
}
