/*
 * Carries a required walls_up flag and an optional hide_livable_plexes flag in a protobuf-net
 * message. walls_up has no unset state and is always written. The optional flag keeps a nullable
 * backing that Reset returns to unset. Setters raise OnPropertyChanged only on change.
 */
using ProtoBuf; 
using SolneNia.Shared; 

#pragma warning disable CS1591

#region Source: DRASANEX.Draneto.Network.SetWallsUpOrDown
namespace DRASANEX.Draneto.Network
{
  [ProtoContract]
  public class SetWallsUpOrDown : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private bool _wallsUp;
    private bool? __pbn__hide_livable_plexes;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    /// <summary>
    /// This field is required, so false is written too and the field appears on every encoded
    /// message.
    /// </summary>
    [ProtoMember(1, IsRequired = true)]
    public bool walls_up
    {
      get => _wallsUp;
      set
      {
        if (_wallsUp == value)
          return;
        _wallsUp = value;
        this.OnPropertyChanged("walls_up");
      }
    }

    /// <summary>
    /// Optional. Unset reads as false and ShouldSerialize skips it. Assigning false while unset
    /// stores it.
    /// </summary>
    [ProtoMember(2)]
    public bool hide_livable_plexes
    {
      get => this.__pbn__hide_livable_plexes ?? false;
      set
      {
        if (this.__pbn__hide_livable_plexes == value)
          return;
        this.__pbn__hide_livable_plexes = new bool?(value);
        this.OnPropertyChanged("hide_livable_plexes");
      }
    }

    public bool ShouldSerializehide_livable_plexes() => this.__pbn__hide_livable_plexes.HasValue;

    /// <summary>
    /// After a reset, reading gives false again and tag 2 is left off the wire.
    /// </summary>
    public void Resethide_livable_plexes() => this.__pbn__hide_livable_plexes = new bool?();
  }
}
#endregion
