/*
 * Pairs an Init method with an Initialized flag that callers can check.
 */
namespace SolneNia.Shared
{
    public interface IInitialize
    {
        bool Initialized { get; }
        void Init();
    }
}
