/*
 * Holds the properties of one layer: a terrain type, layer and sound names, a path, a specular
 * scale and five resource keys, each key starting as a new ResourceKey rather than null.
 */
using System.Linq;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO
{
    public class ColorMapProperties
    {
        public uint TerrainType { get; set; }
        public string LayerName { get; set; }
        public string SoundType { get; set; }
        public string Path { get; set; }
        public float SpecularScale { get; set; }
        public ResourceKey Key { get; set; } = new ResourceKey();
        public ResourceKey Key2 { get; set; } = new ResourceKey();
        public ResourceKey Key3 { get; set; } = new ResourceKey();
        public ResourceKey Key4 { get; set; } = new ResourceKey();
        public ResourceKey Key5 { get; set; } = new ResourceKey();

        public override string ToString()
        {
            // Keeps only the text after the last backslash, so LayerName "Grass" with Path
            // "maps\dirt.dds" gives "Grass: dirt.dds".
            return LayerName + ": " + Path.Split('\\').LastOrDefault();
        }
    }
}
