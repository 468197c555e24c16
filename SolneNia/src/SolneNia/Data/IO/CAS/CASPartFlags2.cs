/*
 * Wraps one flag byte and exposes each of its eight bits as a bool property that raises a change
 * notification. Setting a bit property notifies only that property, even though Value also
 * changes. Setting Value replaces all eight bits at once and notifies only Value. Copy makes an
 * independent object that holds the same byte.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.CAS
{
    public class CASPartFlags2 : DataObject, IDeepCopy<CASPartFlags2>, IDeepCopy
    {
        /// <summary>
        /// Names all eight bits, so every byte value casts to a combination of named members.
        /// </summary>
        private enum Flag: byte
        {
            UnknownFlag0x80 = 0x80,
            UnknownFlag0x40 = 0x40,
            UnknownFlag0x20 = 0x20,
            CreatedInGame = 0x10,
            UnknownFlag0x08 = 0x08,
            DefaultForBodyTypeFemale = 0x04,
            DefaultForBodyTypeMale = 0x02,
            RestrictOppositeFrame = 0x01
        }

        private Flag _flag;

        public CASPartFlags2(byte flags)
        {
            // Any byte is accepted as it stands, with no check or masking.
            _flag = (Flag) flags;
        }

        public byte Value
        {
            get => (byte)_flag;
            set
            {
                // Assigning the byte the object already holds returns early, so no notification is
                // raised.
                if (value == (byte)_flag) { return; }
                _flag = (Flag) value;

                OnPropertyChanged(nameof(Value));
            }
        }

        /// <summary>
        /// Layerable is backed by bit 0x80, which the enum names UnknownFlag0x80.
        /// </summary>
        public bool Layerable
        {
            get => _flag.HasFlag(Flag.UnknownFlag0x80);
            set
            {
                // Each bit setter compares against its own getter first, so assigning the current
                // state raises nothing.
                if (Layerable == value) { return; }
                _flag = _flag.FlagSet(Flag.UnknownFlag0x80, value);

                OnPropertyChanged(nameof(Layerable));
            }
        }

        public bool UnknownFlag0x40
        {
            get => _flag.HasFlag(Flag.UnknownFlag0x40);
            set
            {
                if (UnknownFlag0x40 == value) { return; }
                _flag = _flag.FlagSet(Flag.UnknownFlag0x40, value);

                OnPropertyChanged(nameof(UnknownFlag0x40));
            }
        }


        public bool UnknownFlag0x20
        {
            get => _flag.HasFlag(Flag.UnknownFlag0x20);
            set
            {
                if (UnknownFlag0x20 == value) { return; }
                _flag = _flag.FlagSet(Flag.UnknownFlag0x20, value);

                OnPropertyChanged(nameof(UnknownFlag0x20));
            }
        }


        public bool CreatedInGame
        {
            get => _flag.HasFlag(Flag.CreatedInGame);
            set
            {
                if (CreatedInGame == value) { return; }
                _flag = _flag.FlagSet(Flag.CreatedInGame, value);

                OnPropertyChanged(nameof(CreatedInGame));
            }
        }

        public bool UnknownFlag0x08
        {
            get => _flag.HasFlag(Flag.UnknownFlag0x08);
            set
            {
                if (UnknownFlag0x08 == value) { return; }
                _flag = _flag.FlagSet(Flag.UnknownFlag0x08, value);

                OnPropertyChanged(nameof(UnknownFlag0x08));
            }
        }


        public bool DefaultForBodyTypeFemale
        {
            get => _flag.HasFlag(Flag.DefaultForBodyTypeFemale);
            set
            {
                if (DefaultForBodyTypeFemale == value) { return; }
                _flag = _flag.FlagSet(Flag.DefaultForBodyTypeFemale, value);

                OnPropertyChanged(nameof(DefaultForBodyTypeFemale));
            }
        }


        public bool DefaultForBodyTypeMale
        {
            get => _flag.HasFlag(Flag.DefaultForBodyTypeMale);
            set
            {
                if (DefaultForBodyTypeMale == value) { return; }
                _flag = _flag.FlagSet(Flag.DefaultForBodyTypeMale, value);

                OnPropertyChanged(nameof(DefaultForBodyTypeMale));
            }
        }


        public bool RestrictOppositeFrame
        {
            get => _flag.HasFlag(Flag.RestrictOppositeFrame);
            set
            {
                if (RestrictOppositeFrame == value) { return; }
                _flag = _flag.FlagSet(Flag.RestrictOppositeFrame, value);

                OnPropertyChanged(nameof(RestrictOppositeFrame));
            }
        }

        /// <summary>
        /// Only the byte is carried into the new object; listeners attached to this one are not.
        /// </summary>
        public CASPartFlags2 Copy() => new CASPartFlags2(Value);
    }
}
