/*
 * Integer widths named BYTE, WORD, DWORD and QWORD, numbered 0 to 3.
 */
namespace SolneNia.Data.IO.Util
{
    public enum IntSize
    {
        BYTE,
        WORD,
        DWORD,
        QWORD
    }
}
