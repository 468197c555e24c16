/*
 * Defines two protobuf-net message types, one carrying a situation's end time and stayed-late flag
 * and one carrying a callback string for a situation. Each field keeps a nullable backing value,
 * so unset fields read as 0, false or "" yet are left out when written. Setters call
 * OnPropertyChanged only when the stored value changes.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using SolneNia.Shared;
using System;
using System.ComponentModel;

namespace DRASANEX.Draneto.Network
{
  [ProtoContract]
  public class SituationTimeUpdate : BRADATOProtoBuf, IExtensible
  {
    /// <summary>
    /// protobuf-net keeps fields it does not recognise here, so they survive a read and a later
    /// write.
    /// </summary>
    private IExtension __pbn__extensionData;
    private ulong? __pbn__situation_id;
    private ulong? __pbn__end_time;
    private bool? __pbn__has_stayed_late;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public ulong situation_id
    {
      get => this.__pbn__situation_id ?? 0UL;
      set
      {
        // The check reads the backing field, so assigning 0 to an unset field stores it and it is
        // written. The casts to long keep every bit, so equality matches ulong equality.
        if ((long?) this.__pbn__situation_id == (long) value)
          return;
        this.__pbn__situation_id = new ulong?(value);
        this.OnPropertyChanged(nameof (situation_id));
      }
    }

    /// <summary>
    /// protobuf-net calls ShouldSerializeX to decide whether to write a field, so a field is
    /// written only once it has been assigned, even to zero.
    /// </summary>
    public bool ShouldSerializesituation_id() => this.__pbn__situation_id.HasValue;

    /// <summary>
    /// Resetting makes the field unset again without calling OnPropertyChanged, so listeners are
    /// not told.
    /// </summary>
    public void Resetsituation_id() => this.__pbn__situation_id = new ulong?();

    [ProtoMember(2)]
    public ulong end_time
    {
      get => this.__pbn__end_time ?? 0UL;
      set
      {
        if ((long?) this.__pbn__end_time == (long) value)
          return;
        this.__pbn__end_time = new ulong?(value);
        this.OnPropertyChanged(nameof (end_time));
      }
    }

    /// <summary>
    /// For example, after end_time = 0 on a new message this returns true and the zero is written,
    /// while on an untouched message it returns false.
    /// </summary>
    public bool ShouldSerializeend_time() => this.__pbn__end_time.HasValue;

    public void Resetend_time() => this.__pbn__end_time = new ulong?();

    [ProtoMember(3)]
    public bool has_stayed_late
    {
      get => this.__pbn__has_stayed_late ?? false;
      set
      {
        // As with the ids, assigning false while unset stores it and it is written.
        if (this.__pbn__has_stayed_late == value)
          return;
        this.__pbn__has_stayed_late = new bool?(value);
        this.OnPropertyChanged(nameof (has_stayed_late));
      }
    }

    public bool ShouldSerializehas_stayed_late() => this.__pbn__has_stayed_late.HasValue;

    public void Resethas_stayed_late() => this.__pbn__has_stayed_late = new bool?();
  }

  [ProtoContract]
  public class SituationCallbackResponse : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong? __pbn__situation_id;
    private string __pbn__situation_callback;

    /// <summary>
    /// Same extension storage as in SituationTimeUpdate.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public ulong situation_id
    {
      get => this.__pbn__situation_id ?? 0UL;
      set
      {
        if ((long?) this.__pbn__situation_id == (long) value)
          return;
        this.__pbn__situation_id = new ulong?(value);
        this.OnPropertyChanged(nameof (situation_id));
      }
    }

    public bool ShouldSerializesituation_id() => this.__pbn__situation_id.HasValue;

    public void Resetsituation_id() => this.__pbn__situation_id = new ulong?();

    [ProtoMember(2)]
    [DefaultValue("")]
    public string situation_callback
    {
      // Unset reads as "", matching the DefaultValue attribute.
      get => this.__pbn__situation_callback ?? "";
      set
      {
        // Ordinal equality treats two nulls as equal, so assigning null while unset does nothing.
        // Assigning "" while unset stores it and it is written. Assigning null over a stored value
        // clears it and does call OnPropertyChanged.
        if (string.Equals(this.__pbn__situation_callback, value, StringComparison.Ordinal))
          return;
        this.__pbn__situation_callback = value;
        this.OnPropertyChanged(nameof (situation_callback));
      }
    }

    public bool ShouldSerializesituation_callback() => this.__pbn__situation_callback != null;

    /// <summary>
    /// Clears the value without calling OnPropertyChanged.
    /// </summary>
    public void Resetsituation_callback() => this.__pbn__situation_callback = (string) null;
  }
}
