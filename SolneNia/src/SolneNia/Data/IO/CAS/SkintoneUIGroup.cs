namespace SolneNia.Data.IO.CAS
{
    /// <summary>
    /// The group a skintone is listed under in the game's picker, stored as a ushort
    /// (SkintoneResource).
    /// Values the file holds that have no name here are kept as read and shown as numbers.
    /// </summary>
    public enum SkintoneUIGroup : ushort
    {
        Miscellaneous = 0,
    }
}
