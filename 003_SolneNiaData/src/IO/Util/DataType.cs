namespace SolneNia.Data.IO.Util
{
    /// <summary>
    /// Represents a basic type of data.
    /// </summary>
    public enum DataType
    {
        /// <summary>
        /// Byte-type data; can store from 0 to 255.
        /// </summary>
        Byte,

        /// <summary>
        /// Ushort-type data; can store from 0 to 65,535.
        /// </summary>
        UInt16,

        /// <summary>
        /// Uint-type data; can store from 0 to 4,294,967,295.
        /// </summary>
        UInt32,

        /// <summary>
        /// Ulong-type data; can store from 0 to 18,446,744,073,709,551,615.
        /// </summary>
        UInt64,

        /// <summary>
        /// Short-type data; can store from -32,768 to 32,767.
        /// </summary>
        Int16,

        /// <summary>
        /// Int-type data; can store from -2,147,483,648 to 2,147,483,647.
        /// </summary>
        Int32,

        /// <summary>
        /// Long-type data; can store from -9,223,372,036,854,775,808 to
        /// 9,223,372,036,854,775,807.
        /// </summary>
        Int64,

        /// <summary>
        /// Float-type data.
        /// </summary>
        Float,

        /// <summary>
        /// Double-type data.
        /// </summary>
        Double,
    }
}
