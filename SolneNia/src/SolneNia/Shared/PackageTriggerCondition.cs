/*
 * Conditions for IPackageTrigger: after load, before save, resource added, or resource removed.
 */
namespace SolneNia.Shared
{
    public enum PackageTriggerCondition
    {
        AfterLoad,
        BeforeSave,
        ResourceAdded,
        ResourceRemoved
    }
}
