// A stand-in for part of the Unity engine: a texture that keeps its pixels, rows from the bottom.
// Nothing renders here, so the screen that ReadPixels reads is blank.
using System.IO;
using StbImageWriteSharp;

namespace UnityEngine
{
    public class Texture2D : Texture
    {
        private readonly Color[] pixels;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true)
        {
        }

        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            this.width = width;
            this.height = height;
            pixels = new Color[width * height];
        }

        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps)
        {
            for (int y = 0; y < (int)source.height && destY + y < height; y++)
            {
                for (int x = 0; x < (int)source.width && destX + x < width; x++)
                {
                    pixels[(destY + y) * width + destX + x] = Color.black;
                }
            }
        }

        public void Apply()
        {
        }

        public byte[] EncodeToPNG()
        {
            var data = new byte[width * height * 4];
            for (int i = 0; i < pixels.Length; i++)
            {
                // A PNG's rows run from the top.
                Color c = pixels[(height - 1 - i / width) * width + i % width];
                data[i * 4] = (byte)(c.r * 255);
                data[i * 4 + 1] = (byte)(c.g * 255);
                data[i * 4 + 2] = (byte)(c.b * 255);
                data[i * 4 + 3] = (byte)(c.a * 255);
            }
            var stream = new MemoryStream();
            new ImageWriter().WritePng(data, width, height, ColorComponents.RedGreenBlueAlpha, stream);
            return stream.ToArray();
        }
    }
}
