/*
 * Stores a scholarship id and its remaining evaluation time for protobuf-net. Each has a nullable
 * backing field, so a value never assigned, or cleared by Reset, is left out of the written data
 * and reads as 0.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class ScholarshipInfo : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private ulong? __pbn__scholarship_id;
    private ulong? __pbn__remaining_evaluation_time;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public ulong scholarship_id
    {
        get => __pbn__scholarship_id ?? 0;
        set { if (__pbn__scholarship_id == value) return; __pbn__scholarship_id = value; OnPropertyChanged(nameof(scholarship_id)); }
    }
    public bool ShouldSerializescholarship_id() => __pbn__scholarship_id != null;
    public void Resetscholarship_id() => __pbn__scholarship_id = null;

    [ProtoMember(2)]
    public ulong remaining_evaluation_time
    {
        get => __pbn__remaining_evaluation_time ?? 0;
        // Assigning 0 to an unset value stores it, so the time is written as 0.
        set { if (__pbn__remaining_evaluation_time == value) return; __pbn__remaining_evaluation_time = value; OnPropertyChanged(nameof(remaining_evaluation_time)); }
    }
    public bool ShouldSerializeremaining_evaluation_time() => __pbn__remaining_evaluation_time != null;
    /// <summary>
    /// Reset clears the time without calling OnPropertyChanged. The getter then reports 0, the same
    /// as a stored 0, so check ShouldSerializeremaining_evaluation_time to tell them apart.
    /// </summary>
    public void Resetremaining_evaluation_time() => __pbn__remaining_evaluation_time = null;
}
