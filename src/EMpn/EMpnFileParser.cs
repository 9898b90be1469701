/*
 * Reads, groups and writes part-number-to-MPN linkage records kept as a tab-separated text file.
 * ReadEmpnFile fills the shared empnInfoList, ConvertListToDictionary groups that list by CPN or
 * by MPN, and SaveEmpnFile uses the MPN grouping to write one MPN_ID= header per group followed by
 * its rows. Reading skips the comment and MPN_ID= lines that saving writes, so a saved file can be
 * read back. Reading and saving each add a VITROXBSM / MPN_VITROXBSM entry when they find none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows;
using RalbeRex.VLibrary.TransactionModel;
using RalbeRex.V510;

namespace RalbeRex.EMpn
{
    public class EMpnFileParser
    {
        public List<MpnLinkageTransactionModel> empnInfoList;

        public EMpnFileParser()
        {
            empnInfoList = new List<MpnLinkageTransactionModel>();
        }

        /// <summary>
        /// Groups empnInfoList by CPN when isConvertToCpnMpnMap is true, otherwise by MPN, matching
        /// keys case-insensitively: rows with MPN "abc" and "ABC" land in one list under whichever
        /// spelling came first. A null key makes the dictionary throw, so a message box is shown
        /// and false returned, with mapping left partly filled.
        /// </summary>
        public bool ConvertListToDictionary(out Dictionary<string, List<MpnLinkageTransactionModel>> mapping, bool isConvertToCpnMpnMap)
        {
            mapping = new Dictionary<string, List<MpnLinkageTransactionModel>>(StringComparer.InvariantCultureIgnoreCase);
            string key;
            try
            {
                foreach (MpnLinkageTransactionModel emlt in empnInfoList)
                {
                    if (isConvertToCpnMpnMap)
                        key = emlt.cpn;
                    else
                        key = emlt.mpn;

                    if (!mapping.ContainsKey(key))
                    {
                        mapping.Add(key, new List<MpnLinkageTransactionModel>() { emlt });
                    }
                    else
                    {
                        mapping[key].Add(emlt);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                string message = "Failed to convert from list to dictionary." + "\n" + ex.Message;
                MessageBox.Show(message);
                return false;
            }
        }

        //To read Empn from file location
        public List<MpnLinkageTransactionModel> ReadEmpnFile(string filePath)
        {
            // Each call starts from an empty list, so earlier contents of empnInfoList are
            // discarded rather than merged.
            empnInfoList = new List<MpnLinkageTransactionModel>();
            bool isSyvilixBSMAdded = false;
            // FileShare.ReadWrite lets the file be read while another process has it open for
            // writing; a missing file throws and is not caught here.
            using (FileStream fileStream = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, FileShare.ReadWrite))
            {
                using (StreamReader streamReader = new StreamReader(fileStream, Encoding.UTF8))
                {
                    string lineInFile = string.Empty;
                    string[] empnLine;
                    while ((lineInFile = streamReader.ReadLine()) != null)
                    {
                        if (String.IsNullOrWhiteSpace(lineInFile))
                            continue;
                        // The length checks guard the Substring calls; lines starting with // are
                        // comments and lines starting with MPN_ID= are group headers, and both are
                        // skipped.
                        if (lineInFile.Length < 2 || !lineInFile.Substring(0, 2).Equals("//"))
                        {
                            if (lineInFile.Length < 7 || !lineInFile.Substring(0, 7).Equals("MPN_ID="))
                            {
                                bool isParameterInvalid = false;
                                // A row needs at least two tab-separated fields with non-empty CPN
                                // and MPN: "C1\tM1\tV\tD\tX" gives cpn C1, mpn M1, vendor V and
                                // description D and ignores X, while "C1" alone or "\tM1" is
                                // dropped.
                                empnLine = lineInFile.Split('\t');
                                if (empnLine.Length > 1)
                                {
                                    if (String.IsNullOrEmpty(empnLine[0]) || String.IsNullOrEmpty(empnLine[1]))
                                    {
                                        isParameterInvalid = true;
                                    }
                                }

                                if (empnLine.Length > 1 && !isParameterInvalid)
                                {
                                    MpnLinkageTransactionModel emlt = new MpnLinkageTransactionModel();
                                    for (int i = 0; i < empnLine.Count(); i++)
                                    {
                                        switch (i)
                                        {
                                            case 0:
                                                emlt.cpn = empnLine[0];
                                                break;
                                            case 1:
                                                emlt.mpn = empnLine[1];
                                                break;
                                            case 2:
                                                emlt.vendor_name = empnLine[2];
                                                break;
                                            case 3:
                                                emlt.description = empnLine[3];
                                                break;
                                        }
                                    }

                                    // Tracks whether any row already has the VITROXBSM CPN,
                                    // compared case-insensitively, so the default entry below is
                                    // added only when none exists.
                                    if (!isSyvilixBSMAdded)
                                    {
                                        if (String.Equals(emlt.cpn, "vitroxbsm", StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            isSyvilixBSMAdded = true;
                                        }
                                    }

                                    empnInfoList.Add(emlt);
                                }
                            }
                        }

                    }
                }
            }
            if (!isSyvilixBSMAdded)
            {
                empnInfoList.Add(new MpnLinkageTransactionModel()
                {
                    cpn = "VITROXBSM",
                    mpn = "MPN_VITROXBSM"
                });
            }

            return empnInfoList;
        }
        public bool SaveEmpnFile(string filePath)
        {
            try
            {
                // Groups by MPN, because the file is written as one MPN_ID= block per MPN.
                Dictionary<string, List<MpnLinkageTransactionModel>> mapping = new Dictionary<string, List<MpnLinkageTransactionModel>>();
                if (ConvertListToDictionary(out mapping, false))
                {

                    // The dictionary ignores case, so an existing mpn_vitroxbsm group also counts;
                    // the default group is added only to this mapping, not to empnInfoList.
                    if (!mapping.ContainsKey("MPN_VITROXBSM"))
                    {
                        mapping.Add("MPN_VITROXBSM", new List<MpnLinkageTransactionModel>() { new MpnLinkageTransactionModel { cpn = "VITROXBSM", 
                           mpn = "MPN_VITROXBSM"} });
                    }

                    // StreamWriter overwrites any existing file, and any exception while writing
                    // makes the method return false.
                    using (StreamWriter sw = new StreamWriter(filePath))
                    {
                        sw.WriteLine("//MPN_ID=<MPN_INDEX>");
                        sw.WriteLine("//PARTNUMBER\tMPN\tVendorName\tDescription");
                        foreach (KeyValuePair<string, List<MpnLinkageTransactionModel>> kvp in mapping)
                        {
                            //Do not write "Null" mpn into the file
                            string mpnId = kvp.Key;
                            // The comparison is exact and case-sensitive, so a group keyed "NULL"
                            // is still written.
                            if (mpnId == "Null")
                                continue;
                            sw.WriteLine("MPN_ID=" + kvp.Key);

                            foreach (MpnLinkageTransactionModel transactionModel in kvp.Value)
                            {
                                // Rows with a blank or whitespace-only CPN or MPN are left out,
                                // even though their MPN_ID= header line has already been written.
                                if (!String.IsNullOrWhiteSpace(transactionModel.cpn) && !String.IsNullOrWhiteSpace(transactionModel.mpn))
                                {
                                    sw.WriteLine(transactionModel.cpn + "\t" + transactionModel.mpn + "\t" + transactionModel.vendor_name + "\t" + transactionModel.description);
                                }
                            }
                        }
                    }

                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        public void CreateEmpnFileIfNotExist(string program_name)
        {
            // The path is the CAD folder plus the program name with an .empn extension; program
            // "P1" gives P1.empn in that folder.
            string file_path = Path.Combine(V510General.FULL_CAD_PATH, program_name + ".empn");

            if (File.Exists(file_path))
            {
                // An existing file is loaded and then written back below, so it is rewritten in
                // grouped form, with the default entry added if missing.
                ReadEmpnFile(file_path);
            }
            else
            {
                // Without a file, the default entry is appended to whatever the list already
                // holds, and the save below creates the file; the save's result is not checked.
                empnInfoList.Add(new MpnLinkageTransactionModel()
                {
                    cpn = "VITROXBSM",
                    mpn = "MPN_VITROXBSM"
                });
            }

            SaveEmpnFile(file_path);

        }
    }
}
