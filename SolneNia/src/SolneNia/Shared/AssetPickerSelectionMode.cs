/*
 * How an asset picker selects items: multiple, single, or grouped; Multiple is the zero value.
 */
using System;

namespace SolneNia.Shared
{
    public enum AssetPickerSelectionMode
    {
        Multiple,
        Single,
        Grouped
    }
}
