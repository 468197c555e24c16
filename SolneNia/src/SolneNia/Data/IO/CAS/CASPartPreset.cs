/*
 * Declares a serializable preset type with no members of its own.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.CAS
{
    public class CASPartPreset : Serializable
    {
    }
}
