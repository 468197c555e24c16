/*
 * Wraps a single byte of wall corner flags for the property grid, with each boolean property
 * reading or writing its own mask through the FlagSet helpers. The masks sit in the high four bits
 * (0x10 to 0x80); the low four bits have no property here and can only be reached through Value.
 */
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;
using System.ComponentModel;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild
{
    [ExpandableObject]
    public class WallCornerFlags
    {
        private byte value;

        public WallCornerFlags(byte value)
        {
            this.value = value;
        }

		[Browsable(false)]
        public byte Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public bool RightSide
        {
            get { return ((ulong) this.value).FlagSet(0x0010UL); }
            // The value is widened to ulong for the helper and then narrowed back to byte; the
            // mask fits within a byte.
            set { this.value = (byte) ((ulong) this.value).FlagSet(0x0010UL, value); }
        }

        public bool LeftSide
        {
            get { return ((ulong) this.value).FlagSet(0x0020UL); }
            set { this.value = (byte) ((ulong) this.value).FlagSet(0x0020UL, value); }
        }

        public bool BothSides
        {
            get { return ((ulong) this.value).FlagSet(0x0040UL); }
            set { this.value = (byte) ((ulong) this.value).FlagSet(0x0040UL, value); }
        }

        public bool BumpSpec
        {
            get { return ((ulong) this.value).FlagSet(0x0080UL); }
            set { this.value = (byte) ((ulong) this.value).FlagSet(0x0080UL, value); }
        }
    }
}
