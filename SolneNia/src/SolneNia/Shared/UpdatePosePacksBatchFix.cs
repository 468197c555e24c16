using System.Collections.Generic;
using System.Reflection;
using SolneNia.Data.IO.Tuning;
using SolneNia.Data.IO.Tuning.Serialization;
using SolneNia.UI.Cheats.Batch;

namespace SolneNia.Shared
{
    /// <summary>
    /// The "posepacks.update" batch fix. A pose pack is a snippet tuning of the class
    /// PosePackInstance; one written under another module or instance type gets the current ones
    /// its serialization class names.
    /// </summary>
    public class UpdatePosePacksBatchFix : BatchResourceEditor
    {
        public override string TitleText => "BatchFix_UpdatePosePacks";

        public override IEnumerable<uint> ResourceTypes { get { yield return SnippetTuningResource.Type; } }

        public override void ProcessResources(BatchFixContext ctx)
        {
            var current = typeof(PosePackInstance).GetCustomAttribute<TunableInstanceAttribute>();
            foreach (var tuning in ctx.Resources<SnippetTuningResource>())
            {
                if (tuning.Class != current.Class)
                    continue;
                if (tuning.Module != current.Module || tuning.TuningType != current.InstanceType)
                {
                    tuning.Module = current.Module;
                    tuning.TuningType = current.InstanceType;
                    ctx.Modified = true;
                }
            }
        }
    }
}
