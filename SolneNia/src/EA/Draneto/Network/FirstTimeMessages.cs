/*
 * Holds a protobuf message, handled by protobuf-net, with a fixed 64-bit business_type and a
 * repeated list of uint32 values. business_type keeps its presence in a nullable field, which the
 * getter, ShouldSerialize and Reset methods all read, while messages is a plain array. Both
 * setters call OnPropertyChanged only when the stored value changes.
 */
using global::ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
  [ProtoContract]
  public class FirstTimeMessages : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong? __pbn__business_type;
    private uint[] __pbn__messages;

    /// <summary>
    /// Lets protobuf-net keep fields it does not recognize, creating the store on first need when
    /// createIfMissing is true.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(
      bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
    public ulong business_type
    {
      get => this.__pbn__business_type ?? 0UL;
      set
      {
        FirstTimeMessages self = this;
        ulong? business_type = self.__pbn__business_type;
        ulong num = value;
        // The getter turns an unset field into 0, but the check reads the backing field, so
        // assigning 0 to an unset field stores it and it is written.
        if ((business_type.GetValueOrDefault() == num ? (business_type.HasValue ? 1 : 0) : 0) != 0)
          return;
        self.__pbn__business_type = new ulong?(value);
        self.OnPropertyChanged(nameof (business_type));
      }
    }

    public bool ShouldSerializebusiness_type() => this.__pbn__business_type.HasValue;

    public void Resetbusiness_type() => this.__pbn__business_type = new ulong?();

    [ProtoMember(2)]
    public uint[] messages
    {
      get => this.__pbn__messages;
      set
      {
        FirstTimeMessages self = this;
        // Arrays compare by reference here, so assigning a new array with equal contents still
        // notifies, while editing the current array in place never does.
        if (object.Equals((object) self.__pbn__messages, (object) value))
          return;
        self.__pbn__messages = value;
        self.OnPropertyChanged(nameof (messages));
      }
    }
  }
}
