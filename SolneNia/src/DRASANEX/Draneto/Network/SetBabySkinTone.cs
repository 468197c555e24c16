using System; 
using System.ComponentModel; 
using ProtoBuf; 
using SolneNia.Shared; 

#pragma warning disable CS1591

#region Source: DRASANEX.Draneto.Network.SetBabySkinTone
namespace DRASANEX.Draneto.Network
{
  /// <summary>
  /// Tags start at 2 and tag 1 is absent. New members must take numbers that match the game's
  /// schema.
  /// </summary>
  [ProtoContract]
  public class SetBabySkinTone : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private string __pbn__cloth_file_name;
    private ulong? __pbn__bassinet_id;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    /// <summary>
    /// The setter compares the raw field. Assigning "" to an unset name stores it and marks it for
    /// writing, and null unsets it. The ordinal comparison counts case changes.
    /// </summary>
    [ProtoMember(2)]
    [DefaultValue("")]
    public string cloth_file_name
    {
      get => this.__pbn__cloth_file_name ?? "";
      set
      {
        if (string.Equals(this.__pbn__cloth_file_name, value, StringComparison.Ordinal))
          return;
        this.__pbn__cloth_file_name = value;
        this.OnPropertyChanged("cloth_file_name");
      }
    }

    public bool ShouldSerializecloth_file_name() => this.__pbn__cloth_file_name != null;

    public void Resetcloth_file_name() => this.__pbn__cloth_file_name = null;

    /// <summary>
    /// Written as fixed64. Assigning 0 while unset stores it.
    /// </summary>
    [ProtoMember(3, DataFormat = DataFormat.FixedSize)]
    public ulong bassinet_id
    {
      get => this.__pbn__bassinet_id ?? 0UL;
      set
      {
        if (this.__pbn__bassinet_id == value)
          return;
        this.__pbn__bassinet_id = new ulong?(value);
        this.OnPropertyChanged("bassinet_id");
      }
    }

    public bool ShouldSerializebassinet_id() => this.__pbn__bassinet_id.HasValue;

    public void Resetbassinet_id() => this.__pbn__bassinet_id = new ulong?();
  }
}
#endregion
