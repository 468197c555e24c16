using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Material {
    /// <summary>
    /// MaterialSetEntry's deep copy, kept apart from MaterialSetEntry.cs because the copy
    /// extensions it calls (System/DeepCopies.cs) wait on BRADATOJson; it comes into the build with
    /// them.
    /// </summary>
    public partial class MaterialSetEntry : IDeepCopy<MaterialSetEntry> {
        /// <summary>
        /// The ids are copied by value and the linked resource is duplicated through its own Copy,
        /// so editing the new entry's material leaves this one untouched.
        /// </summary>
        public MaterialSetEntry Copy() {
            MaterialSetEntry entry = new MaterialSetEntry {
                StateId = StateId,
                VariantId = VariantId,
                Material = {
                    Resource = Material.Resource != null
                        ? (IPackedResource) Material.Resource.Copy()
                        : new ExternalResource(new ResourceKey(Material.Resource.Key))
                }
            };
            return entry;
        }
    }
}
