/*
 * Subclass of SimDataPackedXmlResource for the id in Type; both constructors route through the key
 * constructor to the base.
 */
namespace SolneNia.Data.IO.Tuning
{
    public class CombinedBinaryTuningResource : SimDataPackedXmlResource
    {
        public static uint Type = 0x62E94D38;

        /// <summary>
        /// Overridden to give an empty name for every instance of this type.
        /// </summary>
        public override string DisplayName
        {
            get { return ""; }
        }

        public CombinedBinaryTuningResource(Core.IResourceKey key) : base(key)
        { }

        public CombinedBinaryTuningResource() : this(new Core.ResourceKey(Type))
        { }

        /// <summary>
        /// Overridden to return true for this type.
        /// </summary>
        protected override bool DisableFormatting
        {
            get { return true; }
        }
    }
}
