/*
 * Describes one protobuf record with a name, an optional time and an optional money amount. Each
 * is kept in a nullable backing field so that unset is told apart from "" or 0. The getters hide
 * that difference, reading "" and 0. The ShouldSerialize methods use it to leave unset fields out
 * of the output. The Reset methods return a field to unset without calling OnPropertyChanged.
 */
using ProtoBuf;
using SolneNia.Shared;
using System;
using System.ComponentModel;

#nullable disable
namespace EA.Draneto.Persistence
{
  [ProtoContract()]
  public class EventData_CareerData : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private string __pbn__name;
    private ulong? __pbn__time;
    private ulong? __pbn__money;

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    [DefaultValue("")]
    public string name
    {
      // This getter never returns null, so it cannot show unset apart from ""; ShouldSerializename
      // does.
      get => this.__pbn__name ?? "";
      set
      {
        EventData_CareerData eventDataCareerData = this;
        // This compares the backing field. Assigning "" to an unset name stores it, so it gets
        // written. Assigning null makes it unset again.
        if (string.Equals(this.__pbn__name, value, StringComparison.Ordinal))
          return;
        this.__pbn__name = value;
        eventDataCareerData.OnPropertyChanged(nameof (name));
      }
    }

    public bool ShouldSerializename() => this.__pbn__name != null;

    public void Resetname() => this.__pbn__name = (string) null;

    [ProtoMember(2)]
    public ulong time
    {
      get => this.__pbn__time.GetValueOrDefault();
      set
      {
        EventData_CareerData eventDataCareerData = this;
        // As with money, 0 and unset differ here, so 0 assigned to an unset time is stored.
        if (__pbn__time == value)
          return;
        this.__pbn__time = new ulong?(value);
        eventDataCareerData.OnPropertyChanged(nameof (time));
      }
    }

    public bool ShouldSerializetime() => this.__pbn__time.HasValue;

    public void Resettime() => this.__pbn__time = new ulong?();

    [ProtoMember(3)]
    public ulong money
    {
      get => this.__pbn__money.GetValueOrDefault();
      set
      {
        EventData_CareerData eventDataCareerData = this;
        // Example: money is unset and 0 is assigned. null == 0 is false, so 0 is stored,
        // OnPropertyChanged runs and ShouldSerializemoney becomes true. Assigning 0 again then
        // returns early.
        if (__pbn__money == value)
          return;
        this.__pbn__money = new ulong?(value);
        eventDataCareerData.OnPropertyChanged(nameof (money));
      }
    }

    public bool ShouldSerializemoney() => this.__pbn__money.HasValue;

    public void Resetmoney() => this.__pbn__money = new ulong?();
  }
}
