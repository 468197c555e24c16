/*
 * Wraps a single byte of pack flags: the lowest bit is HidePackIcon, and the other seven bits
 * appear as U2 through U8, which are hidden from browsing. Each boolean setter returns early when
 * nothing changes. Otherwise it rewrites the byte with FlagSet and raises notifications for both
 * Value and its own name, so listeners on either stay current. Setting Value directly raises only
 * the Value notification.
 */
using System;
using System.ComponentModel;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild
{
    public class PackFlags : DataObject
    {
        private FlagValue val;
        /// <summary>
        /// Defaults to zero, meaning no bits are set; any byte is accepted because every bit has a
        /// member.
        /// </summary>
        public PackFlags(byte value = 0) {
            val = (FlagValue)value;
        }
        public byte Value {
            get => (byte)val;
            set {
                // Compares through the getter, so assigning the byte already held raises nothing.
                if (Value == value) {
                    return;
                }
                val = (FlagValue)value;
                OnPropertyChanged("Value");
            }
        }
        /// <summary>
        /// Browsable(false) keeps this bit out of property grids while code can still read and set
        /// it.
        /// </summary>
        [Browsable(false)]
        public bool U8 {
            get => val.HasFlag(FlagValue.U8);
            set {
                if (U8 == value) {
                    return;
                }
                // FlagSet returns the updated mask, which replaces val before the notifications
                // fire, so handlers see the new state.
                val = val.FlagSet(FlagValue.U8, value);
                // Value is announced because the byte itself changed, not just the named bit.
                OnPropertyChanged("Value");
                OnPropertyChanged("U8");
            }
        }
        public bool HidePackIcon {
            get => val.HasFlag(FlagValue.HidePackIcon);
            set {
                if (HidePackIcon == value) {
                    return;
                }
                val = val.FlagSet(FlagValue.HidePackIcon, value);
                OnPropertyChanged("Value");
                OnPropertyChanged("HidePackIcon");
            }
        }
        [Browsable(false)]
        public bool U2 {
            get => val.HasFlag(FlagValue.U2);
            set {
                if (U2 == value) {
                    return;
                }
                val = val.FlagSet(FlagValue.U2, value);
                OnPropertyChanged("Value");
                OnPropertyChanged("U2");
            }
        }
        [Browsable(false)]
        public bool U3 {
            get => val.HasFlag(FlagValue.U3);
            set {
                if (U3 == value) {
                    return;
                }
                val = val.FlagSet(FlagValue.U3, value);
                OnPropertyChanged("Value");
                OnPropertyChanged("U3");
            }
        }
        [Browsable(false)]
        public bool U4 {
            get => val.HasFlag(FlagValue.U4);
            set {
                if (U4 == value) {
                    return;
                }
                val = val.FlagSet(FlagValue.U4, value);
                OnPropertyChanged("Value");
                OnPropertyChanged("U4");
            }
        }
        [Browsable(false)]
        public bool U5 {
            get => val.HasFlag(FlagValue.U5);
            set {
                if (U5 == value) {
                    return;
                }
                val = val.FlagSet(FlagValue.U5, value);
                OnPropertyChanged("Value");
                OnPropertyChanged("U5");
            }
        }
        [Browsable(false)]
        public bool U6 {
            get => val.HasFlag(FlagValue.U6);
            set {
                if (U6 == value) {
                    return;
                }
                val = val.FlagSet(FlagValue.U6, value);
                OnPropertyChanged("Value");
                OnPropertyChanged("U6");
            }
        }
        [Browsable(false)]
        public bool U7 {
            get => val.HasFlag(FlagValue.U7);
            set {
                if (U7 == value) {
                    return;
                }
                val = val.FlagSet(FlagValue.U7, value);
                OnPropertyChanged("Value");
                OnPropertyChanged("U7");
            }
        }
        /// <summary>
        /// Prints the raw byte next to the HidePackIcon state.
        /// </summary>
        public override string ToString() => $"Value: {Value}, ShowIcon: {HidePackIcon}";

        /// <summary>
        /// There is one member per bit of the byte: for example, 129 reads HidePackIcon and U8 as
        /// true and every other property as false.
        /// </summary>
        [Flags]
        private enum FlagValue : byte
        {
            HidePackIcon = 1,
            U2 = 2,
            U3 = 4,
            U4 = 8,
            U5 = 16,
            U6 = 32,
            U7 = 64,
            U8 = 128
        }
    }
}
