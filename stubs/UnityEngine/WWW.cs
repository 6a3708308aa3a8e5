// Stand-in for the Unity engine's WWW and textures, which can't be had here: a URL is read from the
// file <WWW_ROOT>/<host>/<path> (WWW_ROOT defaults to stubs/www), and a missing file is a 404.
// There is no renderer: a texture has a size and a name, and blank pixels.
using System;
using System.Buffers.Binary;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public class WWW
    {
        public static string root = Environment.GetEnvironmentVariable("WWW_ROOT") ?? Path.Combine("stubs", "www");
        readonly byte[] bytes;
        readonly string fileName;

        public WWW(string url)
        {
            if (!Uri.TryCreate(url, UriKind.Absolute, out var uri))
            {
                error = "Malformed URL: " + url;
                return;
            }
            string path = Path.Combine(root, uri.Host, Uri.UnescapeDataString(uri.AbsolutePath).TrimStart('/'));
            fileName = Path.GetFileName(path);
            if (File.Exists(path))
                bytes = File.ReadAllBytes(path);
            else
                error = "404 Not Found";
        }

        public string error { get; }
        public bool isDone => true;
        public string text => bytes == null ? string.Empty : Encoding.UTF8.GetString(bytes);

        // A PNG's size is read from its header; other data gives Unity's 8x8 placeholder.
        public Texture2D texture
        {
            get
            {
                bool png = bytes != null && bytes.Length >= 24 && bytes[1] == 'P' && bytes[2] == 'N' && bytes[3] == 'G';
                return new Texture2D(png ? BinaryPrimitives.ReadInt32BigEndian(bytes.AsSpan(16)) : 8,
                    png ? BinaryPrimitives.ReadInt32BigEndian(bytes.AsSpan(20)) : 8, TextureFormat.RGBA32, false) { name = fileName };
            }
        }

        // Loads the image into a texture that is there already, in place of a new one; its name stands for the image.
        public void LoadImageIntoTexture(Texture2D tex)
        {
            Texture2D loaded = texture;
            tex.width = loaded.width;
            tex.height = loaded.height;
            tex.name = loaded.name;
        }
    }

    public enum TextureFormat { RGB24, RGBA32 }

    public class Texture2D : Object
    {
        public Texture2D(int width, int height, TextureFormat format, bool mipChain)
        {
            this.width = width;
            this.height = height;
        }

        public int width { get; internal set; }
        public int height { get; internal set; }

        // There is no screen to read: the pixels stay blank.
        public void ReadPixels(Rect source, int destX, int destY) { }
        public void Apply() { }

        public byte[] EncodeToPNG()
        {
            var pixels = new MemoryStream();
            using (var deflate = new ZLibStream(pixels, CompressionLevel.Optimal, true))
                deflate.Write(new byte[(width * 4 + 1) * height]);
            var header = new byte[13];
            BinaryPrimitives.WriteInt32BigEndian(header, width);
            BinaryPrimitives.WriteInt32BigEndian(header.AsSpan(4), height);
            header[8] = 8;
            header[9] = 6;
            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            WriteChunk(png, "IHDR", header);
            WriteChunk(png, "IDAT", pixels.ToArray());
            WriteChunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void WriteChunk(Stream png, string type, byte[] data)
        {
            var typed = Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
            var number = new byte[4];
            BinaryPrimitives.WriteInt32BigEndian(number, data.Length);
            png.Write(number);
            png.Write(typed);
            uint crc = 0xFFFFFFFF;
            foreach (byte b in typed)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++)
                    crc = (crc >> 1) ^ (0xEDB88320 & (uint)-(int)(crc & 1));
            }
            BinaryPrimitives.WriteUInt32BigEndian(number, ~crc);
            png.Write(number);
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector3 pivot) => new Sprite { texture = texture };
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y)
        {
            this.x = x;
            this.y = y;
            z = 0;
        }
    }
}
