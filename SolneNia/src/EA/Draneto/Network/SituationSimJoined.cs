/*
 * Defines a protobuf-net message pairing an optional fixed64 sim id with an optional job
 * assignment object. The id tracks whether it is present through a nullable field:
 * ShouldSerializesim_id gates writing and Resetsim_id clears it. Both setters notify through the
 * inherited OnPropertyChanged only when the stored value changes.
 */
using ProtoBuf;
using SolneNia.Shared;
using System;

namespace EA.Draneto.Network;

[ProtoContract]
public class SituationSimJoined : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private ulong? __pbn__sim_id;
    private SituationJobAssignment _jobAssignment;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Written as fixed64, which takes 8 bytes whenever present. Assigning 0 while the field is
    /// unset stores it and raises a notification.
    /// </summary>
    [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
    public ulong sim_id
    {
        get
        {
            if (__pbn__sim_id != null)
            {
                return __pbn__sim_id.GetValueOrDefault();
            }
            return 0uL;
        }
        set
        {
            if (__pbn__sim_id != value)
            {
                __pbn__sim_id = value;
                OnPropertyChanged("sim_id");
            }
        }
    }
    public bool ShouldSerializesim_id()
    {
        return __pbn__sim_id != null;
    }
    /// <summary>
    /// Returns the id to unset without a notification; afterwards the getter reads 0 and field 1 is
    /// no longer written.
    /// </summary>
    public void Resetsim_id()
    {
        __pbn__sim_id = null;
    }
    [ProtoMember(2)]
    public SituationJobAssignment job_assignment
    {
        get
        {
            return _jobAssignment;
        }
        set
        {
            // Equal or both-null assignments are ignored, so repeating the same job assignment
            // raises nothing.
            if (object.Equals(_jobAssignment, value))
            {
                return;
            }
            _jobAssignment = value;
            OnPropertyChanged("job_assignment");
        }
    }
}
