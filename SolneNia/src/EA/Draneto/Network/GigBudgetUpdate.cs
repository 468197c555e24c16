/*
 * Protobuf message with three optional integers, fields 1 to 3, each kept in a nullable backing
 * field so an unset value reads as 0 but is left out on write. Each setter stores the value and
 * calls the base OnPropertyChanged only when it differs from what is stored.
 */
namespace EA.Draneto.Network
{
  [global::ProtoBuf.ProtoContract]
  public class GigBudgetUpdate : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds wire fields that match no ProtoMember here, created on demand through
    /// GetExtensionObject.
    /// </summary>
    private global::ProtoBuf.IExtension __pbn__extensionData;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    private int? __pbn__current_budget;
    [global::ProtoBuf.ProtoMember(1)]
    public int current_budget
    {
      get => __pbn__current_budget ?? default(int);
      set
      {
        var __this = this;
        // The comparison reads the backing field, so assigning 0 to an unset field stores it:
        // the field becomes set, is serialized, and raises a notification.
        if (__pbn__current_budget == value) return;
        __pbn__current_budget = value;
        __this.OnPropertyChanged("current_budget");
      }
    }
    public bool ShouldSerializecurrent_budget()
      => __pbn__current_budget != null;
    /// <summary>
    /// Returns the field to unset without calling OnPropertyChanged, so the getter yields 0 and the
    /// field is skipped on write.
    /// </summary>
    public void Resetcurrent_budget()
      => __pbn__current_budget = default;

    private int? __pbn__vfx_amount;
    [global::ProtoBuf.ProtoMember(2)]
    public int vfx_amount
    {
      get => __pbn__vfx_amount ?? default(int);
      set
      {
        var __this = this;
        // Comparing int? to int means null never equals 0, the same rule as current_budget.
        if (__pbn__vfx_amount == value) return;
        __pbn__vfx_amount = value;
        __this.OnPropertyChanged("vfx_amount");
      }
    }
    public bool ShouldSerializevfx_amount()
      => __pbn__vfx_amount != null;
    public void Resetvfx_amount()
      => __pbn__vfx_amount = default;

    private int? __pbn__current_spent;
    [global::ProtoBuf.ProtoMember(3)]
    public int current_spent
    {
      get => __pbn__current_spent ?? default(int);
      set
      {
        var __this = this;
        if (__pbn__current_spent == value) return;
        __pbn__current_spent = value;
        __this.OnPropertyChanged("current_spent");
      }
    }
    /// <summary>
    /// protobuf-net writes field 3 only when this is true, so a stored 0 is sent while an unset
    /// value is not.
    /// </summary>
    public bool ShouldSerializecurrent_spent()
      => __pbn__current_spent != null;
    public void Resetcurrent_spent()
      => __pbn__current_spent = default;
  }
}
