using System;
using System.Linq;
using SolneNia.Data.IO.Core;
using Newtonsoft.Json;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Tuning
{
    public class ServiceNPCTuningResource : TuningResourceBase
    {
        /// <summary>
        /// Numeric type id for service NPC tuning resources; the parameterless constructor stamps
        /// it into a fresh key. It is a mutable static field, so changing it affects every key
        /// created afterwards.
        /// </summary>
        public static uint Type = 2629964386;

        /// <summary>
        /// Creates a new <see cref="TuningResource"/> from a given resource <see cref="IResourceKey"/>.
        /// </summary>
        /// <param name="key">The resource key to create this tuning resource from.</param>
        public ServiceNPCTuningResource(IResourceKey key)
            : base(key)
        {
        }

        /// <summary>
        /// Creates a new empty <see cref="TuningResource"/>.
        /// </summary>
        public ServiceNPCTuningResource()
            : this(new ResourceKey(ServiceNPCTuningResource.Type))
        {
        }


    }
}
