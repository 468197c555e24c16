/*
 * Reports where a sim stands relative to lots: its id and flags for being on the active lot,
 * whether the home zone is active, and vacation status. Each field is optional with a nullable
 * backing store. An unset field reads as 0 or false, and ShouldSerializeX keeps unset fields off
 * the wire.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network;

[ProtoContract]
public class SimRelativeLotLocation : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private ulong? __pbn__sim_id;
    private bool? __pbn__on_active_lot;
    private bool? __pbn__home_zone_active;
    private bool? __pbn__is_on_vacation;

    [ProtoMember(1, DataFormat = (ProtoBuf.DataFormat)3)]
    public ulong sim_id
    {
        get => __pbn__sim_id.GetValueOrDefault();
        set
        {
            if (__pbn__sim_id == value) return;
            __pbn__sim_id = value;
            OnPropertyChanged("sim_id");
        }
    }

    /// <summary>
    /// True once sim_id has been read or assigned, including an assigned 0.
    /// </summary>
    public bool ShouldSerializesim_id()
    {
        return __pbn__sim_id.HasValue;
    }

    public void Resetsim_id()
    {
        __pbn__sim_id = null;
    }
    [ProtoMember(2)]
    public bool on_active_lot
    {
        get => __pbn__on_active_lot.GetValueOrDefault();
        set
        {
            // The check uses the backing field, so setting false on an unset flag stores it.
            if (__pbn__on_active_lot == value) return;
            __pbn__on_active_lot = value;
            OnPropertyChanged("on_active_lot");
        }
    }

    public bool ShouldSerializeon_active_lot()
    {
        return __pbn__on_active_lot.HasValue;
    }

    /// <summary>
    /// Returns the flag to unset without calling OnPropertyChanged, so bound listeners are not told
    /// that the getter now reads false.
    /// </summary>
    public void Reseton_active_lot()
    {
        __pbn__on_active_lot = null;
    }
    [ProtoMember(3)]
    public bool home_zone_active
    {
        get => __pbn__home_zone_active.GetValueOrDefault();
        set
        {
            if (__pbn__home_zone_active == value) return;
            __pbn__home_zone_active = value;
            OnPropertyChanged("home_zone_active");
        }
    }

    public bool ShouldSerializehome_zone_active()
    {
        return __pbn__home_zone_active.HasValue;
    }

    public void Resethome_zone_active()
    {
        __pbn__home_zone_active = null;
    }
    /// <summary>
    /// Like the other flags, is_on_vacation goes from unset to present on its first assignment,
    /// whether true or false, and is written only from then on.
    /// </summary>
    [ProtoMember(4)]
    public bool is_on_vacation
    {
        get => __pbn__is_on_vacation.GetValueOrDefault();
        set
        {
            if (__pbn__is_on_vacation == value) return;
            __pbn__is_on_vacation = value;
            OnPropertyChanged("is_on_vacation");
        }
    }

    public bool ShouldSerializeis_on_vacation()
    {
        return __pbn__is_on_vacation.HasValue;
    }

    public void Resetis_on_vacation()
    {
        __pbn__is_on_vacation = null;
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
