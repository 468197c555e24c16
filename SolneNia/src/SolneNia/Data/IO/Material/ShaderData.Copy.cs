using System;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Material {
    /// <summary>
    /// ShaderData's deep copy, kept apart from ShaderData.cs because the copy extensions it calls
    /// (System/DeepCopies.cs) wait on BRADATOJson; it comes into the build with them.
    /// </summary>
    public partial class ShaderData : IDeepCopy<ShaderData> {
        /// <summary>
        /// Arrays are cloned and resources copied, so the new parameter shares no mutable value
        /// with this one.
        /// </summary>
        public ShaderData Copy() {
            object value = this.value switch {
                IPackedResource packedResource => packedResource.Copy(),
                Array array => array.Clone()
            };

            return new ShaderData(Field, Typecode, value);
        }
    }
}
