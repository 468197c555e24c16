using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.IO.Package;
using SolneNia.ViewModels.Generic;

namespace SolneNia.ViewModels.BuildBuy
{
    /// <summary>
    /// Actual sizes are the dimensions the wall is shown at, and stored sizes are the dimensions
    /// kept in the texture.
    /// </summary>
    public struct WallHeightSize
    {
        public int ActualWidth { get; set; }

        public int ActualHeight { get; set; }

        public int StoredWidth { get; set; }

        public int StoredHeight { get; set; }

        // maps from the height value stored in the etai to the dimensions of the wall texture

        // story heights
        // Flat = 1
        // Basement = 2
        // Std_Flat = 3
        // Loft_Flat = 4
        // Extra_Tall = 5

        public static System.Collections.Generic.Dictionary<int, WallHeightSize> Lookup = new()
        {
            { 3, new() { ActualWidth = 256, ActualHeight = 768,  StoredWidth = 256, StoredHeight = 512 } }, // Std_Flat = 3
            { 4, new() { ActualWidth = 256, ActualHeight = 1024, StoredWidth = 256, StoredHeight = 512 } }, // Loft_Flat = 4
            { 5, new() { ActualWidth = 256, ActualHeight = 1280, StoredWidth = 256, StoredHeight = 1024 } }, // Extra_Tall = 5
        };
    }
}
