/*
 * Pairs a type and an index as two required uint fields of a protobuf-net message. IsRequired
 * makes protobuf-net write both even when they are 0, so there is no ShouldSerialize or Reset pair
 * and no unset state. Setters raise OnPropertyChanged only on change.
 */
using ProtoBuf; 
using SolneNia.Shared; 

#pragma warning disable CS1591

#region Source: DRASANEX.Draneto.Network.OutfitTypeAndIndex
namespace DRASANEX.Draneto.Network
{
  [ProtoContract]
  public class OutfitTypeAndIndex : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private uint _type;
    private uint _index;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1, IsRequired = true)]
    public uint type
    {
      get => _type;
      set
      {
        if (_type == value)
          return;
        _type = value;
        this.OnPropertyChanged("type");
      }
    }

    [ProtoMember(2, IsRequired = true)]
    public uint index
    {
      get => _index;
      set
      {
        if (_index == value)
          return;
        _index = value;
        this.OnPropertyChanged("index");
      }
    }
  }
}
#endregion
