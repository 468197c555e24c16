/*
 * Holds four optional unsigned numbers under protobuf tags 1 to 4. Each property keeps a nullable
 * backing field, and protobuf-net calls the matching ShouldSerialize method, so a field is written
 * only once it has been assigned. Setters call OnPropertyChanged only when the stored value
 * differs, while the Reset methods return a field to absent without that call. Fields on input
 * that match none of the tags are kept in the extension object and written back out.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class GenusData : BRADATOProtoBuf, IExtensible
{
    /// <summary>
    /// Null until Extensible.GetExtensionObject is called with createIfMissing true.
    /// </summary>
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// Each field stays null until assigned. The getter reports 0 for null, so 0 and absent look
    /// the same.
    /// </summary>
    private uint? __pbn__gender;

    [ProtoMember(1)]
    public uint gender
    {
        get { return __pbn__gender.GetValueOrDefault(); }
        set
        {
            // Assigning 0 while unset stores it, so the field is written.
            if (__pbn__gender == value) return;
            __pbn__gender = value;
            OnPropertyChanged(nameof(gender));
        }
    }
    public bool ShouldSerializegender() => __pbn__gender.HasValue;
    public void Resetgender() => __pbn__gender = null;

    private uint? __pbn__age;

    [ProtoMember(2)]
    public uint age
    {
        get { return __pbn__age.GetValueOrDefault(); }
        set
        {
            if (__pbn__age == value) return;
            __pbn__age = value;
            OnPropertyChanged(nameof(age));
        }
    }
    /// <summary>
    /// Example: after age = 0, ShouldSerializeage is true and a 0 is written; after Resetage it is
    /// false and the field is left out, though age still reads 0.
    /// </summary>
    public bool ShouldSerializeage() => __pbn__age.HasValue;
    public void Resetage() => __pbn__age = null;

    private uint? __pbn__extended_species;

    [ProtoMember(3)]
    public uint extended_species
    {
        get { return __pbn__extended_species.GetValueOrDefault(); }
        set
        {
            if (__pbn__extended_species == value) return;
            __pbn__extended_species = value;
            OnPropertyChanged(nameof(extended_species));
        }
    }
    public bool ShouldSerializeextended_species() => __pbn__extended_species.HasValue;
    public void Resetextended_species() => __pbn__extended_species = null;

    private uint? __pbn__occult_type;

    [ProtoMember(4)]
    public uint occult_type
    {
        get { return __pbn__occult_type.GetValueOrDefault(); }
        set
        {
            if (__pbn__occult_type == value) return;
            __pbn__occult_type = value;
            OnPropertyChanged(nameof(occult_type));
        }
    }
    public bool ShouldSerializeoccult_type() => __pbn__occult_type.HasValue;
    public void Resetoccult_type() => __pbn__occult_type = null;
}
