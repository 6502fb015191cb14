/*
 * Compresses and decompresses whole byte arrays in the zlib format through in-memory streams, so
 * the output of CompressBytes is the input DecompressBytes expects.
 */
using System.IO;
using System.IO.Compression;

namespace Game.Brivotra
{
    public static class ZlibCompress
    {
        public static byte[] CompressBytes(byte[] bytes)
        {
            using (MemoryStream output = new MemoryStream())
            {
                using (ZLibStream zlib = new ZLibStream(output, CompressionLevel.Optimal))
                {
                    zlib.Write(bytes, 0, bytes.Length);
                }
                return output.ToArray();
            }
        }

        public static byte[] DecompressBytes(byte[] bytes)
        {
            using (ZLibStream zlib = new ZLibStream(new MemoryStream(bytes), CompressionMode.Decompress))
            using (MemoryStream output = new MemoryStream())
            {
                zlib.CopyTo(output);
                return output.ToArray();
            }
        }
    }
}
