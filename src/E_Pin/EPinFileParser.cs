/*
 * Writes component body and pin data per part number to a tab-separated text file. Each EPin_Info
 * produces a CPN= line, a BODY line with ten fields, one X/Y line per body outline coordinate, and
 * then one PIN line per pin. saveToFile returns false when any exception occurs.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace RalbeRex.E_Pin
{
    public class EPinFileParser
    {
        public List<EPin_Info> ListOfEPin;
        
        public EPinFileParser()
        {
            ListOfEPin = new List<EPin_Info>();
        }

        public bool saveToFile(string fileName)
        {
            try
            {
                using (StreamWriter sw = new StreamWriter(fileName))
                {
                    sw.WriteLine("//Component and pin data list");
                    sw.WriteLine("//CPN=<PARTNUMBER>");
                    sw.WriteLine("//Component Body and porality list");
                    sw.WriteLine("//Body\tIndex\tHeight\tPolarity(0:NO/1:YES)\tShape(0:RECT/1:CIRCLE/2:POLYGON)\tOX\tOY\tL\tW\tAngle(ccw)");
                    sw.WriteLine("//PIN\tPinIndex\tHeight\tPolaritedPinFlag(0:NO/1:YES)\tSHAPE(0:RECT/1:CIRCLE/2:POLYGON)\tPinNumber\tPIN_X\tPIN_Y\tPIN_Length\tPIN_Width\tAngle(ccw)");
                    foreach (EPin_Info epin in ListOfEPin)
                    {
                        // Body and its coordinate list must be non-null for every entry, otherwise
                        // the lines below throw and the whole save returns false.
                        sw.WriteLine("CPN=" + epin.PartNumber + "");
                        sw.WriteLine("BODY" + "\t" + epin.Body.Index + "\t" + epin.Body.Height + "\t" + epin.Body.Polarity + "\t" + epin.Body.Shape + "\t" + epin.Body.OffsetX + "\t" + epin.Body.OffsetY + "\t" + epin.Body.Length + "\t" + epin.Body.Width + "\t" + epin.Body.Angle);
                        foreach (Coordinate coordinate in epin.Body.ListOfBodyCoordinates)
                        {
                            // Coordinate lines carry no leading tag, so they are recognised only
                            // by following a BODY line and having two fields.
                            sw.WriteLine(coordinate.X + "\t" + coordinate.Y);
                        }
                        // Unlike the body, a null pin list is allowed and just writes no PIN
                        // lines.
                        if (epin.ListOfPins != null)
                        {
                            foreach (EPin_Pin pin in epin.ListOfPins)
                            {
                                sw.WriteLine("PIN" + "\t" + pin.PinIndex + "\t" + pin.Height + "\t" + pin.PolaritedPinFlag + "\t" + pin.Shape + "\t" + pin.PinNumber + "\t" + pin.X + "\t" + pin.Y + "\t" + pin.Length + "\t" + pin.Width + "\t" + pin.Angle);
                            }
                        }
                    }
                }

                return true;
            }
            catch
            {
                return false;
            }
        }
    }
    public class EPin_Body
    {
        public int Index { get; set; }
        public int Height { get; set; }
        public int Polarity { get; set; }
        public int Shape { get; set; }
        public int OffsetX { get; set; }
        public int OffsetY { get; set; }
        public int Length { get; set; }
        public int Width { get; set; }
        public int Angle { get; set; }
        /// <summary>
        /// Outline points written after the BODY line; this list must not be null when the part is
        /// saved.
        /// </summary>
        public List<Coordinate> ListOfBodyCoordinates { get; set; }
    }
    public class EPin_Info
    {
        public string PartNumber { get; set; }
        public EPin_Body Body { get; set; }
        public List<EPin_Pin> ListOfPins { get; set; }
    }
    public class EPin_Pin
    {
        public int PinIndex { get; set; }
        public int Height { get; set; }
        /// <summary>
        /// Written as 0 or 1; the header lists 0 for no and 1 for yes.
        /// </summary>
        public int PolaritedPinFlag { get; set; }
        public int Shape { get; set; }
        public int PinNumber { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
        public int Length { get; set; }
        public int Width { get; set; }
        public int Angle { get; set; }
    }
}
