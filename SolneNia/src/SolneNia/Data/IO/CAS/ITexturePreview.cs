using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images
{
    /// <summary>
    /// A resource that names the image to show as its preview (the CAS pelt, brush, sculpt and
    /// modifier resources and the modular piece catalog).
    /// </summary>
    public interface ITexturePreview
    {
        IResourceKey PreviewTexture { get; }
    }
}
