/*
 * Wraps a single required 64-bit definition id, written as a varint under tag 3 even when it is 0.
 * Tags 1 and 2 are not declared here; if they arrive they are kept in the extension data.
 */
using ProtoBuf; 
using SolneNia.Shared; 

#pragma warning disable CS1591

#region Source: DRASANEX.Draneto.Network.SetObjectDefinitionId
namespace DRASANEX.Draneto.Network
{
  [ProtoContract]
  public class SetObjectDefinitionId : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong _defId;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(3, IsRequired = true)]
    public ulong def_id
    {
      get => _defId;
      set
      {
        if (_defId == value)
          return;
        _defId = value;
        this.OnPropertyChanged("def_id");
      }
    }
  }
}
#endregion
