/*
 * Holds a fixed set of JPCore image buffers and turns machine frame data into WPF bitmaps for
 * display, saving and analysis views. The buffers are colour planes, North, South, East and West
 * groups of R, G and B, algorithm planes, 24-bit fiducial images and a 16-bit height map. Frame
 * size always comes from the machine setting singleton. Pixel data is copied from native shared
 * memory into the reused byteAlgo array, then wrapped as a Bgr24 BitmapSource or written into a
 * caller-supplied AlgoBitmap. Other methods build ROI plane images, grey images from an ImageM, a
 * height-map colour image over the search box, and JPEG files.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using JPCore.Imaging;
using JPBusinessLayer.Imaging;
using RalbeRex.Application.Enum;
using System.Windows;

namespace RalbeRex.Imaging
{
    public class ViewImages
    {
        /// <summary>
        /// Packed Bgr24 frame data for fiducials 1 to 3, read by GetFiducialBitmap; these public
        /// fields are assigned from outside this class and must hold at least FrameWidth *
        /// FrameHeight * 3 bytes.
        /// </summary>
        public byte[] byteFid1;
        public byte[] byteFid2;
        public byte[] byteFid3;
        /// <summary>
        /// Scratch buffer shared by every colour fetch below, so each fetch overwrites what the
        /// previous one copied in, and any array handed out earlier changes with it.
        /// </summary>
        public byte[] byteAlgo;
        /// <summary>
        /// Starts as an empty list in the constructor.
        /// </summary>
        public List<int> Vram3DHeightMap;
        #region vram, bitmap set, get
        /// <summary>
        /// Every buffer property gets an empty image at construction, so the IsNull* checks can
        /// call IsEmptyBuffer without a null test; replacing a property with null through its
        /// setter would make those checks throw.
        /// </summary>
        public ViewImages()
        {
            VramR = new JPCore.Imaging.ImageM();
            VramG = new JPCore.Imaging.ImageM();
            VramB = new JPCore.Imaging.ImageM();
            Vram3 = new JPCore.Imaging.ImageM();

            VramN = new JPCore.Imaging.ImageM();
            VramS = new JPCore.Imaging.ImageM();
            VramE = new JPCore.Imaging.ImageM();
            VramW = new JPCore.Imaging.ImageM();

            VramAlgoR = new JPCore.Imaging.ImageM();
            VramAlgoG = new JPCore.Imaging.ImageM();
            VramAlgoB = new JPCore.Imaging.ImageM();

            VramFid1 = new JPCore.Imaging.ImageM24();
            VramFid2 = new JPCore.Imaging.ImageM24();
            VramFid3 = new JPCore.Imaging.ImageM24();
            HeightMap = new JPCore.Imaging.ImageM16();

            Vram3DHeightMap = new List<int>();

            VramNR = new JPCore.Imaging.ImageM();
            VramNG = new JPCore.Imaging.ImageM();
            VramNB = new JPCore.Imaging.ImageM();
            VramSR = new JPCore.Imaging.ImageM();
            VramSG = new JPCore.Imaging.ImageM();
            VramSB = new JPCore.Imaging.ImageM();
            VramER = new JPCore.Imaging.ImageM();
            VramEG = new JPCore.Imaging.ImageM();
            VramEB = new JPCore.Imaging.ImageM();
            VramWR = new JPCore.Imaging.ImageM();
            VramWG = new JPCore.Imaging.ImageM();
            VramWB = new JPCore.Imaging.ImageM();
        }

        public JPCore.Imaging.ImageM VramR { get; set; }
        public JPCore.Imaging.ImageM VramG { get; set; }
        public JPCore.Imaging.ImageM VramB { get; set; }
        public JPCore.Imaging.ImageM Vram3 { get; set; }
        public JPCore.Imaging.ImageM VramN { get; set; }
        public JPCore.Imaging.ImageM VramS { get; set; }
        public JPCore.Imaging.ImageM VramE { get; set; }
        public JPCore.Imaging.ImageM VramW { get; set; }
        public JPCore.Imaging.ImageM16 HeightMap { get; set; }

        public JPCore.Imaging.ImageM VramAlgoR { get; set; }
        public JPCore.Imaging.ImageM VramAlgoG { get; set; }
        public JPCore.Imaging.ImageM VramAlgoB { get; set; }

        public JPCore.Imaging.ImageM24 VramFid1 { get; set; }
        public JPCore.Imaging.ImageM24 VramFid2 { get; set; }
        public JPCore.Imaging.ImageM24 VramFid3 { get; set; }

        public JPCore.Imaging.ImageM VramNR { get; set; }
        public JPCore.Imaging.ImageM VramNG { get; set; }
        public JPCore.Imaging.ImageM VramNB { get; set; }
        public JPCore.Imaging.ImageM VramSR { get; set; }
        public JPCore.Imaging.ImageM VramSG { get; set; }
        public JPCore.Imaging.ImageM VramSB { get; set; }
        public JPCore.Imaging.ImageM VramER { get; set; }
        public JPCore.Imaging.ImageM VramEG { get; set; }
        public JPCore.Imaging.ImageM VramEB { get; set; }
        public JPCore.Imaging.ImageM VramWR { get; set; }
        public JPCore.Imaging.ImageM VramWG { get; set; }
        public JPCore.Imaging.ImageM VramWB { get; set; }

        /// <summary>
        /// Nothing in this class assigns AlgoBitmap; when a caller has set one whose size matches
        /// the frame, the bitmap methods write into it in place and return that same instance
        /// instead of allocating a new bitmap.
        /// </summary>
        public WriteableBitmap AlgoBitmap { get; set; }
        public WriteableBitmap FOV_TOP_BITMAP { get; set; }

        /// <summary>
        /// Returns true only when R, G and B all report an empty buffer; a single filled plane
        /// makes the set count as present.
        /// </summary>
        public bool IsNullVram()
        {
            if (!VramR.IsEmptyBuffer()  || !VramG.IsEmptyBuffer() || !VramB.IsEmptyBuffer())
            {
                return false;
            }
            return true;
        }
        public bool IsNullAlgoVram()
        {
            if (!VramAlgoR.IsEmptyBuffer() && !VramAlgoG.IsEmptyBuffer() && !VramAlgoB.IsEmptyBuffer())
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// North, South, East and West checks follow the same rule as IsNullVram: true only when
        /// all three colour planes of that group are empty.
        /// </summary>
        public bool IsNullNorthVram()
        {
            if (!VramNR.IsEmptyBuffer() || !VramNG.IsEmptyBuffer() || !VramNB.IsEmptyBuffer())
            {
                return false;
            }
            return true;
        }
        public bool IsNullSouthVram()
        {
            if (!VramSR.IsEmptyBuffer() || !VramSG.IsEmptyBuffer() || !VramSB.IsEmptyBuffer())
            {
                return false;
            }
            return true;
        }
        public bool IsNullEastVram()
        {
            if (!VramER.IsEmptyBuffer() || !VramEG.IsEmptyBuffer() || !VramEB.IsEmptyBuffer())
            {
                return false;
            }
            return true;
        }
        public bool IsNullWestVram()
        {
            if (!VramWR.IsEmptyBuffer() || !VramWG.IsEmptyBuffer() || !VramWB.IsEmptyBuffer())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies the current algorithm RGB frame from native shared memory into byteAlgo and
        /// returns that array itself, not a copy; on any exception it logs, shows the error and
        /// returns null.
        /// </summary>
        public byte[] GetNewAlgoColorBytes()
        {
            try
            {
                int width = Application.V510Machine.Instance.V510ComWrapper.V510MachineSetting.FrameWidth;
                int height = Application.V510Machine.Instance.V510ComWrapper.V510MachineSetting.FrameHeight; ;
                // Three bytes per pixel with no row padding, e.g. a 640 x 480 frame needs 640 *
                // 480 * 3 = 921600 bytes.
                int byte_length = width * height * 3;
                // The buffer only grows: a larger frame reallocates, while a smaller one reuses
                // the old array, which may then be longer than the bytes copied.
                if (byteAlgo == null || byteAlgo.Length < byte_length)
                {
                    byteAlgo = new byte[byte_length];
                }
                IntPtr algo_vram = Application.V510Machine.Instance.GetV510ComWrapper().CSharedImages().WGetSharedRGBAlgoVram();
                // Exactly byte_length bytes are copied, so the native buffer must hold at least a
                // full frame at the current setting.
                Marshal.Copy(algo_vram, byteAlgo, 0, byte_length);
                return byteAlgo;
            }
            catch (Exception ex)
            {
                Utilities.GeneralLog.ShowAndWriteInternalExceptionLog(ex);
                return null;
            }
        }

        /// <summary>
        /// Reads the pure RGB frame rather than the algorithm frame, but into the same byteAlgo
        /// array, so a later GetAlgoColorBitmap shows this pure data until another algorithm fetch
        /// runs.
        /// </summary>
        public BitmapSource GetColorBitmap()
        {
            try
            {
                int width = Application.V510Machine.Instance.V510ComWrapper.V510MachineSetting.FrameWidth;
                int height = Application.V510Machine.Instance.V510ComWrapper.V510MachineSetting.FrameHeight; ;
                int byte_length = width * height * 3;
                if (byteAlgo == null || byteAlgo.Length < byte_length)
                {
                    byteAlgo = new byte[byte_length];
                }
                IntPtr algo_vram = Application.V510Machine.Instance.GetV510ComWrapper().CSharedImages().WGetSharedRGBPureVram();
                Marshal.Copy(algo_vram, byteAlgo, 0, byte_length);

                // Row stride in bytes for 24-bit pixels: width * 3, with no padding bytes per row,
                // as the frame buffers are packed.
                int stride = width * 3;
                if (byteAlgo != null)
                {
                    // Width and Height are in device-independent units; at 96 DPI they equal the
                    // pixel size, so a match means the whole frame fits the existing bitmap.
                    if (AlgoBitmap != null && AlgoBitmap.Width == width && AlgoBitmap.Height == height)
                    {
                        AlgoBitmap.WritePixels(new Int32Rect(0, 0, width, height), byteAlgo, stride, 0);
                        return AlgoBitmap;                       
                    }
                    else
                    {
                        // Bgr24 reads each pixel's three bytes in blue, green, red order.
                        BitmapSource bitmap = BitmapSource.Create(width, height, 96, 96, PixelFormats.Bgr24, null, byteAlgo, stride);
                        return bitmap;
                    }                   
                }
                return null;
            }
            catch (Exception ex)
            {
                Utilities.GeneralLog.ShowAndWriteInternalExceptionLog(ex);
                return null;
            }
        }

        /// <summary>
        /// Same flow as GetColorBitmap but from the algorithm vram: fetch into byteAlgo, then
        /// either refill AlgoBitmap or build a new Bgr24 bitmap.
        /// </summary>
        public BitmapSource GetNewAlgoColorBitmap()
        {
            try
            {
                int frame_width = Application.V510Machine.Instance.V510ComWrapper.V510MachineSetting.FrameWidth;
                int frame_height = Application.V510Machine.Instance.V510ComWrapper.V510MachineSetting.FrameHeight;
                int total_bytes = frame_width * frame_height * 3;
                if (byteAlgo == null || byteAlgo.Length < total_bytes)
                {
                    byteAlgo = new byte[total_bytes];
                }
                IntPtr shared_vram = Application.V510Machine.Instance.GetV510ComWrapper().CSharedImages().WGetSharedRGBAlgoVram();
                Marshal.Copy(shared_vram, byteAlgo, 0, total_bytes);

                int row_stride = frame_width * 3;
                if (byteAlgo == null)
                {
                    return null;
                }
                if (AlgoBitmap != null && AlgoBitmap.Width == frame_width && AlgoBitmap.Height == frame_height)
                {
                    AlgoBitmap.WritePixels(new Int32Rect(0, 0, frame_width, frame_height), byteAlgo, row_stride, 0);
                    return AlgoBitmap;
                }
                return BitmapSource.Create(frame_width, frame_height, 96, 96, PixelFormats.Bgr24, null, byteAlgo, row_stride);
            }
            catch (Exception ex)
            {
                Utilities.GeneralLog.ShowAndWriteInternalExceptionLog(ex);
                return null;
            }
        }

        /// <summary>
        /// Wraps caller-supplied bytes without touching byteAlgo; byte_data must hold at least
        /// FrameWidth * 3 * FrameHeight bytes or the bitmap call throws and null is returned.
        /// </summary>
        public BitmapSource GetNewAlgoColorBitmap(byte[] byte_data)
        {
            try
            {
                int frame_width = Application.V510Machine.Instance.V510ComWrapper.V510MachineSetting.FrameWidth;
                int frame_height = Application.V510Machine.Instance.V510ComWrapper.V510MachineSetting.FrameHeight;
                int row_stride = frame_width * 3;
                if (byte_data == null)
                {
                    return null;
                }
                if (AlgoBitmap != null && AlgoBitmap.Width == frame_width && AlgoBitmap.Height == frame_height)
                {
                    AlgoBitmap.WritePixels(new Int32Rect(0, 0, frame_width, frame_height), byte_data, row_stride, 0);
                    return AlgoBitmap;
                }
                return BitmapSource.Create(frame_width, frame_height, 96, 96, PixelFormats.Bgr24, null, byte_data, row_stride);
            }
            catch (Exception ex)
            {
                Utilities.GeneralLog.ShowAndWriteInternalExceptionLog(ex);
                return null;
            }
        }

        /// <summary>
        /// Reads no native memory: it only rewraps whatever the last fetch left in byteAlgo, so it
        /// returns null until some fetch has allocated the buffer.
        /// </summary>
        public BitmapSource GetAlgoColorBitmap()
        {
            try
            {
                int frame_width = Application.V510Machine.Instance.V510ComWrapper.V510MachineSetting.FrameWidth;
                int frame_height = Application.V510Machine.Instance.V510ComWrapper.V510MachineSetting.FrameHeight;
                int row_stride = frame_width * 3;
                if (byteAlgo == null)
                {
                    return null;
                }
                if (AlgoBitmap != null && AlgoBitmap.Width == frame_width && AlgoBitmap.Height == frame_height)
                {
                    AlgoBitmap.WritePixels(new Int32Rect(0, 0, frame_width, frame_height), byteAlgo, row_stride, 0);
                    return AlgoBitmap;
                }
                return BitmapSource.Create(frame_width, frame_height, 96, 96, PixelFormats.Bgr24, null, byteAlgo, row_stride);
            }
            catch (Exception ex)
            {
                Utilities.GeneralLog.ShowAndWriteInternalExceptionLog(ex);
                return null;
            }
        }


        #region Fiducial
        /// <summary>
        /// Any value other than 1 or 2, including 0 or negatives, selects VramFid3.
        /// </summary>
        private JPCore.Imaging.ImageM24 GetFiducialVram(int fid)
        {
            switch (fid)
            {
                case 1:
                    return VramFid1;
                case 2:
                    return VramFid2;
                default:
                    return VramFid3;
            }
        }

        /// <summary>
        /// Unlike GetFiducialVram, only 1, 2 and 3 are mapped here; any other fid, or a fiducial
        /// whose array was never assigned, yields null.
        /// </summary>
        public BitmapSource GetFiducialBitmap(int fid)
        {
            try
            {
                int width = RalbeRex.Application.V510Machine.Instance.V510ComWrapper.V510MachineSetting.FrameWidth;
                int height = RalbeRex.Application.V510Machine.Instance.V510ComWrapper.V510MachineSetting.FrameHeight;
                int stride = width * 3;
                byte[] byte_algo = null;
                switch (fid)
                {
                    case 1:
                        {
                            byte_algo = byteFid1;
                            break;
                        }
                    case 2:
                        {
                            byte_algo = byteFid2;
                            break;
                        }
                    case 3:
                        {
                            byte_algo = byteFid3;
                            break;
                        }
                }
                if (byte_algo != null)
                {
                    // A fresh bitmap is built on every call; AlgoBitmap is not reused for
                    // fiducials.
                    BitmapSource bitmap = BitmapSource.Create(width, height, 96, 96, PixelFormats.Bgr24, null, byte_algo, stride);
                    return bitmap;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                Utilities.GeneralLog.ShowAndWriteInternalExceptionLog(ex);
                return null;
            }
        }
        #endregion

        #region Color Image Save Jpeg
        /// <summary>
        /// Encodes the current pure colour frame at full size; if no frame bitmap can be built it
        /// returns quietly without creating a file.
        /// </summary>
        public void SaveColorImgAsJpeg(string filename)
        {
            BitmapSource bitmap = GetColorBitmap();
            if (bitmap == null)
            {
                return;
            }
            JpegBitmapEncoder encoder = new JpegBitmapEncoder();
            BitmapFrame frame = BitmapFrame.Create(bitmap);
            encoder.Frames.Add(frame);
            // 100 is the highest quality level the WPF JPEG encoder accepts.
            encoder.QualityLevel = 100;
            using (var stream = File.OpenWrite(filename))
            {
                encoder.Save(stream);
            }
            // Forces a collection up to the generation that currently holds the source bitmap, so
            // large frame buffers are reclaimed right after saving.
            int gc_level = GC.GetGeneration(bitmap);
            GC.Collect(gc_level, GCCollectionMode.Forced);

        }
        /// <summary>
        /// Same as the first overload but scaled so the longer side equals resizeToSize; the out
        /// values report the saved pixel size, or 0 and 0 when no frame was available.
        /// </summary>
        public void SaveColorImgAsJpeg(string filename, int resizeToSize, out int width, out int height)
        {
            BitmapSource bitmapSource = GetColorBitmap();
            if (bitmapSource == null)
            {
                width = 0;
                height = 0;
                return;
            }
            // e.g. a 1600 x 1200 frame with resizeToSize 800 is saved as 800 x 600.
            BitmapSource bitmap = ResizeBitmapSource(bitmapSource, resizeToSize);
            JpegBitmapEncoder encoder = new JpegBitmapEncoder();
            BitmapFrame frame = BitmapFrame.Create(bitmap);
            encoder.Frames.Add(frame);
            encoder.QualityLevel = 100;
            using (var stream = File.OpenWrite(filename))
            {
                encoder.Save(stream);
            }
            int gc_level = GC.GetGeneration(bitmapSource);
            GC.Collect(gc_level, GCCollectionMode.Forced);
            // Read from the scaled bitmap, so rounding in the transform is reflected in the
            // reported size.
            width = bitmap.PixelWidth;
            height = bitmap.PixelHeight;
        }
        #endregion

        /// <summary>
        /// Computes the size that keeps the aspect ratio with the longer side set to
        /// imageLargestSide, e.g. 1600 x 1200 with 800 gives 800 x 600; a square image takes the
        /// first branch. The Rect always starts at 0,0.
        /// </summary>
        public Rect GetResizeSize(BitmapSource bitmap, double imageLargestSide )
        {
            double width, height;
            if (bitmap.Width >= bitmap.Height)
            {
                height = bitmap.Height * imageLargestSide / bitmap.Width;
                width = imageLargestSide;
            }
            else
            {
                width = bitmap.Width * imageLargestSide / bitmap.Height;
                height = imageLargestSide;
            }
            Rect size = new Rect(0, 0, width, height);
            return size;
        }

        /// <summary>
        /// Same size rule as GetResizeSize, applied through a TransformedBitmap, which scales
        /// lazily when the image is rendered or encoded.
        /// </summary>
        private BitmapSource ResizeBitmapSource(BitmapSource bitmap, double imageLargestSide)
        {
            double width, height;
            if (bitmap.Width >= bitmap.Height)
            {
                height = bitmap.Height * imageLargestSide / bitmap.Width;
                width = imageLargestSide;
            }
            else
            {
                width = bitmap.Width * imageLargestSide / bitmap.Height;
                height = imageLargestSide;
            }
            // Target sizes are in device-independent units but divided by pixel sizes, which agree
            // at 96 DPI; e.g. 800 / 1600 gives a scale of 0.5 on both axes.
            TransformedBitmap bitmapTransform = new TransformedBitmap(bitmap, new ScaleTransform(width / bitmap.PixelWidth, height / bitmap.PixelHeight));
            return bitmapTransform;
        }

        /// <summary>
        /// Builds an 8-bit grey bitmap from an ImageM by having Copy.ConvertVramToBitmap write the
        /// image into a managed array of pitch-based rows.
        /// </summary>
        public BitmapSource GetGreyScaleBitmap(JPCore.Imaging.ImageM vram)
        {
            try
            {
                int width = vram.Width();
                int height = vram.Height();
                int pitch = vram.Pitch();
                // pitch * 8 is already a multiple of 8, so the expression yields pitch, e.g. pitch
                // 1024: 8192 + 7 = 8199, masked to 8192, divided by 8 gives 1024.
                int stride = (((pitch * 8) + 7) & ~7) / 8;
                byte[] bitmap_byte = new byte[stride * height];
                unsafe
                {
                    // The array is pinned so the native copy can write through a raw pointer
                    // without the garbage collector moving it mid-copy; this needs the project to
                    // allow unsafe code.
                    fixed (byte* pb = bitmap_byte)
                    {
                        IntPtr pImg = vram.GetImagePtr();
                        IntPtr pView = (IntPtr)pb;
                        Copy cp8 = new Copy();
                        cp8.ConvertVramToBitmap(pImg, pitch, new Rect(0, 0, width, height), pView, stride);
                        BitmapSource bitmap = BitmapSource.Create(width, height, 96, 96, PixelFormats.Gray8,
                            null, bitmap_byte, stride);
                        return bitmap;
                    }
                }
            }
            catch (Exception ex)
            {
                // This method shows only the message text and logs the full exception, unlike the
                // other methods, which use ShowAndWriteInternalExceptionLog.
                System.Windows.MessageBox.Show(ex.Message);
                Utilities.GeneralLog.WriteInternalExceptionLog(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Rotates the four corners of the box by angle degrees about its centre and replaces the
        /// box with the axis-aligned bounds of the rotated corners, so for non-zero angles the
        /// result is usually larger than the input.
        /// </summary>
        public void Rotate(int angle, ref int bx1, ref int bx2, ref int by1, ref int by2)
        {
            // Degrees to radians; angle 0 gives cos 1 and sin 0, which leaves every corner where
            // it was.
            double theta = angle/180.0 * Math.PI;
            double cosTheta = Math.Cos(theta);
            double sinTheta = Math.Sin(theta);

            // block to box
            int boxCenterX = (bx1 + bx2)/2;
            // Integer division truncates, e.g. by1 0 and by2 5 give a centre of 2, so odd spans
            // shift the centre by up to half a pixel.
            int boxCenterY = (by1 + by2) / 2;

            // evaluate 
            int[] c1 = new int[2];
            int[] c2 = new int[2];
            int[] c3 = new int[2];
            int[] c4 = new int[2];
            //origin
            c1[0] = bx1 - boxCenterX;
            c1[1] = by1 - boxCenterY;
            c2[0] = bx2 - boxCenterX;
            c2[1] = by1 - boxCenterY;
            c3[0] = bx1 - boxCenterX;
            c3[1] = by2 - boxCenterY;
            c4[0] = bx2 - boxCenterX;
            c4[1] = by2 - boxCenterY;
            //rotating
            int[] rotate_c1 = new int[2];
            int[] rotate_c2 = new int[2];
            int[] rotate_c3 = new int[2];
            int[] rotate_c4 = new int[2];
            // Standard 2D rotation of each offset, then shifted back by the centre; the (int) cast
            // truncates toward zero, so results can be one pixel off the exact rotated point.
            rotate_c1[0] = (int)((double)c1[0] * cosTheta - (double)c1[1] * sinTheta) + boxCenterX;
            rotate_c1[1] = (int)((double)c1[0] * sinTheta + (double)c1[1] * cosTheta) + boxCenterY;
            rotate_c2[0] = (int)((double)c2[0] * cosTheta - (double)c2[1] * sinTheta) + boxCenterX;
            rotate_c2[1] = (int)((double)c2[0] * sinTheta + (double)c2[1] * cosTheta) + boxCenterY;
            rotate_c3[0] = (int)((double)c3[0] * cosTheta - (double)c3[1] * sinTheta) + boxCenterX;
            rotate_c3[1] = (int)((double)c3[0] * sinTheta + (double)c3[1] * cosTheta) + boxCenterY;
            rotate_c4[0] = (int)((double)c4[0] * cosTheta - (double)c4[1] * sinTheta) + boxCenterX;
            rotate_c4[1] = (int)((double)c4[0] * sinTheta + (double)c4[1] * cosTheta) + boxCenterY;

            // rearrange

            // only x and y is used
            int[] x_list = new int[]{ rotate_c1[0], rotate_c2[0], 
                                      rotate_c3[0], rotate_c4[0]};
            int[] y_list = new int[]{ rotate_c1[1], rotate_c2[1], 
                                      rotate_c3[1], rotate_c4[1]};

            // sort the point in first pair is min, second pair is max
            Array.Sort(x_list);
            // After sorting, index 0 holds the smallest and index 3 the largest coordinate of the
            // four corners on each axis.
            Array.Sort(y_list);

            // assign points to rotated points
            bx1 = x_list[0];
            bx2 = x_list[3];
            by1 = y_list[0];
            by2 = y_list[3];
        }

        /// <summary>
        /// Fetches a 24-bit ROI image plane from shared memory and returns it either at ROI size or
        /// placed inside a black full-frame bitmap at the ROI's position.
        /// </summary>
        public BitmapSource GetROIImagePlaneBitmap(int image_plane_index, bool roi_only = true, bool odd_angle_comp = false, int angle =0 )
        {
            try
            {
                // Indices not defined in ImagePlaneFull return null before any native call is
                // made.
                if (!Enum.IsDefined(typeof(EnumAlgorithm.ImagePlaneFull), image_plane_index))
                {
                    return null;
                }
                int width = 0;
                int height = 0;
                int x1 = 0;
                int x2 = 0;
                int y1 = 0;
                int y2 = 0;
                IntPtr plane_ptr;
                if (!odd_angle_comp)
                {
                    plane_ptr = Application.V510Machine.Instance.GetV510ComWrapper().CSharedImages().WGetROIImagePlane(image_plane_index, out width, out height);
                }
                else
                {
                    // The odd-angle variant also reports the ROI corners, which are used below
                    // instead of the database search box.
                    plane_ptr = Application.V510Machine.Instance.GetV510ComWrapper().CSharedImages().WGetROIImagePlane_OddComp(image_plane_index, out width, out height, out x1,out x2,out y1,out y2);
                }
                int byte_width = width * 3;
                int byte_length = byte_width * height;
                // A new local array per call; the byteFid1 field is not changed here.
                byte[] byteFid1 = new byte[byte_length];
                System.Runtime.InteropServices.Marshal.Copy(plane_ptr, byteFid1, 0, byte_length);
                PixelFormat pf = PixelFormats.Bgr24;

                if (roi_only)
                {
                    // roi_only gives a bitmap exactly width x height, with rows of width * 3 bytes
                    // and no padding.
                    WriteableBitmap WriteableBitmap_fiducial = new WriteableBitmap(width, height, 96.0, 96.0, pf, null);
                    WriteableBitmap_fiducial.WritePixels(new Int32Rect(0, 0, width, height), byteFid1, byte_width, 0);
                    return WriteableBitmap_fiducial;
                }
                else
                {

                    int full_width = Application.V510Machine.Instance.V510ComWrapper.V510MachineSetting.FrameWidth;
                    int full_height = Application.V510Machine.Instance.V510ComWrapper.V510MachineSetting.FrameHeight;
                    int roix1 =0 ;
                    int roix2 = 0;
                    int roiy1=0;
                    int roiy2=0;
                    if (odd_angle_comp)
                    {
                        roix1 = x1;
                        roix2 = x2;
                        roiy1 = y1;
                        roiy2 = y2;                        
                    }
                    else
                    {
                        // Without odd-angle data, the placement comes from the stored search box
                        // coordinates.
                        Application.V510Machine.Instance.GetV510ComWrapper().Database().GetSearchBoxCoordinates(ref roix1, ref roix2, ref roiy1, ref roiy2);
                    }                    
                    WriteableBitmap WriteableBitmap_fiducial = new WriteableBitmap(full_width, full_height, 96.0, 96.0, pf, null);
                    // The ROI rectangle size must match the plane's width and height, and it must
                    // lie inside the frame, otherwise WritePixels throws and null is returned.
                    WriteableBitmap_fiducial.WritePixels(new Int32Rect(roix1, roiy1, roix2-roix1, roiy2-roiy1), byteFid1, byte_width, 0);
                    return WriteableBitmap_fiducial;
                }
            }
            catch (Exception ex)
            {
                Utilities.GeneralLog.ShowAndWriteInternalExceptionLog(ex);
                return null;
            }
        }

        /// <summary>
        /// Paints the height values of the search box region as colours over a black full-frame
        /// bitmap, and reports through min_value and max_value the 10th and 90th percentile heights
        /// used for the colour scale.
        /// </summary>
        public BitmapSource GetHeightMapBitmap(ref int min_value, ref int max_value, bool odd_angle_comp = false, int angle =0 )
        {
            List<int> height_list = new List<int>();
            List<byte[]> gradient_list = new List<byte[]>();
            int img_width = Application.V510Machine.Instance.V510ComWrapper.V510MachineSetting.FrameWidth;
            int img_height = Application.V510Machine.Instance.V510ComWrapper.V510MachineSetting.FrameHeight;
            WriteableBitmap bitmap = BitmapFactory.New(img_width, img_height);
            bitmap.Clear(System.Windows.Media.Colors.Black);

            int x1 = 0;
            int y1 = 0;
            int x2 = 0;
            int y2 = 0;
            Application.V510Machine.Instance.GetV510ComWrapper().Database().GetSearchBoxCoordinates(ref x1, ref x2, ref y1, ref y2);
            if (odd_angle_comp)
            {
                // With odd-angle compensation the search box is widened to the bounds of its
                // rotated corners before the heights are requested.
                Rotate(angle, ref x1, ref x2, ref y1, ref y2);
            }
            // Heights are requested as x, y, width, height; an empty result leaves the bitmap
            // black and min_value and max_value unchanged.
            Application.V510Machine.Instance.GetV510ComWrapper().Stage().GetHeightMapByRegion(x1, y1, x2 - x1, y2 - y1, ref height_list);
            if (height_list.Count > 0)
            {
                int bitmap_width = x2 - x1;
                int bitmap_height = y2 - y1;
                try
                {
                    List<int> sorted_list = height_list.ToList();
                    sorted_list.Sort();
                    // e.g. 100 heights: min is sorted index 10 and max is index 100 - 10 = 90; a
                    // single height uses index 0 for both.
                    min_value = sorted_list[((int)(height_list.Count * 0.1))];
                    max_value = sorted_list[((int)(height_list.Count - (height_list.Count * 0.1)))];
                    int range = max_value - min_value;
                    // One colour per integer height step, so the table has range + 1 entries and
                    // any clamped offset from 0 to range has an entry.
                    for (int band_offset = 0; band_offset <= range; band_offset++)
                    {
                        // Offset 0, the lowest height, gets a band of 0.7 and offset range, the
                        // highest, gets 0, giving a linear hue ramp in between.
                        float band = (float)0.7 * (1.0f - ((float)band_offset / (float)range));
                        byte[] each_rgb = Utilities.HueControlManager.ConvertHSLToRGB(band, 1, 0.5f);
                        gradient_list.Add(each_rgb);
                    }
                    // The bitmap context keeps the WriteableBitmap locked for the whole pixel loop
                    // instead of locking on each SetPixel.
                    using (var context = bitmap.GetBitmapContext())
                    {
                        for (int plot_x = 0; plot_x < bitmap_width; plot_x++)
                        {
                            for (int plot_y = 0; plot_y < bitmap_height; plot_y++)
                            {
                                // Heights are row-major over the region: with width 200, point (3,
                                // 2) reads index 2 * 200 + 3 = 403.
                                int current_height = height_list[(plot_y * bitmap_width + plot_x)];
                                int working_max = current_height > max_value ? max_value : current_height;
                                int working_min = working_max < min_value ? min_value : working_max;
                                // Clamps the height into min..max and turns it into an offset,
                                // e.g. min 100, max 140: 150 gives 40, 90 gives 0, 120 gives 20.
                                working_min = working_min - min_value;
                                // Region coordinates are shifted by x1 and y1 so the colours land
                                // at the region's place in the full frame.
                                bitmap.SetPixel(x1 + plot_x, y1 + plot_y,
                                    gradient_list[working_min][0],
                                    gradient_list[working_min][1],
                                    gradient_list[working_min][2]);
                            }
                        }
                    }
                }
                catch (System.Exception e)
                {
                    // Errors inside the colour pass are shown in a message box and the bitmap is
                    // still returned, possibly only partly painted.
                    System.Windows.MessageBox.Show(e.Message);
                }

            }
            // Returned as a WriteableBitmap sized to the full frame in every case.
            return bitmap;
        }
        #endregion
    }
}
