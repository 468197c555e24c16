/*
 * Pairs a threshold value with an optional color as a protobuf-net message; SituationMeterData
 * holds a list of these in its thresholds member.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network;

[ProtoContract]
public class SituationMeterThreshold : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private uint _threshold;
    private uint? __pbn__color;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    /// <summary>
    /// Required and fixed32, so it is always written as four bytes, even when 0. With no nullable
    /// field behind it, it has no unset state.
    /// </summary>
    [ProtoMember(1, DataFormat = DataFormat.FixedSize, IsRequired = true)]
    public uint threshold
    {
        get => this._threshold;
        set
        {
            var self = this;
            bool flag = this._threshold == value;
            if (flag)
            {
                return;
            }

            this._threshold = value;
            self.OnPropertyChanged(nameof(threshold));
        }
    }

    [ProtoMember(2)]
    public uint color
    {
        get => this.__pbn__color.GetValueOrDefault();
        set
        {
            var self = this;
            // Reads 0 when unset. Assigning 0 stores it, so it is written.
            bool flag = this.__pbn__color == value;
            if (flag)
            {
                return;
            }

            this.__pbn__color = new uint?(value);
            self.OnPropertyChanged(nameof(color));
        }
    }

    /// <summary>
    /// Returns false until color is assigned and again after Resetcolor, so a threshold without a
    /// color leaves out tag 2.
    /// </summary>
    public bool ShouldSerializecolor() => this.__pbn__color.HasValue;
    public void Resetcolor() => this.__pbn__color = new uint?();
}
