/*
 * Wraps a second one-byte part flag mask, naming only its three lowest bits as boolean properties
 * for a property grid, with Value giving the raw byte.
 */
using SolneNia.Data.IO.Util;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.CAS
{
    [ExpandableObject]
    public class CASPartFlags2
    {
        private Flag _flag;

        public CASPartFlags2(byte flags)
        {
            // Bits above 0x4 have no property but stay in _flag, so Value returns the byte as
            // given; for example 0x83 reads as DefaultForBodyTypeMale and RestrictOppositeFrame
            // while Value stays 0x83.
            _flag = (Flag) flags;
        }

        #region Properties
        public byte Value
        {
            get { return (byte)_flag; }
            set { _flag = (Flag)value; }
        }

        public bool DefaultForBodyTypeFemale
        {
            get { return _flag.HasFlag(Flag.DefaultForBodyTypeFemale); }
            set { _flag = _flag.FlagSet(Flag.DefaultForBodyTypeFemale, value); }
        }

        public bool DefaultForBodyTypeMale
        {
            get { return _flag.HasFlag(Flag.DefaultForBodyTypeMale); }
            set { _flag = _flag.FlagSet(Flag.DefaultForBodyTypeMale, value); }
        }
        public bool RestrictOppositeFrame
        {
            get { return _flag.HasFlag(Flag.RestrictOppositeFrame); }
            set { _flag = _flag.FlagSet(Flag.RestrictOppositeFrame, value); }
        }
        #endregion

        #region Enums
        private enum Flag
        {
            DefaultForBodyTypeFemale = 0x4,
            DefaultForBodyTypeMale = 0x2,
            RestrictOppositeFrame = 0x1

        }
        #endregion
    }
}
