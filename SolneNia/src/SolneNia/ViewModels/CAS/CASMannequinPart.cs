using SolneNia.Data.IO.CAS;

namespace SolneNia.ViewModels.CAS
{
    /// <summary>
    /// The plain stand-in mannequin's part in focus (IMannequinPart): it holds the CAS part it
    /// shows; its texture and meshes are not rendered.
    /// </summary>
    public class CASMannequinPart : IMannequinPart
    {
        public BodyType BodyType => CASPart?.BodyType ?? default;

        public CASPartResource CASPart { get; set; }

        public bool Visible { get; set; } = true;

        public bool IsDefault => CASPart == null;

        public IBitmap Texture => null;

        public ulong CASPartInstance { set { } }

        public bool IsAccessory => false;

        public bool IsCompatible(CASPartResource target) => target?.BodyType == BodyType;

        public void UpdateTexture()
        {
        }

        public void UpdateMeshes()
        {
        }

        public void Dispose()
        {
        }
    }
}
