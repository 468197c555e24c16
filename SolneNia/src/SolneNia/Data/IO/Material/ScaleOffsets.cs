/*
 * Presents a MaterialDefinition that exposes its PosScales shader value, hides the inherited
 * surface and shader properties from property grids, and uses identity equality.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace SolneNia.Data.IO.Material {
    public class ScaleOffsets : MaterialDefinition {
        /// <summary>
        /// Gives each instance its own hash code, consistent with the reference-only Equals.
        /// </summary>
        private readonly object id;

        public ScaleOffsets() {
            id = new object();
        }

        /// <summary>
        /// Two instances with identical data never compare equal.
        /// </summary>
        public override bool Equals(object obj) {
            if (obj == null)
                return false;
            return ReferenceEquals(this, obj);
        }

        public override int GetHashCode() {
            return id.GetHashCode();
        }

        [Browsable(false)]
        public override bool IsPaintingSurface => base.IsPaintingSurface;

        [Browsable(false)]
        public override bool IsVideoSurface => base.IsVideoSurface;

        [Browsable(false)]
        public override ShaderType Shader => base.Shader;

        [JsonIgnore]
        public ShaderData PosScales {
            get => Material["PosScales"];
            set {
                if (Equals(PosScales, value))
                    return;

                // IsChanged is set after storing, so the definition is flagged as modified.
                Material["PosScales"] = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }
    }
}
