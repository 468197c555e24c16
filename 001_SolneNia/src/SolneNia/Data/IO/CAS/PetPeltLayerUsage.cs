// PetPeltLayerUsage: how a pet pelt layer is used, stored as one byte (PeltLayerResource).
namespace SolneNia.Data.IO.CAS
{
    /// <summary>
    /// No value has a name here; the byte is kept as read and shown as a number.
    /// </summary>
    public enum PetPeltLayerUsage : byte
    {
    }
}
