/*
 * Declares a resource class that adds only a static type number to BasicResource.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Core;
using System.Runtime.CompilerServices;

namespace SolneNia.Data.IO
{
    public class WorldLotObjectsResource : BasicResource
    {
        public static uint Type = 0x91568FD8;
    }
}
