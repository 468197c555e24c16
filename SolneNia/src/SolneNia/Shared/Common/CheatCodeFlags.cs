/*
 * Bit flags for cheat codes. Each flag is a distinct power of two, so several can combine with
 * bitwise OR; None is 0.
 */
using System;
using System.Collections.Generic;

namespace SolneNia.Shared.Common
{
    [Flags]
    public enum CheatCodeFlags
    {
        None = 0,
        Developer = 1,
        Obsolete = 2,
        Package = 4,
        Objects = 8,
        Build = 16,
        CAS = 32,
        Tuning = 64,
        List = 128,
        ModsFolder = 256,
    }
}
