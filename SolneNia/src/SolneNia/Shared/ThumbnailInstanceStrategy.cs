/*
 * Two thumbnail instance strategies: Default, at zero, and Object.
 */
using System;

namespace SolneNia.Shared
{
    public enum ThumbnailInstanceStrategy
    {
        Default,
        Object
    }
}
