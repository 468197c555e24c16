// A key-to-text lookup over string tables, as StringTableCache and AggregateStringTableCache
// provide it to the program.
namespace SolneNia.Data.IO.Locale
{
    public interface IStringTableCache
    {
        string GetValue(uint key);

        void InitGlobal(IResourceProvider p);
    }
}
