/*
 * Carries a protobuf message that pairs a zone id, written as fixed 64-bit, with a boolean flag,
 * handled by protobuf-net. Each field sits in a nullable backing field so that unset differs from
 * 0 or false. The getters fall back to the default, the ShouldSerialize methods tell the
 * serializer to write only set fields, and the Reset methods return a field to unset. Setters
 * raise OnPropertyChanged only on a real change.
 */
using global::ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
  [ProtoContract]
  public class MinEmployeeReqMetUpdate : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong? __pbn__zone_id;
    private bool? __pbn__minimum_employee_requirements_met;

    IExtension IExtensible.GetExtensionObject(
      bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    /// <summary>
    /// FixedSize makes the id take eight bytes on the wire rather than a varint.
    /// </summary>
    [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
    public ulong zone_id
    {
      get => this.__pbn__zone_id ?? 0UL;
      set
      {
        MinEmployeeReqMetUpdate self = this;
        ulong? zoneId = self.__pbn__zone_id;
        ulong num = value;
        // Assigning 0 while the field is unset stores it, so it is written.
        if ((zoneId.GetValueOrDefault() == num ? (zoneId.HasValue ? 1 : 0) : 0) != 0)
          return;
        self.__pbn__zone_id = new ulong?(value);
        self.OnPropertyChanged(nameof (zone_id));
      }
    }

    public bool ShouldSerializezone_id() => this.__pbn__zone_id.HasValue;

    public void Resetzone_id() => this.__pbn__zone_id = new ulong?();

    [ProtoMember(2)]
    public bool minimum_employee_requirements_met
    {
      get => this.__pbn__minimum_employee_requirements_met ?? false;
      set
      {
        MinEmployeeReqMetUpdate self = this;
        bool? requirementsMet = self.__pbn__minimum_employee_requirements_met;
        bool flag = value;
        // The same holds for false, so the flag goes on the wire.
        if ((requirementsMet.GetValueOrDefault() == flag ? (requirementsMet.HasValue ? 1 : 0) : 0) != 0)
          return;
        self.__pbn__minimum_employee_requirements_met = new bool?(value);
        self.OnPropertyChanged(nameof (minimum_employee_requirements_met));
      }
    }

    public bool ShouldSerializeminimum_employee_requirements_met() => this.__pbn__minimum_employee_requirements_met.HasValue;

    /// <summary>
    /// After this, the getter reads false yet the flag is left off the wire, unlike after assigning
    /// false.
    /// </summary>
    public void Resetminimum_employee_requirements_met() => this.__pbn__minimum_employee_requirements_met = new bool?();
  }
}
