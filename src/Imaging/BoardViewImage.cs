/*
 * Builds one stitched board picture out of camera tiles laid in a row-and-column grid. Initialize
 * sizes the board buffers from the usable tile, which is the field of view less the overlap on
 * both sides. The scaled overload also shrinks the buffers and returns the factor that the scaled
 * StitchViewImage must be given. Each stitch rotates and crops one tile's R, G and B planes by the
 * camera rotation error, merges them into 24-bit colour and writes the result at the tile's grid
 * offset. The scaled stitch also grows a covered rectangle, which ValidateCropFullBoardImage uses
 * at the end to trim the board image.
 */
using System;
using System.Windows;
using JPCore.Imaging;
using RalbeRex.Utilities;
using RalbeRex.Application;
using RalbeRex.Application.Enum;
using JPBusinessLayer.Imaging;

namespace RalbeRex.Imaging
{
    public class BoardViewImage
    {
        /// <summary>
        /// Per-plane board images (R, G, B and, in 3D mode, height); only the scaled stitch writes
        /// into them, and only outside SingleSnap.
        /// </summary>
        ViewImages _fullBoardViewImage;
        ImageM16 _fullBoard3DImage;
        /// <summary>
        /// Merged 24-bit board image; each Initialize reallocates this same object, while
        /// ValidateCropFullBoardImage may replace it with a sub-image.
        /// </summary>
        ImageM24 _fullBoardImage;

        int _fovWidthPixel;
        int _fovHeightPixel;
        int _rowCount;
        int _columnCount;
        int _overlapRegionX;
        int _overlapRegionY;
        int _usableFOVXPixel;
        int _usableFOVYPixel;
        SnapMode _snapMode;


        //To keep track the real dimension of FullBoardImage, as it may change if the x,y,row and col values change.
        Rect _realFullBoardRect;

        public ViewImages BoardImage { get { return _fullBoardViewImage; } }
        public ImageM24 FullBoardImage { get { return _fullBoardImage; } }

        /// <summary>
        /// An Initialize overload must run before any stitch, because the per-plane board images
        /// and the tile geometry are only set up there.
        /// </summary>
        public BoardViewImage()
        {
            _fovWidthPixel = 0;
            _fovHeightPixel = 0;
            _rowCount = 0;
            _columnCount = 0;
            _overlapRegionX = 0;
            _overlapRegionY = 0;
            _usableFOVXPixel = 0;
            _usableFOVYPixel = 0;

            _fullBoardImage = new ImageM24();
            _fullBoard3DImage = new ImageM16();

            _snapMode = SnapMode.ThreeAngleSnap;

            _realFullBoardRect = new Rect();
        }

        /// <summary>
        /// Unscaled setup, where tiles map one-to-one onto the board. A 1200 by 1000 field of view
        /// with 100 by 50 overlap leaves a 1000 by 900 usable tile, so 3 rows and 4 columns give a
        /// 4000 by 2700 board.
        /// </summary>
        public void Initialize(int fovWidthPixel, int fovHeightPixel, int overlapRegionX, int overlapRegionY,
            int rowCount, int columnCount)
        {
            _fovWidthPixel = fovWidthPixel;
            _fovHeightPixel = fovHeightPixel;

            _overlapRegionX = overlapRegionX;
            _overlapRegionY = overlapRegionY;

            _rowCount = rowCount;
            _columnCount = columnCount;

            _usableFOVXPixel = fovWidthPixel - _overlapRegionX - _overlapRegionX;
            _usableFOVYPixel = fovHeightPixel - _overlapRegionY - _overlapRegionY;

            int fullBoardWidth = _usableFOVXPixel * _columnCount;
            int fullBoardHeight = _usableFOVYPixel * _rowCount;

            _fullBoardViewImage = new ViewImages();

            _fullBoardViewImage.VramR.CreateImage(fullBoardWidth, fullBoardHeight);
            _fullBoardViewImage.VramG.CreateImage(fullBoardWidth, fullBoardHeight);
            _fullBoardViewImage.VramB.CreateImage(fullBoardWidth, fullBoardHeight);
            _fullBoardImage.CreateImage(fullBoardWidth, fullBoardHeight);

            // The covered rectangle starts as a zero-size point at the board centre, and scaled
            // stitches grow it outward from there.
            _realFullBoardRect = new Rect(fullBoardWidth / 2, fullBoardHeight / 2, 0, 0);
        }

        /// <summary>
        /// M16
        /// </summary>
        /// <param name="maxImageSize">Determines the maximum figure of width or height. If width or height is more than Threshold, then figures would be scaled down.</param>
        /// <param name="fovWidthPixel"></param>
        /// <param name="fovHeightPixel"></param>
        /// <param name="overlapRegionX"></param>
        /// <param name="overlapRegionY"></param>
        /// <param name="rowCount"></param>
        /// <param name="columnCount"></param>
        /// <param name="snapMode"></param>
        public double Initialize(int maxImageSize, int fovWidthPixel, int fovHeightPixel, int overlapRegionX, int overlapRegionY,
           int rowCount, int columnCount, SnapMode snapMode = SnapMode.ThreeAngleSnap, bool FixedSize = false)
        {
            // Returns the scale from camera pixels to board pixels, or the sentinel -999.0 when an
            // image cannot be allocated. A positive result is the factor that the scaled
            // StitchViewImage expects.
            _fovWidthPixel = fovWidthPixel;
            _fovHeightPixel = fovHeightPixel;

            _overlapRegionX = overlapRegionX;
            _overlapRegionY = overlapRegionY;

            _rowCount = rowCount;
            _columnCount = columnCount;

            _usableFOVXPixel = fovWidthPixel - _overlapRegionX - _overlapRegionX;
            _usableFOVYPixel = fovHeightPixel - _overlapRegionY - _overlapRegionY;

            int fullBoardWidth = _usableFOVXPixel * _columnCount;
            int fullBoardHeight = _usableFOVYPixel * _rowCount;

            _snapMode = snapMode;

            double resizeFactor = 1.0;

            // By operator precedence, FixedSize only guards the height test: with FixedSize set,
            // an oversize width still causes scaling, but an oversize height alone does not.
            if (fullBoardWidth > maxImageSize || (fullBoardHeight > maxImageSize && !FixedSize))
            {
                double scaledWidth = 0;
                double scaledHeight = 0;
                // The longer side is pinned to maxImageSize and the other side keeps the aspect
                // ratio. For example, a 12000 by 6000 board with a limit of 6000 becomes 6000 by
                // 3000 with a factor of 0.5.
                if (fullBoardWidth >= fullBoardHeight)
                {
                    scaledHeight = ((fullBoardHeight * maxImageSize) / (double)fullBoardWidth);
                    scaledWidth = maxImageSize;
                    resizeFactor = maxImageSize / (double)fullBoardWidth;

                }
                else if (fullBoardWidth < fullBoardHeight)
                {
                    scaledWidth = (fullBoardWidth * maxImageSize) / (double)fullBoardHeight;
                    scaledHeight = maxImageSize;
                    resizeFactor = maxImageSize / (double)fullBoardHeight;
                }

                fullBoardWidth = (int)(scaledWidth + 0.5);
                fullBoardHeight = (int)(scaledHeight + 0.5);
            }

            // Without FixedSize the board is cut to a third in each direction. The 6000 by 3000
            // example becomes 2000 by 1000, and the factor becomes about 0.1667.
            if (!FixedSize)
            {
                resizeFactor /= 3;
                fullBoardWidth = (int)(fullBoardWidth / 3.0 + 0.5);
                fullBoardHeight = (int)(fullBoardHeight / 3.0 + 0.5);
            }

            _fullBoardViewImage = new ViewImages();

            if(!_fullBoardImage.CreateImage(fullBoardWidth, fullBoardHeight))
            {
               
                MessageBox.Show("Unable to allocate memory for full board image. Please ensure memory is sufficient to perform Scan Board. \n Board scanning will be Terminated.");
                resizeFactor = -999.0;
            }
            else { 
            // Per-plane board images are allocated only in ThreeAngleSnap or AllSnap.
            if (_snapMode == SnapMode.ThreeAngleSnap || _snapMode == SnapMode.AllSnap)
            {
                if (!_fullBoardViewImage.VramR.CreateImage(fullBoardWidth, fullBoardHeight) ||
                !_fullBoardViewImage.VramG.CreateImage(fullBoardWidth, fullBoardHeight) ||
                !_fullBoardViewImage.VramB.CreateImage(fullBoardWidth, fullBoardHeight))
                {
                    MessageBox.Show("Unable to allocate memory for multiple full board image. Board scanning will be terminated.");
                    resizeFactor = -999.0;
                }
                // The height map is allocated only when the machine reports 3D mode, which is one
                // of the conditions under which the scaled stitch writes heights.
                bool is3DMode = V510Machine.Instance.V510ComWrapper.is3DMode();
                if (is3DMode)
                    _fullBoardViewImage.HeightMap.CreateImage(fullBoardWidth, fullBoardHeight);
            }
            }

            _realFullBoardRect = new Rect(fullBoardWidth / 2, fullBoardHeight / 2, 0, 0);

            return resizeFactor;
        }

        /// <summary>
        /// Unscaled stitch for boards set up by the first Initialize. With a 1000 by 900 usable
        /// tile, the tile at row 1, column 2 lands at (2000, 900). It writes only the merged image
        /// and leaves the per-plane images and the covered rectangle unchanged.
        /// </summary>
        public void StitchViewImage(ViewImages img, int rowIndex, int colIndex)
        {

            int fullBoardOfsX = colIndex * _usableFOVXPixel;
            int fullBoardOfsY = rowIndex * _usableFOVYPixel;
            ImageM rImg = new ImageM();
            ImageM gImg = new ImageM();
            ImageM bImg = new ImageM();
            ImageM24 tempFullBoardImage = new ImageM24();
            rImg.CreateImage(_usableFOVXPixel, _usableFOVYPixel);
            gImg.CreateImage(_usableFOVXPixel, _usableFOVYPixel);
            bImg.CreateImage(_usableFOVXPixel, _usableFOVYPixel);
            tempFullBoardImage.CreateImage(_usableFOVXPixel, _usableFOVYPixel);

            double ca = V510Machine.Instance.V510ComWrapper.GetCameraRotationErrorRad();

            // Each plane is cut from the overlap corner and de-rotated by the same camera angle,
            // so the three planes stay registered with each other.
            rImg.RotateCrop(img.VramR, _overlapRegionX, _overlapRegionY, _usableFOVXPixel, _usableFOVYPixel, ca);
            gImg.RotateCrop(img.VramG, _overlapRegionX, _overlapRegionY, _usableFOVXPixel, _usableFOVYPixel, ca);
            bImg.RotateCrop(img.VramB, _overlapRegionX, _overlapRegionY, _usableFOVXPixel, _usableFOVYPixel, ca);

            Copy cop = new Copy();

            int pitch = rImg.Pitch();
            Rect rct = new Rect(0, 0, rImg.Width(), rImg.Height());
            cop.MergeBGRIntoOne(bImg.GetImagePtr(), gImg.GetImagePtr(), rImg.GetImagePtr(), pitch, rct, tempFullBoardImage.GetImagePtr(), tempFullBoardImage.Pitch());

            _fullBoardImage.FillImage(fullBoardOfsX, fullBoardOfsY, tempFullBoardImage);

            // Each plane is disposed and then a forced collection of its generation runs, so its
            // memory is reclaimed one plane at a time.
            int generation = GC.GetGeneration(rImg);
            rImg.Dispose();
            GC.Collect(generation, GCCollectionMode.Forced);

            generation = GC.GetGeneration(gImg);
            gImg.Dispose();
            GC.Collect(generation, GCCollectionMode.Forced);

            generation = GC.GetGeneration(bImg);
            bImg.Dispose();
            GC.Collect(generation, GCCollectionMode.Forced);
        }

        /// <summary>
        /// Grows the covered rectangle to include a tile at the given board offset, sized as the
        /// usable tile times resizeFactor; the rectangle never shrinks. Example: starting at (1000,
        /// 500) with zero size, a 166.7 by 150 tile at (0, 0) gives X 0, Y 0, width 1000, height
        /// 500. The far-corner checks change nothing because (166.7, 150) already lies inside.
        /// </summary>
        private void _UpdateRealFullBoardRect(int fullBoardOfsX, int fullBoardOfsY, double resizeFactor)
        {
            //bottom left of the rect
            if (fullBoardOfsX < _realFullBoardRect.X)
            {
                // Width grows by the distance X moves left, so the right edge stays fixed. Rect is
                // a struct held in a field, so these assignments change the stored value directly.
                _realFullBoardRect.Width += _realFullBoardRect.X - fullBoardOfsX;
                _realFullBoardRect.X = fullBoardOfsX;
            }

            if (fullBoardOfsY < _realFullBoardRect.Y)
            {
                _realFullBoardRect.Height += _realFullBoardRect.Y - fullBoardOfsY;
                _realFullBoardRect.Y = fullBoardOfsY;
            }

            //bottom right of the rect
            Point p = new Point(fullBoardOfsX + _usableFOVXPixel * resizeFactor,
                fullBoardOfsY + _usableFOVYPixel * resizeFactor);

            if (p.X > _realFullBoardRect.BottomRight.X)
            {
                _realFullBoardRect.Width = p.X - _realFullBoardRect.X;
            }

            if (p.Y > _realFullBoardRect.BottomRight.Y)
            {
                _realFullBoardRect.Height = p.Y - _realFullBoardRect.Y;
            }
        }

        /// <summary>
        /// Scaled stitch for boards from the second Initialize, where resizeFactor must be the
        /// value that call returned. The calibration offsets are divided by the machine resolution
        /// and scaled like the grid position, and each term is truncated separately. Example:
        /// column 3, factor 0.5, usable width 1000 and ofsX 20 at resolution 10 give 1500 + 1 =
        /// 1501.
        /// </summary>
        public void StitchViewImage(double resizeFactor, ViewImages img, int rowIndex, int colIndex, int ofsX = 0, int ofsY = 0)
        {
            //To take into account of offset by calibration according to colIndex,rowIndex respectively!
            int fullBoardOfsX = (int)(colIndex * resizeFactor * _usableFOVXPixel) + (int)((ofsX / V510Machine.Instance.GetV510ComWrapper().GetXResolution()) * resizeFactor);
            int fullBoardOfsY = (int)(rowIndex * resizeFactor * _usableFOVYPixel) + (int)((ofsY / V510Machine.Instance.GetV510ComWrapper().GetYResolution()) * resizeFactor);
            ImageM rgbImage = new ImageM();
            ImageM24 tempFullBoardImage = new ImageM24();

            if (!rgbImage.CreateImage(_usableFOVXPixel, _usableFOVYPixel))
            {
                MessageBox.Show("Unable to create image");
                return;
            }

            double ca = V510Machine.Instance.V510ComWrapper.GetCameraRotationErrorRad();

            // The one crop buffer is reused for R, G and then B, so each plane must be resized
            // into its own image before the next crop overwrites the buffer.
            rgbImage.RotateCrop(img.VramR, _overlapRegionX, _overlapRegionY, _usableFOVXPixel, _usableFOVYPixel, ca);
            ImageM rSmallImage = rgbImage.Resize(resizeFactor, resizeFactor);

            rgbImage.RotateCrop(img.VramG, _overlapRegionX, _overlapRegionY, _usableFOVXPixel, _usableFOVYPixel, ca);
            ImageM gSmallImage = rgbImage.Resize(resizeFactor, resizeFactor);

            rgbImage.RotateCrop(img.VramB, _overlapRegionX, _overlapRegionY, _usableFOVXPixel, _usableFOVYPixel, ca);
            ImageM bSmallImage = rgbImage.Resize(resizeFactor, resizeFactor);

            if (_snapMode != SnapMode.SingleSnap && img.Vram3DHeightMap.Count > 0 && V510Machine.Instance.V510ComWrapper.is3DMode())
            {
                ImageM16 tempHeightMap = new ImageM16();
                tempHeightMap.CreateImage(_usableFOVXPixel, _usableFOVYPixel);

                // The raw heights cover the whole field of view, so they are loaded at full frame
                // size before the same overlap crop and rotation are applied.
                img.HeightMap.LoadFromRawBuffer(img.Vram3DHeightMap.ToArray(), _fovWidthPixel, _fovHeightPixel);
                tempHeightMap.RotateCrop(img.HeightMap, _overlapRegionX, _overlapRegionY, _usableFOVXPixel, _usableFOVYPixel, ca);
                _fullBoardViewImage.HeightMap.FillImage(fullBoardOfsX, fullBoardOfsY, tempHeightMap);
            }

            // Sized to the resized planes rather than to the usable tile.
            if (!tempFullBoardImage.CreateImage(rSmallImage.Width(), gSmallImage.Height()))
            {
                MessageBox.Show("Unable to create resize image");
                return;
            }

            IntPtr p_tempRSmall = rSmallImage.GetImagePtr();
            IntPtr p_tempGSmall = gSmallImage.GetImagePtr();
            IntPtr p_tempBSmall = bSmallImage.GetImagePtr();
            IntPtr p_tempF = tempFullBoardImage.GetImagePtr();

            Copy cop = new Copy();

            int pitch = rSmallImage.Pitch();
            Rect rct = new Rect(0, 0, rSmallImage.Width(), rSmallImage.Height());
            cop.MergeBGRIntoOne(p_tempBSmall, p_tempGSmall, p_tempRSmall, pitch, rct, p_tempF, tempFullBoardImage.Pitch());

            // The same scaled offset places the merged tile, the per-plane tiles and the
            // covered-rectangle update.
            _fullBoardImage.FillImage(fullBoardOfsX, fullBoardOfsY, tempFullBoardImage);

            //A bit of an optimization to check this snap mode variable. For single snap mode, we need not store _fullBoardViewImage.
            if (_snapMode != SnapMode.SingleSnap)
            {
                _fullBoardViewImage.VramR.FillImage(fullBoardOfsX, fullBoardOfsY, rSmallImage);
                _fullBoardViewImage.VramG.FillImage(fullBoardOfsX, fullBoardOfsY, gSmallImage);
                _fullBoardViewImage.VramB.FillImage(fullBoardOfsX, fullBoardOfsY, bSmallImage);
            }

            _UpdateRealFullBoardRect(fullBoardOfsX, fullBoardOfsY, resizeFactor);

            tempFullBoardImage.Dispose();

            rgbImage.Dispose();
            rSmallImage.Dispose();
            gSmallImage.Dispose();
            bSmallImage.Dispose();
        }

        /// <summary>
        /// Trims the merged board image to the covered rectangle when that rectangle is smaller
        /// than the buffer in either dimension. Example: a 2000 by 1000 buffer with a 1500 by 1000
        /// rectangle at (0, 0) becomes a 1500 by 1000 sub-image. Only the merged image is trimmed,
        /// so call this after the last scaled stitch.
        /// </summary>
        public void ValidateCropFullBoardImage()
        {
            int fullBoardWidth = (int)Math.Round(_realFullBoardRect.Width);
            int fullBoardHeight = (int)Math.Round(_realFullBoardRect.Height);

            //If Real width and height is greater than allocated Full Board Image Width Height
            //No need to validate it, MOST of the time TRUE
            if (fullBoardWidth >= _fullBoardImage.Width() && fullBoardHeight >= _fullBoardImage.Height()) return;

            //else, we need to do validation.
            _fullBoardImage = _fullBoardImage.CreateSubImage((int)_realFullBoardRect.X,
                (int)_realFullBoardRect.Y, fullBoardWidth, fullBoardHeight);
        }

    }
}
