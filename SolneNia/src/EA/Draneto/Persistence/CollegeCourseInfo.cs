/*
 * Records one college course's saved progress as a protobuf-net contract with eight numbered
 * fields: slot and course ids, grades, counters and a starting skill value. Each field has a
 * nullable backing value and a getter that shows unset as 0 or false. A ShouldSerialize method
 * lets the serializer skip unset fields, and a Reset method returns the field to unset. A setter
 * that changes its value calls OnPropertyChanged.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class CollegeCourseInfo : BRADATOProtoBuf, IExtensible
{
    /// <summary>
    /// Keeps fields no member maps to, so they are written back out. It is created only when
    /// GetExtensionObject is asked with createIfMissing true.
    /// </summary>
    private IExtension __pbn__extensionData;
    private ulong? __pbn__course_slot;
    private ulong? __pbn__course_data;
    /// <summary>
    /// Grades and counters are signed 64-bit and are written as int64 varints, so a negative value
    /// such as -1 takes ten bytes.
    /// </summary>
    private long? __pbn__final_grade;
    private long? __pbn__known_grade;
    private long? __pbn__lectures;
    private bool? __pbn__final_requirement_completed;
    private long? __pbn__homework_cheated;
    private float? __pbn__initial_skill;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public ulong course_slot
    {
        get => __pbn__course_slot ?? 0;
        set { if (__pbn__course_slot == value) return; __pbn__course_slot = value; OnPropertyChanged(nameof(course_slot)); }
    }
    public bool ShouldSerializecourse_slot() => __pbn__course_slot != null;
    public void Resetcourse_slot() => __pbn__course_slot = null;

    [ProtoMember(2)]
    public ulong course_data
    {
        get => __pbn__course_data ?? 0;
        set { if (__pbn__course_data == value) return; __pbn__course_data = value; OnPropertyChanged(nameof(course_data)); }
    }
    public bool ShouldSerializecourse_data() => __pbn__course_data != null;
    public void Resetcourse_data() => __pbn__course_data = null;

    [ProtoMember(3)]
    public long final_grade
    {
        get => __pbn__final_grade ?? 0;
        set { if (__pbn__final_grade == value) return; __pbn__final_grade = value; OnPropertyChanged(nameof(final_grade)); }
    }
    public bool ShouldSerializefinal_grade() => __pbn__final_grade != null;
    /// <summary>
    /// Reset does not call OnPropertyChanged, so the return to 0 is not announced the way a setter
    /// change is.
    /// </summary>
    public void Resetfinal_grade() => __pbn__final_grade = null;

    [ProtoMember(4)]
    public long known_grade
    {
        get => __pbn__known_grade ?? 0;
        set { if (__pbn__known_grade == value) return; __pbn__known_grade = value; OnPropertyChanged(nameof(known_grade)); }
    }
    public bool ShouldSerializeknown_grade() => __pbn__known_grade != null;
    public void Resetknown_grade() => __pbn__known_grade = null;

    [ProtoMember(5)]
    public long lectures
    {
        get => __pbn__lectures ?? 0;
        set { if (__pbn__lectures == value) return; __pbn__lectures = value; OnPropertyChanged(nameof(lectures)); }
    }
    public bool ShouldSerializelectures() => __pbn__lectures != null;
    public void Resetlectures() => __pbn__lectures = null;

    [ProtoMember(6)]
    public bool final_requirement_completed
    {
        get => __pbn__final_requirement_completed ?? false;
        // Assigning false to an unset flag stores it, so the flag is in the save.
        set { if (__pbn__final_requirement_completed == value) return; __pbn__final_requirement_completed = value; OnPropertyChanged(nameof(final_requirement_completed)); }
    }
    public bool ShouldSerializefinal_requirement_completed() => __pbn__final_requirement_completed != null;
    public void Resetfinal_requirement_completed() => __pbn__final_requirement_completed = null;

    [ProtoMember(7)]
    public long homework_cheated
    {
        get => __pbn__homework_cheated ?? 0;
        set { if (__pbn__homework_cheated == value) return; __pbn__homework_cheated = value; OnPropertyChanged(nameof(homework_cheated)); }
    }
    public bool ShouldSerializehomework_cheated() => __pbn__homework_cheated != null;
    public void Resethomework_cheated() => __pbn__homework_cheated = null;

    [ProtoMember(8)]
    public float initial_skill
    {
        get => __pbn__initial_skill ?? 0;
        // Equality on float? is false whenever either side is NaN. Assigning NaN therefore always
        // stores it and calls OnPropertyChanged, even when NaN is already held.
        set { if (__pbn__initial_skill == value) return; __pbn__initial_skill = value; OnPropertyChanged(nameof(initial_skill)); }
    }
    /// <summary>
    /// A stored 0.0 and an unset skill both read as 0. Only this method tells them apart.
    /// </summary>
    public bool ShouldSerializeinitial_skill() => __pbn__initial_skill != null;
    public void Resetinitial_skill() => __pbn__initial_skill = null;
}
