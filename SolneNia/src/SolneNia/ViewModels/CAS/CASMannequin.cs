using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Tags;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Media3D;

namespace SolneNia.ViewModels.CAS
{
    /// <summary>
    /// A plain stand-in for the 3D mannequin that previews a CAS part (IMannequin, which nothing
    /// implemented; the renderer is not rebuilt). It keeps the figure's settings and the part in
    /// focus, and renders an empty model.
    /// </summary>
    public class CASMannequin : IMannequin
    {
        private readonly CASMannequinPart focus = new CASMannequinPart();
        private readonly Model3DGroup render = new Model3DGroup();

        public IMannequinPart Focus => focus;

        public IEnumerable<IBitmap> BaseTexture => Enumerable.Empty<IBitmap>();

        public int LodLevel { get; set; }

        public AgeGenderFlags AgeGender { get; set; }

        public Species Species { get; set; }

        public object Render => render;

        public TagValue[] OccultTags { get; set; }

        public BodyType FocusBodyType { get; set; }

        public void InitializeParts()
        {
        }

        /// <summary>
        /// The part becomes the one in focus.
        /// </summary>
        public void Update(CASPartResource part)
        {
            focus.CASPart = part;
            FocusBodyType = part.BodyType;
        }

        public void UpdateMannequin()
        {
        }

        public void Dispose()
        {
        }
    }
}
