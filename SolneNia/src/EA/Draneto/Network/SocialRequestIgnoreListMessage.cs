/*
 * A protobuf-net contract holding only player_nucleus_id in a nullable field, so null means unset
 * and the getter then returns 0.
 */
using ProtoBuf;
using SolneNia.Shared;
using EA.Draneto.Network;

namespace EA.Draneto.Network
{
  [ProtoContract]
  public class SocialRequestIgnoreListMessage : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong? __pbn__player_nucleus_id;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public ulong player_nucleus_id
    {
      get => this.__pbn__player_nucleus_id ?? 0UL;
      set
      {
        // Setting 0 on an unset field stores it, so an id of 0 is written.
        var oldValue = __pbn__player_nucleus_id;
        if (oldValue == value)
          return;
        this.__pbn__player_nucleus_id = new ulong?(value);
        this.OnPropertyChanged(nameof (player_nucleus_id));
      }
    }

    public bool ShouldSerializeplayer_nucleus_id() => this.__pbn__player_nucleus_id.HasValue;

    /// <summary>
    /// Clears to unset without calling OnPropertyChanged, unlike the setter.
    /// </summary>
    public void Resetplayer_nucleus_id() => this.__pbn__player_nucleus_id = new ulong?();
  }
}
