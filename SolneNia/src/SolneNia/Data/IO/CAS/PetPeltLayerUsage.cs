namespace SolneNia.Data.IO.CAS
{
    /// <summary>
    /// How a pet pelt layer is used, stored as one byte (PeltLayerResource).
    /// No value has a name here; the byte is kept as read and shown as a number.
    /// </summary>
    public enum PetPeltLayerUsage : byte
    {
    }
}
