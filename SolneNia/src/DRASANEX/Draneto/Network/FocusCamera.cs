/*
 * Carries one protobuf-net message with a varint id, two Vector3 members and an optional flag, and
 * keeps any unrecognised tags for re-encoding. Each setter stores the value and calls
 * OnPropertyChanged only when it differs from what is held. The nullable backings for id and
 * follow_mode let protobuf-net ask ShouldSerialize whether to write them, and let Reset return
 * them to unset.
 */
using System; 
using ProtoBuf; 
using SolneNia.Shared; 
using EA.Draneto.Network;

#pragma warning disable CS1591

#region Source: DRASANEX.Draneto.Network.FocusCamera
namespace DRASANEX.Draneto.Network
{
  [ProtoContract]
  public class FocusCamera : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong? __pbn__id;
    private Vector3 _location;
    private bool? __pbn__follow_mode;
    private Vector3 _position;

    /// <summary>
    /// Tags read from the wire that this class does not declare are kept in __pbn__extensionData,
    /// created on demand when createIfMissing is true, so they are written back out unchanged.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    /// <summary>
    /// Varint, not fixed size. Unset reads as 0; assigning 0 while unset stores it, so it is
    /// written.
    /// </summary>
    [ProtoMember(1)]
    public ulong id
    {
      get => this.__pbn__id ?? 0UL;
      set
      {
        if (this.__pbn__id == value)
          return;
        this.__pbn__id = new ulong?(value);
        this.OnPropertyChanged("id");
      }
    }

    public bool ShouldSerializeid() => this.__pbn__id.HasValue;

    public void Resetid() => this.__pbn__id = new ulong?();

    /// <summary>
    /// There is no ShouldSerialize pair here. The change check goes through object.Equals, so
    /// whatever Equals Vector3 defines decides whether an assignment raises a change.
    /// </summary>
    [ProtoMember(2)]
    public Vector3 location
    {
      get => _location;
      set
      {
        if (object.Equals(this._location, value))
          return;
        this._location = value;
        this.OnPropertyChanged("location");
      }
    }

    /// <summary>
    /// Unset reads as false. Any assigned value, false included, gets written.
    /// </summary>
    [ProtoMember(3)]
    public bool follow_mode
    {
      get => this.__pbn__follow_mode ?? false;
      set
      {
        if (this.__pbn__follow_mode == value)
          return;
        this.__pbn__follow_mode = new bool?(value);
        this.OnPropertyChanged("follow_mode");
      }
    }

    public bool ShouldSerializefollow_mode() => this.__pbn__follow_mode.HasValue;

    public void Resetfollow_mode() => this.__pbn__follow_mode = new bool?();

    /// <summary>
    /// Uses the same change check as location. Assigning a value equal to the current one leaves
    /// position untouched and raises nothing.
    /// </summary>
    [ProtoMember(4)]
    public Vector3 position
    {
      get => _position;
      set
      {
        if (object.Equals(this._position, value))
          return;
        this._position = value;
        this.OnPropertyChanged("position");
      }
    }
  }
}
#endregion
