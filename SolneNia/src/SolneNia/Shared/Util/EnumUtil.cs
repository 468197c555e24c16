/*
 * Declares an internal class with no members.
 */
using SolneNia.Data.IO.Package;
using SolneNia.Shared;
using System.Collections.Concurrent;

namespace SolneNia.Shared.Util
{
    internal class EnumUtil
    {
    }
}
