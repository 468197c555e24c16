using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network;

/// <summary>
/// New value for one meter. meter_id is required and always written. situation_id and update_value
/// are written only after a value has been stored.
/// </summary>
[ProtoContract]
public class SituationMeterUpdate : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private ulong? __pbn__situation_id;
    private uint _meterId;
    private uint? __pbn__update_value;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
        Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public ulong situation_id
    {
        get => this.__pbn__situation_id.GetValueOrDefault();
        set
        {
            var self = this;
            bool flag = this.__pbn__situation_id == value;
            if (flag)
            {
                return;
            }

            this.__pbn__situation_id = new ulong?(value);
            self.OnPropertyChanged(nameof(situation_id));
        }
    }

    public bool ShouldSerializesituation_id() => this.__pbn__situation_id.HasValue;
    public void Resetsituation_id() => this.__pbn__situation_id = new ulong?();

    /// <summary>
    /// Required even though tag 1 is optional. A value of 0 is still written.
    /// </summary>
    [ProtoMember(2, IsRequired = true)]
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
    /// Uses fixed32 like the meter bounds, so its encoding must stay in step with them. Assigning 0
    /// while unset stores it, so it is written.
    /// </summary>
    [ProtoMember(3, DataFormat = DataFormat.FixedSize)]
    public uint update_value
    {
        get => this.__pbn__update_value.GetValueOrDefault();
        set
        {
            var self = this;
            bool flag = this.__pbn__update_value == value;
            if (flag)
            {
                return;
            }

            this.__pbn__update_value = new uint?(value);
            self.OnPropertyChanged(nameof(update_value));
        }
    }

    public bool ShouldSerializeupdate_value() => this.__pbn__update_value.HasValue;
    public void Resetupdate_value() => this.__pbn__update_value = new uint?();
}
