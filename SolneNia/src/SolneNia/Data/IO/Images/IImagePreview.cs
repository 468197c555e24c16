namespace SolneNia.Data.IO.Images
{
    /// <summary>
    /// A resource that can show itself as a picture (image resources, deformer maps).
    /// </summary>
    public interface IImagePreview
    {
        IBitmap PreviewImage { get; }
    }
}
