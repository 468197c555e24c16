/*
 * Moves 32-bit values between a stream and memory through BitConverter, and swaps the bytes only
 * when the requested order differs from the machine's, so the same call reads little or big endian
 * data on any host.
 */
using System;
using System.IO;

namespace Gibbed.IO;

/// <summary>
/// Reading and writing of plain values on a stream in a chosen byte order, as the texture codecs
/// use them.
/// </summary>
public static class StreamHelpers
{
    /// <summary>
    /// Reverses the four bytes, so 0x11223344 becomes 0x44332211.
    /// </summary>
    public static uint Swap(this uint value)
    {
        return ((value & 0x000000FFu) << 24) |
               ((value & 0x0000FF00u) << 8) |
               ((value & 0x00FF0000u) >> 8) |
               ((value & 0xFF000000u) >> 24);
    }

    public static byte[] ReadBytes(this Stream stream, int length)
    {
        var data = new byte[length];
        var read = 0;
        // Stream.Read may return fewer bytes than asked, so this loops; a return of zero before
        // length bytes have arrived means the stream ended, and it throws.
        while (read < length)
        {
            var n = stream.Read(data, read, length - read);
            if (n <= 0)
            {
                throw new EndOfStreamException();
            }
            read += n;
        }
        return data;
    }

    public static byte[] ReadBytes(this Stream stream, uint length)
    {
        return stream.ReadBytes((int)length);
    }

    public static uint ReadValueU32(this Stream stream, Endian endian = Endian.Little)
    {
        var value = BitConverter.ToUInt32(stream.ReadBytes(4), 0);
        return ShouldSwap(endian) ? value.Swap() : value;
    }

    public static int ReadValueS32(this Stream stream, Endian endian = Endian.Little)
    {
        // Reinterprets the bits, so 0xFFFFFFFF reads as -1.
        return (int)stream.ReadValueU32(endian);
    }

    public static void WriteValueU32(this Stream stream, uint value, Endian endian = Endian.Little)
    {
        var data = BitConverter.GetBytes(ShouldSwap(endian) ? value.Swap() : value);
        stream.Write(data, 0, data.Length);
    }

    public static void WriteValueS32(this Stream stream, int value, Endian endian = Endian.Little)
    {
        stream.WriteValueU32((uint)value, endian);
    }

    static bool ShouldSwap(Endian endian)
    {
        // Swaps when asking for big endian on a little-endian host, or for little endian on a
        // big-endian host.
        return BitConverter.IsLittleEndian ? endian == Endian.Big : endian == Endian.Little;
    }
}
