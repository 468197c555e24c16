namespace SolneNia.Data.IO.Core
{
    /// <summary>
    /// What the resource factory hands out for a type id no class reads; it keeps the raw bytes.
    /// </summary>
    public class UnknownResource : BasicResource
    {
        public UnknownResource(IResourceKey key) : base(key)
        {
        }

        public UnknownResource()
        {
        }
    }
}
