// Stands in for the LZMA SDK's decoder (namespace SevenZip.Compression.LZMA), which no registry
// here serves: SetDecoderProperties and Code, handing the decoding on to SharpCompress's
// LzmaStream.
using System.IO;
using SharpCompress.Compressors.LZMA;

namespace SevenZip.Compression.LZMA
{
    public class Decoder
    {
        private byte[] properties;

        /// <summary>
        /// Five bytes: lc/lp/pb packed into one, then the dictionary size.
        /// </summary>
        public void SetDecoderProperties(byte[] properties)
        {
            this.properties = properties;
        }

        /// <summary>
        /// Decodes outSize bytes (or up to the end marker when outSize is -1) from inStream into
        /// outStream. As in the SDK, inSize is not used (callers pass a size that counts headers)
        /// and inStream is left open; progress is not reported.
        /// </summary>
        public void Code(Stream inStream, Stream outStream, long inSize, long outSize, object progress)
        {
            var lzma = new LzmaStream(properties, inStream, -1, outSize);
            lzma.CopyTo(outStream);
        }
    }
}
