/*
 * Reads the trained regions of an OCV model from a whitespace-separated .ocv3lt text file and
 * converts them for the image orientation stored in the same file. OCVParser collects the raw
 * rectangles and the search area, together with the image width, height and orientation. It then
 * passes each region through _RotateOcvTrainedROI to fill SearchAreaROI and ROIData. The
 * conversion depends on values that can appear anywhere in the file, so it runs only after the
 * whole file has been read. Errors are reported as warnings through CEventSetManager instead of
 * being thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RalbeRex.Utilities;
using System.Windows;
using RalbeRex.AOI_CEventSet;

namespace RalbeRex.Algorithm.GeneralViewModel
{
    public class OCVModelROIData
    {
        /// <summary>
        /// The raw fields hold the regions exactly as read from the file; the unprefixed ones hold
        /// the same regions after orientation has been applied.
        /// </summary>
        private Rect _raw_search_area_roi;
        private List<Rect> _raw_roi_data;
        private Rect _search_area_roi;
        private List<Rect> _roi_data;
        private int _img_width;
        private int _img_height;
        private int _orientation;

        public Rect RawSearchAreaROI
        {
            get { return _raw_search_area_roi; }
        }

        public List<Rect> RawROIData
        {
            get { return _raw_roi_data; }
        }

        public Rect SearchAreaROI
        {
            get { return _search_area_roi; }
        }

        public List<Rect> ROIData
        {
            get { return _roi_data; }
        }

        public int ImageWidth
        {
            get { return _img_width; }
        }

        public int ImageHeight
        {
            get { return _img_height; }
        }

        public int Orientation
        {
            get { return _orientation; }
        }

        public OCVModelROIData()
        {
            Reset();
        }

        /// <summary>
        /// The two lists are created once and afterwards only cleared. A list obtained from
        /// RawROIData or ROIData before a new parse is therefore emptied and refilled in place.
        /// </summary>
        public void Reset()
        {
            if (_raw_roi_data == null)
            { _raw_roi_data = new List<Rect>(); }
            if (_roi_data == null)
            { _roi_data = new List<Rect>(); }

            _raw_search_area_roi = new Rect();
            _search_area_roi = new Rect();
            _raw_roi_data.Clear();
            _roi_data.Clear();
            _orientation = 0;
            _img_width = 0;
            _img_height = 0;
        }

        /// <summary>
        /// Reset runs before the checks, so a failed load leaves no regions from a previous file.
        /// The extension check ignores case, and the keyword in each line's first token is compared
        /// in lower case.
        /// </summary>
        public bool OCVParser(string path)
        {
            try
            {
                Reset();

                if (!File.Exists(path))
                { return false; }

                if (Path.GetExtension(path).ToLower() != ".ocv3lt")
                { return false; }

                using (StreamReader rs = new StreamReader(path))
                {
                    Rect roi = new Rect();
                    string temp = string.Empty;
                    bool is_start = true;

                    while ((temp = rs.ReadLine()) != null)
                    {
                        if (!string.IsNullOrWhiteSpace(temp))
                        {
                            // Only the space character separates tokens, so a tab stays inside a
                            // token. Lines with fewer than two tokens are skipped, including a
                            // bare "roi" line.
                            string[] parser = temp.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                            if (parser != null && parser.Count() >= 2)
                            {
                                switch (parser[0].ToLower())
                                {
                                    // A roi line closes the rectangle built so far and starts a
                                    // new one; is_start stops the first roi line from adding the
                                    // still-empty rectangle. For example, with lines "roi 1", "x
                                    // 5", "roi 2", "x 9", the rectangle with X 5 is added at the
                                    // second roi line and the one with X 9 after the loop.
                                    case "roi":
                                        {
                                            if (!is_start) _raw_roi_data.Add(roi);
                                            is_start = false;
                                            roi = new Rect();
                                            break;
                                        }
                                    case "x":
                                        {
                                            int val;
                                            // A value that is not a whole number leaves the
                                            // coordinate as it was.
                                            if (int.TryParse(parser[1], out val))
                                            {
                                                roi.X = val;
                                            }
                                            break;
                                        }
                                    case "y":
                                        {
                                            int val;
                                            if (int.TryParse(parser[1], out val))
                                            {
                                                roi.Y = val;
                                            }
                                            break;
                                        }
                                    // A WPF Rect throws when given a negative width or height;
                                    // that exception reaches the catch and the parse returns
                                    // false.
                                    case "width":
                                        {
                                            int val;
                                            if (int.TryParse(parser[1], out val))
                                            {
                                                roi.Width = val;
                                            }
                                            break;
                                        }
                                    case "height":
                                        {
                                            int val;
                                            if (int.TryParse(parser[1], out val))
                                            {
                                                roi.Height = val;
                                            }
                                            break;
                                        }
                                    case "iwidth":
                                        {
                                            // Unlike the ROI fields, the image size and
                                            // orientation become 0 when their text does not parse.
                                            int.TryParse(parser[1], out _img_width);
                                            break;
                                        }
                                    case "iheight":
                                        {
                                            int.TryParse(parser[1], out _img_height);
                                            break;
                                        }
                                    case "iorientation":
                                        {
                                            int.TryParse(parser[1], out _orientation);
                                            break;
                                        }
                                    case "larea":
                                        {
                                            // The search area is taken only from a line of exactly
                                            // five tokens: the keyword plus x, y, width and
                                            // height. Lines of other lengths are ignored.
                                            if (parser.Count() == 5)
                                            {
                                                int scx;
                                                int scy;
                                                int scw;
                                                int sch;

                                                if (int.TryParse(parser[1], out scx))
                                                {
                                                    _raw_search_area_roi.X = scx;
                                                }

                                                if (int.TryParse(parser[2], out scy))
                                                {
                                                    _raw_search_area_roi.Y = scy;
                                                }

                                                if (int.TryParse(parser[3], out scw))
                                                {
                                                    _raw_search_area_roi.Width = scw;
                                                }

                                                if (int.TryParse(parser[4], out sch))
                                                {
                                                    _raw_search_area_roi.Height = sch;
                                                }
                                            }
                                            break;
                                        }
                                    default:
                                        break;
                                }
                            }
                        }
                    }

                    // The last rectangle has no following roi line to close it, so it is added
                    // here.
                    if (!roi.IsEmpty)
                    {
                        _raw_roi_data.Add(roi);
                    }

                    // The conversion waits until here because it needs the image size and
                    // orientation, which the loop may have read at any point in the file.
                    _search_area_roi = _RotateOcvTrainedROI(_raw_search_area_roi);
                    foreach (Rect rect in _raw_roi_data)
                    {
                        _roi_data.Add(_RotateOcvTrainedROI(rect));
                    }

                    return true;
                }
            }
            catch (Exception e)
            {
                CEventSetManager.ImplementEvJPGeneralMessageEvent(e.ToString(), "WARNING", RalbeRex.Application.Enum.MessageIndicator.Warning, true);
            }
            return false;
        }

        /// <summary>
        /// Expresses the rectangle as centre and size in percent of the image, swapping or
        /// mirroring axes for orientation 90, 180 or 270, then turns the percentages back into
        /// pixel corners. Orientation 0 gives back the same rectangle: on a 200x100 image,
        /// (10,20,40,30) gives centre (15,35) and size (20,30) in percent, which maps back to
        /// (10,20,40,30). Any other orientation value leaves all four percentages at 0, so every
        /// corner starts from 0.
        /// </summary>
        private Rect _RotateOcvTrainedROI(Rect data)
        {
            try
            {
                double new_x;
                double new_y;
                double new_w;
                double new_h;

                new_x = 0.0;
                new_y = 0.0;
                new_w = 0.0;
                new_h = 0.0;

                switch (_orientation)
                {
                    case 0:
                        {
                            new_w = 100.0 * data.Width / _img_width;
                            new_h = 100.0 * data.Height / _img_height;
                            new_x = 100.0 * (data.X + (data.Width / 2)) / _img_width;
                            new_y = 100.0 * (data.Y + (data.Height / 2)) / _img_height;
                            break;
                        }
                    // For 90, width and height swap and the centre becomes (source centre y, 100
                    // minus source centre x). On a 100x100 image, (10,20,40,30) gives centre
                    // (35,70) and size (30,40), which maps back to (20,50,30,40).
                    case 90:
                        {
                            new_w = 100.0 * data.Height / _img_width;
                            new_h = 100.0 * data.Width / _img_height;
                            new_x = 100.0 * (data.Y + (data.Height / 2)) / _img_width;
                            new_y = 100.0 - 100.0 * (data.X + (data.Width / 2)) / _img_height;
                            break;
                        }
                    // For 180, both centre coordinates are mirrored: on a 200x100 image,
                    // (10,20,40,30) becomes (150,50,40,30).
                    case 180:
                        {
                            new_w = 100.0 * data.Width / _img_width;
                            new_h = 100.0 * data.Height / _img_height;
                            new_x = 100.0 - 100.0 * (data.X + (data.Width / 2)) / _img_width;
                            new_y = 100.0 - 100.0 * (data.Y + (data.Height / 2)) / _img_height;
                            break;
                        }
                    // For 270, the axes swap as they do for 90, but the x centre is mirrored
                    // instead of the y centre.
                    case 270:
                        {
                            new_w = 100.0 * data.Height / _img_width;
                            new_h = 100.0 * data.Width / _img_height;
                            new_x = 100.0 - 100.0 * (data.Y + (data.Height / 2)) / _img_width;
                            new_y = 100.0 * (data.X + (data.Width / 2)) / _img_height;
                            break;
                        }
                }

                double x1 = (new_x - (new_w / 2)) * _img_width / 100;
                double y1 = (new_y - (new_h / 2)) * _img_height / 100;
                double x2 = (new_x + (new_w / 2)) * _img_width / 100;
                double y2 = (new_y + (new_h / 2)) * _img_height / 100;

                // Math.Floor(v + 0.5) rounds halves upward, so 12.5 becomes 13 and 12.4 becomes
                // 12.
                x1 = Math.Floor(x1 + 0.5);
                y1 = Math.Floor(y1 + 0.5);
                x2 = Math.Floor(x2 + 0.5);
                y2 = Math.Floor(y2 + 0.5);

                // The upper limit passed to ImageReader.Bounds is the last pixel index (width
                // minus one or height minus one), not the size itself.
                x1 = ImageReader.Bounds((int)x1, 0, _img_width - 1);
                y1 = ImageReader.Bounds((int)y1, 0, _img_height - 1);
                x2 = ImageReader.Bounds((int)x2, 0, _img_width - 1);
                y2 = ImageReader.Bounds((int)y2, 0, _img_height - 1);

                // Width and height are taken as the differences between the bounded corners.
                return new Rect(x1, y1, x2-x1, y2-y1);
            }
            catch (Exception e)
            {
                CEventSetManager.ImplementEvJPGeneralMessageEvent(e.ToString(), "WARNING", RalbeRex.Application.Enum.MessageIndicator.Warning, true);
                // On an exception, the input rectangle is returned unchanged after the warning.
                return new Rect(data.X, data.Y, data.Width, data.Height);
            }
        }
    }
}
