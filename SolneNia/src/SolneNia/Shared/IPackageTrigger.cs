/*
 * An action run with a context, tagged with a trigger condition and a priority.
 */
namespace SolneNia.Shared
{
    public interface IPackageTrigger
    {
        PackageTriggerCondition Condition { get; }
        int Priority { get; }
        void Execute(PackageTriggerContext ctx);
    }
}
