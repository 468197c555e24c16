/*
 * Memory identifiers: None is -1, and the rest are consecutive values from 64 to 70.
 */
namespace SolneNia.Shared.ViewModels.Tools.Screenshots
{
    public enum MemoryUID
    {
        None = -1,
        Happy = 64,
        Sad = 65,
        Romantic = 66,
        Confident = 67,
        Inspired = 68,
        Angry = 69,
        Embarassed = 70
    }
}
