/*
 * Defines protobuf-net message contracts, each a class deriving from BRADATOProtoBuf that holds a
 * few fields keyed by the numbers in ProtoMember. Required fields use plain backing fields and are
 * always written. Optional scalars use nullable backing fields, and their ShouldSerialize and
 * Reset methods let protobuf-net decide whether to write them and let callers clear them. Every
 * setter compares the new value with the stored one; only when they differ does it store the value
 * and call the inherited OnPropertyChanged with the property's name. Each class also keeps an
 * extension object through IExtensible, so fields read from input that the contract does not
 * declare can be held.
 */
namespace EA.Draneto.Network {
  [global::ProtoBuf.ProtoContract()]
  public class SetRetailDailyNetProfit : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible {
    /// <summary>
    /// Starts null. GetExtensionObject below creates it only when called with createIfMissing true.
    /// protobuf-net uses it to keep fields from input whose numbers this contract does not declare,
    /// so they can be written back out with the message.
    /// </summary>
    private global::ProtoBuf.IExtension __pbn__extensionData;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// Required int field 1 is written every time, even when it holds 0. Because int goes on the
    /// wire as a varint, a negative value such as -5 is sign-extended and takes ten bytes.
    /// </summary>
    private int __pbn__daily_retail_net_profit = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int daily_retail_net_profit
    {
      get { return __pbn__daily_retail_net_profit; }
      // Stores and notifies only when the value differs, so assigning 250 twice in a row calls
      // OnPropertyChanged once.
      set { var sh = this; if (sh.__pbn__daily_retail_net_profit != (value)) { sh.__pbn__daily_retail_net_profit = (value); sh.OnPropertyChanged("daily_retail_net_profit"); } }
    }

  }

  [global::ProtoBuf.ProtoContract()]
  public class SetRetailStoreOpen : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// is_open is required and is always written. time_opened below is optional and is only written
    /// once it has been assigned or read from input.
    /// </summary>
    private bool __pbn__is_open = default(bool);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public bool is_open
    {
      get { return __pbn__is_open; }
      set { var sh = this; if (sh.__pbn__is_open != (value)) { sh.__pbn__is_open = (value); sh.OnPropertyChanged("is_open"); } }
    }

    private uint? __pbn__time_opened;
    [global::ProtoBuf.ProtoMember(2)]
    public uint time_opened
    {
      get { return __pbn__time_opened ?? default(uint); }
      // The check compares the backing field, so assigning 0 to an unset field stores it and it
      // goes on the wire. Every optional scalar below behaves the same way.
      set { var sh = this; if (sh.__pbn__time_opened != (value)) { sh.__pbn__time_opened = value; sh.OnPropertyChanged("time_opened"); } }
    }
    public bool ShouldSerializetime_opened() => __pbn__time_opened != null;
    /// <summary>
    /// Setting the field back to null is the only way to stop it being written after any
    /// assignment. This includes an assignment of 0, which the getter cannot tell apart from unset.
    /// </summary>
    public void Resettime_opened() => __pbn__time_opened = null;
  }

  [global::ProtoBuf.ProtoContract()]
  public class SetAura : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// Starts as default(Vector3) and is required, so it is written whatever it holds.
    /// </summary>
    private global::EA.Draneto.Network.Vector3 __pbn__color = default(global::EA.Draneto.Network.Vector3);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public global::EA.Draneto.Network.Vector3 color
    {
      get { return __pbn__color; }
      // object.Equals returns true for the same reference, so reassigning the instance already
      // held changes nothing. For a different instance it defers to that instance's Equals.
      set { var sh = this; if (!object.Equals((object)sh.__pbn__color, (object)value)) { sh.__pbn__color = (value); sh.OnPropertyChanged("color"); } }
    }

    private float __pbn__opacity = default(float);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public float opacity
    {
      get { return __pbn__opacity; }
      // Because NaN != NaN is true, assigning NaN stores it and calls OnPropertyChanged every
      // time, even when NaN is already held. Assigning -0.0f over 0.0f counts as no change, so the
      // stored sign of zero stays as it was.
      set { var sh = this; if (sh.__pbn__opacity != (value)) { sh.__pbn__opacity = (value); sh.OnPropertyChanged("opacity"); } }
    }

  }

  [global::ProtoBuf.ProtoContract()]
  public class SetSimHeadline : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// Unlike the fields above, headline has no IsRequired flag. A message read without field 1
    /// leaves it at the default(LocalizedString) assigned here.
    /// </summary>
    private global::EA.Draneto.Network.LocalizedString __pbn__headline = default(global::EA.Draneto.Network.LocalizedString);
    [global::ProtoBuf.ProtoMember(1)]
    public global::EA.Draneto.Network.LocalizedString headline
    {
      get { return __pbn__headline; }
      set { var sh = this; if (!object.Equals((object)sh.__pbn__headline, (object)value)) { sh.__pbn__headline = (value); sh.OnPropertyChanged("headline"); } }
    }

  }

  [global::ProtoBuf.ProtoContract()]
  public class SetLinkedSims : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    private ulong[] __pbn__linked_sim_ids;
    /// <summary>
    /// FixedSize writes each id as a fixed 8-byte value instead of a varint. An id of 1 then costs
    /// 8 bytes, but no id ever costs more than 8, where a large varint would need up to 10.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong[] linked_sim_ids
    {
      get { return __pbn__linked_sim_ids; }
      // Arrays compare by reference here. A new array with the same ids still stores and notifies,
      // while changing elements of the stored array in place does neither.
      set { var sh = this; if (!object.Equals((object)sh.__pbn__linked_sim_ids, (object)value)) { sh.__pbn__linked_sim_ids = (value); sh.OnPropertyChanged("linked_sim_ids"); } }
    }

  }

  [global::ProtoBuf.ProtoContract()]
  public class SetVFXMask : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    private ulong? __pbn__vfx_mask;
    [global::ProtoBuf.ProtoMember(1)]
    public ulong vfx_mask
    {
      // This reads 0 both when the mask is unset and when it was sent as 0. Any assigned value, or
      // a value read from input, makes the field serialize.
      get { return __pbn__vfx_mask ?? default(ulong); }
      set { var sh = this; if (sh.__pbn__vfx_mask != (value)) { sh.__pbn__vfx_mask = value; sh.OnPropertyChanged("vfx_mask"); } }
    }
    /// <summary>
    /// protobuf-net finds this method by its name and writes field 1 only when it returns true.
    /// That happens after any assignment or after the field is read from input.
    /// </summary>
    public bool ShouldSerializevfx_mask() => __pbn__vfx_mask != null;
    public void Resetvfx_mask() => __pbn__vfx_mask = null;
  }

  [global::ProtoBuf.ProtoContract()]
  public class SetExcludeVFXMask : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    private ulong? __pbn__exclude_vfx_mask;
    [global::ProtoBuf.ProtoMember(1)]
    public ulong exclude_vfx_mask
    {
      // Same shape as vfx_mask in SetVFXMask: unset and 0 both read as 0, and only
      // ShouldSerializeexclude_vfx_mask tells them apart.
      get { return __pbn__exclude_vfx_mask ?? default(ulong); }
      set { var sh = this; if (sh.__pbn__exclude_vfx_mask != (value)) { sh.__pbn__exclude_vfx_mask = value; sh.OnPropertyChanged("exclude_vfx_mask"); } }
    }
    public bool ShouldSerializeexclude_vfx_mask() => __pbn__exclude_vfx_mask != null;
    public void Resetexclude_vfx_mask() => __pbn__exclude_vfx_mask = null;
  }

  [global::ProtoBuf.ProtoContract()]
  public class StartEnsemble : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    private ulong? __pbn__ensemble_id;
    [global::ProtoBuf.ProtoMember(1)]
    public ulong ensemble_id
    {
      get { return __pbn__ensemble_id ?? default(ulong); }
      set { var sh = this; if (sh.__pbn__ensemble_id != (value)) { sh.__pbn__ensemble_id = value; sh.OnPropertyChanged("ensemble_id"); } }
    }
    /// <summary>
    /// True after any assignment to ensemble_id, including 0, or after field 1 is read. False on a
    /// new instance and after Resetensemble_id.
    /// </summary>
    public bool ShouldSerializeensemble_id() => __pbn__ensemble_id != null;
    public void Resetensemble_id() => __pbn__ensemble_id = null;
  }

  [global::ProtoBuf.ProtoContract()]
  public class UpdateEnsemble : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// These are the numbers written for field 1 of UpdateEnsemble, so REMOVE_MEMBER goes on the
    /// wire as 1. ADD_MEMBER, as 0, matches the getter's fallback.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public enum UpdateType {
      ADD_MEMBER = 0,
      REMOVE_MEMBER = 1,
    }

    /// <summary>
    /// Null means update_type was never set or read. ADD_MEMBER is 0 and is also the declared
    /// default, so an unset field reads as an add. Assigning ADD_MEMBER to an unset field stores
    /// it, so it is written.
    /// </summary>
    private UpdateEnsemble.UpdateType? __pbn__update_type;
    [global::ProtoBuf.ProtoMember(1)]
    [global::System.ComponentModel.DefaultValue(UpdateEnsemble.UpdateType.ADD_MEMBER)]
    public UpdateEnsemble.UpdateType update_type
    {
      get { return __pbn__update_type ?? UpdateEnsemble.UpdateType.ADD_MEMBER; }
      set { var sh = this; if (sh.__pbn__update_type != (value)) { sh.__pbn__update_type = value; sh.OnPropertyChanged("update_type"); } }
    }
    public bool ShouldSerializeupdate_type() => __pbn__update_type != null;
    /// <summary>
    /// After Reset the getter reads ADD_MEMBER and field 1 is left out. A message that held
    /// REMOVE_MEMBER and is then reset reads as an add.
    /// </summary>
    public void Resetupdate_type() => __pbn__update_type = null;

    /// <summary>
    /// ensemble_id and sim_id are independent optionals. A message can carry either, both or
    /// neither, and each reads as 0 when absent.
    /// </summary>
    private ulong? __pbn__ensemble_id;
    [global::ProtoBuf.ProtoMember(2)]
    public ulong ensemble_id
    {
      get { return __pbn__ensemble_id ?? default(ulong); }
      set { var sh = this; if (sh.__pbn__ensemble_id != (value)) { sh.__pbn__ensemble_id = value; sh.OnPropertyChanged("ensemble_id"); } }
    }
    public bool ShouldSerializeensemble_id() => __pbn__ensemble_id != null;
    public void Resetensemble_id() => __pbn__ensemble_id = null;

    private ulong? __pbn__sim_id;
    [global::ProtoBuf.ProtoMember(3)]
    public ulong sim_id
    {
      get { return __pbn__sim_id ?? default(ulong); }
      set { var sh = this; if (sh.__pbn__sim_id != (value)) { sh.__pbn__sim_id = value; sh.OnPropertyChanged("sim_id"); } }
    }
    /// <summary>
    /// Checked separately from ensemble_id, so the message can be written with only one of the two
    /// ids present.
    /// </summary>
    public bool ShouldSerializesim_id() => __pbn__sim_id != null;
    public void Resetsim_id() => __pbn__sim_id = null;
  }

  [global::ProtoBuf.ProtoContract()]
  public class SetDisplayNumber : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// Not FixedSize, so each uint goes as a varint: 5 takes one byte and 300 takes two. As with
    /// linked_sim_ids, the setter compares arrays by reference.
    /// </summary>
    private uint[] __pbn__number;
    [global::ProtoBuf.ProtoMember(1)]
    public uint[] number
    {
      get { return __pbn__number; }
      set { var sh = this; if (!object.Equals((object)sh.__pbn__number, (object)value)) { sh.__pbn__number = (value); sh.OnPropertyChanged("number"); } }
    }

  }

  [global::ProtoBuf.ProtoContract()]
  public class SetOverrideDialogPitch : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    private float? __pbn__pitch;
    [global::ProtoBuf.ProtoMember(1)]
    public float pitch
    {
      get { return __pbn__pitch ?? default(float); }
      // The lifted != on float? is true for null against any value and for NaN against a stored
      // NaN. So the first assignment of any value, and every NaN assignment, stores and notifies.
      set { var sh = this; if (sh.__pbn__pitch != (value)) { sh.__pbn__pitch = value; sh.OnPropertyChanged("pitch"); } }
    }
    public bool ShouldSerializepitch() => __pbn__pitch != null;
    public void Resetpitch() => __pbn__pitch = null;

    private bool? __pbn__override_fast_speed;
    [global::ProtoBuf.ProtoMember(2)]
    public bool override_fast_speed
    {
      get { return __pbn__override_fast_speed ?? default(bool); }
      // Setting this to false on an unset field stores it, so false is written.
      set { var sh = this; if (sh.__pbn__override_fast_speed != (value)) { sh.__pbn__override_fast_speed = value; sh.OnPropertyChanged("override_fast_speed"); } }
    }
    /// <summary>
    /// Lets a message carry pitch without override_fast_speed, or the other way round, since each
    /// optional has its own check.
    /// </summary>
    public bool ShouldSerializeoverride_fast_speed() => __pbn__override_fast_speed != null;
    public void Resetoverride_fast_speed() => __pbn__override_fast_speed = null;
  }

  [global::ProtoBuf.ProtoContract()]
  public class InitCameraShake : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// The required duration is written even at 0. The four fields after it are optional, and each
    /// is written only once it is set or read.
    /// </summary>
    private float __pbn__duration = default(float);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public float duration
    {
      get { return __pbn__duration; }
      set { var sh = this; if (sh.__pbn__duration != (value)) { sh.__pbn__duration = (value); sh.OnPropertyChanged("duration"); } }
    }

    private float? __pbn__frequency;
    [global::ProtoBuf.ProtoMember(2)]
    public float frequency
    {
      get { return __pbn__frequency ?? default(float); }
      set { var sh = this; if (sh.__pbn__frequency != (value)) { sh.__pbn__frequency = value; sh.OnPropertyChanged("frequency"); } }
    }
    public bool ShouldSerializefrequency() => __pbn__frequency != null;
    /// <summary>
    /// Reset clears only frequency; amplitude, octaves and fade_multiplier keep whatever state they
    /// have.
    /// </summary>
    public void Resetfrequency() => __pbn__frequency = null;

    private float? __pbn__amplitude;
    [global::ProtoBuf.ProtoMember(3)]
    public float amplitude
    {
      get { return __pbn__amplitude ?? default(float); }
      set { var sh = this; if (sh.__pbn__amplitude != (value)) { sh.__pbn__amplitude = value; sh.OnPropertyChanged("amplitude"); } }
    }
    public bool ShouldSerializeamplitude() => __pbn__amplitude != null;
    public void Resetamplitude() => __pbn__amplitude = null;

    private uint? __pbn__octaves;
    [global::ProtoBuf.ProtoMember(4)]
    public uint octaves
    {
      // The getter reads 0 for an unset octaves, so a caller that needs to know whether it was
      // sent must call ShouldSerializeoctaves rather than compare with 0.
      get { return __pbn__octaves ?? default(uint); }
      set { var sh = this; if (sh.__pbn__octaves != (value)) { sh.__pbn__octaves = value; sh.OnPropertyChanged("octaves"); } }
    }
    public bool ShouldSerializeoctaves() => __pbn__octaves != null;
    public void Resetoctaves() => __pbn__octaves = null;

    private float? __pbn__fade_multiplier;
    [global::ProtoBuf.ProtoMember(5)]
    public float fade_multiplier
    {
      get { return __pbn__fade_multiplier ?? default(float); }
      set { var sh = this; if (sh.__pbn__fade_multiplier != (value)) { sh.__pbn__fade_multiplier = value; sh.OnPropertyChanged("fade_multiplier"); } }
    }
    public bool ShouldSerializefade_multiplier() => __pbn__fade_multiplier != null;
    /// <summary>
    /// Clearing this puts fade_multiplier back to reading 0 and drops field 5 from the output; the
    /// required duration is still written.
    /// </summary>
    public void Resetfade_multiplier() => __pbn__fade_multiplier = null;
  }

  [global::ProtoBuf.ProtoContract()]
  public class SetCallToAction : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// Fields 1 to 4 are required and always written, and tutorial_text as field 5 is optional.
    /// color and opacity have the same numbers and types as in SetAura, with speed and thickness
    /// added.
    /// </summary>
    private global::EA.Draneto.Network.Vector3 __pbn__color = default(global::EA.Draneto.Network.Vector3);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public global::EA.Draneto.Network.Vector3 color
    {
      get { return __pbn__color; }
      // Same object.Equals rule as SetAura.color: the same instance is no change, and a different
      // one defers to its own Equals.
      set { var sh = this; if (!object.Equals((object)sh.__pbn__color, (object)value)) { sh.__pbn__color = (value); sh.OnPropertyChanged("color"); } }
    }

    private float __pbn__opacity = default(float);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public float opacity
    {
      get { return __pbn__opacity; }
      set { var sh = this; if (sh.__pbn__opacity != (value)) { sh.__pbn__opacity = (value); sh.OnPropertyChanged("opacity"); } }
    }

    private float __pbn__speed = default(float);
    [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
    public float speed
    {
      get { return __pbn__speed; }
      // Same float rule as opacity: NaN always counts as a change, and -0.0f over 0.0f does not.
      set { var sh = this; if (sh.__pbn__speed != (value)) { sh.__pbn__speed = (value); sh.OnPropertyChanged("speed"); } }
    }

    private float __pbn__thickness = default(float);
    [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
    public float thickness
    {
      get { return __pbn__thickness; }
      set { var sh = this; if (sh.__pbn__thickness != (value)) { sh.__pbn__thickness = (value); sh.OnPropertyChanged("thickness"); } }
    }

    /// <summary>
    /// A message read without field 5 leaves tutorial_text at the default assigned here, while
    /// fields 1 to 4 still take their read values.
    /// </summary>
    private global::EA.Draneto.Network.LocalizedString __pbn__tutorial_text = default(global::EA.Draneto.Network.LocalizedString);
    [global::ProtoBuf.ProtoMember(5)]
    public global::EA.Draneto.Network.LocalizedString tutorial_text
    {
      get { return __pbn__tutorial_text; }
      set { var sh = this; if (!object.Equals((object)sh.__pbn__tutorial_text, (object)value)) { sh.__pbn__tutorial_text = (value); sh.OnPropertyChanged("tutorial_text"); } }
    }

  }

  [global::ProtoBuf.ProtoContract()]
  public class SetScratchedOverlay : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// Required, so false is written explicitly rather than left out. A reader can therefore see
    /// false as sent, not as missing.
    /// </summary>
    private bool __pbn__enabled = default(bool);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public bool enabled
    {
      get { return __pbn__enabled; }
      set { var sh = this; if (sh.__pbn__enabled != (value)) { sh.__pbn__enabled = (value); sh.OnPropertyChanged("enabled"); } }
    }

  }
}
