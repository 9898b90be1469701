using System.IO.MemoryMappedFiles;
using System.Runtime.InteropServices;

namespace RalbeRex.Imaging
{
    public partial class ImageStore
    {
        /// <summary>
        /// Copies count bytes from the view, starting offset bytes in, to the start of dst, straight
        /// from the mapped memory.
        /// </summary>
        private unsafe void _ReadBytesUnsafe(ref byte[] dst, MemoryMappedViewAccessor accessor, int offset, int count)
        {
            byte* ptr = null;
            accessor.SafeMemoryMappedViewHandle.AcquirePointer(ref ptr);
            try
            {
                Marshal.Copy((System.IntPtr)(ptr + accessor.PointerOffset + offset), dst, 0, count);
            }
            finally
            {
                accessor.SafeMemoryMappedViewHandle.ReleasePointer();
            }
        }
    }
}
