// Stand-in for the Unity editor (UnityEngine part): Texture, Texture2D (pixels kept in memory, real PNG
// encode/decode), TextureFormat, TextureWrapMode, ColorSpace.
// Pixels are stored bottom row first (y = 0 is the bottom, as in Unity); PNG rows run top down.
// load_png reads 8-bit, non-interlaced greyscale, greyscale+alpha, RGB and RGBA PNGs (all five row filters).
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine {
    public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, BGRA32 = 14 }
    public enum TextureWrapMode { Repeat = 0, Clamp = 1, Mirror = 2, MirrorOnce = 3 }
    public enum ColorSpace { Uninitialized = -1, Gamma = 0, Linear = 1 }

    public class Texture : Object {
        protected int tex_width, tex_height;
        public virtual int width => tex_width;
        public virtual int height => tex_height;
        public TextureWrapMode wrapMode { get; set; } = TextureWrapMode.Repeat;
    }

    public class Texture2D : Texture {
        Color[] pixels;
        bool readable = true;
        public TextureFormat format { get; }
        public bool alphaIsTransparency { get; set; }

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
        /// <summary>
        /// mipChain is ignored and only the top level is kept, whereas Unity also allocates mip
        /// levels when it is true.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) {
            if (width < 0 || height < 0) throw new ArgumentException("Texture dimensions must not be negative");
            tex_width = width;
            tex_height = height;
            format = textureFormat;
            pixels = new Color[width * height]; // undefined in Unity, clear here
        }

        int index(int x, int y) {
            x = wrap(x, tex_width);
            y = wrap(y, tex_height);
            return y * tex_width + x;
        }

        int wrap(int c, int size) {
            switch (wrapMode) {
                case TextureWrapMode.Repeat: return ((c % size) + size) % size;
                case TextureWrapMode.Mirror: {
                    int m = ((c % (2 * size)) + 2 * size) % (2 * size);
                    return m < size ? m : 2 * size - 1 - m;
                }
                case TextureWrapMode.MirrorOnce: c = c < 0 ? -c - 1 : c; break;
            }
            return Math.Clamp(c, 0, size - 1);
        }

        void check_readable() {
            // Unity throws UnityException for a texture that is not readable, but this stub throws
            // InvalidOperationException.
            if (!readable) throw new InvalidOperationException($"Texture '{name}' is not readable");
        }

        Color store(Color c) => alpha_only(new Color(q(c.r), q(c.g), q(c.b), q(c.a)));
        Color alpha_only(Color c) => format == TextureFormat.Alpha8 ? new Color(1, 1, 1, c.a) : format == TextureFormat.RGB24 ? new Color(c.r, c.g, c.b, 1) : c;
        static float q(float v) => (float)Math.Round(Math.Clamp(v, 0f, 1f) * 255f) / 255f;

        public void SetPixel(int x, int y, Color color) {
            check_readable();
            if (pixels.Length > 0) pixels[index(x, y)] = store(color);
        }

        public Color GetPixel(int x, int y) {
            check_readable();
            return pixels.Length > 0 ? pixels[index(x, y)] : Color.clear;
        }

        public void SetPixels(Color[] colors) {
            check_readable();
            if (colors == null || colors.Length != pixels.Length)
                throw new ArgumentException($"SetPixels: the array has {colors?.Length ?? 0} colours, the texture {pixels.Length} pixels");
            for (int i = 0; i < colors.Length; i++) pixels[i] = store(colors[i]);
        }

        public Color[] GetPixels() {
            check_readable();
            return (Color[])pixels.Clone();
        }

        /// <summary>Uploads in Unity; here it only makes the texture unreadable when asked to.</summary>
        public void Apply(bool updateMipmaps = true, bool makeNoLongerReadable = false) {
            if (makeNoLongerReadable) readable = false;
        }

        public byte[] EncodeToPNG() {
            check_readable();
            int w = tex_width, h = tex_height, stride = w * 4 + 1;
            var raw = new byte[stride * h];
            for (int row = 0; row < h; row++) {
                int y = h - 1 - row, o = row * stride + 1;
                for (int x = 0; x < w; x++, o += 4) {
                    var c = pixels[y * w + x];
                    raw[o] = b8(c.r); raw[o + 1] = b8(c.g); raw[o + 2] = b8(c.b); raw[o + 3] = b8(c.a);
                }
            }
            var z = new MemoryStream();
            using (var zs = new ZLibStream(z, CompressionLevel.Optimal, true)) zs.Write(raw);
            var png = new MemoryStream();
            png.Write(SIGNATURE);
            var ihdr = new byte[13];
            be32(ihdr, 0, (uint)w); be32(ihdr, 4, (uint)h);
            // Colour type 6 is always written, so every PNG carries alpha, whatever the format;
            // Unity's EncodeToPNG writes no alpha channel for an RGB24 texture.
            ihdr[8] = 8; ihdr[9] = 6;
            write_chunk(png, "IHDR", ihdr);
            write_chunk(png, "IDAT", z.ToArray());
            write_chunk(png, "IEND", Array.Empty<byte>());
            return png.ToArray();
        }

        static byte b8(float v) => (byte)Math.Round(Math.Clamp(v, 0f, 1f) * 255f);
        static readonly byte[] SIGNATURE = { 137, 80, 78, 71, 13, 10, 26, 10 };
        static void be32(byte[] b, int o, uint v) { b[o] = (byte)(v >> 24); b[o + 1] = (byte)(v >> 16); b[o + 2] = (byte)(v >> 8); b[o + 3] = (byte)v; }
        static int rd32(byte[] b, int o) => (b[o] << 24) | (b[o + 1] << 16) | (b[o + 2] << 8) | b[o + 3];

        static void write_chunk(Stream s, string type, byte[] data) {
            var head = new byte[8];
            be32(head, 0, (uint)data.Length);
            Encoding.ASCII.GetBytes(type, 0, 4, head, 4);
            s.Write(head);
            s.Write(data);
            uint crc = crc32(crc32(0xFFFFFFFFu, head, 4, 4), data, 0, data.Length) ^ 0xFFFFFFFFu;
            var tail = new byte[4];
            be32(tail, 0, crc);
            s.Write(tail);
        }

        static uint[] crc_table;
        static uint crc32(uint crc, byte[] data, int offset, int count) {
            if (crc_table == null) {
                var t = new uint[256];
                for (uint n = 0; n < 256; n++) {
                    uint c = n;
                    for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                    t[n] = c;
                }
                crc_table = t;
            }
            for (int i = offset; i < offset + count; i++) crc = crc_table[(crc ^ data[i]) & 0xFF] ^ (crc >> 8);
            return crc;
        }

        /// <summary>Own: decodes a PNG file's bytes into a new readable texture (RGBA32, or RGB24 without alpha).</summary>
        public static Texture2D load_png(byte[] data) {
            if (data == null || data.Length < 8 || !data.AsSpan(0, 8).SequenceEqual(SIGNATURE)) throw new FormatException("not a PNG file");
            int w = 0, h = 0, color_type = -1, pos = 8;
            var idat = new MemoryStream();
            while (pos + 8 <= data.Length) {
                int len = rd32(data, pos);
                string type = Encoding.ASCII.GetString(data, pos + 4, 4);
                if (len < 0 || pos + 12 + len > data.Length) throw new FormatException("truncated PNG chunk " + type);
                if ((crc32(0xFFFFFFFFu, data, pos + 4, len + 4) ^ 0xFFFFFFFFu) != (uint)rd32(data, pos + 8 + len))
                    throw new FormatException("bad CRC in PNG chunk " + type);
                int d = pos + 8;
                if (type == "IHDR") {
                    w = rd32(data, d); h = rd32(data, d + 4); color_type = data[d + 9];
                    // Unity's ImageConversion.LoadImage also decodes palette, 16-bit and
                    // interlaced PNGs, but this stub throws NotSupportedException for them.
                    if (data[d + 8] != 8 || data[d + 12] != 0 || (color_type != 0 && color_type != 2 && color_type != 4 && color_type != 6))
                        throw new NotSupportedException($"PNG: only 8-bit non-interlaced grey/RGB/RGBA is read (depth {data[d + 8]}, colour type {color_type}, interlace {data[d + 12]})");
                } else if (type == "IDAT") idat.Write(data, d, len);
                else if (type == "IEND") break;
                pos += 12 + len;
            }
            if (color_type < 0) throw new FormatException("PNG without IHDR");
            int bpp = color_type switch { 0 => 1, 4 => 2, 2 => 3, _ => 4 }, stride = w * bpp;
            var raw = new byte[(stride + 1) * h];
            idat.Position = 0;
            using (var zs = new ZLibStream(idat, CompressionMode.Decompress)) zs.ReadExactly(raw);
            var tex = new Texture2D(w, h, color_type == 4 || color_type == 6 ? TextureFormat.RGBA32 : TextureFormat.RGB24, false);
            var prev = new byte[stride];
            var cur = new byte[stride];
            for (int row = 0; row < h; row++) {
                int filter = raw[row * (stride + 1)];
                Array.Copy(raw, row * (stride + 1) + 1, cur, 0, stride);
                for (int i = 0; i < stride; i++) {
                    int a = i >= bpp ? cur[i - bpp] : 0, b = prev[i], c = i >= bpp ? prev[i - bpp] : 0;
                    cur[i] += filter switch {
                        0 => 0, 1 => (byte)a, 2 => (byte)b, 3 => (byte)((a + b) / 2), 4 => paeth(a, b, c),
                        _ => throw new FormatException("bad PNG row filter " + filter)
                    };
                }
                int y = h - 1 - row;
                for (int x = 0; x < w; x++) {
                    int o = x * bpp;
                    float g = cur[o] / 255f;
                    tex.pixels[y * w + x] = color_type switch {
                        0 => new Color(g, g, g, 1),
                        4 => new Color(g, g, g, cur[o + 1] / 255f),
                        2 => new Color(g, cur[o + 1] / 255f, cur[o + 2] / 255f, 1),
                        _ => new Color(g, cur[o + 1] / 255f, cur[o + 2] / 255f, cur[o + 3] / 255f)
                    };
                }
                (prev, cur) = (cur, prev);
            }
            return tex;
        }

        static byte paeth(int a, int b, int c) {
            int p = a + b - c, pa = Math.Abs(p - a), pb = Math.Abs(p - b), pc = Math.Abs(p - c);
            return (byte)(pa <= pb && pa <= pc ? a : pb <= pc ? b : c);
        }
    }
}
