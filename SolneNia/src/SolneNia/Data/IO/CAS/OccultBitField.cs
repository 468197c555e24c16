/*
 * Keeps a sim's or part's occult flags as one stored number: each bool property tests or changes a
 * single bit of it, and Value reads or replaces the whole number at once, so bits with no name
 * here are kept as they are.
 */
using SolneNia.Data.IO.Util;
using System;

namespace SolneNia.Data.IO.CAS;

/// <summary>
/// The occult flags of a sim or part.
/// </summary>
public class OccultBitField {
    /// <summary>
    /// The number is cast as it stands, so 0x22 reads as Alien and Werewolf.
    /// </summary>
    public OccultBitField(uint value) {
        _value = (Flag)value;
    }

    [Flags]
    internal enum Flag {
        Human = 1 << 0,
        Alien = 1 << 1,
        Vampire = 1 << 2,
        Mermaid = 1 << 3,
        Spellcaster = 1 << 4,
        Werewolf = 1 << 5,
    }

    private Flag _value;

    public bool Human {
        get => _value.HasFlag(Flag.Human);
        set => _value = _value.FlagSet(Flag.Human, value);
    }

    public bool Alien {
        get => _value.HasFlag(Flag.Alien);
        set => _value = _value.FlagSet(Flag.Alien, value);
    }

    public bool Vampire {
        get => _value.HasFlag(Flag.Vampire);
        set => _value = _value.FlagSet(Flag.Vampire, value);
    }

    public bool Mermaid {
        get => _value.HasFlag(Flag.Mermaid);
        set => _value = _value.FlagSet(Flag.Mermaid, value);
    }

    public bool Spellcaster {
        get => _value.HasFlag(Flag.Spellcaster);
        set => _value = _value.FlagSet(Flag.Spellcaster, value);
    }

    public bool Werewolf {
        get => _value.HasFlag(Flag.Werewolf);
        set => _value = _value.FlagSet(Flag.Werewolf, value);
    }

    public uint Value {
        get => (uint)_value;
        set => _value = (Flag)value;
    }

    /// <summary>
    /// Gives only the class name, not which flags are set.
    /// </summary>
    public override string ToString() {
        return GetType().Name;
    }
}
