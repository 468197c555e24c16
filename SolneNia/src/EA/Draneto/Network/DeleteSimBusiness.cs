using global::ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
  [ProtoContract]
  public class DeleteSimBusiness : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong? __pbn__sim_id;

    IExtension IExtensible.GetExtensionObject(
      bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
    public ulong sim_id
    {
      get => this.__pbn__sim_id ?? 0UL;
      set
      {
        DeleteSimBusiness self = this;
        ulong? simId = self.__pbn__sim_id;
        ulong num = value;
        // This compares the backing field, not the getter that gives 0 when unset. Assigning 0 then
        // stores it, a notification fires, and sim_id is written.
        if ((simId.GetValueOrDefault() == num ? (simId.HasValue ? 1 : 0) : 0) != 0)
          return;
        self.__pbn__sim_id = new ulong?(value);
        self.OnPropertyChanged(nameof (sim_id));
      }
    }

    public bool ShouldSerializesim_id() => this.__pbn__sim_id.HasValue;

    /// <summary>
    /// Clears the field to unset, so it is skipped on write and reads back as 0.
    /// </summary>
    public void Resetsim_id() => this.__pbn__sim_id = new ulong?();
  }
}
