// Stand-in for the maker's native pixel copies (JPBusinessLayer.Imaging.Copy). Working
// replacement: merges three 8-bit planes into one interleaved BGR image, and copies an 8-bit
// plane into a bitmap buffer, over the rectangle given, row by row.
using System;
using System.Windows;

namespace JPBusinessLayer.Imaging
{
    public class Copy
    {
        /// <summary>Interleaves planes b, g, r (rows of srcPitch bytes) into dst (rows of dstPitch bytes) over rect.</summary>
        public unsafe void MergeBGRIntoOne(IntPtr b, IntPtr g, IntPtr r, int srcPitch, Rect rect, IntPtr dst, int dstPitch)
        {
            int x0 = (int)rect.X, y0 = (int)rect.Y, w = (int)rect.Width, h = (int)rect.Height;
            for (int y = 0; y < h; y++)
            {
                long src = (long)(y0 + y) * srcPitch + x0;
                byte* pb = (byte*)b + src, pg = (byte*)g + src, pr = (byte*)r + src;
                byte* pd = (byte*)dst + (long)y * dstPitch;
                for (int x = 0; x < w; x++)
                {
                    pd[3 * x] = pb[x];
                    pd[3 * x + 1] = pg[x];
                    pd[3 * x + 2] = pr[x];
                }
            }
        }

        /// <summary>Copies the 8-bit pixels of rect from src (rows of srcPitch bytes) into dst (rows of stride bytes).</summary>
        public unsafe void ConvertVramToBitmap(IntPtr src, int srcPitch, Rect rect, IntPtr dst, int stride)
        {
            int x0 = (int)rect.X, y0 = (int)rect.Y, w = (int)rect.Width, h = (int)rect.Height;
            for (int y = 0; y < h; y++)
            {
                Buffer.MemoryCopy((byte*)src + (long)(y0 + y) * srcPitch + x0, (byte*)dst + (long)y * stride, w, w);
            }
        }
    }
}
