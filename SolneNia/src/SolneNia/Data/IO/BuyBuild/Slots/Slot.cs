using System.Numerics;
using SolneNia.Cache;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.BuyBuild.Slots;

/// <summary>
///     Represents the base for all slot data structures.
/// </summary>
public class Slot : DataObject
{
    private uint nameHash;

    private uint boneNameHash;

    /// <summary>
    /// The identity default means a new slot has no translation, rotation or scale.
    /// </summary>
    private Matrix4x4 transform = Matrix4x4.Identity;

    /// <summary>
    /// A new slot always starts with a zero offset instead of null.
    /// </summary>
    private SlotOffset offset = new();


    /// <summary>
    ///     The name hash of the buff.
    /// </summary>
    public uint NameHash
    {
        get => this.nameHash;

        set
        {
            if (this.nameHash == value)
            {
                return;
            }

            this.nameHash = value;

            // Name and BoneName are derived from their hashes, so each hash change also notifies
            // its name.
            this.OnPropertyChanged("Name");

            this.OnPropertyChanged("NameHash");
        }
    }


    /// <summary>
    ///     The name hash of the bone.
    /// </summary>
    public uint BoneNameHash
    {
        get => this.boneNameHash;

        set
        {
            if (this.boneNameHash == value)
            {
                return;
            }

            this.boneNameHash = value;

            this.OnPropertyChanged("BoneName");

            this.OnPropertyChanged("BoneNameHash");
        }
    }


    /// <summary>
    ///     The friendly name of the buff when available, the hashed name otherwise.
    /// </summary>
    public string Name => BoneNameProvider.LookupBone(this.NameHash);


    /// <summary>
    ///     The friendly name of the bone when available, the hashed name otherwise.
    /// </summary>
    public string BoneName => BoneNameProvider.LookupBone(this.BoneNameHash);


    /// <summary>
    ///     The transformation matrix for the slot.
    /// </summary>
    public Matrix4x4 Transform
    {
        get => this.transform;

        set
        {
            // Matrix4x4 equality compares all sixteen components exactly.
            if (this.transform == value)
            {
                return;
            }

            this.transform = value;

            this.OnPropertyChanged("Transform");
        }
    }


    /// <summary>
    ///     A secondary transformation matrix for the slot.
    /// </summary>
    public SlotOffset Offset
    {
        get => this.offset;

        set
        {
            if (Equals(this.offset, value))
            {
                return;
            }

            this.offset = value;

            this.OnPropertyChanged("Offset");
        }
    }


    /// <inheritdoc />
    public override string ToString()
    {
        // The string prints the fourth column, M14, then negated M34, then M24. For example,
        // M14=1, M24=2, M34=3 with bone "b" gives "b: [ 1.000, -3.000, 2.000 ]". The numbers use
        // current-culture formatting.
        const string f = "{3}: [ {0}, {1}, {2} ]";
        object[] p =
        {
            this.Transform.M14.ToString("F3"), (-this.Transform.M34).ToString("F3"),
            this.Transform.M24.ToString("F3"), this.BoneName
        };
        // The result is padded to at least 30 characters; longer text is not truncated.
        return string.Format(f, p).PadRight(30, ' ');
    }
}
