/*
 * Stores one university id with an array of elective ids for protobuf-net. The id uses a nullable
 * backing field with ShouldSerialize and Reset, while the array has neither, and null stands for
 * unset.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class ElectiveCoursesInfo : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private ulong? __pbn__university_id;
    private ulong[] _elective_ids;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public ulong university_id
    {
        get => __pbn__university_id ?? 0;
        set { if (__pbn__university_id == value) return; __pbn__university_id = value; OnPropertyChanged(nameof(university_id)); }
    }
    public bool ShouldSerializeuniversity_id() => __pbn__university_id != null;
    public void Resetuniversity_id() => __pbn__university_id = null;

    [ProtoMember(2)]
    public ulong[] elective_ids
    {
        get
        {
            return _elective_ids;
        }
        set
        {
            // This compares references, so assigning a fresh array with identical ids still calls
            // OnPropertyChanged.
            if (Equals(_elective_ids, value))
                return;
            _elective_ids = value;
            OnPropertyChanged(nameof(elective_ids));
        }
    }
}
