/*
 * Groups scalar query fields, a paging string and a repeated list of SocialWallCommentMessage
 * entries into one protobuf-net contract. Scalars sit in nullable or reference backing fields
 * where null means unset. Getters fill in 0, false or "", and setters skip equal values, otherwise
 * storing them and calling OnPropertyChanged. ShouldSerialize and Reset pairs read and clear the
 * unset state. The list is created with the object and can only be changed in place, not replaced.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using SolneNia.Shared;
using EA.Draneto.Network;

namespace EA.Draneto.Network
{
  [ProtoContract]
  public class SocialGetWallCommentsMessage : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong? __pbn__nucleusid;
    private byte[] __pbn__gallery_id;
    private byte[] __pbn__starting_uuid;
    private uint? __pbn__num_results;
    private bool? __pbn__hidden;
    private bool? __pbn__exclude_reported;
    /// <summary>
    /// Null means unset; the getter turns it into "".
    /// </summary>
    private string __pbn__nextToken;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public ulong nucleusid
    {
      get => this.__pbn__nucleusid ?? 0UL;
      set
      {
        var oldValue = __pbn__nucleusid;
        if (oldValue == value)
          return;
        this.__pbn__nucleusid = new ulong?(value);
        this.OnPropertyChanged(nameof (nucleusid));
      }
    }

    public bool ShouldSerializenucleusid() => this.__pbn__nucleusid.HasValue;

    public void Resetnucleusid() => this.__pbn__nucleusid = new ulong?();

    [ProtoMember(2)]
    public byte[] gallery_id
    {
      get => this.__pbn__gallery_id;
      set
      {
        // Reference comparison applies: a fresh array with the same bytes notifies, and in-place
        // edits do not. The same holds for starting_uuid.
        var oldValue = gallery_id;
        if (object.Equals((object) oldValue, (object) value))
          return;
        this.__pbn__gallery_id = value;
        this.OnPropertyChanged(nameof (gallery_id));
      }
    }

    public bool ShouldSerializegallery_id() => this.__pbn__gallery_id != null;

    public void Resetgallery_id() => this.__pbn__gallery_id = (byte[]) null;

    [ProtoMember(3)]
    public byte[] starting_uuid
    {
      get => this.__pbn__starting_uuid;
      set
      {
        var oldValue = starting_uuid;
        if (object.Equals((object) oldValue, (object) value))
          return;
        this.__pbn__starting_uuid = value;
        this.OnPropertyChanged(nameof (starting_uuid));
      }
    }

    public bool ShouldSerializestarting_uuid() => this.__pbn__starting_uuid != null;

    public void Resetstarting_uuid() => this.__pbn__starting_uuid = (byte[]) null;

    [ProtoMember(4)]
    public uint num_results
    {
      get => this.__pbn__num_results ?? 0U;
      set
      {
        // Unset reads as 0. Setting 0 on an unset field stores it, so an explicit 0 is written.
        var oldValue = __pbn__num_results;
        if (oldValue == value)
          return;
        this.__pbn__num_results = new uint?(value);
        this.OnPropertyChanged(nameof (num_results));
      }
    }

    public bool ShouldSerializenum_results() => this.__pbn__num_results.HasValue;

    public void Resetnum_results() => this.__pbn__num_results = new uint?();

    /// <summary>
    /// Field number 6 follows 4 because 5 belongs to messages, declared at the end of the class.
    /// Numbers come from ProtoMember, not from declaration order.
    /// </summary>
    [ProtoMember(6)]
    public bool hidden
    {
      get => this.__pbn__hidden ?? false;
      set
      {
        // Setting false on an unset field stores it, so false is written; the same applies to
        // exclude_reported.
        var oldValue = __pbn__hidden;
        if (oldValue == value)
          return;
        this.__pbn__hidden = new bool?(value);
        this.OnPropertyChanged(nameof (hidden));
      }
    }

    public bool ShouldSerializehidden() => this.__pbn__hidden.HasValue;

    public void Resethidden() => this.__pbn__hidden = new bool?();

    [ProtoMember(7)]
    public bool exclude_reported
    {
      get => this.__pbn__exclude_reported ?? false;
      set
      {
        var oldValue = __pbn__exclude_reported;
        if (oldValue == value)
          return;
        this.__pbn__exclude_reported = new bool?(value);
        this.OnPropertyChanged(nameof (exclude_reported));
      }
    }

    public bool ShouldSerializeexclude_reported() => this.__pbn__exclude_reported.HasValue;

    public void Resetexclude_reported() => this.__pbn__exclude_reported = new bool?();

    [DefaultValue("")]
    [ProtoMember(8)]
    public string nextToken
    {
      get => this.__pbn__nextToken ?? "";
      set
      {
        // An unset nextToken and "" both read as "". Assigning "" to an unset field still stores
        // it and notifies, and ShouldSerializenextToken then returns true.
        if (string.Equals(this.__pbn__nextToken, value, StringComparison.Ordinal))
          return;
        this.__pbn__nextToken = value;
        this.OnPropertyChanged(nameof (nextToken));
      }
    }

    public bool ShouldSerializenextToken() => this.__pbn__nextToken != null;

    /// <summary>
    /// Returns nextToken to unset without calling OnPropertyChanged.
    /// </summary>
    public void ResetnextToken() => this.__pbn__nextToken = (string) null;

    /// <summary>
    /// Get-only and filled at construction, so the list is never null. Add, Remove and Clear call
    /// no OnPropertyChanged, and there is no ShouldSerialize method for it.
    /// </summary>
    [ProtoMember(5)]
    public List<SocialWallCommentMessage> messages { get; } = new List<SocialWallCommentMessage>();
  }
}
