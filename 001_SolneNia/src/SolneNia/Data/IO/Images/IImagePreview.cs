// A resource that can show itself as a picture (image resources, deformer maps).
namespace SolneNia.Data.IO.Images
{
    public interface IImagePreview
    {
        IBitmap PreviewImage { get; }
    }
}
