/*
 * Carries a required override flag and an optional lot id in a protobuf-net message. The flag is a
 * plain bool that is always written, false included. lot_id uses a nullable backing that
 * protobuf-net checks through ShouldSerializelot_id. Setters raise OnPropertyChanged only when the
 * value changes.
 */
using ProtoBuf; 
using SolneNia.Shared; 

#pragma warning disable CS1591

#region Source: DRASANEX.Draneto.Network.OverrideWallsUp
namespace DRASANEX.Draneto.Network
{
  [ProtoContract]
  public class OverrideWallsUp : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private bool _enableOverride;
    private ulong? __pbn__lot_id;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    /// <summary>
    /// This field is required, so a false here is written as tag 1 with value 0 rather than left
    /// off.
    /// </summary>
    [ProtoMember(1, IsRequired = true)]
    public bool enable_override
    {
      get => _enableOverride;
      set
      {
        if (_enableOverride == value)
          return;
        _enableOverride = value;
        this.OnPropertyChanged("enable_override");
      }
    }

    /// <summary>
    /// Varint, unlike the fixed-size object ids elsewhere. Unset reads as 0. Any assigned value, 0
    /// included, marks it for writing.
    /// </summary>
    [ProtoMember(2)]
    public ulong lot_id
    {
      get => this.__pbn__lot_id ?? 0UL;
      set
      {
        if (this.__pbn__lot_id == value)
          return;
        this.__pbn__lot_id = new ulong?(value);
        this.OnPropertyChanged("lot_id");
      }
    }

    public bool ShouldSerializelot_id() => this.__pbn__lot_id.HasValue;

    public void Resetlot_id() => this.__pbn__lot_id = new ulong?();
  }
}
#endregion
