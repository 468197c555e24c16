/*
 * Models a color palette: a named list of swatches, each holding up to three color strings and a
 * list of tags. Copy on each class builds a new object, passing copying down from Palette to
 * swatches to tags. PaletteTag.Copy assigns Category and Value as they are.
 */
using SolneNia.Data.IO.Tags;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Text.Json.Serialization;

namespace SolneNia.Shared.ViewModels.Tools.ColorPalette
{
    public class Palette : IDeepCopy<Palette>
    {
        public Palette()
        {
            // Starts empty so Copy can enumerate it; setting it to null would make Select throw.
            Swatches = new();
        }

        public string Name { get; set; }
        public string? Description { get; set; }
        public string? Creator { get; set; }

        public List<PaletteSwatch> Swatches { get; set; }

        /// <summary>
        /// Builds a new list of copied swatches, so adding or removing swatches on the copy leaves
        /// the original list unchanged.
        /// </summary>
        public Palette Copy()
        {
            return new Palette()
            {
                Name = Name,
                Description = Description,
                Creator = Creator,
                Swatches = Swatches.Select(x => x.Copy()).ToList()
            };
        }
    }

    public class PaletteSwatch : IDeepCopy<PaletteSwatch>
    {
        public string? Name { get; set; }

        public string? ColorA { get; set; }
        public string? ColorB { get; set; }
        public string? ColorC { get; set; }

        /// <summary>
        /// Initialized empty for the same reason: Copy calls Select on it.
        /// </summary>
        public List<PaletteTag> Tags { get; set; } = new List<PaletteTag>();

        public PaletteSwatch Copy()
        {
            return new PaletteSwatch()
            {
                Name = Name,
                ColorA = ColorA,
                ColorB = ColorB,
                ColorC = ColorC,
                Tags = Tags.Select(x => x.Copy()).ToList(),
            };
        }
    }

    public class PaletteTag : IDeepCopy<PaletteTag>
    {
        public TagCategory? Category { get; set; }
        public TagValue? Value { get; set; }

        public PaletteTag Copy()
        {
            // Category and Value are assigned directly, not duplicated through a Copy method.
            return new PaletteTag()
            {
                Category = Category,
                Value = Value,
            };
        }
    }
}
