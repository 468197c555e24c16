using System;

namespace SQLite
{
    /// <summary>
    /// Values are distinct bits so they can be combined.
    /// </summary>
    [Flags]
    public enum CreateFlags
    {
        None = 0x0,
        ImplicitPK = 0x1, // create a primary key for field with ColumnAttribute.PrimaryKey attribute or field with property name 'ID'
        ImplicitIndex = 0x2, // create an index for fields with ColumnAttribute.Indexed attribute or fields with property name ending in 'ID'
        /// <summary>
        /// Equals ImplicitPK | ImplicitIndex (0x1 | 0x2 = 0x3), so testing either bit on it
        /// succeeds.
        /// </summary>
        AllImplicit = 0x3, // do both above
        AutoIncPK = 0x4 // force PK field to be auto inc
    }
}
