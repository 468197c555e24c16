/*
 * Loads and saves a mask resource made of a tag, a version, a width, a height, one byte per pixel
 * and four floats, and shows the pixels as a grey image. Read checks the tag and the size before
 * it stores the width, height and pixels, and then reads the floats. Write puts out the same
 * fields in the same order. Each setter marks the resource changed and raises change events. The
 * size and pixel setters also raise one for RawImageData, because the picture is rebuilt from them
 * on every get.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Util;
using System;
using System.ComponentModel;

namespace SolneNia.Data.IO
{
    public class QueryableWorldMaskResource : Sims4Image, IVersionResource
    {
        /// <summary>
        /// The parameterless constructor builds its key from this value.
        /// </summary>
        public static uint Type = 18461549u;
        private const string MAGIC = "QWMK";

        #region Properties
        /// <summary>
        /// Read makes sure that _pixels holds exactly width times height bytes.
        /// </summary>
        private int _width, _height;
        private byte[] _pixels;
        private float _f1, _f2, _u1, _u2;
        private uint _version;
        public QueryableWorldMaskResource(IResourceKey k) : base(k)
        {

        }

        public QueryableWorldMaskResource()
            : this(new ResourceKey(Type))
        {
        }

        public override string Extension => "PNG";

        public override byte[] RawImageData
        {
            get
            {
                // Each get builds a new image from the current size and pixels, so the picture
                // follows the latest values.
                var i = TC.CreateImage(Width, Height);
                // mult3 repeats each mask byte three times, which gives three bytes per pixel to
                // match the 3 passed here.
                i.LoadPixels(Width, Height, mult3(Pixels), 3);
                return i.SaveBytes();
            }
            // The image is built from the pixels alone; a picture set here is not stored.
            set { }
        }

        public int Width
        {
            get => _width;
            private set
            {
                // Setting the same value does nothing, so no change flag is set and no events are
                // raised.
                if (_width != value)
                {
                    _width = value;
                    IsChanged = true;
                    // RawImageData depends on the size, so its change is raised as well.
                    this.OnPropertyChanged(nameof(RawImageData));
                    this.OnPropertyChanged(nameof(Width));
                }
            }
        }

        public int Height
        {
            get => _height;
            private set
            {
                if (_height != value)
                {
                    _height = value;
                    IsChanged = true;
                    this.OnPropertyChanged(nameof(RawImageData));
                    this.OnPropertyChanged(nameof(Height));
                }
            }
        }

        [Browsable(false)]
        public byte[] Pixels
        {
            get => _pixels;
            private set
            {
                // For arrays this compares references, so a new array with equal contents still
                // counts as a change.
                if (!object.Equals(_pixels, value))
                {
                    _pixels = value;
                    IsChanged = true;
                    this.OnPropertyChanged(nameof(RawImageData));
                    this.OnPropertyChanged(nameof(Pixels));
                }
            }
        }

        public float F1
        {
            get => _f1;
            private set
            {
                if (_f1 != value)
                {
                    _f1 = value;
                    IsChanged = true;
                    this.OnPropertyChanged(nameof(F1));
                }
            }
        }

        public float F2
        {
            get => _f2;
            private set
            {
                if (_f2 != value)
                {
                    _f2 = value;
                    IsChanged = true;
                    this.OnPropertyChanged(nameof(F2));
                }
            }
        }

        public float U1
        {
            get => _u1;
            private set
            {
                if (_u1 != value)
                {
                    _u1 = value;
                    IsChanged = true;
                    this.OnPropertyChanged(nameof(U1));
                }
            }
        }

        public float U2
        {
            get => _u2;
            private set
            {
                if (_u2 != value)
                {
                    _u2 = value;
                    IsChanged = true;
                    this.OnPropertyChanged(nameof(U2));
                }
            }
        }

        public uint Version
        {
            get => _version;
            set
            {
                if (_version != value)
                {
                    _version = value;
                    IsChanged = true;
                    this.OnPropertyChanged(nameof(Version));
                }
            }
        }

        /// <summary>
        /// For example, [10, 200] becomes [10, 10, 10, 200, 200, 200]. The result is three times as
        /// long, which is why Read caps the pixel count at a third of int.MaxValue.
        /// </summary>
        private byte[] mult3(byte[] b)
        {
            byte[] nb = new byte[b.Length * 3];
            for (int i = 0; i < b.Length; i++)
            {
                int idx = i * 3;
                nb[idx] = b[i];
                nb[idx + 1] = b[i];
                nb[idx + 2] = b[i];
            }
            return nb;
        }
        #endregion

        public override void Read(System.IO.Stream stream)
        {
            var r = new BinaryStreamWrapper(stream);
            // The four-character tag must match exactly, or reading stops before any field is set.
            if (r.ReadChars(4) != MAGIC)
                throw new System.IO.InvalidDataException("Expected " + MAGIC);
            Version = r.ReadUInt32();
            this.CheckVersion(1, 0);

            int width = r.ReadInt32();
            int height = r.ReadInt32();
            if (width < 0 || height < 0)
                throw new System.IO.InvalidDataException("Invalid mask size " + width + "x" + height);
            // Multiplying as long avoids int overflow: 65536 by 65536 would wrap to 0 as an int,
            // but here it gives 4294967296 and is rejected.
            long count = (long)width * height;
            // The first test keeps the tripled buffer in mult3 within int range; for example,
            // 30000 by 30000 is 900000000, which is above 715827882. The second test, on seekable
            // streams, refuses sizes larger than the bytes left, since each pixel takes one byte.
            if (count > int.MaxValue / 3 || (stream.CanSeek && count > stream.Length - stream.Position))
                throw new System.IO.InvalidDataException("Mask size " + width + "x" + height + " exceeds the available data");
            var pixels = r.ReadBytes((int)count);
            // A short read on a stream that cannot seek is caught here.
            if (pixels == null || pixels.Length != count)
                throw new System.IO.InvalidDataException("Unexpected end of mask data");
            // Size and pixels are stored only after every check passes, so a bad size leaves them
            // unchanged.
            Width = width;
            Height = height;
            Pixels = pixels;

            // The four floats follow directly after the pixel bytes.
            F1 = r.ReadFloat();
            F2 = r.ReadFloat();
            U1 = r.ReadFloat();
            U2 = r.ReadFloat();
        }

        /// <summary>
        /// Writes the fields in the order Read takes them.
        /// </summary>
        public override void Write(System.IO.Stream stream)
        {
            var w = new BinaryStreamWrapper(stream);
            w.WriteChars(MAGIC);
            w.Write(Version);
            w.Write(Width);
            w.Write(Height);
            // A null pixel array is written as an empty array.
            w.Write(Pixels ?? new byte[0]);
            w.Write(F1);
            w.Write(F2);
            w.Write(U1);
            w.Write(U2);
        }
    }
}
