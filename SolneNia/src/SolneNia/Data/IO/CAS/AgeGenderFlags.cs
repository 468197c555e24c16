/*
 * Wraps a 32-bit age and gender mask as a bindable object with one boolean property per named bit,
 * plus the raw `Value`. Every property reads and writes the same private `_value`, so changing
 * `Value` changes what each boolean reports, and each setter raises a change notification only
 * when the bits actually differ. Instances compare and hash by the raw mask. `Compatible` tests
 * for any shared bit, and `CondensedFormat` renders the set bits as one-letter codes.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System;
using System.ComponentModel;
using System.Linq;

namespace SolneNia.Data.IO.CAS
{
    public class AgeGenderFlags : DataObject, IEquatable<AgeGenderFlags>, IDeepCopy<AgeGenderFlags>, IDeepCopy
    {
        /// <summary>
        /// Ages use bits 1 to 128 and genders use 4096 and 8192. Bits with no name here are still
        /// kept in `_value`, because `Value` casts any `uint` in, and they come back out unchanged
        /// through `Value`.
        /// </summary>
        [Flags]
        private enum Flag
        {
            Baby = 1,
            Toddler = 2,
            Child = 4,
            Teen = 8,
            YoungAdult = 16,
            Adult = 32,
            Elder = 64,
            Infant = 128,
            Male = 4096,
            Female = 8192
        }

        /// <summary>
        /// Assigns through `Value` rather than the field, so a nonzero argument raises a
        /// notification while 0 leaves the default mask silently in place.
        /// </summary>
        public AgeGenderFlags(uint value = 0)
        {
            Value = value;
        }

        /// <summary>
        /// Each flag property works the same way: the getter tests its single bit, and the setter
        /// returns early when the bit already matches, so listeners hear only real changes and the
        /// other bits are left as they were.
        /// </summary>
        public bool Baby
        {
            get => _value.HasFlag(Flag.Baby);
            set
            {
                if (Baby == value) return;
                _value = _value.FlagSet(Flag.Baby, value);
                OnPropertyChanged();
            }
        }

        public bool Infant
        {
            get => _value.HasFlag(Flag.Infant);
            set
            {
                if (Infant == value) return;
                _value = _value.FlagSet(Flag.Infant, value);
                OnPropertyChanged();
            }
        }

        public bool Toddler
        {
            get => _value.HasFlag(Flag.Toddler);
            set
            {
                if (Toddler == value) return;
                _value = _value.FlagSet(Flag.Toddler, value);
                OnPropertyChanged();
            }
        }

        public bool Child
        {
            get => _value.HasFlag(Flag.Child);
            set
            {
                if (Child == value) return;
                _value = _value.FlagSet(Flag.Child, value);
                OnPropertyChanged();
            }
        }

        public bool Teen
        {
            get => _value.HasFlag(Flag.Teen);
            set
            {
                if (Teen == value) return;
                _value = _value.FlagSet(Flag.Teen, value);
                OnPropertyChanged();
            }
        }

        public bool YoungAdult
        {
            get => _value.HasFlag(Flag.YoungAdult);
            set
            {
                if (YoungAdult == value) return;
                _value = _value.FlagSet(Flag.YoungAdult, value);
                OnPropertyChanged();
            }
        }

        public bool Adult
        {
            get => _value.HasFlag(Flag.Adult);
            set
            {
                if (Adult == value) return;
                _value = _value.FlagSet(Flag.Adult, value);
                OnPropertyChanged();
            }
        }

        public bool Elder
        {
            get => _value.HasFlag(Flag.Elder);
            set
            {
                if (Elder == value) return;
                _value = _value.FlagSet(Flag.Elder, value);
                OnPropertyChanged();
            }
        }

        public bool Male
        {
            get => _value.HasFlag(Flag.Male);
            set
            {
                if (Male == value) return;
                _value = _value.FlagSet(Flag.Male, value);
                OnPropertyChanged();
            }
        }

        public bool Female
        {
            get => _value.HasFlag(Flag.Female);
            set
            {
                if (Female == value) return;
                _value = _value.FlagSet(Flag.Female, value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Single store for every property in this class, and the only state `Equals`,
        /// `GetHashCode` and `Copy` depend on.
        /// </summary>
        private Flag _value;

        public uint Value
        {
            get => (uint)_value;
            set
            {
                // Compares the full 32 bits, so setting the same mask twice raises no
                // notification.
                if ((uint)_value == value) return;
                _value = (Flag)value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Two instances are equal when their whole mask matches, unnamed bits included, and a null
        /// argument gives false.
        /// </summary>
        public bool Equals(AgeGenderFlags other)
        {
            return other != null && Value == other.Value;
        }

        /// <summary>
        /// True when the masks share any bit, gender bits included. For example, Adult|Male (4128)
        /// and Elder|Male (4160) share 4096 and count as compatible even though their ages differ.
        /// A null argument throws.
        /// </summary>
        public bool Compatible(AgeGenderFlags other)
        {
            return (Value & other.Value) != 0;
        }

        /// <summary>
        /// Hashes the same mask `Equals` compares, so equal instances land in the same hash bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as AgeGenderFlags);
        }

        public override string ToString()
        {
            return $"Baby: {Baby}, Child: {Child}, Teen: {Teen}, YoungAdult: {YoungAdult}, Adult: {Adult}, Elder: {Elder}, Male: {Male}, Female: {Female}";
        }

        /// <summary>
        /// Walks the named flags in ascending value order and keeps the set ones, so bits with no
        /// name never appear. "Toddler" is turned into "P" before the first letter is taken, which
        /// keeps it apart from Teen's "T". Example: 16|32|4096 = 4144 gives "Y/A/M".
        /// </summary>
        public string CondensedFormat()
        {
            return string.Join("/", Enum.GetValues(typeof(Flag)).OfType<Flag>().Where(x => _value.HasFlag(x)).Select(x => x.ToString()).Select(x => x.Replace("Toddler", "P")).Select(x => x.Substring(0, 1)));
        }

        /// <summary>
        /// Builds a new independent instance from the raw mask, so later edits to either object
        /// don't affect the other.
        /// </summary>
        public AgeGenderFlags Copy()
        {
            return new AgeGenderFlags(Value);
        }
    }
}
