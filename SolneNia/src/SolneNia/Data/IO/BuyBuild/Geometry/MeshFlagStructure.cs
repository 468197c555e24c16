/*
 * Keeps a mesh's 32-bit flags word and exposes named MeshFlags bits as bool properties for
 * binding. All state lives in one uint: the private Flags property reinterprets it as MeshFlags,
 * and each bool getter masks one bit out of that. A bool setter computes a new word with FlagSet
 * and assigns it through Flags, which writes Value; Value's setter then announces every bool,
 * Flags and Value, so listeners refresh all bits after any single change. Bits with no property of
 * their own are kept in Value.
 */
using SolneNia.Data.IO.Util;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.BuyBuild.Geometry
{
    public class MeshFlagStructure : DataObject
    {
        /// <summary>
        /// The only stored state; every property below reads it, directly or through Flags.
        /// </summary>
        private uint _Value;

        /// <summary>
        /// Assigns through the Value setter; with the default 0 the equality check returns at once,
        /// since the field already starts at 0.
        /// </summary>
        public MeshFlagStructure(uint v = 0) 
        { 
            Value = v;
        } 

        /// <summary>
        /// Private, so it serves the bool setters rather than binding. Its setter writes Value
        /// first, which already raises the full set of notifications, and then raises the same set
        /// again followed by Flags, so each change made through here is announced twice.
        /// </summary>
        private MeshFlags Flags
        {
            get => (MeshFlags)Value;
            set
            {
                // Checked before any write, so reassigning the current flags raises nothing.
                if (Flags == value)
                    return;

                Value = (uint)value;

                OnPropertyChanged(nameof(BasinInterior));
                OnPropertyChanged(nameof(ExtraBoundingBox));
                OnPropertyChanged(nameof(DropShadow));
                OnPropertyChanged(nameof(F80));
                OnPropertyChanged(nameof(F100));
                OnPropertyChanged(nameof(F200));
                OnPropertyChanged(nameof(F400));
                OnPropertyChanged(nameof(F800));
                OnPropertyChanged(nameof(F1000));
                OnPropertyChanged(nameof(F2000));
                OnPropertyChanged(nameof(F8000));
                OnPropertyChanged(nameof(F10000));
                OnPropertyChanged(nameof(F20000));
                OnPropertyChanged(nameof(F40000));
                OnPropertyChanged(nameof(F80000));
                OnPropertyChanged(nameof(Foundation));
                OnPropertyChanged(nameof(HDExteriorLit));
                OnPropertyChanged(nameof(Pickable));
                OnPropertyChanged(nameof(PortalSide));
                OnPropertyChanged(nameof(ShadowCaster));
                OnPropertyChanged(nameof(F100000)); 
                OnPropertyChanged(nameof(F200000));
                OnPropertyChanged(nameof(F400000));
                OnPropertyChanged(nameof(F800000));
                OnPropertyChanged(nameof(Flags));
            }
        }


        /// <summary>
        /// The public raw word. Its setter is where all derived bools are announced together, so a
        /// flag property left out of this list would not refresh when Value is replaced.
        /// </summary>
        public uint Value
        {
            get => _Value;
            set
            {
                if (_Value == value)
                    return;

                _Value = value;

                // Flags is announced although it is private, matching the Flags setter's own list.
                OnPropertyChanged(nameof(Flags));

                OnPropertyChanged(nameof(BasinInterior));
                OnPropertyChanged(nameof(ExtraBoundingBox));
                OnPropertyChanged(nameof(DropShadow));
                OnPropertyChanged(nameof(F80));
                OnPropertyChanged(nameof(F100));
                OnPropertyChanged(nameof(F200));
                OnPropertyChanged(nameof(F400));
                OnPropertyChanged(nameof(F800));
                OnPropertyChanged(nameof(F1000));
                OnPropertyChanged(nameof(F2000));
                OnPropertyChanged(nameof(F8000));
                OnPropertyChanged(nameof(F10000));
                OnPropertyChanged(nameof(F20000));
                OnPropertyChanged(nameof(F40000));
                OnPropertyChanged(nameof(F80000));
                OnPropertyChanged(nameof(Foundation));
                OnPropertyChanged(nameof(HDExteriorLit));
                OnPropertyChanged(nameof(Pickable));
                OnPropertyChanged(nameof(PortalSide));
                OnPropertyChanged(nameof(ShadowCaster));
                OnPropertyChanged(nameof(F100000));
                OnPropertyChanged(nameof(F200000));
                OnPropertyChanged(nameof(F400000));
                OnPropertyChanged(nameof(F800000));
                OnPropertyChanged(nameof(Value));
            }
        }

        /// <summary>
        /// Shape shared by every flag property here: the getter tests one mask, and the setter
        /// returns early when the bit already matches, else builds the new word with FlagSet and
        /// routes it through Flags, which updates Value and raises every notification.
        /// </summary>
        public bool BasinInterior
        {
            get => (Flags & MeshFlags.BasinInterior) != 0;
            set
            {
                if (BasinInterior == value)
                    return;

                Flags = Flags.FlagSet(MeshFlags.BasinInterior, value);
                // Raised after Value has changed, so handlers that read BasinInterior see the new
                // state.
                OnPropertyChanged(nameof(BasinInterior));
            }
        }

        /// <summary>
        /// Like the other flag properties it has no field; it always reflects the current Value,
        /// including words set directly or by the constructor.
        /// </summary>
        public bool ExtraBoundingBox
        {
            get => (Flags & MeshFlags.ExtraBoundingBox) != 0;
            set
            {
                if (ExtraBoundingBox == value)
                    return;

                // This assignment is what stores the bit; nothing keeps it elsewhere.
                Flags = Flags.FlagSet(MeshFlags.ExtraBoundingBox, value);
                OnPropertyChanged(nameof(ExtraBoundingBox));
            }
        }

        public bool DropShadow
        {
            get => (Flags & MeshFlags.DropShadow) != 0;
            set
            {
                if (DropShadow == value)
                    return;

                Flags = Flags.FlagSet(MeshFlags.DropShadow, value);
                OnPropertyChanged(nameof(DropShadow));
            }
        }

        /// <summary>
        /// F80 through F800000 repeat the same pattern, each named in both notification lists so
        /// replacing Value refreshes it.
        /// </summary>
        public bool F80
        {
            get => (Flags & MeshFlags.F80) != 0;
            set
            {
                if (F80 == value)
                    return;

                Flags = Flags.FlagSet(MeshFlags.F80, value);
                OnPropertyChanged(nameof(F80));
            }
        }

        public bool F100
        {
            get => (Flags & MeshFlags.F100) != 0;
            set
            {
                // Comparing through the getter means setting an unchanged flag skips FlagSet and
                // all notifications.
                if (F100 == value)
                    return;

                Flags = Flags.FlagSet(MeshFlags.F100, value);
                OnPropertyChanged(nameof(F100));
            }
        }

        public bool F200
        {
            get => (Flags & MeshFlags.F200) != 0;
            set
            {
                if (F200 == value)
                    return;

                Flags = Flags.FlagSet(MeshFlags.F200, value);
                OnPropertyChanged(nameof(F200));
            }
        }

        public bool F400
        {
            get => (Flags & MeshFlags.F400) != 0;
            set
            {
                if (F400 == value)
                    return;

                Flags = Flags.FlagSet(MeshFlags.F400, value);
                OnPropertyChanged(nameof(F400));
            }
        }

        public bool F800
        {
            get => (Flags & MeshFlags.F800) != 0;
            set
            {
                if (F800 == value)
                    return;

                Flags = Flags.FlagSet(MeshFlags.F800, value);
                OnPropertyChanged(nameof(F800));
            }
        }

        public bool F1000
        {
            get => (Flags & MeshFlags.F1000) != 0;
            set
            {
                if (F1000 == value)
                    return;

                Flags = Flags.FlagSet(MeshFlags.F1000, value);
                OnPropertyChanged(nameof(F1000));
            }
        }

        public bool F2000
        {
            get => (Flags & MeshFlags.F2000) != 0;
            set
            {
                if (F2000 == value)
                    return;

                Flags = Flags.FlagSet(MeshFlags.F2000, value);
                OnPropertyChanged(nameof(F2000));
            }
        }

        public bool F8000
        {
            get => (Flags & MeshFlags.F8000) != 0;
            set
            {
                if (F8000 == value)
                    return;

                Flags = Flags.FlagSet(MeshFlags.F8000, value);
                OnPropertyChanged(nameof(F8000));
            }
        }

        public bool F10000
        {
            get => (Flags & MeshFlags.F10000) != 0;
            set
            {
                if (F10000 == value)
                    return;

                Flags = Flags.FlagSet(MeshFlags.F10000, value);
                OnPropertyChanged(nameof(F10000));
            }
        }

        public bool F20000
        {
            get => (Flags & MeshFlags.F20000) != 0;
            set
            {
                if (F20000 == value)
                    return;

                Flags = Flags.FlagSet(MeshFlags.F20000, value);
                OnPropertyChanged(nameof(F20000));
            }
        }

        public bool F40000
        {
            get => (Flags & MeshFlags.F40000) != 0;
            set
            {
                if (F40000 == value)
                    return;

                Flags = Flags.FlagSet(MeshFlags.F40000, value);
                OnPropertyChanged(nameof(F40000));
            }
        }

        public bool F80000
        {
            get => (Flags & MeshFlags.F80000) != 0;
            set
            {
                if (F80000 == value)
                    return;

                Flags = Flags.FlagSet(MeshFlags.F80000, value);
                OnPropertyChanged(nameof(F80000));
            }
        }

        /// <summary>
        /// Declared before Foundation but announced last in both lists; the order of notifications
        /// has no effect on what is stored.
        /// </summary>
        public bool F100000
        {
            get => (Flags & MeshFlags.F100000) != 0;
            set
            {
                if (F100000 == value)
                    return;

                Flags = Flags.FlagSet(MeshFlags.F100000, value);
                OnPropertyChanged(nameof(F100000));
            }
        }

        public bool F200000
        {
            get => (Flags & MeshFlags.F200000) != 0;
            set
            {
                if (F200000 == value)
                    return;

                Flags = Flags.FlagSet(MeshFlags.F200000, value);
                OnPropertyChanged(nameof(F200000));
            }
        }

        public bool F400000
        {
            get => (Flags & MeshFlags.F400000) != 0;
            set
            {
                if (F400000 == value)
                    return;

                Flags = Flags.FlagSet(MeshFlags.F400000, value);
                OnPropertyChanged(nameof(F400000));
            }
        }

        public bool F800000
        {
            get => (Flags & MeshFlags.F800000) != 0;
            set
            {
                if (F800000 == value)
                    return;

                Flags = Flags.FlagSet(MeshFlags.F800000, value);
                // As with every flag property, this final self-notification repeats one already
                // sent by Value's setter.
                OnPropertyChanged(nameof(F800000));
            }
        }

        public bool Foundation
        {
            get => (Flags & MeshFlags.Foundation) != 0;
            set
            {
                if (Foundation == value)
                    return;

                Flags = Flags.FlagSet(MeshFlags.Foundation, value);
                OnPropertyChanged(nameof(Foundation));
            }
        }

        /// <summary>
        /// Reads through Flags like the rest, so replacing Value from outside changes this getter
        /// with no other bookkeeping.
        /// </summary>
        public bool HDExteriorLit
        {
            get => (Flags & MeshFlags.HDExteriorLit) != 0;
            set
            {
                if (HDExteriorLit == value)
                    return;

                Flags = Flags.FlagSet(MeshFlags.HDExteriorLit, value);
                OnPropertyChanged(nameof(HDExteriorLit));
            }
        }

        /// <summary>
        /// Setting this to true twice in a row changes Value only once; the second call returns at
        /// the equality check.
        /// </summary>
        public bool Pickable
        {
            get => (Flags & MeshFlags.Pickable) != 0;
            set
            {
                if (Pickable == value)
                    return;

                Flags = Flags.FlagSet(MeshFlags.Pickable, value);
                OnPropertyChanged(nameof(Pickable));
            }
        }

        public bool PortalSide
        {
            get => (Flags & MeshFlags.PortalSide) != 0;
            set
            {
                if (PortalSide == value)
                    return;

                Flags = Flags.FlagSet(MeshFlags.PortalSide, value);
                OnPropertyChanged(nameof(PortalSide));
            }
        }

        /// <summary>
        /// Last flag property; like the others its setter ends by announcing itself once more after
        /// the rounds raised through Flags and Value.
        /// </summary>
        public bool ShadowCaster
        {
            get => (Flags & MeshFlags.ShadowCaster) != 0;
            set
            {
                if (ShadowCaster == value)
                    return;

                Flags = Flags.FlagSet(MeshFlags.ShadowCaster, value);
                OnPropertyChanged(nameof(ShadowCaster));
            }
        }
    }
}
