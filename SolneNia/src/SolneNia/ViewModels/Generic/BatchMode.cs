/*
 * Batch direction: export, at zero, or import.
 */
namespace SolneNia.ViewModels.Generic
{
    public enum BatchMode
    {
        Export,
        Import
    }
}
