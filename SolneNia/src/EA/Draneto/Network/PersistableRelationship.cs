using System.Collections.Generic;
using ProtoBuf;
using SolneNia.Shared;
using EA.Draneto.Persistence;
using Timeout = EA.Draneto.Persistence.Timeout;

namespace EA.Draneto.Network;

/// <summary>
/// One relationship toward target_id.
/// </summary>
[ProtoContract]
public class PersistableRelationship : BRADATOProtoBuf, IExtensible
{
    private IExtension? extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref extensionData, createIfMissing);

    /// <summary>
    /// The nullable backing field tells an unset value apart from zero, so an explicit 0 is still
    /// written.
    /// </summary>
    private ulong? _target_id;
    [ProtoMember(1, IsRequired = false)]
    public ulong target_id { get => _target_id!.GetValueOrDefault(); set { if (_target_id.Equals(value)) return; _target_id = value; OnPropertyChanged(nameof(target_id)); } }
    /// <summary>
    /// protobuf-net calls this to skip writing the field when it was never set.
    /// </summary>
    public bool ShouldSerializetarget_id()
    {
        return _target_id != null;
    }
    /// <summary>
    /// Clears the field without raising a change notification.
    /// </summary>
    public void Resettarget_id()
    {
        _target_id = null;
    }

    private float? _value;
    [ProtoMember(2, IsRequired = false)]
    public float value { get => _value!.GetValueOrDefault(); set { if (this._value == value) return; _value = value; OnPropertyChanged(nameof(value)); } }
    public bool ShouldSerializevalue()
    {
        return _value != null;
    }
    public void Resetvalue()
    {
        _value = null;
    }

    private ulong[]? _bits;
    [ProtoMember(3, IsRequired = false)]
    public ulong[]? bits { get => _bits; set { if (Equals(_bits, value)) return; _bits = value; OnPropertyChanged(nameof(bits)); } }

    [ProtoMember(4, IsRequired = false)]
    public List<Timeout> timeouts { get; } = [];

    [ProtoMember(5, IsRequired = false)]
    public List<PersistableRelationshipTrack> tracks { get; } = [];

    public static class Extensions
    {
        /// <summary>
        /// A null record gives null.
        /// </summary>
        public static PersistableRelationship? Getpersistable_data(PersistenceMaster.PersistableData? obj)
            => obj == null ? null : Extensible.GetValue<PersistableRelationship>(obj, 21004);

        /// <summary>
        /// Appends another occurrence of field 21004 rather than overwriting.
        /// </summary>
        public static void Setpersistable_data(PersistenceMaster.PersistableData? obj, PersistableRelationship? value)
            => Extensible.AppendValue(obj, 21004, value);
    }
}
