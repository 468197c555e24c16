namespace System
{
    /// <summary>
    /// Copy returns a new object that shares no mutable state with this one.
    /// </summary>
    public interface IDeepCopy
    {
        object Copy();
    }

    /// <summary>
    /// The typed form; moved here from DeepCopies.cs, whose copy extensions wait on BRADATOJson.
    /// </summary>
    public interface IDeepCopy<T> : IDeepCopy
    {
        new T Copy();
        object IDeepCopy.Copy() => Copy();
    }
}
