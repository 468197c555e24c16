/*
 * Byte order selector. Little is 0, so it is the value of an unset field.
 */
namespace Gibbed.IO
{
    public enum Endian
    {
        Little = 0,
        Big = 1,
    }
}
