/*
 * A protobuf-net message pairing a required sim id, written as a fixed 8-byte value, with an
 * optional enabled flag. Each setter raises OnPropertyChanged only when the stored value actually
 * changes. The flag lives in a nullable field, so ShouldSerializeenabled writes it only after it
 * has been assigned, and Resetenabled returns it to unset.
 */
using System.ComponentModel;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network;

[ProtoContract]
public class SimPickerItem : BRADATOProtoBuf, IExtensible
{
    /// <summary>
    /// Holds fields that protobuf-net reads but this class does not declare, so they survive a
    /// read-then-write round trip.
    /// </summary>
    private IExtension __pbn__extensionData;
	
    [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.FixedSize)]
    public ulong sim_id
    {
        get
        {
            return this.simId;
        }
        set
        {
            bool flag = this.simId == value;
            if (!flag)
            {
                this.simId = value;
                this.OnPropertyChanged("sim_id");
            }
        }
    }
	private ulong simId;

	[ProtoMember(2), DefaultValue(true)]
    public bool enabled
    {
        get
        {
            bool? flag = this.__pbn__enabled;
            // Unset reads as true, matching DefaultValue(true); only a stored false reads false.
            return !flag.HasValue || flag.GetValueOrDefault();
        }
        set
        {
            // Compares the backing field, so assigning true while unset stores it, raises a
            // notification and puts it in the output.
            bool flag = this.__pbn__enabled == value;
            if (!flag)
            {
                this.__pbn__enabled = value;
                this.OnPropertyChanged("enabled");
            }
        }
    }

    public bool ShouldSerializeenabled()
    {
        return this.__pbn__enabled != null;
    }

    public void Resetenabled()
    {
        this.__pbn__enabled = null;
    }
	private bool? __pbn__enabled;

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }
}
