/*
 * 32-bit resource type ids, matched against the type part of a resource key when searching or
 * reading packages.
 */
using System;

namespace SolneNia.Core {
    public static class ResourceTypes {
        /// <summary>
        /// Some formats have two ids, each under its own name: GEOM and GEOML, VBUF and VBUF2, IBUF
        /// and IBUF2.
        /// </summary>
        public const UInt32 GEOM = 0x015A1849;
        public const UInt32 GEOML = 0xAC16FBEC;
        public const UInt32 RLE1 = 0x3453CF95;
        public const UInt32 CASP = 0x34AEECB;
        public const UInt32 OBJD = 0xC0DB5AE7;
        public const UInt32 COBJ = 0x319E4F1D;
        public const UInt32 MODL = 0x1661233;
        public const UInt32 MLOD = 0x01D10F34;
        public const UInt32 STBL = 0x220557DA;
        public const UInt32 VBUF = 0x01D0E6FB;
        public const UInt32 VBUF2 = 0x0229684B;
        public const UInt32 IBUF = 0x01D0E70F;
        public const UInt32 IBUF2 = 0x0229684F;
        public const UInt32 MATD = 0x01D0E75D;
        public const UInt32 SKIN = 0x01D0E76B;
        public const UInt32 MTST = 0x02019972;
        public const UInt32 WALL = 0xD5F0F921;
    }
}
