using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace SolneNia.Shared;

/// <summary>
/// Shared base for the generated contracts: raises change notifications and holds unknown wire
/// fields so they survive a read and write back.
/// </summary>
[ProtoContract]
// The contracts' setters compare with their own backing fields. The weaver's check would compare
// through the getter, which reads an unset field as its default, and drop an explicit default.
[PropertyChanged.DoNotCheckEquality]
public class BRADATOProtoBuf : INotifyPropertyChanged, IExtensible
{
    /// <summary>
    /// The contracts' Get/Set extension helpers call Extensible without a model, which resolves
    /// through protobuf-net's default model; that model exists only once RuntimeTypeModel has
    /// loaded, so it is loaded with the first contract.
    /// </summary>
    static BRADATOProtoBuf() => _ = ProtoBuf.Meta.RuntimeTypeModel.Default;

    /// <summary>
    /// Excluded from XML serialization; not marked as a proto member, so it is not written to the
    /// binary form either.
    /// </summary>
    [XmlIgnore]
    public BasePackage? Tag { get; set; }
    [XmlIgnore]
    public Dictionary<string, object>? PropertyCollection { get; set; }

    #region INotifyPropertyChanged implementation 

    [field: NonSerialized]
    public event PropertyChangedEventHandler? PropertyChanged;

    public void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        // The event argument carries the calling member's name when none is passed.
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName!));
    }

    /// <summary>
    /// Sets the field and raises PropertyChanged when the value changes.
    /// </summary>
    protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string? propertyName = null)
    {
        if (EqualityComparer<T>.Default.Equals(field, value)) return false;
        field = value;
        OnPropertyChanged(propertyName);
        return true;
    }

    #endregion

    public override string ToString() => GetType().Name;

    private IExtension extension;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref extension, createIfMissing);
}
