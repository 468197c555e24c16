namespace SolneNia.Data.IO.CAS
{
    /// <summary>
    /// The body region a sculpt, modifier or preset applies to, as the stored 32-bit code. No code
    /// is named here; a resource writes back the code it read and shows the number.
    /// </summary>
    public enum SimRegion : uint
    {
    }
}
