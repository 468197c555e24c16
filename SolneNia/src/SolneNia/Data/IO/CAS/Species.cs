namespace SolneNia.Data.IO.CAS
{
    /// <summary>
    /// The species a CAS part, preset, sim or deformer map is made for, as stored in the files (a
    /// 32-bit value).
    /// </summary>
    public enum Species
    {
        None = 0,
        Unknown = None,
        Human = 1,
        LargeDog = 2,
        Cat = 3,
        SmallDog = 4,
        Fox = 5,
        Horse = 6
    }
}
