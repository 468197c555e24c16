/*
 * Stacks bitmaps into one image, each drawn over the earlier ones on a transparent canvas sized
 * like the first.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SolneNia.Core
{
    public static class Texture
    {
        public static Bitmap GetOverlay(List<Bitmap> bitmaps)
        {
            // An empty list yields null.
            if (bitmaps.Count == 0) return null;
            // One bitmap comes back as the same instance, not a copy.
            if (bitmaps.Count == 1) return bitmaps[0];

            var bitmap = new Bitmap(bitmaps[0].Width, bitmaps[0].Height);
            using (var g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.Transparent);
                g.CompositingQuality = CompositingQuality.HighQuality;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.SmoothingMode = SmoothingMode.HighQuality;

                int x = 0;
                foreach (var originalBitmap in bitmaps)
                {
                    // Each source is scaled to the canvas, so other sizes stretch to match the
                    // first.
                    g.DrawImage(originalBitmap, new Rectangle(x, 0, bitmap.Width, bitmap.Height), new Rectangle(x, 0, originalBitmap.Width, originalBitmap.Height), GraphicsUnit.Pixel);
                }
            }

            return bitmap;
        }
    }
}
