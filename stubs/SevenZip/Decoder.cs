// Stands in for the LZMA SDK's decoder (namespace SevenZip.Compression.LZMA), which no registry
// here serves: SetDecoderProperties and Code, decoding an LZMA stream of known or marked length.
using System;
using System.IO;

namespace SevenZip.Compression.LZMA
{
    public class Decoder
    {
        private const int NumStates = 12;
        private const int MatchMinLen = 2;
        private const int EndPosModelIndex = 14;
        private const int FullDistances = 128;
        private const int AlignBits = 4;

        private int lc, lp, pb;

        /// <summary>
        /// Five bytes: lc/lp/pb packed into one, then the dictionary size (not needed here, the
        /// whole output is kept).
        /// </summary>
        public void SetDecoderProperties(byte[] properties)
        {
            if (properties.Length < 5)
                throw new InvalidDataException("LZMA properties are five bytes.");
            int d = properties[0];
            lc = d % 9;
            d /= 9;
            lp = d % 5;
            pb = d / 5;
        }

        /// <summary>
        /// Decodes from inStream into outStream; outSize -1 reads to the end marker.
        /// </summary>
        public void Code(Stream inStream, Stream outStream, long inSize, long outSize, object progress)
        {
            var rc = new RangeDecoder(inStream);
            var window = new byte[outSize >= 0 ? outSize : 1 << 16];
            long pos = 0;

            var isMatch = Probs(NumStates << 4);
            var isRep = Probs(NumStates);
            var isRepG0 = Probs(NumStates);
            var isRepG1 = Probs(NumStates);
            var isRepG2 = Probs(NumStates);
            var isRep0Long = Probs(NumStates << 4);
            var posSlot = new ushort[4][];
            for (int i = 0; i < 4; i++)
                posSlot[i] = Probs(1 << 6);
            var specPos = Probs(FullDistances - EndPosModelIndex);
            var align = Probs(1 << AlignBits);
            var lenDecoder = new LenDecoder();
            var repLenDecoder = new LenDecoder();
            var literals = Probs(0x300 << (lc + lp));

            int state = 0;
            uint rep0 = 0, rep1 = 0, rep2 = 0, rep3 = 0;
            int posMask = (1 << pb) - 1;
            int lpMask = (1 << lp) - 1;

            while (outSize < 0 || pos < outSize)
            {
                int posState = (int)pos & posMask;
                if (rc.Bit(isMatch, (state << 4) + posState) == 0)
                {
                    byte prev = pos > 0 ? window[pos - 1] : (byte)0;
                    int baseIndex = 0x300 * ((((int)pos & lpMask) << lc) + (prev >> (8 - lc)));
                    int symbol = 1;
                    if (state >= 7)
                    {
                        int matchByte = window[pos - rep0 - 1];
                        while (symbol < 0x100)
                        {
                            int matchBit = (matchByte >> 7) & 1;
                            matchByte <<= 1;
                            int bit = rc.Bit(literals, baseIndex + ((1 + matchBit) << 8) + symbol);
                            symbol = (symbol << 1) | bit;
                            if (matchBit != bit)
                                break;
                        }
                    }

                    while (symbol < 0x100)
                        symbol = (symbol << 1) | rc.Bit(literals, baseIndex + symbol);
                    Put(ref window, pos++, (byte)symbol);
                    state = state < 4 ? 0 : state < 10 ? state - 3 : state - 6;
                    continue;
                }

                int len;
                if (rc.Bit(isRep, state) == 1)
                {
                    if (rc.Bit(isRepG0, state) == 0)
                    {
                        if (rc.Bit(isRep0Long, (state << 4) + posState) == 0)
                        {
                            state = state < 7 ? 9 : 11;
                            Put(ref window, pos, window[pos - rep0 - 1]);
                            pos++;
                            continue;
                        }
                    }
                    else
                    {
                        uint dist;
                        if (rc.Bit(isRepG1, state) == 0)
                        {
                            dist = rep1;
                        }
                        else
                        {
                            if (rc.Bit(isRepG2, state) == 0)
                            {
                                dist = rep2;
                            }
                            else
                            {
                                dist = rep3;
                                rep3 = rep2;
                            }

                            rep2 = rep1;
                        }

                        rep1 = rep0;
                        rep0 = dist;
                    }

                    len = repLenDecoder.Decode(rc, posState);
                    state = state < 7 ? 8 : 11;
                }
                else
                {
                    rep3 = rep2;
                    rep2 = rep1;
                    rep1 = rep0;
                    len = lenDecoder.Decode(rc, posState);
                    state = state < 7 ? 7 : 10;

                    int lenState = Math.Min(len, 3);
                    int slot = rc.Tree(posSlot[lenState], 6);
                    if (slot < 4)
                    {
                        rep0 = (uint)slot;
                    }
                    else
                    {
                        int directBits = (slot >> 1) - 1;
                        rep0 = (uint)((2 | (slot & 1)) << directBits);
                        if (slot < EndPosModelIndex)
                        {
                            rep0 += (uint)rc.ReverseTree(specPos, (int)rep0 - slot - 1, directBits);
                        }
                        else
                        {
                            rep0 += rc.Direct(directBits - AlignBits) << AlignBits;
                            rep0 += (uint)rc.ReverseTree(align, 0, AlignBits);
                        }
                    }

                    if (rep0 == uint.MaxValue)
                        break;
                }

                if (rep0 >= pos)
                    throw new InvalidDataException("LZMA distance points before the data.");
                for (int i = 0; i < len + MatchMinLen && (outSize < 0 || pos < outSize); i++, pos++)
                    Put(ref window, pos, window[pos - rep0 - 1]);
            }

            outStream.Write(window, 0, (int)pos);
        }

        private static void Put(ref byte[] window, long pos, byte value)
        {
            if (pos >= window.Length)
                Array.Resize(ref window, window.Length * 2);
            window[pos] = value;
        }

        private static ushort[] Probs(int count)
        {
            var probs = new ushort[count];
            Array.Fill(probs, (ushort)1024);
            return probs;
        }

        private class LenDecoder
        {
            private readonly ushort[] choice = Probs(2);
            private readonly ushort[][] low = new ushort[16][];
            private readonly ushort[][] mid = new ushort[16][];
            private readonly ushort[] high = Probs(256);

            public LenDecoder()
            {
                for (int i = 0; i < 16; i++)
                {
                    low[i] = Probs(8);
                    mid[i] = Probs(8);
                }
            }

            public int Decode(RangeDecoder rc, int posState)
            {
                if (rc.Bit(choice, 0) == 0)
                    return rc.Tree(low[posState], 3);
                if (rc.Bit(choice, 1) == 0)
                    return 8 + rc.Tree(mid[posState], 3);
                return 16 + rc.Tree(high, 8);
            }
        }

        private class RangeDecoder
        {
            private readonly Stream stream;
            private uint range = uint.MaxValue;
            private uint code;

            public RangeDecoder(Stream stream)
            {
                this.stream = stream;
                for (int i = 0; i < 5; i++)
                    code = (code << 8) | Next();
            }

            private uint Next()
            {
                int b = stream.ReadByte();
                if (b < 0)
                    throw new EndOfStreamException();
                return (uint)b;
            }

            private void Normalize()
            {
                if (range < (1u << 24))
                {
                    range <<= 8;
                    code = (code << 8) | Next();
                }
            }

            public int Bit(ushort[] probs, int index)
            {
                uint bound = (range >> 11) * probs[index];
                int bit;
                if (code < bound)
                {
                    range = bound;
                    probs[index] += (ushort)((2048 - probs[index]) >> 5);
                    bit = 0;
                }
                else
                {
                    range -= bound;
                    code -= bound;
                    probs[index] -= (ushort)(probs[index] >> 5);
                    bit = 1;
                }

                Normalize();
                return bit;
            }

            public uint Direct(int count)
            {
                uint result = 0;
                for (int i = 0; i < count; i++)
                {
                    range >>= 1;
                    uint bit = 0;
                    if (code >= range)
                    {
                        code -= range;
                        bit = 1;
                    }

                    result = (result << 1) | bit;
                    Normalize();
                }

                return result;
            }

            public int Tree(ushort[] probs, int bits)
            {
                int m = 1;
                for (int i = 0; i < bits; i++)
                    m = (m << 1) | Bit(probs, m);
                return m - (1 << bits);
            }

            public int ReverseTree(ushort[] probs, int offset, int bits)
            {
                int m = 1, symbol = 0;
                for (int i = 0; i < bits; i++)
                {
                    int bit = Bit(probs, offset + m);
                    m = (m << 1) | bit;
                    symbol |= bit << i;
                }

                return symbol;
            }
        }
    }
}
