/*
 * Holds an 8-bit set of part options as a bindable object, exposing the raw byte and one boolean
 * per bit over a single private field. Setters flip only their own bit, and they notify only when
 * the value really changes. `Copy` rebuilds an independent instance from the byte.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.ComponentModel;

namespace SolneNia.Data.IO.CAS
{
    public class CASPartFlags : DataObject, IDeepCopy<CASPartFlags>, IDeepCopy
    {
        /// <summary>
        /// There is no `[Flags]` attribute here, but each value is a distinct single bit and
        /// `HasFlag` tests bits regardless of the attribute, so the properties still read
        /// individual bits. Together they cover all eight bits of the byte.
        /// </summary>
        private enum Flag
        {
            RestrictOppositeGender = 128,
            AllowForLiveRandom = 64,
            ShowInCasDemo = 32,
            ShowInSimInfoPanel = 16,
            ShowInUI = 8,
            AllowForRandom = 4,
            DefaultThumbnailPart = 2,
            DefaultForBodyType = 1
        }

        /// <summary>
        /// Writes the field directly, so constructing never raises a notification.
        /// </summary>
        public CASPartFlags(byte flags)
        {
            _flag = (Flag)flags;
        }

        private Flag _flag;

        public byte Value
        {
            get => (byte)_flag;
            set
            {
                // The byte is widened to `int` for the comparison, which is lossless, and an
                // unchanged value returns before any notification.
                if (value == (int)_flag) return;
                _flag = (Flag)value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// All eight properties follow this pattern: test the one bit, skip when it already
        /// matches, otherwise set or clear only that bit and notify.
        /// </summary>
        public bool RestrictOppositeGender
        {
            get => _flag.HasFlag(Flag.RestrictOppositeGender);
            set
            {
                if (RestrictOppositeGender == value) return;
                _flag = _flag.FlagSet(Flag.RestrictOppositeGender, value);
                OnPropertyChanged();
            }
        }

        public bool AllowForLiveRandom
        {
            get => _flag.HasFlag(Flag.AllowForLiveRandom);
            set
            {
                if (AllowForLiveRandom == value) return;
                _flag = _flag.FlagSet(Flag.AllowForLiveRandom, value);
                OnPropertyChanged();
            }
        }

        public bool ShowInCasDemo
        {
            get => _flag.HasFlag(Flag.ShowInCasDemo);
            set
            {
                if (ShowInCasDemo == value) return;
                _flag = _flag.FlagSet(Flag.ShowInCasDemo, value);
                OnPropertyChanged();
            }
        }

        public bool ShowInSimInfoPanel
        {
            get => _flag.HasFlag(Flag.ShowInSimInfoPanel);
            set
            {
                if (ShowInSimInfoPanel == value) return;
                _flag = _flag.FlagSet(Flag.ShowInSimInfoPanel, value);
                OnPropertyChanged();
            }
        }

        public bool ShowInUI
        {
            get => _flag.HasFlag(Flag.ShowInUI);
            set
            {
                if (ShowInUI == value) return;
                _flag = _flag.FlagSet(Flag.ShowInUI, value);
                OnPropertyChanged();
            }
        }

        public bool AllowForRandom
        {
            get => _flag.HasFlag(Flag.AllowForRandom);
            set
            {
                if (AllowForRandom == value) return;
                _flag = _flag.FlagSet(Flag.AllowForRandom, value);
                OnPropertyChanged();
            }
        }

        public bool DefaultThumbnailPart
        {
            get => _flag.HasFlag(Flag.DefaultThumbnailPart);
            set
            {
                if (DefaultThumbnailPart == value) return;
                _flag = _flag.FlagSet(Flag.DefaultThumbnailPart, value);
                OnPropertyChanged();
            }
        }

        public bool DefaultForBodyType
        {
            get => _flag.HasFlag(Flag.DefaultForBodyType);
            set
            {
                if (DefaultForBodyType == value) return;
                _flag = _flag.FlagSet(Flag.DefaultForBodyType, value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Copies by value through the byte, giving a separate instance with identical bits.
        /// </summary>
        public CASPartFlags Copy()
        {
            return new CASPartFlags(Value);
        }
    }
}
