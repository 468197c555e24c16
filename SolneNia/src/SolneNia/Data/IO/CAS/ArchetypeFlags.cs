using System;

namespace SolneNia.Data.IO.CAS
{
    /// <summary>
    /// The archetypes a CAS preset applies to, stored as a uint (CASPreset).
    /// A preset for every archetype holds ALL; CASPreset names no archetype in its display name
    /// then. Other bits have no name here and show as numbers.
    /// </summary>
    [Flags]
    public enum ArchetypeFlags : uint
    {
        ALL = uint.MaxValue,
    }
}
