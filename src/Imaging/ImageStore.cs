/*
 * Pulls camera frames from shared memory into one ViewImages instance, which GetCurrentViewImage
 * hands out. Grey planes arrive through a pointer from the machine wrapper and are copied through
 * a reused byte buffer into the image objects. 24-bit algorithm and fiducial frames are read from
 * named memory-mapped files into byte arrays on the view image. OnImageAcquired picks how many
 * planes to refresh from the mode and whether the machine is jogging.
 */
using System;
using System.Windows;
using System.Runtime.InteropServices;
using JPCore.Imaging;
using RalbeRex.Utilities;
using RalbeRex.Application;
using RalbeRex.Application.Enum;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace RalbeRex.Imaging
{
    public partial class ImageStore
    {
        /// <summary>
        /// Chooses what OnImageAcquired reads: in ContinousSnap, every frame refreshes all planes
        /// and reattaches the algorithm bitmap.
        /// </summary>
        public enum Mode
        {
            SingleSnap = 0,
            ContinousSnap
        };

        #region P/Invoke code for shared memory image
        [Flags]
        public enum FileMapAccess : uint
        {
            FileMapCopy = 0x0001,
            FileMapWrite = 0x0002,
            FileMapRead = 0x0004,
            FileMapAllAccess = 0x001f,
            FileMapExecute = 0x0020
        }

        /// <summary>
        /// Field layout follows the 32-bit Win32 memory information record, with addresses held as
        /// 32-bit integers.
        /// </summary>
        private struct MEMORY_BASIC_INFORMATION32
        {
            public UInt32 BaseAddress;
            public UInt32 AllocationBase;
            public int AllocationProtect;
            public UInt32 RegionSize;
            public int State;
            public int Protect;
            public int lType;
        }

        public enum MEM_STATE : int
        {
            MEM_COMMIT = 0x1000,
            MEM_FREE = 0x10000,
            MEM_REVERSE = 0x2000
        }

        public enum MEM_TYPE : int
        {
            MEM_IMAGE = 0x1000000,
            MEM_MAPPED = 0x40000,
            MEM_PRIVATE = 0x20000
        }

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool ReadProcessMemory(
            IntPtr hProcess,
            int lpBaseAddress,
            [Out] byte[] lpBuffer,
            int dwSize,
            out int lpNumberOfBytesRead);

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern int VirtualQueryEx(
            IntPtr hProcess,
            IntPtr lpAddress,
            out MEMORY_BASIC_INFORMATION32 lpBuffer,
            uint dwLength);

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool WriteProcessMemory(
            IntPtr hProcess,
            int lpBaseAddress,
            byte[] lpBuffer,
            uint nSize,
            out int lpNumberOfBytesWritten
            );

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        static extern IntPtr OpenFileMapping(
            uint dwDesiredAccess,
            bool bInheritHandle,
            string lpName);

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern IntPtr MapViewOfFile(
            IntPtr hFileMappingObject,
            FileMapAccess dwDesiredAccess,
            uint dwFileOffsetHigh,
            uint dwFileOffsetLow,
            UIntPtr dwNumberOfBytesToMap);

        [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void CopyMemory(IntPtr dest, IntPtr src, uint count);
        #endregion

        //To keep track of snap mode.
        Mode _mode;

        /// <summary>
        /// The single target of every read. GetCurrentViewImage returns this same object, so its
        /// contents change with the next acquisition.
        /// </summary>
        ViewImages _curViewImage;

        /// <summary>
        /// A single buffer, sized on first use to one grey frame, is reused for every plane. It is
        /// reallocated if the frame size changes later.
        /// </summary>
        byte[] _tempBuffer;

        private WriteableBitmap _algoBitmap;
        private WriteableBitmap _topLiveBitmap;

        public ImageStore()
        {
            _mode = Mode.SingleSnap;
            _curViewImage = new ViewImages();
            _tempBuffer = null;
        }

        public void SetMode(Mode mode)
        {
            _mode = mode;
        }

        /// <summary>
        /// Both bitmaps match the frame size, at 96 dpi with three bytes per pixel in BGR order. If
        /// machine settings are not loaded yet, nothing is created.
        /// </summary>
        public void InitAlgoBitmap()
        {
            //Added a check to prevent null reference exception
            if (V510Machine.Instance.V510ComWrapper.V510MachineSetting != null)
            {
                int w = V510Machine.Instance.V510ComWrapper.V510MachineSetting.FrameWidth;
                int h = V510Machine.Instance.V510ComWrapper.V510MachineSetting.FrameHeight;
                _algoBitmap = new WriteableBitmap(w, h, 96, 96, PixelFormats.Bgr24, null);
                _topLiveBitmap = new WriteableBitmap(w, h, 96, 96, PixelFormats.Bgr24, null);
                _curViewImage.AlgoBitmap = _algoBitmap;
                _curViewImage.FOV_TOP_BITMAP = _topLiveBitmap;
            }
        }

        public void ReadAlgoImage()
        {
            // The result is dropped, so a failed read is only logged and the array keeps its old
            // bytes, or zeros if it was just grown.
            _ReadSharedMemoryImage24(ref _curViewImage.byteAlgo, "VramAlgo");
        }

        public void ReadFiducialImage(int selectedFid)
        {
            // Only fiducials 1 to 3 have a shared image; any other number reads nothing.
            switch (selectedFid)
            {
                case 1:
                    _ReadSharedMemoryImage24(ref _curViewImage.byteFid1, "VramFiducial1");
                    break;

                case 2:
                    _ReadSharedMemoryImage24(ref _curViewImage.byteFid2, "VramFiducial2");
                    break;

                case 3:
                    _ReadSharedMemoryImage24(ref _curViewImage.byteFid3, "VramFiducial3");
                    break;
            }
        }

        /// <summary>
        /// This method reads image when camera has finish capturing the image
        /// </summary>
        public void OnImageAcquired(bool isJogging)
        {
            if (_curViewImage != null)
            {
                switch (_mode)
                {
                    // When jogging, only the colour planes at indices 0 to 2 are refreshed; a
                    // still snap reads all eight.
                    case Mode.SingleSnap:
                        if(isJogging)
                        {
                            _ReadRGBVRam();
                        }
                        else 
                        {
                            _ReadAllVramImage();
                        }
                        break;

                    case Mode.ContinousSnap:
                        _ReadAllVramImage();
                        _curViewImage.AlgoBitmap = _algoBitmap;
                        break;
                }
            }
        }

        public ViewImages GetCurrentViewImage()
        {
            return _curViewImage;
        }

        /// <summary>
        /// Copies one 8-bit plane of width times height bytes; a 1000 by 800 frame needs 800,000. A
        /// zero pointer or any exception only produces a message box and is not passed to the
        /// caller.
        /// </summary>
        private void _ReadGrayscaleImage(int vram_index, ImageM dst)
        {
            try
            {
                int w = V510Machine.Instance.GetV510ComWrapper().V510MachineSetting.FrameWidth;
                int h = V510Machine.Instance.GetV510ComWrapper().V510MachineSetting.FrameHeight;
                int count = w * h;

                if (_tempBuffer == null || _tempBuffer.Length != count)
                {
                    _tempBuffer = new byte[count];
                }

                IntPtr p_source = RalbeRex.Application.V510Machine.Instance.GetV510ComWrapper().CSharedImages().WGetSharedPureVram(vram_index);

                if (p_source != IntPtr.Zero)
                {
                    Marshal.Copy(p_source, _tempBuffer, 0, count);

                    dst.LoadFromRawBuffer(_tempBuffer, w, h);
                }
                else
                {
                    MessageBox.Show("Read to failed");
                }
            }

            catch (Exception exp)
            {
                MessageBox.Show("Read failed. Reason:" + exp);
            }
        }

        /// <summary>
        /// dst is passed by ref so that a grown array replaces the caller's field. At three bytes
        /// per pixel, a 1000 by 800 frame needs 2,400,000 bytes. The array is replaced only when
        /// missing or too small, so a larger earlier buffer is kept.
        /// </summary>
        private bool _ReadSharedMemoryImage24(ref byte[] dst, string mapName)
        {
            int w = V510Machine.Instance.V510ComWrapper.V510MachineSetting.FrameWidth;
            int h = V510Machine.Instance.V510ComWrapper.V510MachineSetting.FrameHeight;
            int sizeToAlloc = w * h * 3;

            if (dst == null || dst.Length < sizeToAlloc)
            {
                dst = new byte[sizeToAlloc];
            }

            try
            {
                // Opens an existing mapping only; if the mapping does not exist yet, the exception
                // is logged and the method returns false.
                using (var f = System.IO.MemoryMappedFiles.MemoryMappedFile.OpenExisting(mapName, System.IO.MemoryMappedFiles.MemoryMappedFileRights.Read))
                {
                    // A size of 0 maps the view from offset 0 to the end of the mapping.
                    using (var sr = f.CreateViewAccessor(0, 0, System.IO.MemoryMappedFiles.MemoryMappedFileAccess.Read))
                    {
                        // Copies no more than both the array and the view can hold.
                        int lenActual = (dst.Length <= sr.Capacity) ? dst.Length : (int)sr.Capacity;
                        _ReadBytesUnsafe(ref dst, sr, 0, lenActual);
                    } 
                }
            }

            catch (Exception exp)
            {
                GeneralLog.ShowAndWriteInternalExceptionLog(exp);
                return false;
            }

            return true;
        }

        private void _ReadRGBVRam()
        {
            _ReadGrayscaleImage(0, _curViewImage.VramR);
            _ReadGrayscaleImage(1, _curViewImage.VramG);
            _ReadGrayscaleImage(2, _curViewImage.VramB);
        }

        /// <summary>
        /// This order fixes which shared index feeds each image: 0 to 2 go to R, G and B, then
        /// indices 3 to 7 go to Vram3, N, S, E and W.
        /// </summary>
        private void _ReadAllVramImage()
        {
            _ReadGrayscaleImage(0, _curViewImage.VramR);
            _ReadGrayscaleImage(1, _curViewImage.VramG);
            _ReadGrayscaleImage(2, _curViewImage.VramB);
            _ReadGrayscaleImage(3, _curViewImage.Vram3);
            _ReadGrayscaleImage(4, _curViewImage.VramN);
            _ReadGrayscaleImage(5, _curViewImage.VramS);
            _ReadGrayscaleImage(6, _curViewImage.VramE);
            _ReadGrayscaleImage(7, _curViewImage.VramW);
        }
    }
}
