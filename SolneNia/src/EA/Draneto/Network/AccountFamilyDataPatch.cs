/*
 * Pairs familyid with oldfamilyid and an optional ispremade flag in a protobuf-net message. Both
 * ids are required plain ulongs, so they are written every time, 0 included. Only the flag tracks
 * presence, through a nullable field with ShouldSerializeispremade and Resetispremade. Setters
 * notify through OnPropertyChanged only when the value changes.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network;

[ProtoContract]
public class AccountFamilyDataPatch : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    private ulong __pbn__familyid;

    private ulong __pbn__oldfamilyid;

    private bool? __pbn__ispremade;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Required field 1: there is no ShouldSerialize method, and the value has no absent state to
    /// reset to.
    /// </summary>
    [ProtoMember(1, IsRequired = true)]
    public ulong familyid
    {
        get
        {
            return __pbn__familyid;
        }
        set
        {
            AccountFamilyDataPatch source = this;
            if (__pbn__familyid != value)
            {
                __pbn__familyid = value;
                source.OnPropertyChanged("familyid");
            }
        }
    }

    /// <summary>
    /// Independent of familyid. Nothing here checks that the two ids differ, and assigning one
    /// never touches the other.
    /// </summary>
    [ProtoMember(2, IsRequired = true)]
    public ulong oldfamilyid
    {
        get
        {
            return __pbn__oldfamilyid;
        }
        set
        {
            AccountFamilyDataPatch source = this;
            if (__pbn__oldfamilyid != value)
            {
                __pbn__oldfamilyid = value;
                source.OnPropertyChanged("oldfamilyid");
            }
        }
    }

    /// <summary>
    /// While unset the getter returns false; assigning false stores it, so an explicit false is
    /// written. Resetispremade makes the flag absent again.
    /// </summary>
    [ProtoMember(3)]
    [DefaultValue(false)]
    public bool ispremade
    {
        get
        {
            return __pbn__ispremade.GetValueOrDefault();
        }
        set
        {
            AccountFamilyDataPatch source = this;
            if (__pbn__ispremade != value)
            {
                __pbn__ispremade = value;
                source.OnPropertyChanged("ispremade");
            }
        }
    }

    public bool ShouldSerializeispremade()
    {
        return __pbn__ispremade.HasValue;
    }

    public void Resetispremade()
    {
        __pbn__ispremade = null;
    }
}
