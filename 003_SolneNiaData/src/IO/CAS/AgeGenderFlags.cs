/*
 * Wraps a 32-bit age and gender mask as one boolean property per bit, for editing as an expandable
 * object in a property grid. Value exposes the raw mask, Compatible tests two masks for any shared
 * bit, and equality and hashing compare Value alone.
 */
using System;
using SolneNia.Data.IO.Util;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.CAS
{
    [ExpandableObject]
    public class AgeGenderFlags : IEquatable<AgeGenderFlags>
    {
        /// <summary>
        /// Typed as the private enum but able to hold any uint, because the Value setter casts
        /// without masking, so bits with no named property survive a read and write round trip.
        /// </summary>
        private Flag _value;

        public AgeGenderFlags(uint value = 0)
        {
            Value = value;
        }

        #region Properties
        public bool Baby
        {
            get { return _value.HasFlag(Flag.Baby); }
            // FlagSet returns the updated mask rather than changing it in place, so its result
            // must be assigned back to _value.
            set { _value = _value.FlagSet(Flag.Baby, value); }
        }

        public bool Child
        {
            get { return _value.HasFlag(Flag.Child); }
            set { _value = _value.FlagSet(Flag.Child, value); }
        }
        
        public bool Teen
        {
            get { return _value.HasFlag(Flag.Teen); }
            set { _value = _value.FlagSet(Flag.Teen, value); }
        }

        public bool YoungAdult
        {
            get { return _value.HasFlag(Flag.YoungAdult); }
            set { _value = _value.FlagSet(Flag.YoungAdult, value); }
        }

        public bool Adult
        {
            get { return _value.HasFlag(Flag.Adult); }
            set { _value = _value.FlagSet(Flag.Adult, value); }
        }
        
        public bool Elder
        {
            get { return _value.HasFlag(Flag.Elder); }
            set { _value = _value.FlagSet(Flag.Elder, value); }
        }
        
        public bool Male
        {
            get { return _value.HasFlag(Flag.Male); }
            set { _value = _value.FlagSet(Flag.Male, value); }
        }

        public bool Female
        {
            get { return _value.HasFlag(Flag.Female); }
            set { _value = _value.FlagSet(Flag.Female, value); }
        }

        public uint Value
        {
            get { return (uint) _value; }
            set { _value = (Flag) value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns true when the two masks share at least one set bit of any kind; for example
        /// Teen|Male (0x1008) and Adult|Male (0x1020) give 0x1000, so they count as compatible on
        /// the gender bit alone. other must not be null, because its Value is read directly.
        /// </summary>
        public bool Compatible(AgeGenderFlags other)
        {
            return (Value & other.Value) != 0;
        }
        #endregion

        #region Object Methods
        public bool Equals(AgeGenderFlags other)
        {
            if (other == null)
                return false;
            return Value == other.Value;
        }

        /// <summary>
        /// Follows Value, matching Equals, so the hash changes whenever a flag is set.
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
            return String.Format("Baby: {0}, Child: {1}, Teen: {2}, YoungAdult: {3}, Adult: {4}, Elder: {5}, Male: {6}, Female: {7}", Baby, Child, Teen, YoungAdult, Adult, Elder, Male, Female);
        }
        #endregion

        #region Enums
        [Flags]
        private enum Flag
        {
            Baby = 0x01,
            Child = 0x04,
            Teen = 0x08,
            YoungAdult = 0x10,
            Adult = 0x20,
            Elder = 0x40,
            Male = 0x1000,
            Female = 0x2000
        }
        #endregion
    }
}
