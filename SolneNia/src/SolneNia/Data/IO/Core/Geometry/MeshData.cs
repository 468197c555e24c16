/*
 * Holds one mesh's vertex array, index list, mask dimensions, diffuse texture bitmaps and shading
 * options as a plain record whose properties are all settable.
 */
using System.Collections.Generic;

namespace SolneNia.Data.IO.Core.Geometry;

public class MeshData
{
    public Vertex[] Verts { get; set; }
    public int[] Indices { get; set; }
    public int MaskWidth { get; set; }
    public int MaskHeight { get; set; }
    
    public IEnumerable<IBitmap> DiffuseTexture { get; set; }
        
    public Material.ShaderType ShaderType { get; set; }
    public bool IgnoreAlpha { get; set; }
}
