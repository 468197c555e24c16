/*
 * A MaterialDefinition that hides the shader and surface-flag properties from the property grid
 * and exposes a PosScales field stored in its block. Equality is reference identity: Equals
 * compares references and the hash comes from a per-instance object, which replaces the base's
 * value comparison.
 */
using System.ComponentModel;
using SolneNia.Data.IO.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace SolneNia.Data.IO.Material
{
    public class ScaleOffsets : MaterialDefinition
    {
        private readonly object id;

        public ScaleOffsets()
        {
            id = new object();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            return this == obj;
        }

        public override int GetHashCode()
        {
            return id.GetHashCode();
        }

        [Browsable(false)]
        public override bool IsPaintingSurface
        {
            get { return base.IsPaintingSurface;  }
            set { base.IsPaintingSurface = value; }
        }

        [Browsable(false)]
        public override bool IsVideoSurface
        {
            get { return base.IsVideoSurface; }
            set { base.IsVideoSurface = value; }
        }

        [Browsable(false)]
        public override ShaderType Shader
        {
            get { return base.Shader; }
            set { base.Shader = value; }
        }

        [JsonIgnore] 
        public ShaderData PosScales
        {
            // Material is still null after construction, so PosScales needs a block that has been
            // assigned or read first.
            get { return Material["PosScales"];}
            set { Material["PosScales"] = value; }
        }
    }
}
