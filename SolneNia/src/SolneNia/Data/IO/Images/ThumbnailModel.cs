/*
 * Holds a model key and a four-float position, which the constructor allocates zeroed.
 */
namespace SolneNia.Data.IO.Images {
    public class ThumbnailModel {

        public ThumbnailModel() {
            this.Position = new float[4];
        }

        public ulong ModelKey { get; set; }

        public float[] Position { get; set; }
    }
}
