/*
 * Pairs a situation id at tag 1 with an IconInfo at tag 2 in a protobuf-net message. The id is
 * written only after a value has been stored, because ShouldSerializesituation_id checks its
 * nullable field. The icon is compared with object.Equals in its setter, so assigning an equal
 * value calls no OnPropertyChanged.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network;

[ProtoContract]
public class SituationIconUpdate : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private ulong? __pbn__situation_id;
    private IconInfo _iconInfo;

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
    /// <summary>
    /// Returns the id to unset, so the getter reads 0 and the field is no longer written.
    /// </summary>
    public void Resetsituation_id() => this.__pbn__situation_id = new ulong?();

    [ProtoMember(2)]
    public IconInfo icon_info
    {
        get => this._iconInfo;
        set
        {
            var self = this;
            bool flag = object.Equals(this._iconInfo, value);
            if (flag)
            {
                return;
            }

            this._iconInfo = value;
            self.OnPropertyChanged(nameof(icon_info));
        }
    }
}
