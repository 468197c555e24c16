/*
 * Describes a lot for display with optional lot and household names, plus lists of icon infos and
 * lot challenges. A null backing field means a name is unset, while the getters hand back an empty
 * string. The lists are created with the object and never replaced.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;
using System.ComponentModel;

namespace EA.Draneto.Network;

[ProtoContract]
public class LotDisplayInfo : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private string __pbn__lot_name;
    private string __pbn__household_name;

    [ProtoMember(1)]
    [DefaultValue("")]
    public string lot_name
    {
        // Reading never yields null, so an unset name and an empty one look alike except through
        // ShouldSerializelot_name.
        get => __pbn__lot_name ?? "";
        set
        {
            // The comparison is against the raw field. Assigning "" to an unset name therefore
            // stores it and marks it present, and assigning null to a set name notifies while the
            // getter still reads "".
            if (string.Equals(__pbn__lot_name, value, System.StringComparison.Ordinal)) return;
            __pbn__lot_name = value;
            OnPropertyChanged("lot_name");
        }
    }

    public bool ShouldSerializelot_name()
    {
        return __pbn__lot_name != null;
    }

    public void Resetlot_name()
    {
        __pbn__lot_name = null;
    }
    [ProtoMember(2)]
    [DefaultValue("")]
    public string household_name
    {
        get => __pbn__household_name ?? "";
        set
        {
            if (string.Equals(__pbn__household_name, value, System.StringComparison.Ordinal)) return;
            __pbn__household_name = value;
            OnPropertyChanged("household_name");
        }
    }

    public bool ShouldSerializehousehold_name()
    {
        return __pbn__household_name != null;
    }

    public void Resethousehold_name()
    {
        __pbn__household_name = null;
    }
    /// <summary>
    /// The list is get-only and starts empty, so deserialization adds into it. Changes to its
    /// contents raise no property notification.
    /// </summary>
    [ProtoMember(3)]
    public List<IconInfo> icon_infos { get; } = new List<IconInfo>();

    [ProtoMember(4)]
    public List<LocalizedString> lot_challenges { get; } = new List<LocalizedString>();

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
