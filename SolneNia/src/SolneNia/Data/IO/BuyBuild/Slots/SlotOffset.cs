using System.Numerics;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.BuyBuild.Slots;

/// <summary>
///     Represents an offset measured from the slot's standard position.
/// </summary>
public class SlotOffset : DataObject
{
    private Vector3 position;

    private Vector3 rotation;


    /// <summary>
    ///     Initializes a new instance of the <see cref="SlotOffset"/> class.
    /// </summary>
    public SlotOffset()
    {
        // These values equal the field defaults, so the setters return early and no notification
        // is raised during construction.
        this.Position = default(Vector3);
        this.Rotation = default(Vector3);
    }


    /// <summary>
    ///     Gets or sets the position vector.
    /// </summary>
    public Vector3 Position
    {
        get => this.position;

        set
        {
            if (this.position == value)
            {
                return;
            }

            this.position = value;

            // IsDefault is raised with every position or rotation change so its bindings refresh
            // alongside the vector.
            this.OnPropertyChanged("IsDefault");
            this.OnPropertyChanged("Position");
        }
    }


    /// <summary>
    ///     Gets or sets the rotation vector.
    /// </summary>
    public Vector3 Rotation
    {
        get => this.rotation;

        set
        {
            if (this.rotation == value)
            {
                return;
            }

            this.rotation = value;

            this.OnPropertyChanged("IsDefault");
            this.OnPropertyChanged("Rotation");
        }
    }


    /// <summary>
    ///     Gets whether both vectors are exactly zero; any nonzero component, however small, makes
    ///     the offset non-default.
    /// </summary>
    public bool IsDefault => this.position.Length() == 0 && this.rotation.Length() == 0;
}
