// Stands in for the Gibbed RefPack library (namespace Gibbed.RefPack): the package format's
// "internal" compression. Decompression reads the whole command set; Compression writes literal
// runs only, which is valid data (the package then keeps the smaller, uncompressed bytes).
using System;
using System.IO;

namespace Gibbed.RefPack
{
    public static class Decompression
    {
        public static byte[] Decompress(byte[] input)
        {
            if (input.Length < 2 || input[1] != 0xFB)
                throw new InvalidDataException("Not RefPack data.");

            int pos = 2;
            int sizeBytes = (input[0] & 0x80) != 0 ? 4 : 3;
            // Flag 0x01: the compressed size follows first; it is skipped.
            if ((input[0] & 0x01) != 0)
                pos += sizeBytes;
            int length = 0;
            for (int i = 0; i < sizeBytes; i++)
                length = (length << 8) | input[pos++];

            var output = new byte[length];
            int outPos = 0;
            while (pos < input.Length)
            {
                int b0 = input[pos++];
                int literal, copy = 0, offset = 0;
                if (b0 < 0x80)
                {
                    int b1 = input[pos++];
                    literal = b0 & 0x03;
                    copy = ((b0 >> 2) & 0x07) + 3;
                    offset = ((b0 & 0x60) << 3) + b1 + 1;
                }
                else if (b0 < 0xC0)
                {
                    int b1 = input[pos++], b2 = input[pos++];
                    literal = (b1 >> 6) & 0x03;
                    copy = (b0 & 0x3F) + 4;
                    offset = ((b1 & 0x3F) << 8) + b2 + 1;
                }
                else if (b0 < 0xE0)
                {
                    int b1 = input[pos++], b2 = input[pos++], b3 = input[pos++];
                    literal = b0 & 0x03;
                    copy = ((b0 & 0x0C) << 6) + b3 + 5;
                    offset = ((b0 & 0x10) << 12) + (b1 << 8) + b2 + 1;
                }
                else if (b0 < 0xFC)
                {
                    literal = ((b0 & 0x1F) << 2) + 4;
                }
                else
                {
                    literal = b0 & 0x03;
                    Array.Copy(input, pos, output, outPos, literal);
                    outPos += literal;
                    break;
                }

                Array.Copy(input, pos, output, outPos, literal);
                pos += literal;
                outPos += literal;
                for (int i = 0; i < copy; i++, outPos++)
                    output[outPos] = output[outPos - offset];
            }

            return output;
        }
    }

    public static class Compression
    {
        public static bool Compress(byte[] input, out byte[] output)
        {
            using var ms = new MemoryStream();
            bool large = input.Length > 0xFFFFFF;
            ms.WriteByte(large ? (byte)0x90 : (byte)0x10);
            ms.WriteByte(0xFB);
            for (int i = large ? 3 : 2; i >= 0; i--)
                ms.WriteByte((byte)(input.Length >> (8 * i)));

            int pos = 0;
            while (input.Length - pos >= 4)
            {
                int run = Math.Min(112, (input.Length - pos) & ~3);
                ms.WriteByte((byte)(0xE0 + ((run - 4) >> 2)));
                ms.Write(input, pos, run);
                pos += run;
            }

            int rest = input.Length - pos;
            ms.WriteByte((byte)(0xFC + rest));
            ms.Write(input, pos, rest);
            output = ms.ToArray();
            return true;
        }
    }
}
