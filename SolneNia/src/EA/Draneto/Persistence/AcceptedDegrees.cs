using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence;

/// <summary>
/// Degree ids accepted at one university. A university_id of 0 may be unset or set;
/// ShouldSerializeuniversity_id tells them apart.
/// </summary>
[ProtoContract]
public class AcceptedDegrees : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private ulong? __pbn__university_id;
    private ulong[] _degree_ids;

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
    public ulong[] degree_ids
    {
        get
        {
            return _degree_ids;
        }
        set
        {
            // Only a different array reference raises a change. Edits to elements go unnoticed.
            if (Equals(_degree_ids, value))
                return;
            _degree_ids = value;
            OnPropertyChanged(nameof(degree_ids));
        }
    }
}
