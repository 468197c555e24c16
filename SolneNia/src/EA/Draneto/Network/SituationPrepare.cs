/*
 * A protobuf-net message for one situation session: a required session id, optional targeting and
 * sim ids, resource ids, a creation time, edit data, a category and a list of SimPickerItem
 * entries. Optional scalar fields sit in nullable backing fields, so each paired ShouldSerialize
 * method writes its field only after assignment, and the Reset method clears it back to unset.
 * Each setter raises OnPropertyChanged only when the new value differs from the stored one, while
 * changes to the sims list raise nothing.
 */
using System.ComponentModel;
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;
using DRASANEX.Draneto.Network;

namespace EA.Draneto.Network;

[ProtoContract]
public class SituationPrepare : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    /// <summary>
    /// Required and kept in a plain uint, so it is always written, as 0 if never set, and encoded
    /// as a varint.
    /// </summary>
    [ProtoMember(1, IsRequired = true)]
    public uint situation_session_id
    {
        get
        {
            return this.situationSessionId;
        }
        set
        {
            bool flag = this.situationSessionId == value;
            if (!flag)
            {
                this.situationSessionId = value;
                this.OnPropertyChanged("situation_session_id");
            }
        }
    }
	private uint situationSessionId;

    [ProtoMember(2), DefaultValue(false)]
    public bool is_targeted
    {
        get
        {
            // Unset reads as false, matching DefaultValue(false); only ShouldSerializeis_targeted
            // tells an unset flag from an explicit false.
            return this.__pbn__is_targeted.GetValueOrDefault();
        }
        set
        {
            // Setting false while unset stores it, so the field is written.
            bool flag = this.__pbn__is_targeted == value;
            if (!flag)
            {
                this.__pbn__is_targeted = value;
                this.OnPropertyChanged("is_targeted");
            }
        }
    }

    public bool ShouldSerializeis_targeted()
    {
        return this.__pbn__is_targeted != null;
    }

    public void Resetis_targeted()
    {
        this.__pbn__is_targeted = null;
    }
	private bool? __pbn__is_targeted;

	/// <summary>
	/// Tags here are 4 and 5, while tag 3 is the sims list declared last; tag numbers, not
	/// declaration order, identify fields on the wire. FixedSize writes all 8 bytes whatever the
	/// value.
	/// </summary>
	[ProtoMember(4, DataFormat = DataFormat.FixedSize)]
    public ulong target_id
    {
        get
        {
            return this.__pbn__target_id.GetValueOrDefault();
        }
        set
        {
            // Comparing a ulong? with a ulong is false while unset, so a fresh instance given
            // target_id = 0 stores 0, raises the notification and makes ShouldSerializetarget_id
            // true, although the getter reads 0 both before and after.
            bool flag = this.__pbn__target_id == value;
            if (!flag)
            {
                this.__pbn__target_id = value;
                this.OnPropertyChanged("target_id");
            }
        }
    }

    public bool ShouldSerializetarget_id()
    {
        return this.__pbn__target_id != null;
    }

    public void Resettarget_id()
    {
        this.__pbn__target_id = null;
    }
	private ulong? __pbn__target_id;

	[ProtoMember(5, DataFormat = DataFormat.FixedSize)]
    public ulong sim_id
    {
        get
        {
            return this.__pbn__sim_id.GetValueOrDefault();
        }
        set
        {
            bool flag = this.__pbn__sim_id == value;
            if (!flag)
            {
                this.__pbn__sim_id = value;
                this.OnPropertyChanged("sim_id");
            }
        }
    }

    public bool ShouldSerializesim_id()
    {
        return this.__pbn__sim_id != null;
    }

    public void Resetsim_id()
    {
        this.__pbn__sim_id = null;
    }
	private ulong? __pbn__sim_id;
	private ulong[] situationResourceId;

	[ProtoMember(6)]
    public ulong[] situation_resource_id
    {
        get
        {
            return this.situationResourceId;
        }
        set
        {
            // object.Equals on arrays checks reference identity: a new array with identical
            // contents counts as a change, while editing elements in place raises no notification.
            bool flag = object.Equals(this.situationResourceId, value);
            if (!flag)
            {
                this.situationResourceId = value;
                this.OnPropertyChanged("situation_resource_id");
            }
        }
    }

    /// <summary>
    /// No DataFormat here, so unlike the fixed-size ids this is written as a varint.
    /// </summary>
    [ProtoMember(7)]
    public ulong creation_time
    {
        get
        {
            return this.__pbn__creation_time.GetValueOrDefault();
        }
        set
        {
            bool flag = this.__pbn__creation_time == value;
            if (!flag)
            {
                this.__pbn__creation_time = value;
                this.OnPropertyChanged("creation_time");
            }
        }
    }

    public bool ShouldSerializecreation_time()
    {
        return this.__pbn__creation_time != null;
    }

    public void Resetcreation_time()
    {
        this.__pbn__creation_time = null;
    }
	private ulong? __pbn__creation_time;
	private SituationEditData editData;

    [ProtoMember(8)]
	public SituationEditData edit_data
    {
        get
        {
            return this.editData;
        }
        set
        {
            // Uses SituationEditData's own Equals, which is reference identity unless that type
            // overrides it.
            bool flag = object.Equals(this.editData, value);
            if (!flag)
            {
                this.editData = value;
                this.OnPropertyChanged("edit_data");
            }
        }
    }

    [ProtoMember(9)]
    public uint situation_category
    {
        get
        {
            return this.__pbn__situation_category.GetValueOrDefault();
        }
        set
        {
            bool flag = this.__pbn__situation_category == value;
            if (!flag)
            {
                this.__pbn__situation_category = value;
                this.OnPropertyChanged("situation_category");
            }
        }
    }

    public bool ShouldSerializesituation_category()
    {
        return this.__pbn__situation_category != null;
    }

    public void Resetsituation_category()
    {
        this.__pbn__situation_category = null;
    }
	private uint? __pbn__situation_category;

	/// <summary>
	/// Getter-only, so the list instance is never replaced; protobuf-net adds the items it reads
	/// into it, and Add or Remove calls raise no OnPropertyChanged.
	/// </summary>
	[ProtoMember(3)]
    public List<SimPickerItem> sims { get; } = new System.Collections.Generic.List<SimPickerItem>();

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }
}
