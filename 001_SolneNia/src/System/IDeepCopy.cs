namespace System
{
    /// <summary>
    /// Copy returns a new object that shares no mutable state with this one.
    /// </summary>
    public interface IDeepCopy
    {
        object Copy();
    }
}
