using SolneNia.ViewModels;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.CAS
{
    /// <summary>
    /// ExpandableObject makes the Xceed property grid show this object as a nested list of
    /// switches, one per property, instead of one opaque value. Each switch maps to exactly one bit
    /// of a single 64-bit field, so the switches never share state except through that field.
    /// </summary>
    [ExpandableObject]
    public class ExcludePartFlags : ViewModelBase
    {
        /// <summary>
        /// Holds every switch as one ulong. Only bits 0 through 57 (0x1 up to 0x200000000000000)
        /// have a property. Bits 58 to 63 have no switch, but they are kept: the single-bit setters
        /// touch only their own bit, and Value stores whatever it is given. A value read in with
        /// those high bits set is written back unchanged.
        /// </summary>
        private ulong flag;

        /// <summary>
        /// Takes the raw 64-bit value as it stands, with no masking. It does not set IsChanged or
        /// raise any notification, so a freshly loaded object does not count as an unsaved edit.
        /// </summary>
        public ExcludePartFlags(ulong u)
        { flag = u; }

        /// <summary>
        /// Starts with every bit clear, so every switch reads false, including None.
        /// </summary>
        public ExcludePartFlags() : this(0UL) { }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x1 is included in this ExcludePartFlags.
        /// </summary>
        public bool None
        {
            // Bit 0. None is a switch of its own, not a test for an empty value. A value of 0x0
            // reads None as false, and a value of 0x3 reads both None and Hat as true.
            get { return (flag & 0x1UL) != 0; }
            set
            {
                // Setting a switch to the state it already has returns here. IsChanged stays as it
                // was and no event is raised. This also keeps two-way bindings from echoing a
                // change back and forth, and keeps an unchanged grid from marking the data
                // unsaved.
                if (None == value)
                    return;

                // The UL suffix keeps the mask and its complement 64 bits wide. Clearing bit 0
                // ANDs with 0xFFFFFFFFFFFFFFFE, so every other bit, including the high bits with
                // no switch, survives.
                if (value)
                    flag |= 0x1UL;
                else flag &= ~0x1UL;

                // IsChanged is set before the notification, so any handler reacting to the event
                // already sees the object as modified. The event names only this property. Value
                // is not announced here.
                IsChanged = true;
                // The string has to match the property name exactly, or a bound grid row will not
                // refresh.
                OnPropertyChanged("None");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x2 is included in this ExcludePartFlags.
        /// </summary>
        public bool Hat
        {
            // Bit 1. For example, setting Hat on a zero value gives 0x2, and then setting Hair
            // gives 0x6.
            get { return (flag & 0x2UL) != 0; }
            set
            {
                if (Hat == value)
                    return;

                if (value)
                    flag |= 0x2UL;
                else flag &= ~0x2UL;

                IsChanged = true;
                OnPropertyChanged("Hat");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x4 is included in this ExcludePartFlags.
        /// </summary>
        public bool Hair
        {
            // Bit 2. Together with Hat and None, the value 0x7 turns on all three of the lowest
            // switches.
            get { return (flag & 0x4UL) != 0; }
            set
            {
                if (Hair == value)
                    return;

                if (value)
                    flag |= 0x4UL;
                else flag &= ~0x4UL;

                IsChanged = true;
                OnPropertyChanged("Hair");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x8 is included in this ExcludePartFlags.
        /// </summary>
        public bool Head
        {
            // Bit 3.
            get { return (flag & 0x8UL) != 0; }
            set
            {
                if (Head == value)
                    return;

                if (value)
                    flag |= 0x8UL;
                else flag &= ~0x8UL;

                IsChanged = true;
                OnPropertyChanged("Head");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x10 is included in this ExcludePartFlags.
        /// </summary>
        public bool Face
        {
            // Bit 4. This is the first mask above a single hex digit; 0x10 is decimal 16.
            get { return (flag & 0x10UL) != 0; }
            set
            {
                if (Face == value)
                    return;

                if (value)
                    flag |= 0x10UL;
                else flag &= ~0x10UL;

                IsChanged = true;
                OnPropertyChanged("Face");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x20 is included in this ExcludePartFlags.
        /// </summary>
        public bool FullBody
        {
            // Bit 5.
            get { return (flag & 0x20UL) != 0; }
            set
            {
                if (FullBody == value)
                    return;

                if (value)
                    flag |= 0x20UL;
                else flag &= ~0x20UL;

                IsChanged = true;
                OnPropertyChanged("FullBody");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x40 is included in this ExcludePartFlags.
        /// </summary>
        public bool UpperBody
        {
            // Bit 6.
            get { return (flag & 0x40UL) != 0; }
            set
            {
                if (UpperBody == value)
                    return;

                if (value)
                    flag |= 0x40UL;
                else flag &= ~0x40UL;

                IsChanged = true;
                OnPropertyChanged("UpperBody");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x80 is included in this ExcludePartFlags.
        /// </summary>
        public bool LowerBody
        {
            // Bit 7. This is the top bit of the lowest byte, so the first eight switches fit in
            // 0xFF.
            get { return (flag & 0x80UL) != 0; }
            set
            {
                if (LowerBody == value)
                    return;

                if (value)
                    flag |= 0x80UL;
                else flag &= ~0x80UL;

                IsChanged = true;
                OnPropertyChanged("LowerBody");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x100 is included in this ExcludePartFlags.
        /// </summary>
        public bool Shoes
        {
            // Bit 8.
            get { return (flag & 0x100UL) != 0; }
            set
            {
                if (Shoes == value)
                    return;

                if (value)
                    flag |= 0x100UL;
                else flag &= ~0x100UL;

                IsChanged = true;
                OnPropertyChanged("Shoes");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x200 is included in this ExcludePartFlags.
        /// </summary>
        public bool Accessories
        {
            // Bit 9.
            get { return (flag & 0x200UL) != 0; }
            set
            {
                if (Accessories == value)
                    return;

                if (value)
                    flag |= 0x200UL;
                else flag &= ~0x200UL;

                IsChanged = true;
                OnPropertyChanged("Accessories");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x400 is included in this ExcludePartFlags.
        /// </summary>
        public bool Earrings
        {
            // Bit 10.
            get { return (flag & 0x400UL) != 0; }
            set
            {
                if (Earrings == value)
                    return;

                if (value)
                    flag |= 0x400UL;
                else flag &= ~0x400UL;

                IsChanged = true;
                OnPropertyChanged("Earrings");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x800 is included in this ExcludePartFlags.
        /// </summary>
        public bool Glasses
        {
            // Bit 11.
            get { return (flag & 0x800UL) != 0; }
            set
            {
                if (Glasses == value)
                    return;

                if (value)
                    flag |= 0x800UL;
                else flag &= ~0x800UL;

                IsChanged = true;
                OnPropertyChanged("Glasses");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x1000 is included in this ExcludePartFlags.
        /// </summary>
        public bool Necklace
        {
            // Bit 12.
            get { return (flag & 0x1000UL) != 0; }
            set
            {
                if (Necklace == value)
                    return;

                if (value)
                    flag |= 0x1000UL;
                else flag &= ~0x1000UL;

                IsChanged = true;
                OnPropertyChanged("Necklace");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x2000 is included in this ExcludePartFlags.
        /// </summary>
        public bool Gloves
        {
            // Bit 13.
            get { return (flag & 0x2000UL) != 0; }
            set
            {
                if (Gloves == value)
                    return;

                if (value)
                    flag |= 0x2000UL;
                else flag &= ~0x2000UL;

                IsChanged = true;
                OnPropertyChanged("Gloves");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x4000 is included in this ExcludePartFlags.
        /// </summary>
        public bool WristLeft
        {
            // Bit 14.
            get { return (flag & 0x4000UL) != 0; }
            set
            {
                if (WristLeft == value)
                    return;

                if (value)
                    flag |= 0x4000UL;
                else flag &= ~0x4000UL;

                IsChanged = true;
                OnPropertyChanged("WristLeft");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x8000 is included in this ExcludePartFlags.
        /// </summary>
        public bool WristRight
        {
            // Bit 15. This is the top of the low 16 bits, so 0xFFFF would turn on every switch
            // from None through WristRight.
            get { return (flag & 0x8000UL) != 0; }
            set
            {
                if (WristRight == value)
                    return;

                if (value)
                    flag |= 0x8000UL;
                else flag &= ~0x8000UL;

                IsChanged = true;
                OnPropertyChanged("WristRight");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x10000 is included in this ExcludePartFlags.
        /// </summary>
        public bool LipRingLeft
        {
            // Bit 16.
            get { return (flag & 0x10000UL) != 0; }
            set
            {
                if (LipRingLeft == value)
                    return;

                if (value)
                    flag |= 0x10000UL;
                else flag &= ~0x10000UL;

                IsChanged = true;
                OnPropertyChanged("LipRingLeft");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x20000 is included in this ExcludePartFlags.
        /// </summary>
        public bool LipRingRight
        {
            // Bit 17.
            get { return (flag & 0x20000UL) != 0; }
            set
            {
                if (LipRingRight == value)
                    return;

                if (value)
                    flag |= 0x20000UL;
                else flag &= ~0x20000UL;

                IsChanged = true;
                OnPropertyChanged("LipRingRight");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x40000 is included in this ExcludePartFlags.
        /// </summary>
        public bool NoseRingLeft
        {
            // Bit 18.
            get { return (flag & 0x40000UL) != 0; }
            set
            {
                if (NoseRingLeft == value)
                    return;

                if (value)
                    flag |= 0x40000UL;
                else flag &= ~0x40000UL;

                IsChanged = true;
                OnPropertyChanged("NoseRingLeft");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x80000 is included in this ExcludePartFlags.
        /// </summary>
        public bool NoseRingRight
        {
            // Bit 19.
            get { return (flag & 0x80000UL) != 0; }
            set
            {
                if (NoseRingRight == value)
                    return;

                if (value)
                    flag |= 0x80000UL;
                else flag &= ~0x80000UL;

                IsChanged = true;
                OnPropertyChanged("NoseRingRight");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x100000 is included in this ExcludePartFlags.
        /// </summary>
        public bool BrowRingLeft
        {
            // Bit 20.
            get { return (flag & 0x100000UL) != 0; }
            set
            {
                if (BrowRingLeft == value)
                    return;

                if (value)
                    flag |= 0x100000UL;
                else flag &= ~0x100000UL;

                IsChanged = true;
                OnPropertyChanged("BrowRingLeft");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x200000 is included in this ExcludePartFlags.
        /// </summary>
        public bool BrowRingRight
        {
            // Bit 21.
            get { return (flag & 0x200000UL) != 0; }
            set
            {
                if (BrowRingRight == value)
                    return;

                if (value)
                    flag |= 0x200000UL;
                else flag &= ~0x200000UL;

                IsChanged = true;
                OnPropertyChanged("BrowRingRight");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x400000 is included in this ExcludePartFlags.
        /// </summary>
        public bool IndexFingerLeft
        {
            // Bit 22.
            get { return (flag & 0x400000UL) != 0; }
            set
            {
                if (IndexFingerLeft == value)
                    return;

                if (value)
                    flag |= 0x400000UL;
                else flag &= ~0x400000UL;

                IsChanged = true;
                OnPropertyChanged("IndexFingerLeft");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x800000 is included in this ExcludePartFlags.
        /// </summary>
        public bool IndexFingerRight
        {
            // Bit 23.
            get { return (flag & 0x800000UL) != 0; }
            set
            {
                if (IndexFingerRight == value)
                    return;

                if (value)
                    flag |= 0x800000UL;
                else flag &= ~0x800000UL;

                IsChanged = true;
                OnPropertyChanged("IndexFingerRight");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x1000000 is included in this ExcludePartFlags.
        /// </summary>
        public bool RingFingerLeft
        {
            // Bit 24.
            get { return (flag & 0x1000000UL) != 0; }
            set
            {
                if (RingFingerLeft == value)
                    return;

                if (value)
                    flag |= 0x1000000UL;
                else flag &= ~0x1000000UL;

                IsChanged = true;
                OnPropertyChanged("RingFingerLeft");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x2000000 is included in this ExcludePartFlags.
        /// </summary>
        public bool RingFingerRight
        {
            // Bit 25.
            get { return (flag & 0x2000000UL) != 0; }
            set
            {
                if (RingFingerRight == value)
                    return;

                if (value)
                    flag |= 0x2000000UL;
                else flag &= ~0x2000000UL;

                IsChanged = true;
                OnPropertyChanged("RingFingerRight");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x4000000 is included in this ExcludePartFlags.
        /// </summary>
        public bool MiddleFingerLeft
        {
            // Bit 26.
            get { return (flag & 0x4000000UL) != 0; }
            set
            {
                if (MiddleFingerLeft == value)
                    return;

                if (value)
                    flag |= 0x4000000UL;
                else flag &= ~0x4000000UL;

                IsChanged = true;
                OnPropertyChanged("MiddleFingerLeft");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x8000000 is included in this ExcludePartFlags.
        /// </summary>
        public bool MiddleFingerRight
        {
            // Bit 27.
            get { return (flag & 0x8000000UL) != 0; }
            set
            {
                if (MiddleFingerRight == value)
                    return;

                if (value)
                    flag |= 0x8000000UL;
                else flag &= ~0x8000000UL;

                IsChanged = true;
                OnPropertyChanged("MiddleFingerRight");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x10000000 is included in this ExcludePartFlags.
        /// </summary>
        public bool FacialHair
        {
            // Bit 28.
            get { return (flag & 0x10000000UL) != 0; }
            set
            {
                if (FacialHair == value)
                    return;

                if (value)
                    flag |= 0x10000000UL;
                else flag &= ~0x10000000UL;

                IsChanged = true;
                OnPropertyChanged("FacialHair");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x20000000 is included in this ExcludePartFlags.
        /// </summary>
        public bool Lipstick
        {
            // Bit 29.
            get { return (flag & 0x20000000UL) != 0; }
            set
            {
                if (Lipstick == value)
                    return;

                if (value)
                    flag |= 0x20000000UL;
                else flag &= ~0x20000000UL;

                IsChanged = true;
                OnPropertyChanged("Lipstick");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x40000000 is included in this ExcludePartFlags.
        /// </summary>
        public bool Eyeshadow
        {
            // Bit 30.
            get { return (flag & 0x40000000UL) != 0; }
            set
            {
                if (Eyeshadow == value)
                    return;

                if (value)
                    flag |= 0x40000000UL;
                else flag &= ~0x40000000UL;

                IsChanged = true;
                OnPropertyChanged("Eyeshadow");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x80000000 is included in this ExcludePartFlags.
        /// </summary>
        public bool Eyeliner
        {
            // Bit 31. This is the top of the low 32 bits. Without the UL suffix, 0x80000000 would
            // be a uint, and its complement would be only 32 bits wide.
            get { return (flag & 0x80000000UL) != 0; }
            set
            {
                // Same guard as the other switches. Repeating the check keeps this switch quiet
                // when the value it is given is already set.
                if (Eyeliner == value)
                    return;

                if (value)
                    flag |= 0x80000000UL;
                else flag &= ~0x80000000UL;

                IsChanged = true;
                OnPropertyChanged("Eyeliner");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x100000000 is included in this ExcludePartFlags.
        /// </summary>
        public bool Blush
        {
            // Bit 32. This is the first switch that needs more than 32 bits, so a value narrowed
            // to uint anywhere in the chain would lose this switch and every one after it.
            get { return (flag & 0x100000000UL) != 0; }
            set
            {
                if (Blush == value)
                    return;

                if (value)
                    flag |= 0x100000000UL;
                else flag &= ~0x100000000UL;

                IsChanged = true;
                OnPropertyChanged("Blush");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x200000000 is included in this ExcludePartFlags.
        /// </summary>
        public bool Facepaint
        {
            // Bit 33.
            get { return (flag & 0x200000000UL) != 0; }
            set
            {
                if (Facepaint == value)
                    return;

                if (value)
                    flag |= 0x200000000UL;
                else flag &= ~0x200000000UL;

                IsChanged = true;
                OnPropertyChanged("Facepaint");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x400000000 is included in this ExcludePartFlags.
        /// </summary>
        public bool Eyebrows
        {
            // Bit 34.
            get { return (flag & 0x400000000UL) != 0; }
            set
            {
                if (Eyebrows == value)
                    return;

                if (value)
                    flag |= 0x400000000UL;
                else flag &= ~0x400000000UL;

                IsChanged = true;
                OnPropertyChanged("Eyebrows");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x800000000 is included in this ExcludePartFlags.
        /// </summary>
        public bool Eyecolor
        {
            // Bit 35.
            get { return (flag & 0x800000000UL) != 0; }
            set
            {
                if (Eyecolor == value)
                    return;

                if (value)
                    flag |= 0x800000000UL;
                else flag &= ~0x800000000UL;

                IsChanged = true;
                OnPropertyChanged("Eyecolor");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x1000000000 is included in this ExcludePartFlags.
        /// </summary>
        public bool Socks
        {
            // Bit 36.
            get { return (flag & 0x1000000000UL) != 0; }
            set
            {
                if (Socks == value)
                    return;

                if (value)
                    flag |= 0x1000000000UL;
                else flag &= ~0x1000000000UL;

                IsChanged = true;
                OnPropertyChanged("Socks");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x2000000000 is included in this ExcludePartFlags.
        /// </summary>
        public bool MaskDetail
        {
            // Bit 37.
            get { return (flag & 0x2000000000UL) != 0; }
            set
            {
                if (MaskDetail == value)
                    return;

                if (value)
                    flag |= 0x2000000000UL;
                else flag &= ~0x2000000000UL;

                IsChanged = true;
                OnPropertyChanged("MaskDetail");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x4000000000 is included in this ExcludePartFlags.
        /// </summary>
        public bool SkinDetailCreaseForehead
        {
            // Bit 38.
            get { return (flag & 0x4000000000UL) != 0; }
            set
            {
                if (SkinDetailCreaseForehead == value)
                    return;

                if (value)
                    flag |= 0x4000000000UL;
                else flag &= ~0x4000000000UL;

                IsChanged = true;
                OnPropertyChanged("SkinDetailCreaseForehead");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x8000000000 is included in this ExcludePartFlags.
        /// </summary>
        public bool SkinDetailFreckles
        {
            // Bit 39.
            get { return (flag & 0x8000000000UL) != 0; }
            set
            {
                if (SkinDetailFreckles == value)
                    return;

                if (value)
                    flag |= 0x8000000000UL;
                else flag &= ~0x8000000000UL;

                IsChanged = true;
                OnPropertyChanged("SkinDetailFreckles");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x10000000000 is included in this ExcludePartFlags.
        /// </summary>
        public bool SkinDetailDimpleLeft
        {
            // Bit 40.
            get { return (flag & 0x10000000000UL) != 0; }
            set
            {
                if (SkinDetailDimpleLeft == value)
                    return;

                if (value)
                    flag |= 0x10000000000UL;
                else flag &= ~0x10000000000UL;

                IsChanged = true;
                OnPropertyChanged("SkinDetailDimpleLeft");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x20000000000 is included in this ExcludePartFlags.
        /// </summary>
        public bool SkinDetailDimpleRight
        {
            // Bit 41.
            get { return (flag & 0x20000000000UL) != 0; }
            set
            {
                if (SkinDetailDimpleRight == value)
                    return;

                if (value)
                    flag |= 0x20000000000UL;
                else flag &= ~0x20000000000UL;

                IsChanged = true;
                OnPropertyChanged("SkinDetailDimpleRight");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x40000000000 is included in this ExcludePartFlags.
        /// </summary>
        public bool Tights
        {
            // Bit 42.
            get { return (flag & 0x40000000000UL) != 0; }
            set
            {
                if (Tights == value)
                    return;

                if (value)
                    flag |= 0x40000000000UL;
                else flag &= ~0x40000000000UL;

                IsChanged = true;
                OnPropertyChanged("Tights");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x80000000000 is included in this ExcludePartFlags.
        /// </summary>
        public bool SkinDetailMoleLipLeft
        {
            // Bit 43.
            get { return (flag & 0x80000000000UL) != 0; }
            set
            {
                if (SkinDetailMoleLipLeft == value)
                    return;

                if (value)
                    flag |= 0x80000000000UL;
                else flag &= ~0x80000000000UL;

                IsChanged = true;
                OnPropertyChanged("SkinDetailMoleLipLeft");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x100000000000 is included in this ExcludePartFlags.
        /// </summary>
        public bool SkinDetailMoleLipRight
        {
            // Bit 44.
            get { return (flag & 0x100000000000UL) != 0; }
            set
            {
                if (SkinDetailMoleLipRight == value)
                    return;

                if (value)
                    flag |= 0x100000000000UL;
                else flag &= ~0x100000000000UL;

                IsChanged = true;
                OnPropertyChanged("SkinDetailMoleLipRight");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x200000000000 is included in this ExcludePartFlags.
        /// </summary>
        public bool TattooArmLowerLeft
        {
            // Bit 45.
            get { return (flag & 0x200000000000UL) != 0; }
            set
            {
                if (TattooArmLowerLeft == value)
                    return;

                if (value)
                    flag |= 0x200000000000UL;
                else flag &= ~0x200000000000UL;

                IsChanged = true;
                OnPropertyChanged("TattooArmLowerLeft");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x400000000000 is included in this ExcludePartFlags.
        /// </summary>
        public bool TattooArmUpperLeft
        {
            // Bit 46.
            get { return (flag & 0x400000000000UL) != 0; }
            set
            {
                if (TattooArmUpperLeft == value)
                    return;

                if (value)
                    flag |= 0x400000000000UL;
                else flag &= ~0x400000000000UL;

                IsChanged = true;
                OnPropertyChanged("TattooArmUpperLeft");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x800000000000 is included in this ExcludePartFlags.
        /// </summary>
        public bool TattooArmLowerRight
        {
            // Bit 47. This is the top of the low 48 bits.
            get { return (flag & 0x800000000000UL) != 0; }
            set
            {
                if (TattooArmLowerRight == value)
                    return;

                if (value)
                    flag |= 0x800000000000UL;
                else flag &= ~0x800000000000UL;

                IsChanged = true;
                OnPropertyChanged("TattooArmLowerRight");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x1000000000000 is included in this ExcludePartFlags.
        /// </summary>
        public bool TattooArmUpperRight
        {
            // Bit 48.
            get { return (flag & 0x1000000000000UL) != 0; }
            set
            {
                if (TattooArmUpperRight == value)
                    return;

                if (value)
                    flag |= 0x1000000000000UL;
                else flag &= ~0x1000000000000UL;

                IsChanged = true;
                OnPropertyChanged("TattooArmUpperRight");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x2000000000000 is included in this ExcludePartFlags.
        /// </summary>
        public bool TattooLegLeft
        {
            // Bit 49.
            get { return (flag & 0x2000000000000UL) != 0; }
            set
            {
                if (TattooLegLeft == value)
                    return;

                if (value)
                    flag |= 0x2000000000000UL;
                else flag &= ~0x2000000000000UL;

                IsChanged = true;
                OnPropertyChanged("TattooLegLeft");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x4000000000000 is included in this ExcludePartFlags.
        /// </summary>
        public bool TattooLegRight
        {
            // Bit 50.
            get { return (flag & 0x4000000000000UL) != 0; }
            set
            {
                if (TattooLegRight == value)
                    return;

                if (value)
                    flag |= 0x4000000000000UL;
                else flag &= ~0x4000000000000UL;

                IsChanged = true;
                OnPropertyChanged("TattooLegRight");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x8000000000000 is included in this ExcludePartFlags.
        /// </summary>
        public bool TattooTorsoBackLower
        {
            // Bit 51.
            get { return (flag & 0x8000000000000UL) != 0; }
            set
            {
                if (TattooTorsoBackLower == value)
                    return;

                if (value)
                    flag |= 0x8000000000000UL;
                else flag &= ~0x8000000000000UL;

                IsChanged = true;
                OnPropertyChanged("TattooTorsoBackLower");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x10000000000000 is included in this ExcludePartFlags.
        /// </summary>
        public bool TattooTorsoBackUpper
        {
            // Bit 52.
            get { return (flag & 0x10000000000000UL) != 0; }
            set
            {
                if (TattooTorsoBackUpper == value)
                    return;

                if (value)
                    flag |= 0x10000000000000UL;
                else flag &= ~0x10000000000000UL;

                IsChanged = true;
                OnPropertyChanged("TattooTorsoBackUpper");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x20000000000000 is included in this ExcludePartFlags.
        /// </summary>
        public bool TattooTorsoFrontLower
        {
            // Bit 53.
            get { return (flag & 0x20000000000000UL) != 0; }
            set
            {
                if (TattooTorsoFrontLower == value)
                    return;

                if (value)
                    flag |= 0x20000000000000UL;
                else flag &= ~0x20000000000000UL;

                IsChanged = true;
                OnPropertyChanged("TattooTorsoFrontLower");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x40000000000000 is included in this ExcludePartFlags.
        /// </summary>
        public bool TattooTorsoFrontUpper
        {
            // Bit 54.
            get { return (flag & 0x40000000000000UL) != 0; }
            set
            {
                if (TattooTorsoFrontUpper == value)
                    return;

                if (value)
                    flag |= 0x40000000000000UL;
                else flag &= ~0x40000000000000UL;

                IsChanged = true;
                OnPropertyChanged("TattooTorsoFrontUpper");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x80000000000000 is included in this ExcludePartFlags.
        /// </summary>
        public bool SkinDetailMoleCheekLeft
        {
            // Bit 55.
            get { return (flag & 0x80000000000000UL) != 0; }
            set
            {
                if (SkinDetailMoleCheekLeft == value)
                    return;

                if (value)
                    flag |= 0x80000000000000UL;
                else flag &= ~0x80000000000000UL;

                IsChanged = true;
                OnPropertyChanged("SkinDetailMoleCheekLeft");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x100000000000000 is included in this ExcludePartFlags.
        /// </summary>
        public bool SkinDetailMoleCheekRight
        {
            // Bit 56.
            get { return (flag & 0x100000000000000UL) != 0; }
            set
            {
                if (SkinDetailMoleCheekRight == value)
                    return;

                if (value)
                    flag |= 0x100000000000000UL;
                else flag &= ~0x100000000000000UL;

                IsChanged = true;
                OnPropertyChanged("SkinDetailMoleCheekRight");
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the flag 0x200000000000000 is included in this ExcludePartFlags.
        /// </summary>
        public bool SkinDetailCreaseMouth
        {
            // Bit 57, the highest bit with a switch. All 58 switches on gives 0x3FFFFFFFFFFFFFF.
            get { return (flag & 0x200000000000000UL) != 0; }
            set
            {
                if (SkinDetailCreaseMouth == value)
                    return;

                if (value)
                    flag |= 0x200000000000000UL;
                else flag &= ~0x200000000000000UL;

                IsChanged = true;
                OnPropertyChanged("SkinDetailCreaseMouth");
            }
        }

        /// <summary>
        /// Exposes the whole raw field, for reading it in and writing it out. It is the only way to
        /// change several bits in one step, and the only way to reach bits 58 to 63.
        /// </summary>
        public ulong Value
        {
            // Returns every bit as stored, including high bits with no switch.
            get { return flag; }
            set
            {
                // An equal value returns early, so loading the same number again neither marks the
                // object changed nor floods the grid with events.
                if (flag == value)
                    return;

                // The value is taken as given, with no masking. Any bit set above bit 57 is kept
                // but has no switch to show it.
                flag = value;

                // As in the single-bit setters, the change flag is set before any event is raised.
                IsChanged = true;
                // Replacing the whole value can flip any of the switches, so every switch is
                // announced. The list has to stay in step with the properties: a switch added
                // without a line here would show a stale state after Value is set.
                OnPropertyChanged("None");
                OnPropertyChanged("Hat");
                OnPropertyChanged("Hair");
                OnPropertyChanged("Head");
                OnPropertyChanged("Face");
                OnPropertyChanged("FullBody");
                OnPropertyChanged("UpperBody");
                OnPropertyChanged("LowerBody");
                OnPropertyChanged("Shoes");
                OnPropertyChanged("Accessories");
                OnPropertyChanged("Earrings");
                OnPropertyChanged("Glasses");
                OnPropertyChanged("Necklace");
                OnPropertyChanged("Gloves");
                OnPropertyChanged("WristLeft");
                OnPropertyChanged("WristRight");
                OnPropertyChanged("LipRingLeft");
                OnPropertyChanged("LipRingRight");
                OnPropertyChanged("NoseRingLeft");
                OnPropertyChanged("NoseRingRight");
                OnPropertyChanged("BrowRingLeft");
                OnPropertyChanged("BrowRingRight");
                OnPropertyChanged("IndexFingerLeft");
                OnPropertyChanged("IndexFingerRight");
                OnPropertyChanged("RingFingerLeft");
                OnPropertyChanged("RingFingerRight");
                OnPropertyChanged("MiddleFingerLeft");
                OnPropertyChanged("MiddleFingerRight");
                OnPropertyChanged("FacialHair");
                OnPropertyChanged("Lipstick");
                OnPropertyChanged("Eyeshadow");
                OnPropertyChanged("Eyeliner");
                OnPropertyChanged("Blush");
                OnPropertyChanged("Facepaint");
                OnPropertyChanged("Eyebrows");
                OnPropertyChanged("Eyecolor");
                OnPropertyChanged("Socks");
                OnPropertyChanged("MaskDetail");
                // The names must match the property names character for character. A mistyped name
                // leaves that grid row stale without any error.
                OnPropertyChanged("SkinDetailCreaseForehead");
                OnPropertyChanged("SkinDetailFreckles");
                OnPropertyChanged("SkinDetailDimpleLeft");
                OnPropertyChanged("SkinDetailDimpleRight");
                OnPropertyChanged("Tights");
                OnPropertyChanged("SkinDetailMoleLipLeft");
                OnPropertyChanged("SkinDetailMoleLipRight");
                OnPropertyChanged("TattooArmLowerLeft");
                OnPropertyChanged("TattooArmUpperLeft");
                OnPropertyChanged("TattooArmLowerRight");
                OnPropertyChanged("TattooArmUpperRight");
                OnPropertyChanged("TattooLegLeft");
                OnPropertyChanged("TattooLegRight");
                OnPropertyChanged("TattooTorsoBackLower");
                OnPropertyChanged("TattooTorsoBackUpper");
                OnPropertyChanged("TattooTorsoFrontLower");
                OnPropertyChanged("TattooTorsoFrontUpper");
                OnPropertyChanged("SkinDetailMoleCheekLeft");
                OnPropertyChanged("SkinDetailMoleCheekRight");
                OnPropertyChanged("SkinDetailCreaseMouth");
                // Value is announced last, after every switch. A handler for Value therefore runs
                // after all the switch rows have been told to refresh.
                OnPropertyChanged("Value");
            }
        }
    }
}
