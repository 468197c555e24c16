namespace SolneNia.Data.IO.Locale
{
    /// <summary>
    /// A key-to-text lookup over string tables, as StringTableCache and AggregateStringTableCache
    /// provide it to the program.
    /// </summary>
    public interface IStringTableCache
    {
        string GetValue(uint key);

        void InitGlobal(IResourceProvider p);
    }
}
