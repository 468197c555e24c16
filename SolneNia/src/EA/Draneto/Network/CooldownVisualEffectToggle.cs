/*
 * Defines a protobuf-net message with three optional fields: a ulong sim_id, a bool toggle and a
 * float edge multiplier. Each field keeps a nullable backing value, so whether it was set is
 * tracked apart from the value read. The getter returns the default when the field is null,
 * ShouldSerialize* lets protobuf-net write only fields that were set, and Reset* makes a field
 * unset again without raising a change. Setters skip equal values and otherwise call
 * OnPropertyChanged with the property name.
 */
using System.ComponentModel;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network;

[ProtoContract]
public class CooldownVisualEffectToggle : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    /// <summary>
    /// Keeps fields protobuf-net does not recognise when reading, creating the store only when
    /// createIfMissing is true, so those fields can be written back out.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    private ulong? __pbn__sim_id;
    [ProtoMember(1)]
    public ulong sim_id
    {
        get => __pbn__sim_id.GetValueOrDefault();
        set { if (__pbn__sim_id == value) return; __pbn__sim_id = value; OnPropertyChanged(nameof(sim_id)); }
    }
    public bool ShouldSerializesim_id() => __pbn__sim_id != null;
    public void Resetsim_id() => __pbn__sim_id = null;

    private bool? __pbn__cooldown_visual_effect_active;
    [ProtoMember(2)]
    public bool cooldown_visual_effect_active
    {
        get => __pbn__cooldown_visual_effect_active.GetValueOrDefault();
        // Assigning false while unset stores it, so false is sent.
        set { if (__pbn__cooldown_visual_effect_active == value) return; __pbn__cooldown_visual_effect_active = value; OnPropertyChanged(nameof(cooldown_visual_effect_active)); }
    }
    public bool ShouldSerializecooldown_visual_effect_active() => __pbn__cooldown_visual_effect_active != null;
    public void Resetcooldown_visual_effect_active() => __pbn__cooldown_visual_effect_active = null;

    private float? __pbn__edge_color_multiplier;
    [ProtoMember(3)]
    [DefaultValue(1f)]
    public float edge_color_multiplier
    {
        // An unset field reads as 1f, the same as the DefaultValue, but ShouldSerialize still
        // reports false, so nothing is written for it.
        get => __pbn__edge_color_multiplier ?? 1f;
        // Setting 1f on an unset field stores it. NaN never equals itself, so assigning NaN always
        // stores it and raises a change.
        set { if (__pbn__edge_color_multiplier == value) return; __pbn__edge_color_multiplier = value; OnPropertyChanged(nameof(edge_color_multiplier)); }
    }
    public bool ShouldSerializeedge_color_multiplier() => __pbn__edge_color_multiplier != null;
    public void Resetedge_color_multiplier() => __pbn__edge_color_multiplier = null;
}
