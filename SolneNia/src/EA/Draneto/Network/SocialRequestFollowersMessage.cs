/*
 * A protobuf-net contract with a player id, a string id, a prev_last_persona string and a
 * num_request count, each in a nullable or reference backing field where null means unset. Getters
 * return 0 or "" when unset, and setters skip equal values, otherwise storing them and calling
 * OnPropertyChanged. Every field has a ShouldSerialize and Reset pair.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using SolneNia.Shared;
using EA.Draneto.Network;

namespace EA.Draneto.Network
{
  [ProtoContract]
  public class SocialRequestFollowersMessage : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong? __pbn__playerid;
    private string __pbn__id;
    private string __pbn__prev_last_persona;
    private uint? __pbn__num_request;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public ulong playerid
    {
      get => this.__pbn__playerid ?? 0UL;
      set
      {
        // Assigning 0 while unset stores it, so the field is in the output.
        var oldValue = __pbn__playerid;
        if (oldValue == value)
          return;
        this.__pbn__playerid = new ulong?(value);
        this.OnPropertyChanged(nameof (playerid));
      }
    }

    public bool ShouldSerializeplayerid() => this.__pbn__playerid.HasValue;

    public void Resetplayerid() => this.__pbn__playerid = new ulong?();

    [DefaultValue("")]
    [ProtoMember(2)]
    public string id
    {
      get => this.__pbn__id ?? "";
      set
      {
        // The comparison is ordinal against the backing field, so going from unset to "" counts as
        // a change and is stored.
        if (string.Equals(this.__pbn__id, value, StringComparison.Ordinal))
          return;
        this.__pbn__id = value;
        this.OnPropertyChanged(nameof (id));
      }
    }

    public bool ShouldSerializeid() => this.__pbn__id != null;

    public void Resetid() => this.__pbn__id = (string) null;

    [DefaultValue("")]
    [ProtoMember(3)]
    public string prev_last_persona
    {
      // Like id, null means unset and reads as ""; ShouldSerializeprev_last_persona is the way to
      // see whether a value was set.
      get => this.__pbn__prev_last_persona ?? "";
      set
      {
        if (string.Equals(this.__pbn__prev_last_persona, value, StringComparison.Ordinal))
          return;
        this.__pbn__prev_last_persona = value;
        this.OnPropertyChanged(nameof (prev_last_persona));
      }
    }

    public bool ShouldSerializeprev_last_persona() => this.__pbn__prev_last_persona != null;

    /// <summary>
    /// Clears to unset without a notification.
    /// </summary>
    public void Resetprev_last_persona() => this.__pbn__prev_last_persona = (string) null;

    [ProtoMember(4)]
    public uint num_request
    {
      // Example: after Resetnum_request the getter gives 0 and ShouldSerializenum_request is
      // false. Setting 20 stores 20 and notifies, and setting 20 again returns early.
      get => this.__pbn__num_request ?? 0U;
      set
      {
        // Setting 0 on an unset field stores it, so 0 is written.
        var oldValue = __pbn__num_request;
        if (oldValue == value)
          return;
        this.__pbn__num_request = new uint?(value);
        this.OnPropertyChanged(nameof (num_request));
      }
    }

    public bool ShouldSerializenum_request() => this.__pbn__num_request.HasValue;

    public void Resetnum_request() => this.__pbn__num_request = new uint?();
  }
}
