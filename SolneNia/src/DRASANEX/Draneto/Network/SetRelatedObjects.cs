/*
 * Lists related object ids and an optional target sim id, both as fixed64, in a protobuf-net
 * message. The array is written element by element when non-null. target_sim_id is written only
 * when ShouldSerializetarget_sim_id finds a value. Setters raise OnPropertyChanged only on change.
 */
using System; 
using ProtoBuf; 
using SolneNia.Shared; 

#pragma warning disable CS1591

#region Source: DRASANEX.Draneto.Network.SetRelatedObjects
namespace DRASANEX.Draneto.Network
{
  [ProtoContract]
  public class SetRelatedObjects : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong[] _relatedObjectIds;
    private ulong? __pbn__target_sim_id;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    /// <summary>
    /// object.Equals compares array references, so editing the array and then reassigning the same
    /// instance raises no change. Assign a new array to get the notification.
    /// </summary>
    [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
    public ulong[] related_object_ids
    {
      get => _relatedObjectIds;
      set
      {
        if (object.Equals(this._relatedObjectIds, value))
          return;
        this._relatedObjectIds = value;
        this.OnPropertyChanged("related_object_ids");
      }
    }

    /// <summary>
    /// Unset reads as 0. Assigning 0 while unset stores it, so the field is written.
    /// </summary>
    [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
    public ulong target_sim_id
    {
      get => this.__pbn__target_sim_id ?? 0UL;
      set
      {
        if (this.__pbn__target_sim_id == value)
          return;
        this.__pbn__target_sim_id = new ulong?(value);
        this.OnPropertyChanged("target_sim_id");
      }
    }

    public bool ShouldSerializetarget_sim_id() => this.__pbn__target_sim_id.HasValue;

    public void Resettarget_sim_id() => this.__pbn__target_sim_id = new ulong?();
  }
}
#endregion
