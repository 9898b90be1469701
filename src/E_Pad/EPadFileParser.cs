/*
 * Writes pad geometry, grouped by package, to a tab-separated text file. Callers fill ListOfEPads
 * with one EPad_Info per package, each carrying its pad list. saveToFile writes three comment
 * header lines, then for each package a package= line followed by one eight-field line per pad,
 * and returns false if any exception occurs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using RalbeRex.V510;
using RalbeRex.VLibrary.TransactionModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RalbeRex.Application;

namespace RalbeRex.E_Pad
{
    public class EPadFileParser
    {
        public List<EPad_Info> ListOfEPads;
        
        public EPadFileParser()
        {
            ListOfEPads = new List<EPad_Info>();
        }

        public bool saveToFile(string fileName)
        {
            try
            {
                using (StreamWriter sw = new StreamWriter(fileName))
                {
                    sw.WriteLine("//SMD/OTHER PACKAGE LIST");
                    sw.WriteLine("//PACKAGE=<CADSHP>");
                    sw.WriteLine("//PIN_ID\tPAD_NAME\tPAD_X\tPAD_Y\tPAD_ROT\tPAD_LENGTH\tPAD_WIDTH\tPAD_SHAPEID(0:RECTANGLE/1:CIRCLE/2:POLYGON)");
                    foreach (EPad_Info epad in ListOfEPads)
                    {
                        sw.WriteLine("package=" + epad.PackageName);
                        // ListOfPadDetails is not created by the EPad_Info constructor; it must be
                        // set before saving, otherwise this loop throws and saveToFile returns
                        // false.
                        foreach (EPad_Details pad in epad.ListOfPadDetails)
                        {
                            sw.WriteLine(pad.ID + "\t" + pad.Name + "\t" + pad.X + "\t" + pad.Y + "\t" + pad.Rotation + "\t" + pad.Length + "\t" + pad.Width + "\t" + pad.ShapeID);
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
    public class EPad_Info
    {
        public string PackageName { get; set; }
        public List<EPad_Details> ListOfPadDetails { get; set; }
        public EPad_Info()
        {

        }
    }
    public class EPad_Details
    {
        public int ID { get; set; }
        public String Name { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
        public int Rotation { get; set; }
        public int Length { get; set; }
        public int Width { get; set; }
        /// <summary>
        /// Written as an integer code; the third header line lists 0 for rectangle, 1 for circle
        /// and 2 for polygon.
        /// </summary>
        public int ShapeID { get; set; }
        public EPad_Details()
        {

        }
    }
}
