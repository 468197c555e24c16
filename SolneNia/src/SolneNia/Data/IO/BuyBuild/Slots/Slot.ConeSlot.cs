namespace SolneNia.Data.IO.BuyBuild.Slots;

/// <summary>
///     Represents a buff slot that defines a cone-shape area.
/// </summary>
public class ConeSlot : Slot
{
    private float radius;

    private float angle;


    /// <summary>
    ///     The radius.
    /// </summary>
    public float Radius
    {
        get => this.radius;

        set
        {
            // This is an exact float comparison. Assigning NaN always raises a change, because NaN
            // never equals itself.
            if (this.radius == value)
            {
                return;
            }

            this.radius = value;

            this.OnPropertyChanged("Radius");
        }
    }


    /// <summary>
    ///     The angle.
    /// </summary>
    public float Angle
    {
        get => this.angle;

        set
        {
            if (this.angle == value)
            {
                return;
            }

            this.angle = value;

            this.OnPropertyChanged("Angle");
        }
    }
}
