/*
 * Loads a binary PGM whose rows hold three colour planes stacked top to bottom, and turns it into
 * a 24-bit BGR bitmap. Load opens the file and hands the stream to LoadRawBufferFromPgm. That
 * method parses the P5 header through the ReadWhitespace and ReadValue extensions and cuts the
 * pixel data into red, green and blue planes of comp_height rows each. MergeRawBufferToRGB then
 * wraps the planes in ImageM objects and interleaves them into one buffer for BitmapSource.Create.
 * Parse and merge failures are reported through CEventSetManager and yield null, as does a missing
 * file, while an unsupported extension throws to the caller.
 */
using RalbeRex.AOI_CEventSet;
using RalbeRex.Imaging;
using JPCore.Imaging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Media.Imaging;

namespace RalbeRex.Utilities
{
    /// <summary>
    /// Easy reader for small bitmaps.
    /// Only supports to load the following extension
    ///	・PGM
    /// </summary>
    public static class ImageReader
    {
        /// <summary>
        /// Load the bitmap image.
        /// </summary>
        /// <param name="path">The image path</param>
        /// <returns>The image source</returns>
        public static BitmapSource Load(string path,int comp_width, int comp_height)
        {
            // A missing path is not treated as an exception here: it falls through to a warning
            // message and a null return.
            if (File.Exists(path) == true)
            {
                using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // Path.GetExtension keeps the leading dot and the original case, so only a
                    // lower-case ".pgm" matches and a name like "image.PGM" throws.
                    string extension = Path.GetExtension(path);

                    switch (extension)
                    {
                        case ".pgm":
                            // A null plane list from a failed parse is passed on to the merge,
                            // which then returns null as well.
                            List<byte[]> data = LoadRawBufferFromPgm(stream, comp_height);
                            return MergeRawBufferToRGB(data, comp_width, comp_height);

                        default:
                            // Unlike parse errors, this exception is not caught anywhere in this
                            // class, so it reaches the caller.
                            throw new Exception("Unknown file extension.");
                    }
                }
            }

            RalbeRex.AOI_CEventSet.CEventSetManager.ImplementEvJPGeneralMessageEvent("File could not be found. Please make sure path " + path +" is exists", "", RalbeRex.Application.Enum.MessageIndicator.Warning, false);
            return null;
        }

        /// <summary>
        /// Same path as the other overload, except the caller supplies the extension, which must
        /// include the dot and be lower case to match.
        /// </summary>
        public static BitmapSource Load(string path,string extension, int comp_width, int comp_height)
        {
            if (File.Exists(path) == true)
            {
                using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    switch (extension)
                    {
                        case ".pgm":
                            List<byte[]> data = LoadRawBufferFromPgm(stream, comp_height);
                            return MergeRawBufferToRGB(data, comp_width, comp_height);

                        default:
                            throw new Exception("Unknown file extension.");
                    }
                }
            }

            RalbeRex.AOI_CEventSet.CEventSetManager.ImplementEvJPGeneralMessageEvent("File could not be found. Please make sure path " + path + " is exists", "", RalbeRex.Application.Enum.MessageIndicator.Warning, false);
            return null;
        }

        /// <summary>
        /// Needs exactly three planes, and the first must hold at least width*height bytes;
        /// otherwise it returns null without any message.
        /// </summary>
        static BitmapSource MergeRawBufferToRGB(List<byte[]> data, int width, int height)
        {
            try
            {
                if (data != null && data.Count == 3 && data[0].Length >= (width * height))
                {
                    using (ImageM im_r = new ImageM())
                    {
                        using (ImageM im_g = new ImageM())
                        {
                            using (ImageM im_b = new ImageM())
                            {
                                im_r.LoadFromRawBuffer(data[0], width, height);
                                im_g.LoadFromRawBuffer(data[1], width, height);
                                im_b.LoadFromRawBuffer(data[2], width, height);

                                // Sizes and pitch are read back from the ImageM objects, so the
                                // merge walks the source rows by the image's own pitch.
                                int width_img = im_r.Width();
                                int height_img = im_r.Height();
                                int pitch_Img = im_r.Pitch();

                                // Destination row size in bytes for three bytes per pixel: with a
                                // pitch of 100, 100*24+23 is 2423, masking with ~23 leaves 2400,
                                // and dividing by 8 gives 300.
                                int dest_pitch = ((pitch_Img * 24 + 23) & ~23) / 8;

                                byte[] buffer = new byte[dest_pitch * height_img];

                                unsafe
                                {
                                    // Pinning keeps the managed buffer from moving while the merge
                                    // writes through pDest.
                                    fixed (byte* pBuffer = buffer)
                                    {
                                        IntPtr pRed = im_r.GetImagePtr();
                                        IntPtr pGreen = im_g.GetImagePtr();
                                        IntPtr pBlue = im_b.GetImagePtr();

                                        IntPtr pDest = new IntPtr(pBuffer);

                                        JPBusinessLayer.Imaging.Copy cls = new JPBusinessLayer.Imaging.Copy();
                                        // The planes are passed blue, green, red so the
                                        // interleaved bytes match the Bgr24 format used below.
                                        cls.MergeBGRIntoOne(pBlue, pGreen, pRed, pitch_Img, new Rect(0,0,width_img ,height_img), pDest, dest_pitch);
                                    }
                                }

                                // dest_pitch is the stride BitmapSource.Create uses to step from
                                // one row of the buffer to the next.
                                var ret_img = BitmapSource.Create(width, height, 96, 96, System.Windows.Media.PixelFormats.Bgr24, null, buffer, dest_pitch);

                                return ret_img;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from ImageM or the merge is reported with its full text and
                // becomes a null result.
                RalbeRex.AOI_CEventSet.CEventSetManager.ImplementEvJPGeneralMessageEvent(ex.ToString(), "WARNING", RalbeRex.Application.Enum.MessageIndicator.Warning, true);
            }

            return null;
        }

        /// <summary>
        /// Load raw buffer from pgm format
        /// </summary>
        /// <param name="stream">Fille stream</param>
        /// <returns>Red, green and blue plane buffers</returns>
        static List<byte[]> LoadRawBufferFromPgm(Stream stream,int comp_height)
        {
            try
            {
                // Disposing the BinaryReader also closes the stream passed in, which the caller's
                // using block then disposes again.
                using (BinaryReader reader = new BinaryReader(stream))
                {
                    // Only the binary greyscale magic P5 is accepted; the second ReadChar runs
                    // only if the first returned 'P'.
                    if (reader.ReadChar() != 'P' || reader.ReadChar() != '5')
                        throw new Exception("Invalid PGM file.");

                    // Each ReadWhitespace skips separators and comment lines and stops on the next
                    // token, and each ReadValue consumes one trailing separator.
                    reader.ReadWhitespace();
                    int width = reader.ReadValue();
                    reader.ReadWhitespace();
                    int height = reader.ReadValue();
                    reader.ReadWhitespace();
                    int maxgray = reader.ReadValue();

                    // After ReadValue returns maxgray, exactly one separator has been consumed, so
                    // the stream sits on the first pixel byte.
                    if (maxgray != 255)
                        throw new Exception("Maxmimum gray values other than 255 are not supported.");

                    byte[] totalbuffer = new byte[width * height];

                    // Everything left in the stream is read as pixel data, and this array replaces
                    // the one allocated just above.
                    int leninput = (int)(reader.BaseStream.Length - reader.BaseStream.Position);
                    totalbuffer = reader.ReadBytes(leninput);

                    List<byte[]> buflist = new List<byte[]>();

                    int idx;

                    // The header width sets the row length, but the plane height comes from
                    // comp_height rather than the header height.
                    int first_row = 0;
                    int end_row = comp_height;

                    byte[] image_red = new byte[comp_height * width];
                    byte[] image_green = new byte[comp_height * width];
                    byte[] image_blue = new byte[comp_height * width];

                    for (int w = 0; w < width; w++)
                    {
                        for (int h = first_row; h < end_row ; h++)
                        {
                            // Each plane is row-major with the header width: w = 3, h = 2 and
                            // width 50 give index 103.
                            idx = w + (h * width);
                            
                            image_red[idx] = totalbuffer[w + (h * width)];

                            // Green rows are taken comp_height rows further down, directly after
                            // the red block.
                            image_green[idx] = totalbuffer[w + ((h + comp_height)* width)];

                            // Blue rows are read starting 2 * comp_height rows down; with
                            // comp_height 100 and width 50, blue row 0 starts at byte 10000.
                            image_blue[idx] = totalbuffer[w + ((h + comp_height*2) * width)];
                        }
                    }

                    // Red, green, blue is the order in which MergeRawBufferToRGB reads data[0],
                    // data[1] and data[2].
                    buflist.Add(image_red);
                    buflist.Add(image_green);
                    buflist.Add(image_blue);

                    return buflist;
                }
            }
            catch( Exception ex)
            {
                // A file holding fewer than 3 * comp_height rows raises an index error in the
                // loop, which is reported here and gives null.
                RalbeRex.AOI_CEventSet.CEventSetManager.ImplementEvJPGeneralMessageEvent(ex.ToString(), "WARNING", RalbeRex.Application.Enum.MessageIndicator.Warning, true);
            }
            return null;
        }

        /// <summary>
        /// Separator and comment characters shared by ReadValue and ReadWhitespace.
        /// </summary>
        const char COMMENT = '#';
        const char SPACE = ' ';
        const char TAB = '\t';
        const char LF = '\n';
        /// <summary>
        /// CR holds the carriage return, so header values separated by "\r\n" are split
        /// correctly.
        /// </summary>
        const char CR = '\r';

        /// <summary>
        /// Get value from the file
        /// </summary>
        /// <param name="reader">Binary reader</param>
        /// <returns>Value</returns>
        static int ReadValue(this BinaryReader reader)
        {
            // Returns 0 when the token is empty or not a number, or when a read fails, for example
            // at the end of the stream.
            int ret = 0;

            try
            {
                var builder = new StringBuilder();
                char ch = reader.ReadChar();
                // The separator that ends the token is read and dropped, so the stream is left
                // just after it.
                while (ch != SPACE && ch != TAB && ch != LF && ch != CR)
                {
                    builder.Append(ch);
                    ch = reader.ReadChar();
                }

                if (builder.Length > 0)
                    int.TryParse(builder.ToString(), out ret);
            }
            catch (Exception ex)
            {
                RalbeRex.AOI_CEventSet.CEventSetManager.ImplementEvJPGeneralMessageEvent(ex.ToString(), "WARNING", RalbeRex.Application.Enum.MessageIndicator.Warning, true);
            }

            return ret;
        }

        /// <summary>
        /// Read whitespace in file
        /// </summary>
        /// <param name="reader">Binary reader</param>
        static void ReadWhitespace(this BinaryReader reader)
        {
            // Reads until a non-separator character; a '#' met after a separator is skipped
            // together with the rest of its line up to LF.
            char ch = reader.ReadChar();
            while (ch == SPACE || ch == TAB || ch == LF || ch == CR)
            {
                ch = reader.ReadChar();

                if (ch == COMMENT)
                {
                    ch = reader.ReadChar();
                    while (ch != LF)
                        ch = reader.ReadChar();
                }
            }
            // The loop has read one character past the whitespace, so stepping back one byte lets
            // ReadValue start at that character.
            reader.BaseStream.Seek(-1L, SeekOrigin.Current);
        }

        /// <summary>
        /// Clamps value into min_value to max_value: Bounds(12, 0, 10) gives 10 and Bounds(-4, 0,
        /// 10) gives 0.
        /// </summary>
        public static int Bounds(int value, int min_value, int max_value)
        {
            if (value < min_value) { value = min_value; }
            else if (value > max_value) { value = max_value; }
            return value;
        }
    }
}
