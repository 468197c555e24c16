/*
 * Protobuf record for a lighting component's saved state. It holds current, pending and previous
 * dimmer settings, a user intensity, and current and previous colors, each as an optional nullable
 * field. It travels inside a PersistableData message as extension field 21012 through the nested
 * Extensions helpers. Field numbers are 1 and 3 to 7. No member uses 2, so a field 2 read in is
 * kept in the extension data.
 */
using static EA.Draneto.Persistence.PersistenceMaster;
using ProtoBuf;
using SolneNia.Shared;


namespace EA.Draneto.Persistence
{
  [ProtoContract()]
  public class PersistableLightingComponent : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private float? __pbn__dimmer_setting;
    private uint? __pbn__color;
    private float? __pbn__pending_dimmer_setting;
    private float? __pbn__user_intensity;
    private float? __pbn__previous_dimmer_setting;
    private uint? __pbn__previous_color;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    [ProtoMember(1)]
    public float dimmer_setting
    {
      get => this.__pbn__dimmer_setting.GetValueOrDefault();
      set
      {
        PersistableLightingComponent lightingComponent = this;
        // For the compare, the float? is widened to double, which is exact for every float. Unset
        // compares false, so the first assignment, even 0f, stores and calls OnPropertyChanged.
        // NaN never equals itself, so assigning NaN calls OnPropertyChanged every time.
        if (__pbn__dimmer_setting == (double) value)
          return;
        this.__pbn__dimmer_setting = new float?(value);
        lightingComponent.OnPropertyChanged(nameof (dimmer_setting));
      }
    }

    public bool ShouldSerializedimmer_setting() => this.__pbn__dimmer_setting.HasValue;

    public void Resetdimmer_setting() => this.__pbn__dimmer_setting = new float?();

    [ProtoMember(3)]
    public uint color
    {
      // Unset reads as 0, the same as a stored 0; ShouldSerializecolor tells them apart.
      get => this.__pbn__color.GetValueOrDefault();
      set
      {
        PersistableLightingComponent lightingComponent = this;
        if (__pbn__color == value)
          return;
        this.__pbn__color = new uint?(value);
        lightingComponent.OnPropertyChanged(nameof (color));
      }
    }

    public bool ShouldSerializecolor() => this.__pbn__color.HasValue;

    public void Resetcolor() => this.__pbn__color = new uint?();

    [ProtoMember(4)]
    public float pending_dimmer_setting
    {
      // pending_dimmer_setting, user_intensity and previous_dimmer_setting use the same float
      // compare as dimmer_setting. Setting one never touches the others, so any copy from current
      // to previous or pending is left to the caller.
      get => this.__pbn__pending_dimmer_setting.GetValueOrDefault();
      set
      {
        PersistableLightingComponent lightingComponent = this;
        if (__pbn__pending_dimmer_setting == (double) value)
          return;
        this.__pbn__pending_dimmer_setting = new float?(value);
        lightingComponent.OnPropertyChanged(nameof (pending_dimmer_setting));
      }
    }

    /// <summary>
    /// protobuf-net checks this before writing field 4, so an unset pending value is omitted. On
    /// read, an absent field leaves it unset, and it reads as 0f.
    /// </summary>
    public bool ShouldSerializepending_dimmer_setting()
    {
      return this.__pbn__pending_dimmer_setting.HasValue;
    }

    public void Resetpending_dimmer_setting()
    {
      this.__pbn__pending_dimmer_setting = new float?();
    }

    [ProtoMember(5)]
    public float user_intensity
    {
      get => this.__pbn__user_intensity.GetValueOrDefault();
      set
      {
        PersistableLightingComponent lightingComponent = this;
        if (__pbn__user_intensity == (double) value)
          return;
        this.__pbn__user_intensity = new float?(value);
        lightingComponent.OnPropertyChanged(nameof (user_intensity));
      }
    }

    public bool ShouldSerializeuser_intensity() => this.__pbn__user_intensity.HasValue;

    public void Resetuser_intensity() => this.__pbn__user_intensity = new float?();

    [ProtoMember(6)]
    public float previous_dimmer_setting
    {
      get => this.__pbn__previous_dimmer_setting.GetValueOrDefault();
      set
      {
        PersistableLightingComponent lightingComponent = this;
        if (__pbn__previous_dimmer_setting == (double) value)
          return;
        this.__pbn__previous_dimmer_setting = new float?(value);
        lightingComponent.OnPropertyChanged(nameof (previous_dimmer_setting));
      }
    }

    public bool ShouldSerializeprevious_dimmer_setting()
    {
      return this.__pbn__previous_dimmer_setting.HasValue;
    }

    public void Resetprevious_dimmer_setting()
    {
      this.__pbn__previous_dimmer_setting = new float?();
    }

    [ProtoMember(7)]
    public uint previous_color
    {
      get => this.__pbn__previous_color.GetValueOrDefault();
      set
      {
        PersistableLightingComponent lightingComponent = this;
        // As with color, assigning 0 to an unset previous_color stores it and calls
        // OnPropertyChanged.
        if (__pbn__previous_color == value)
          return;
        this.__pbn__previous_color = new uint?(value);
        lightingComponent.OnPropertyChanged(nameof (previous_color));
      }
    }

    public bool ShouldSerializeprevious_color() => this.__pbn__previous_color.HasValue;

    public void Resetprevious_color() => this.__pbn__previous_color = new uint?();

    public static class Extensions
    {
      public static PersistableLightingComponent Getpersistable_data(
        PersistableData obj)
      {
        // A null obj yields null. Otherwise the value under extension field 21012 is read from
        // obj.
        return obj == null ? (PersistableLightingComponent) null : ProtoBuf.Extensible.GetValue<PersistableLightingComponent>((IExtensible) obj, 21012);
      }

      public static void Setpersistable_data(PersistableData obj, PersistableLightingComponent value)
      {
        // AppendValue adds another field 21012 to obj rather than replacing one already there.
        ProtoBuf.Extensible.AppendValue<PersistableLightingComponent>((IExtensible) obj, 21012, value);
      }
    }
  }
}
