/*
 * Holds a 32-bit unsigned bitmask of object function categories and exposes each named bit as a
 * boolean property. Each getter tests its bit with HasFlag, and each setter stores the mask
 * returned by the FlagSet helper. Value reads and writes the whole mask at once, including bits
 * that have no property. Unlike PackFlags beside it, no setter here raises a change notification.
 */
using SolneNia.Data.IO.Util;
using System;
using System.ComponentModel;

namespace SolneNia.Data.IO.BuyBuild
{
    public class ObjectFunctionFlags
    {
        /// <summary>
        /// Defaults to zero, so the parameterless constructor starts with every category cleared.
        /// </summary>
        private FlagValue _flag;
        public ObjectFunctionFlags() { }

        public ObjectFunctionFlags(uint flags)
        {
            _flag = (FlagValue)flags;
        }

        /// <summary>
        /// The casts keep all 32 bits, so a raw value such as 17 round-trips through Value even
        /// though bits 1 and 16 have no named member.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public uint Value { get => (uint)_flag; set => _flag = (FlagValue)value; }
        /// <summary>
        /// Build is the top bit, 2147483648, so a mask of 2147483650 reads Build and Appliances as
        /// true.
        /// </summary>
        public bool Build { get => _flag.HasFlag(FlagValue.Build); set => _flag = _flag.FlagSet(FlagValue.Build, value); }
        public bool Rugs { get => _flag.HasFlag(FlagValue.Rugs); set => _flag = _flag.FlagSet(FlagValue.Rugs, value); }
        public bool Surfaces { get => _flag.HasFlag(FlagValue.Surfaces); set => _flag = _flag.FlagSet(FlagValue.Surfaces, value); }
        public bool Comfort { get => _flag.HasFlag(FlagValue.Comfort); set => _flag = _flag.FlagSet(FlagValue.Comfort, value); }
        public bool Storage { get => _flag.HasFlag(FlagValue.Storage); set => _flag = _flag.FlagSet(FlagValue.Storage, value); }
        public bool Kids { get => _flag.HasFlag(FlagValue.Kids); set => _flag = _flag.FlagSet(FlagValue.Kids, value); }
        public bool Decorative { get => _flag.HasFlag(FlagValue.Decorative); set => _flag = _flag.FlagSet(FlagValue.Decorative, value); }
        public bool Plumbing { get => _flag.HasFlag(FlagValue.Plumbing); set => _flag = _flag.FlagSet(FlagValue.Plumbing, value); }
        public bool Lights { get => _flag.HasFlag(FlagValue.Lights); set => _flag = _flag.FlagSet(FlagValue.Lights, value); }
        public bool Entertainment { get => _flag.HasFlag(FlagValue.Entertainment); set => _flag = _flag.FlagSet(FlagValue.Entertainment, value); }
        public bool Vehicle { get => _flag.HasFlag(FlagValue.Vehicle); set => _flag = _flag.FlagSet(FlagValue.Vehicle, value); }
        public bool Electronics { get => _flag.HasFlag(FlagValue.Electronics); set => _flag = _flag.FlagSet(FlagValue.Electronics, value); }
        public bool Appliances { get => _flag.HasFlag(FlagValue.Appliances); set => _flag = _flag.FlagSet(FlagValue.Appliances, value); }
        /// <summary>
        /// Returns only the type name, so no bit values appear in text output.
        /// </summary>
        public override string ToString() => GetType().Name;

        /// <summary>
        /// Bits 1, 16, 1024 and everything from 32768 up to 1073741824 have no member here, so only
        /// Value exposes them.
        /// </summary>
        [Flags]
        enum FlagValue : uint
        {
            Appliances = 2,
            Electronics = 4,
            Entertainment = 8,
            Lights = 32,
            Plumbing = 64,
            Decorative = 128,
            Kids = 256,
            Storage = 512,
            Comfort = 2048,
            Surfaces = 4096,
            Vehicle = 8192,
            Rugs = 16384,
            Build = 2147483648
        }
    }
}
