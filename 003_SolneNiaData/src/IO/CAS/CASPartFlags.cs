/*
 * Wraps a one-byte part flag mask as eight boolean properties for a property grid, each testing or
 * setting one bit, with Value giving the raw byte. The mask lives only in the private field, and
 * the class provides no equality or change notification.
 */
using SolneNia.Data.IO.Util;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.CAS
{
    [ExpandableObject]
    public class CASPartFlags
    {
        private Flag _flag;

        public CASPartFlags(byte flags)
        {
            // All eight bits of the byte are named below, so every input value maps to a
            // combination of properties and Value returns it unchanged.
            _flag = (Flag) flags;
        }

        #region Properties
        public byte Value
        {
            get { return (byte)_flag; }
            set { _flag = (Flag)value; }
        }

        public bool RestrictOppositeGender
        {
            get { return _flag.HasFlag(Flag.RestrictOppositeGender); }
            // FlagSet yields the new mask, which is stored back; HasFlag is a bitwise test that
            // works even though this enum lacks the Flags attribute.
            set { _flag = _flag.FlagSet(Flag.RestrictOppositeGender, value); }
        }

        public bool AllowForLiveRandom
        {
            get { return _flag.HasFlag(Flag.AllowForLiveRandom); }
            set { _flag = _flag.FlagSet(Flag.AllowForLiveRandom, value); }
        }

        public bool ShowInCasDemo
        {
            get { return _flag.HasFlag(Flag.ShowInCasDemo); }
            set { _flag = _flag.FlagSet(Flag.ShowInCasDemo, value); }
        }

        public bool ShowInSimInfoPanel
        {
            get { return _flag.HasFlag(Flag.ShowInSimInfoPanel); }
            set { _flag = _flag.FlagSet(Flag.ShowInSimInfoPanel, value); }
        }

        public bool ShowInUI
        {
            get { return _flag.HasFlag(Flag.ShowInUI); }
            set { _flag = _flag.FlagSet(Flag.ShowInUI, value); }
        }

        public bool AllowForRandom
        {
            get { return _flag.HasFlag(Flag.AllowForRandom); }
            set { _flag = _flag.FlagSet(Flag.AllowForRandom, value); }
        }

        public bool DefaultThumbnailPart
        {
            get { return _flag.HasFlag(Flag.DefaultThumbnailPart); }
            set { _flag = _flag.FlagSet(Flag.DefaultThumbnailPart, value); }
        }

        public bool DefaultForBodyType
        {
            get { return _flag.HasFlag(Flag.DefaultForBodyType); }
            set { _flag = _flag.FlagSet(Flag.DefaultForBodyType, value); }
        }
        #endregion

        #region Enums
        /// <summary>
        /// The highest bit, 0x80, is declared first; declaration order has no effect on the bit
        /// values.
        /// </summary>
        private enum Flag
        {
            RestrictOppositeGender = 0x80,
            AllowForLiveRandom = 0x40,
            ShowInCasDemo = 0x20,
            ShowInSimInfoPanel = 0x10,
            ShowInUI = 0x8,
            AllowForRandom = 0x4,
            DefaultThumbnailPart = 0x2,
            DefaultForBodyType = 0x1
        }
        #endregion
    }
}
