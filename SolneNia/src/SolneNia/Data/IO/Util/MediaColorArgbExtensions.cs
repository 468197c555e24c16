using System.Windows.Media;

namespace SolneNia.Data.IO.Util
{
    /// <summary>
    /// The one-int ARGB forms (FromArgb, ToArgb) that SimPresetResource reads and writes its swatch
    /// colours with, on the WPF colour the swatch interfaces hold.
    /// </summary>
    public static class MediaColorArgbExtensions
    {
        extension(Color)
        {
            /// <summary>
            /// Alpha in the high byte, blue in the low byte, as BinaryStreamWrapper.ReadColor reads it.
            /// </summary>
            public static Color FromArgb(int argb) =>
                Color.FromArgb((byte)(argb >> 24), (byte)(argb >> 16), (byte)(argb >> 8), (byte)argb);
        }

        public static int ToArgb(this Color c) => c.A << 24 | c.R << 16 | c.G << 8 | c.B;
    }
}
