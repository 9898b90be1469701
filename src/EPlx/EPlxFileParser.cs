/*
 * Writes component placement records to a tab-separated text file. Callers fill ListOfEPlx with
 * EPlx_Info rows, and SaveToFile writes two comment header lines followed by one line per row,
 * with the eighteen fields in the column order the second header names.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows;
using RalbeRex.VLibrary.TransactionModel;
using RalbeRex.V510;

namespace RalbeRex.EPlx
{
    public class EPlxFileParser
    {
        public List<EPlx_Info> ListOfEPlx;

        public EPlxFileParser()
        {
            ListOfEPlx = new List<EPlx_Info>();
        }
        public bool SaveToFile(string fileName)
        {
            try
            {
                // StreamWriter replaces any existing file, and any exception while opening or
                // writing returns false instead of propagating.
                using (StreamWriter sw = new StreamWriter(fileName))
                {
                    sw.WriteLine("//<PROCESS_SIED>:PRI/SEC");
                    sw.WriteLine("//refdes\tpackage\tcad_angle(CCW)\tcomp_ox\tcomp_oy\tside\tplaced\tcpn\tdescription\tsmd/tht\tpin_count\tcad_pitch\tmpn_id\tcomptype\tcompsubtype\tcad_x\tcad_y\tcomp_rot");
                    foreach (EPlx_Info eplx in ListOfEPlx)
                    {
                        // Null string properties become empty fields, because string concatenation
                        // treats null as empty.
                        sw.WriteLine(eplx.RefDes + "\t" + eplx.Package + "\t" + eplx.Cad_Angle + "\t" + eplx.Comp_OffsetX + "\t" + eplx.Comp_OffsetY + "\t" + eplx.Side + "\t" + eplx.Placed + "\t" + eplx.CPN + "\t" + eplx.Description + "\t" + eplx.SMD_Or_THT + "\t" + eplx.Pin_Count + "\t" + eplx.Cad_Pitch + "\t" + eplx.MPN_ID + "\t" + eplx.Comp_Type + "\t" + eplx.Comp_Subtype + "\t" + eplx.Cad_X + "\t" + eplx.Cad_Y + "\t" + eplx.Comp_Rotation);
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
    /// <summary>
    /// One placement row; integer fields are written as plain integers with no unit conversion, and
    /// the property order here matches the written column order.
    /// </summary>
    public class EPlx_Info
    {
        public string RefDes { get; set; }//refdes
        public string Package { get; set; }//package
        public int Cad_Angle { get; set; }//cad_angle
        public int Comp_OffsetX { get; set; }//comp_ox
        public int Comp_OffsetY { get; set; }//comp_oy
        public string Side { get; set; }//side
        public string Placed { get; set; }//placed(Y/N)
        public string CPN { get; set; }//cpn
        public string Description { get; set; }//description
        public string SMD_Or_THT { get; set; }//<SMD>
        public int Pin_Count { get; set; }//pin_count
        public int Cad_Pitch { get; set; }//cad_pitch
        public string MPN_ID { get; set; }//MPN_Index
        public string Comp_Type { get; set; }//comptype
        public string Comp_Subtype { get; set; }//comp_subtype
        public int Cad_X { get; set; }//cad_x
        public int Cad_Y { get; set; }//cad_y
        public int Comp_Rotation { get; set; }//comp_rot
    }
}
