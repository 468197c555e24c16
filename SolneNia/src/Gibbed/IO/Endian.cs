/*
 * Selects little- or big-endian byte order; Little is the zero default.
 */
namespace Gibbed.IO;

public enum Endian
{
    Little,
    Big,
}
