namespace SolneNia.Data.IO.CAS
{
    /// <summary>
    /// Named values of a CAS part's ExcludePartFlags (one bit per body type, as the
    /// ExcludePartFlags switches lay them out), for the exports that test a part's whole value.
    /// </summary>
    public static class CASPartExcludePartFlag
    {
        /// <summary>
        /// A bare body: the part takes the place of full body, upper body, lower body and shoes
        /// (bits 5 to 8). Unverified: no file of the tree names this set; it is read from the name.
        /// </summary>
        public const ulong Naked = (1UL << (int)BodyType.FullBody) | (1UL << (int)BodyType.UpperBody) | (1UL << (int)BodyType.LowerBody) | (1UL << (int)BodyType.Shoes);
    }
}
