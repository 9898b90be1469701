// Stand-in for the WriteableBitmapEx library (its NuGet package is not served here): only the members
// src/Imaging/ViewImages.cs calls, written on WPF's own WriteableBitmap. Bitmaps it creates are Pbgra32.
namespace System.Windows.Media.Imaging
{
    public static class BitmapFactory
    {
        public static WriteableBitmap New(int pixelWidth, int pixelHeight)
        {
            return new WriteableBitmap(pixelWidth, pixelHeight, 96.0, 96.0, PixelFormats.Pbgra32, null);
        }
    }

    /// <summary>
    /// Keeps the bitmap's back buffer locked while it lives; disposing marks the whole bitmap changed
    /// and unlocks it.
    /// </summary>
    public struct BitmapContext : IDisposable
    {
        private readonly WriteableBitmap _bitmap;

        public BitmapContext(WriteableBitmap bitmap)
        {
            _bitmap = bitmap;
            _bitmap.Lock();
        }

        public void Dispose()
        {
            _bitmap.AddDirtyRect(new Int32Rect(0, 0, _bitmap.PixelWidth, _bitmap.PixelHeight));
            _bitmap.Unlock();
        }
    }

    public static class WriteableBitmapExtensions
    {
        public static BitmapContext GetBitmapContext(this WriteableBitmap bmp)
        {
            return new BitmapContext(bmp);
        }

        public static void Clear(this WriteableBitmap bmp, Color color)
        {
            using (bmp.GetBitmapContext())
            {
                for (int y = 0; y < bmp.PixelHeight; y++)
                {
                    for (int x = 0; x < bmp.PixelWidth; x++)
                    {
                        _WritePixel(bmp, x, y, color.A, color.R, color.G, color.B);
                    }
                }
            }
        }

        /// <summary>
        /// Writes into the back buffer; the caller holds the bitmap's context (GetBitmapContext)
        /// around its loop, so the bitmap is locked and marked changed once, not once per pixel.
        /// </summary>
        public static void SetPixel(this WriteableBitmap bmp, int x, int y, byte r, byte g, byte b)
        {
            _WritePixel(bmp, x, y, 255, r, g, b);
        }

        // Premultiplied BGRA, the layout of the bitmaps BitmapFactory creates.
        private static unsafe void _WritePixel(WriteableBitmap bmp, int x, int y, byte a, byte r, byte g, byte b)
        {
            byte* pixel = (byte*)bmp.BackBuffer + y * bmp.BackBufferStride + x * 4;
            pixel[0] = (byte)(b * a / 255);
            pixel[1] = (byte)(g * a / 255);
            pixel[2] = (byte)(r * a / 255);
            pixel[3] = a;
        }
    }
}
