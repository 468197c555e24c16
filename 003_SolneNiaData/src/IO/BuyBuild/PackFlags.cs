/*
 * Holds one byte of pack flags and shows each of its eight bits as a bool property, so an editor
 * can toggle bits one at a time. Each bit setter rewrites the stored byte and raises
 * PropertyChanged under the name of Value. Setting Value directly replaces all bits at once.
 */
using System;
using System.ComponentModel;
using SolneNia.Data.Annotations;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild {
    public class PackFlags : INotifyPropertyChanged {
        /// <summary>
        /// The only state: every property reads or writes bits of this one value.
        /// </summary>
        private FlagValue val;

        public PackFlags(byte value = 0) {
            // Any byte is valid here, because the eight enum members cover every bit; for example,
            // 0x81 reads back as HidePackIcon and U8 both true.
            val = (FlagValue)value;
        }

        public byte Value {
            get { return (byte)val; }
            set { val = (FlagValue)value; }
        }

        [Browsable(false)]
        public bool U8 {
            get { return val.HasFlag(FlagValue.U8); }
            set {
                // The change is reported under the name of Value rather than U8, since Value is
                // the byte that every bit property is drawn from.
                val = val.FlagSet(FlagValue.U8, value);
                OnPropertyChanged(nameof(Value));
            }
        }

        public bool HidePackIcon {
            get { return val.HasFlag(FlagValue.HidePackIcon); }
            set {
                val = val.FlagSet(FlagValue.HidePackIcon, value);
                OnPropertyChanged(nameof(Value));
            }
        }

        [Browsable(false)]
        public bool U2 {
            get { return val.HasFlag(FlagValue.U2); }
            set {
                val = val.FlagSet(FlagValue.U2, value);
                OnPropertyChanged(nameof(Value));
            }
        }

        [Browsable(false)]
        public bool U3 {
            get { return val.HasFlag(FlagValue.U3); }
            set {
                val = val.FlagSet(FlagValue.U3, value);
                OnPropertyChanged(nameof(Value));
            }
        }

        [Browsable(false)]
        public bool U4 {
            get { return val.HasFlag(FlagValue.U4); }
            set {
                val = val.FlagSet(FlagValue.U4, value);
                OnPropertyChanged(nameof(Value));
            }
        }

        [Browsable(false)]
        public bool U5 {
            get { return val.HasFlag(FlagValue.U5); }
            set {
                val = val.FlagSet(FlagValue.U5, value);
                OnPropertyChanged(nameof(Value));
            }
        }

        [Browsable(false)]
        public bool U6 {
            get { return val.HasFlag(FlagValue.U6); }
            set {
                val = val.FlagSet(FlagValue.U6, value);
                OnPropertyChanged(nameof(Value));
            }
        }

        [Browsable(false)]
        public bool U7 {
            get { return val.HasFlag(FlagValue.U7); }
            set {
                val = val.FlagSet(FlagValue.U7, value);
                OnPropertyChanged(nameof(Value));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged(string property_name) {
            // With no subscribers the null-conditional call does nothing, so setters work without
            // a listener.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property_name));
        }

        public override string ToString() {
            // The text after ShowIcon is the HidePackIcon bit; for example, Value 1 prints "Value:
            // 1, ShowIcon: True".
            return $"Value: {Value}, ShowIcon: {HidePackIcon}";
        }

        [Flags]
        private enum FlagValue : byte {
            /// <summary>
            /// HidePackIcon is the lowest bit, and U2 through U8 follow in ascending powers of two
            /// up to 0x80.
            /// </summary>
            HidePackIcon = 0x01,
            U2 = 0x02,
            U3 = 0x04,
            U4 = 0x08,
            U5 = 0x10,
            U6 = 0x20,
            U7 = 0x40,
            U8 = 0x80
        }
    }
}
