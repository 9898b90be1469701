// Stand-in for the maker's native image buffers (JPCore.Imaging: ImageM 8-bit, ImageM16 16-bit,
// ImageM24 24-bit BGR). Small working replacement: an unmanaged buffer with rows aligned to 4
// bytes, and the operations the program calls (load, resize, rotate-crop, fill, sub-image),
// nearest-neighbour sampling.
using System;
using System.Runtime.InteropServices;

namespace JPCore.Imaging
{
    /// <summary>Unmanaged image buffer shared by the three pixel formats.</summary>
    public abstract class ImageBuffer<T> : IDisposable where T : ImageBuffer<T>, new()
    {
        private readonly int _bytesPerPixel;
        private IntPtr _buffer;
        private int _width;
        private int _height;
        private int _pitch;

        protected ImageBuffer(int bytesPerPixel)
        {
            _bytesPerPixel = bytesPerPixel;
        }

        ~ImageBuffer()
        {
            Free();
        }

        /// <summary>Allocates a zeroed w x h image; false when the size is not positive or memory is short.</summary>
        public bool CreateImage(int w, int h)
        {
            Free();
            if (w <= 0 || h <= 0)
            {
                return false;
            }
            int pitch = (w * _bytesPerPixel + 3) & ~3;
            try
            {
                _buffer = Marshal.AllocHGlobal(new IntPtr((long)pitch * h));
            }
            catch (OutOfMemoryException)
            {
                return false;
            }
            _width = w;
            _height = h;
            _pitch = pitch;
            Clear();
            return true;
        }

        public int Width() { return _width; }
        public int Height() { return _height; }
        public int Pitch() { return _pitch; }
        public IntPtr GetImagePtr() { return _buffer; }
        public bool IsEmptyBuffer() { return _buffer == IntPtr.Zero; }

        /// <summary>Copies src into this image with its top-left corner at (x, y); what falls outside is cut off.</summary>
        public unsafe void FillImage(int x, int y, T src)
        {
            int x0 = Math.Max(0, x), y0 = Math.Max(0, y);
            int x1 = Math.Min(_width, x + src._width), y1 = Math.Min(_height, y + src._height);
            for (int row = y0; row < y1; row++)
            {
                Buffer.MemoryCopy(src.Pixel(x0 - x, row - y), Pixel(x0, row), (long)(x1 - x0) * _bytesPerPixel, (long)(x1 - x0) * _bytesPerPixel);
            }
        }

        public void Dispose()
        {
            Free();
            GC.SuppressFinalize(this);
        }

        /// <summary>Fills this image (sized w x h) from the rectangle (x, y, w, h) of src turned by angle radians about its centre.</summary>
        protected unsafe void RotateCropFrom(T src, int x, int y, int w, int h, double angle)
        {
            if (_width != w || _height != h)
            {
                CreateImage(w, h);
            }
            double cos = Math.Cos(angle), sin = Math.Sin(angle);
            double cx = x + w / 2.0, cy = y + h / 2.0;
            for (int j = 0; j < h; j++)
            {
                for (int i = 0; i < w; i++)
                {
                    double dx = i + 0.5 - w / 2.0, dy = j + 0.5 - h / 2.0;
                    int sx = (int)Math.Floor(cx + dx * cos - dy * sin);
                    int sy = (int)Math.Floor(cy + dx * sin + dy * cos);
                    CopyPixel(src, sx, sy, i, j);
                }
            }
        }

        /// <summary>A new image scaled by fx, fy.</summary>
        protected unsafe T ResizeBy(double fx, double fy)
        {
            T dst = new T();
            int w = Math.Max(1, (int)Math.Round(_width * fx)), h = Math.Max(1, (int)Math.Round(_height * fy));
            if (!dst.CreateImage(w, h))
            {
                return dst;
            }
            for (int j = 0; j < h; j++)
            {
                for (int i = 0; i < w; i++)
                {
                    dst.CopyPixel((T)this, (int)(i / fx), (int)(j / fy), i, j);
                }
            }
            return dst;
        }

        /// <summary>A new w x h image holding the rectangle (x, y, w, h) of this one.</summary>
        protected T SubImage(int x, int y, int w, int h)
        {
            T dst = new T();
            if (dst.CreateImage(w, h))
            {
                dst.FillImage(-x, -y, (T)this);
            }
            return dst;
        }

        /// <summary>Creates a w x h image and copies the packed rows of data into it, element by element.</summary>
        protected unsafe void Load<TData>(TData[] data, int w, int h, Action<IntPtr, TData> put)
        {
            if (!CreateImage(w, h))
            {
                return;
            }
            for (int j = 0; j < h; j++)
            {
                for (int i = 0; i < w && j * w + i < data.Length; i++)
                {
                    put((IntPtr)Pixel(i, j), data[j * w + i]);
                }
            }
        }

        private unsafe byte* Pixel(int x, int y)
        {
            return (byte*)_buffer + (long)y * _pitch + (long)x * _bytesPerPixel;
        }

        private unsafe void CopyPixel(T src, int sx, int sy, int dx, int dy)
        {
            byte* d = Pixel(dx, dy);
            bool inside = sx >= 0 && sy >= 0 && sx < src._width && sy < src._height;
            byte* s = inside ? src.Pixel(sx, sy) : null;
            for (int b = 0; b < _bytesPerPixel; b++)
            {
                d[b] = inside ? s[b] : (byte)0;
            }
        }

        private unsafe void Clear()
        {
            byte* p = (byte*)_buffer;
            for (long n = (long)_pitch * _height; n > 0; n--)
            {
                *p++ = 0;
            }
        }

        private void Free()
        {
            if (_buffer != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(_buffer);
                _buffer = IntPtr.Zero;
            }
            _width = _height = _pitch = 0;
        }
    }

    /// <summary>8-bit grey plane.</summary>
    public class ImageM : ImageBuffer<ImageM>
    {
        public ImageM() : base(1) { }

        public void LoadFromRawBuffer(byte[] data, int width, int height)
        {
            Load(data, width, height, (p, v) => Marshal.WriteByte(p, v));
        }

        public void RotateCrop(ImageM src, int x, int y, int width, int height, double angle)
        {
            RotateCropFrom(src, x, y, width, height, angle);
        }

        public ImageM Resize(double factorX, double factorY)
        {
            return ResizeBy(factorX, factorY);
        }
    }

    /// <summary>16-bit plane (height map).</summary>
    public class ImageM16 : ImageBuffer<ImageM16>
    {
        public ImageM16() : base(2) { }

        /// <summary>Each value is stored in 16 bits, clamped to 0..65535.</summary>
        public void LoadFromRawBuffer(int[] data, int width, int height)
        {
            Load(data, width, height, (p, v) => Marshal.WriteInt16(p, unchecked((short)Math.Min(Math.Max(v, 0), ushort.MaxValue))));
        }

        public void RotateCrop(ImageM16 src, int x, int y, int width, int height, double angle)
        {
            RotateCropFrom(src, x, y, width, height, angle);
        }
    }

    /// <summary>24-bit interleaved BGR image.</summary>
    public class ImageM24 : ImageBuffer<ImageM24>
    {
        public ImageM24() : base(3) { }

        public ImageM24 CreateSubImage(int x, int y, int width, int height)
        {
            return SubImage(x, y, width, height);
        }
    }
}
