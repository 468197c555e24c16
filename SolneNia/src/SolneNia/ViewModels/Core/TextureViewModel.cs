using System.Drawing;
using System.Windows;

namespace SolneNia.ViewModels.Core
{
    /// <summary>
    /// This abstract class defines a common view model for texture resources.
    /// </summary>
    public abstract class TextureViewModel : ViewModelBase
    {
        /// <summary>
        /// Gets the texture's file name.
        /// </summary>
        /// <value>The texture's file name.</value>
        public abstract string Name { get; }

        /// <summary>
        /// Gets a bitmap representation of the texture.
        /// </summary>
        /// <value>A bitmap representation of the texture.</value>
        public abstract Bitmap RenderTexture { get; }

        /// <summary>
        /// Exports the texture to a file.
        /// </summary>
        public abstract System.Windows.Input.ICommand Export { get; }

        /// <summary>
        /// Replaces the texture from a file; views should check IsReadonly before offering it.
        /// </summary>
        public abstract System.Windows.Input.ICommand Import { get; }

        public abstract bool IsReadonly { get; }
    }
}
