/*
 * Defines the serialized record of a club for protobuf-net, with each property tagged by a field
 * number and calling OnPropertyChanged from the base type when its setter stores a new value.
 * Optional scalar fields keep a nullable or null backing field so that unset can be told apart
 * from a default value. The matching ShouldSerialize methods let the serializer skip unset fields,
 * and the Reset methods return them to unset. The two required identifiers are always written, and
 * the three lists are created once and filled in place. Fields the contract does not know are kept
 * as extension data.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace EA.Draneto.Persistence
{
  [ProtoContract]
  public class Club : BRADATOProtoBuf, IExtensible
  {
    /// <summary>
    /// Holds fields read from a message that match no tagged member, so they can be written back
    /// out again; GetExtensionObject creates it on demand.
    /// </summary>
    private IExtension __pbn__extensionData;
    private ulong _clubId;
    private string __pbn__name;
    private Network.ResourceKey _icon;
    private string __pbn__description;
    /// <summary>
    /// Nullable backing fields like this one mean unset when null; the public getter maps null to
    /// the default, here false.
    /// </summary>
    private bool? __pbn__invite_only;
    private ulong _leader;
    /// <summary>
    /// May be null; the setter compares by reference, so assigning a new array with equal contents
    /// still raises the change, and editing elements in place raises nothing.
    /// </summary>
    private ulong[] _members;
    private Network.ResourceKey _venueType;
    private uint? __pbn__associated_color;
    private Network.ResourceKey _clubSeed;
    private uint? __pbn__associated_style;
    private MannequinSimData _uniformAdultMale;
    private MannequinSimData _uniformChildMale;
    private MannequinSimData _uniformAdultFemale;
    private MannequinSimData _uniformChildFemale;
    private Club.ClubOutfitSetting? __pbn__outfit_setting;
    private uint? __pbn__member_cap;
    private ulong[] _recentMembers;
    private Club.ClubHangoutSetting? __pbn__hangout_setting;
    private ulong? __pbn__hangout_zone_id;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => 
            Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// Required, so it is written even when its value is 0, which an optional field with a
    /// ShouldSerialize method would not be.
    /// </summary>
    [ProtoMember(1, IsRequired=true)]
    public ulong club_id
    {
      get => _clubId;
      set
      {
        if (_clubId == value)
          return;
        _clubId = value;
        OnPropertyChanged("club_id");
      }
    }

    [ProtoMember(2)]
    [DefaultValue("")]
    public string name
    {
      // An unset name reads as the empty string, the same value DefaultValue declares, so readers
      // never see null.
      get => __pbn__name ?? "";
      set
      {
        // Ordinal compare against the raw field: setting "" on an unset name stores "" and makes
        // ShouldSerializename true, though the getter already returned "". Setting null clears it
        // like Resetname but also raises the change.
        if (string.Equals(__pbn__name, value, System.StringComparison.Ordinal))
          return;
        __pbn__name = value;
        OnPropertyChanged("name");
      }
    }

    /// <summary>
    /// protobuf-net calls ShouldSerialize plus the member name to decide whether to write that
    /// member; here only a stored string is written.
    /// </summary>
    public bool ShouldSerializename() => 
            __pbn__name != null;

    /// <summary>
    /// Clears to unset, after which the getter reads "" again.
    /// </summary>
    public void Resetname() => 
            __pbn__name = null;

    [ProtoMember(3)]
    public Network.ResourceKey icon
    {
      get => _icon;
      set
      {
        // Static Equals copes with null on either side; whether two keys compare equal by value
        // depends on ResourceKey's own Equals.
        if (Equals(_icon, value))
          return;
        _icon = value;
        OnPropertyChanged("icon");
      }
    }

    [ProtoMember(4)]
    [DefaultValue("")]
    public string description
    {
      get => __pbn__description ?? "";
      set
      {
        if (string.Equals(__pbn__description, value, System.StringComparison.Ordinal))
          return;
        __pbn__description = value;
        OnPropertyChanged("description");
      }
    }

    public bool ShouldSerializedescription() => 
            __pbn__description != null;

    public void Resetdescription() => 
            __pbn__description = null;

    [ProtoMember(5)]
    public bool invite_only
    {
      get => __pbn__invite_only != null && __pbn__invite_only.GetValueOrDefault();
      set
      {
        // Compares with the stored field, not the getter, so setting false while unset stores it
        // and it is written. The same holds for the other optional numbers and enums when set to
        // their default.
        if (__pbn__invite_only == value)
          return;
        __pbn__invite_only = value;
        OnPropertyChanged("invite_only");
      }
    }

    public bool ShouldSerializeinvite_only() => 
            __pbn__invite_only != null;

    public void Resetinvite_only() => 
            __pbn__invite_only = null;

    /// <summary>
    /// FixedSize writes the id as 8 bytes every time; as a varint a value at or above 2^56 would
    /// take 9 or 10 bytes, while small values would take fewer.
    /// </summary>
    [ProtoMember(6, IsRequired=true, DataFormat=DataFormat.FixedSize)]
    public ulong leader
    {
      get => _leader;
      set
      {
        if (_leader == value)
          return;
        _leader = value;
        OnPropertyChanged("leader");
      }
    }

    /// <summary>
    /// FixedSize applies to each element, so every member id takes 8 bytes on the wire.
    /// </summary>
    [ProtoMember(7, DataFormat=DataFormat.FixedSize)]
    public ulong[] members
    {
      get => _members;
      set
      {
        if (Equals(_members, value))
          return;
        _members = value;
        OnPropertyChanged("members");
      }
    }

    [ProtoMember(8)]
    public Network.ResourceKey venue_type
    {
      get => _venueType;
      set
      {
        if (Equals(_venueType, value))
          return;
        _venueType = value;
        OnPropertyChanged("venue_type");
      }
    }

    /// <summary>
    /// Tag numbers jump from 8 to 11 because 9 and 10 belong to the lists declared further down.
    /// </summary>
    [ProtoMember(11)]
    public uint associated_color
    {
      // Unset reads as 0, so callers cannot tell unset from a stored 0 without
      // ShouldSerializeassociated_color.
      get => __pbn__associated_color.GetValueOrDefault();
      set
      {
        if (__pbn__associated_color == value)
          return;
        __pbn__associated_color = value;
        OnPropertyChanged("associated_color");
      }
    }

    public bool ShouldSerializeassociated_color() => 
            __pbn__associated_color != null;

    public void Resetassociated_color() => 
            __pbn__associated_color = null;

    [ProtoMember(12)]
    public Network.ResourceKey club_seed
    {
      get => _clubSeed;
      set
      {
        if (Equals(_clubSeed, value))
          return;
        _clubSeed = value;
        OnPropertyChanged("club_seed");
      }
    }

    [ProtoMember(14)]
    public uint associated_style
    {
      get => __pbn__associated_style.GetValueOrDefault();
      set
      {
        if (__pbn__associated_style == value)
          return;
        __pbn__associated_style = value;
        OnPropertyChanged("associated_style");
      }
    }

    public bool ShouldSerializeassociated_style() => 
            __pbn__associated_style != null;

    public void Resetassociated_style() => 
            __pbn__associated_style = null;

    /// <summary>
    /// Each uniform slot is a separate nested message, null until assigned; static Equals means
    /// assigning null to an empty slot raises nothing.
    /// </summary>
    [ProtoMember(15)]
    public MannequinSimData club_uniform_adult_male
    {
      get => _uniformAdultMale;
      set
      {
        if (Equals(_uniformAdultMale, value))
          return;
        _uniformAdultMale = value;
        OnPropertyChanged("club_uniform_adult_male");
      }
    }

    [ProtoMember(16)]
    public MannequinSimData club_uniform_child_male
    {
      get => _uniformChildMale;
      set
      {
        if (Equals(_uniformChildMale, value))
          return;
        _uniformChildMale = value;
        OnPropertyChanged("club_uniform_child_male");
      }
    }

    [ProtoMember(17)]
    public MannequinSimData club_uniform_adult_female
    {
      get => _uniformAdultFemale;
      set
      {
        if (Equals(_uniformAdultFemale, value))
          return;
        _uniformAdultFemale = value;
        OnPropertyChanged("club_uniform_adult_female");
      }
    }

    [ProtoMember(18)]
    public MannequinSimData club_uniform_child_female
    {
      get => _uniformChildFemale;
      set
      {
        if (Equals(_uniformChildFemale, value))
          return;
        _uniformChildFemale = value;
        OnPropertyChanged("club_uniform_child_female");
      }
    }

    [ProtoMember(19)]
    [DefaultValue(Club.ClubOutfitSetting.NO_OUTFIT)]
    public Club.ClubOutfitSetting outfit_setting
    {
      // Unset reads as NO_OUTFIT, which is also enum value 0, so an unset field and a stored
      // NO_OUTFIT look the same to callers.
      get => __pbn__outfit_setting != null ? __pbn__outfit_setting.GetValueOrDefault() : Club.ClubOutfitSetting.NO_OUTFIT;
      set
      {
        if (__pbn__outfit_setting == value)
          return;
        __pbn__outfit_setting = value;
        OnPropertyChanged("outfit_setting");
      }
    }

    public bool ShouldSerializeoutfit_setting() => 
            __pbn__outfit_setting != null;

    public void Resetoutfit_setting() => 
            __pbn__outfit_setting = null;

    [ProtoMember(20)]
    public uint member_cap
    {
      // An unset cap reads as 0; this type only stores the cap and does not check members against
      // it.
      get => __pbn__member_cap.GetValueOrDefault();
      set
      {
        if (__pbn__member_cap == value)
          return;
        __pbn__member_cap = value;
        OnPropertyChanged("member_cap");
      }
    }

    public bool ShouldSerializemember_cap() => 
            __pbn__member_cap != null;

    public void Resetmember_cap() => 
            __pbn__member_cap = null;

    /// <summary>
    /// Same handling as members: fixed 8-byte elements, reference comparison in the setter, null
    /// when unset.
    /// </summary>
    [ProtoMember(21, DataFormat=DataFormat.FixedSize)]
    public ulong[] recent_members
    {
      get => _recentMembers;
      set
      {
        if (Equals(_recentMembers, value))
          return;
        _recentMembers = value;
        OnPropertyChanged("recent_members");
      }
    }

    [ProtoMember(22)]
    [DefaultValue(Club.ClubHangoutSetting.NO_HANGOUT)]
    public Club.ClubHangoutSetting hangout_setting
    {
      // Unset reads as NO_HANGOUT, the enum's 0 value, matching the declared DefaultValue.
      get => __pbn__hangout_setting != null ? __pbn__hangout_setting.GetValueOrDefault() : Club.ClubHangoutSetting.NO_HANGOUT;
      set
      {
        if (__pbn__hangout_setting == value)
          return;
        __pbn__hangout_setting = value;
        OnPropertyChanged("hangout_setting");
      }
    }

    public bool ShouldSerializehangout_setting() => 
            __pbn__hangout_setting != null;

    public void Resethangout_setting() => 
            __pbn__hangout_setting = null;

    [ProtoMember(23, DataFormat=DataFormat.FixedSize)]
    public ulong hangout_zone_id
    {
      // The explicit null check yields 0, the same result GetValueOrDefault alone would give.
      get => __pbn__hangout_zone_id != null ? __pbn__hangout_zone_id.GetValueOrDefault() : 0UL;
      set
      {
        if (__pbn__hangout_zone_id == value)
          return;
        __pbn__hangout_zone_id = value;
        OnPropertyChanged("hangout_zone_id");
      }
    }

    public bool ShouldSerializehangout_zone_id() => 
            __pbn__hangout_zone_id != null;

    public void Resethangout_zone_id() => 
            __pbn__hangout_zone_id = null;

    /// <summary>
    /// Get-only and created with the object, so it is never null; protobuf-net adds decoded items
    /// to this existing list, so deserializing into an instance that already holds items appends to
    /// them, and list edits raise no OnPropertyChanged.
    /// </summary>
    [ProtoMember(9)]
    public List<Network.ClubCriteria> membership_criteria { get; } = 
        new List<Network.ClubCriteria>();

    [ProtoMember(10)]
    public List<Network.ClubConductRule> club_rules { get; } = 
        new List<Network.ClubConductRule>();

    [ProtoMember(13)]
    public List<BucksData> bucks_data { get; } = new List<BucksData>();

    /// <summary>
    /// Enum members are written as their numbers, so renaming a member keeps stored data readable
    /// but renumbering one does not.
    /// </summary>
    [ProtoContract]
    public enum ClubOutfitSetting
    {
      NO_OUTFIT = 0,
      STYLE = 1,
      COLOR = 2,
      OUTFIT_OVERRIDE = 3,
    }

    [ProtoContract]
    public enum ClubHangoutSetting
    {
      NO_HANGOUT = 0,
      VENUE = 1,
      LOT = 2,
    }
  }
}
