using RalbeRex.AOI_CEventSet;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;

namespace RalbeRex.Utilities
{
    /// <summary>
    /// 
    /// The purpose of this file is to provide a central location to handle all input/file access functions.
    /// 
    /// </summary>
    public class FileReader
    {
        #region File paths - Readonly parameters

        /// <summary>
        /// The false-call reduction file is read by both FalseCallReduction methods, so both depend
        /// on the same layout.
        /// </summary>
        private static string false_call_reduction_file_path = "C:/drarotix/data/FalseCallReduction.txt";
        private static string barcode_config_file_path = "C://DRAROTIX/config/BarcodeConfig.txt";
        private static string no_panel_file_path = "C://drarotix/nopanel.txt";
        private static string single_barcode_file_path = "C:/drarotix/barcode/singleBarcode.txt";

        #endregion

        #region Public Methods

        /// <summary>
        /// Press the program's plx file and search how many components are programmed in this plx file.
        /// </summary>
        /// <param name="filePath">full path for PLX. Ex: c://DRAROTIX/evtarix/base/test.plx</param>
        /// <param name="total_components">output - total component programmed in plx file</param>
        /// <returns> Returns true/false to determine the output was read successfully</returns>
        public static bool PlxFileReader_GetTotalComponents(string filePath, ref int total_components)
        {
            // Any exception is reported as a warning through the event manager, and the method
            // returns false instead of throwing.
            try
            {
                // The count is reset before the existence check, so a missing file leaves 0 and
                // returns false.
                total_components = 0;
                if (File.Exists(filePath))
                {
                    string plx_content = string.Empty;
                    using (StreamReader reader = new StreamReader(filePath))
                    {
                        while ((plx_content = reader.ReadLine()) != null)
                        {
                            // Only non-empty lines whose first character is 'd' are counted. The
                            // empty check stops plx_content[0] from throwing on blank lines.
                            if (plx_content != "" && plx_content[0] == 'd')
                                total_components++;
                        }
                    }

                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                CEventSetManager.ImplementEvJPGeneralMessageEvent(ex.ToString(), string.Empty, Application.Enum.MessageIndicator.Warning, true);
                return false;
            }
        }

        /// <summary>
        /// This overload also counts omitted components. A 'd' line is counted as omitted when its
        /// fifth space-separated token starts with 'n'.
        /// </summary>
        public static bool PlxFileReader_GetTotalComponents(string filePath, ref int total_components, ref int omit_components)
        {
            try
            {
                total_components = 0;
                omit_components = 0;
                if (File.Exists(filePath))
                {
                    string plx_content = string.Empty;
                    using (StreamReader reader = new StreamReader(filePath))
                    {
                        while ((plx_content = reader.ReadLine()) != null)
                        {
                            if (plx_content != "" && plx_content[0] == 'd')
                            {
                                total_components++;

                                // RemoveEmptyEntries keeps repeated spaces from shifting the token
                                // positions. For "d a b c no", token 4 is "no".
                                string[] splitOmit = plx_content.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                                // Lines with four or fewer tokens are counted as components but
                                // never as omitted.
                                if (splitOmit != null && splitOmit.Count() > 4 && splitOmit[4][0] == 'n')
                                    omit_components++;
                            }

                        }
                    }

                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                CEventSetManager.ImplementEvJPGeneralMessageEvent(ex.ToString(), string.Empty, Application.Enum.MessageIndicator.Warning, true);
                return false;
            }
        }

        /// <summary>
        /// Retrieves the maximum allowed result from the falsecallreduction.txt file.
        /// </summary>
        /// <param name="total_components">Input - total components to be checked.</param>
        /// <param name="max_allowed">Output - result</param>
        /// <returns>True or false to indicate the output was generated successfully.</returns>
        public static bool FalseCallReduction_GetMaxAllowed(int total_components, out int max_allowed)
        {
            // Without a matching range row, max_allowed stays total_components.
            max_allowed = total_components;
            try
            {
                if (File.Exists(false_call_reduction_file_path))
                {
                    using (StreamReader reader = new StreamReader(false_call_reduction_file_path))
                    {
                        string text_line;
                        while ((text_line = reader.ReadLine()) != null)
                        {
                            // Only comma-separated lines are considered, so header lines without a
                            // comma are skipped.
                            if (text_line != "" && text_line.Contains(','))
                            {
                                string[] splitted = text_line.Split(new char[] { ',' });
                                // Rows are checked in file order, and the first whose first column
                                // is at least total_components wins. With rows 100 and 500 and 250
                                // components, the 500 row matches. int.Parse throws on a
                                // non-numeric first column, which ends in the catch and returns
                                // false.
                                if (splitted != null && splitted.Count() > 0 && total_components <= int.Parse(splitted[0]))
                                {
                                    max_allowed = int.Parse(splitted[1]);
                                    return true;
                                }
                            }
                        }
                    }
                }

                // Reached when the file is missing or no row covers total_components.
                return false;
            }
            catch (Exception ex)
            {
                CEventSetManager.ImplementEvJPGeneralMessageEvent(ex.ToString(), string.Empty, Application.Enum.MessageIndicator.Warning, true);
                return false;
            }
        }

        /// <summary>
        /// Retrieves the contents from false call reduction file found at paths c:/drarotix/data/FalseCallReduction.txt
        /// </summary>
        /// <param name="componentCounter">Input - Total component in plx</param>
        /// <param name="consCount">Output - Consecutive Count</param>
        /// <param name="sampleSizeCount">Output - Sample Size Count</param>
        /// <param name="triggerCount">Output - Trigger Count</param>
        /// <param name="maxCount">Output - Max Count</param>
        /// <param name="maxCallCount">Output - Max Call Count</param>
        /// <returns>True or False to indicate the output was retrieved successfully.</returns>
        public static bool FalseCallReduction_GetContent(int componentCounter, ref int consCount, ref int sampleSizeCount,
            ref int triggerCount, ref int maxCount, ref int maxCallCount)
        {
            try
            {
                // The line number is 1-based and counts blank lines too, so the fixed positions
                // below depend on the exact line layout of the file.
                int lineCounter = 0;
                if (File.Exists(false_call_reduction_file_path))
                {
                    using (StreamReader reader = new StreamReader(false_call_reduction_file_path))
                    {
                        string text_line;
                        while ((text_line = reader.ReadLine()) != null)
                        {
                            lineCounter++;

                            if (!string.IsNullOrWhiteSpace(text_line))
                            {
                                if (lineCounter == 1)
                                {
                                    // The value is taken from two characters after the last '=',
                                    // which assumes a "key = value" layout. For "Consecutive = 5"
                                    // this yields "5".
                                    consCount = Convert.ToInt32(text_line.Substring(text_line.LastIndexOf("=") + 2));
                                    continue;
                                }

                                if (lineCounter == 3)
                                {
                                    sampleSizeCount = Convert.ToInt32(text_line.Substring(text_line.LastIndexOf("=") + 2));
                                    continue;
                                }

                                if (lineCounter == 5)
                                {
                                    triggerCount = Convert.ToInt32(text_line.Substring(text_line.LastIndexOf("=") + 2));
                                    continue;
                                }

                                if (lineCounter == 7)
                                {
                                    maxCount = Convert.ToInt32(text_line.Substring(text_line.LastIndexOf("=") + 2));
                                    continue;
                                }

                                // From line 11 on, rows are "range,maxCalls". The first row whose
                                // range is at least componentCounter supplies maxCallCount. Rows
                                // out of ascending order can pick a wider range.
                                if (lineCounter > 10)
                                {
                                    string[] splittedContent = text_line.Split(new char[] { ',' });
                                    if (splittedContent.Count() == 2)
                                    {
                                        int componentRange = Convert.ToInt32(splittedContent[0]);
                                        if (componentCounter <= componentRange)
                                        {
                                            maxCallCount = Convert.ToInt32(splittedContent[1]);
                                            // Stopping at the first match keeps later, larger
                                            // ranges from overwriting the value.
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Returns true whenever the file exists, even if no range row matched. Any
                    // output left unset keeps the caller's value.
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                CEventSetManager.ImplementEvJPGeneralMessageEvent(ex.ToString(), string.Empty, Application.Enum.MessageIndicator.Warning, true);
                return false;
            }
        }

        /// <summary>
        /// Set the lot's content in a file, used for moving the barcode counter to another program
        /// </summary>
        /// <param name="lot_no">Input - lot number</param>
        /// <param name="qc_no">Input - QC number</param>
        /// <param name="c_no">Input - Board number</param>
        /// <returns>True or false to indicate if the changes have been written to file successfully.</returns>
        public static bool BarcodeConfig_SetContent(string lot_no, int qc_no, int c_no)
        {
            try
            {
                // FileMode.Create truncates any existing file, so all three keys are always
                // rewritten together.
                using (FileStream fs = new FileStream(barcode_config_file_path, FileMode.Create, FileAccess.ReadWrite))
                {
                    using (StreamWriter sw = new StreamWriter(fs))
                    {
                        sw.WriteLine("LotNo=" + lot_no); // current board lot no
                        sw.WriteLine("QCNo=" + qc_no);   // current qc no
                        sw.WriteLine("CNo=" + c_no);     // current c no
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                CEventSetManager.ImplementEvJPGeneralMessageEvent(ex.ToString(), string.Empty, Application.Enum.MessageIndicator.Warning, true);
                return false;
            }
        }


        /// <summary>
        /// Get the lot's content in a file. Current lot, QC count, C count. Used to retrieve the barcode content.
        /// </summary>
        /// <param name="lot_no">Output - lot number</param>
        /// <param name="qc_no">Output - QC number</param>
        /// <param name="c_no">Output - board number</param>
        /// <returns>True or false to indicate the output was retrieved successfully.</returns>
        public static bool BarcodeConfig_GetContent(ref string lot_no, ref int qc_no, ref int c_no)
        {
            try
            {
                if (File.Exists(barcode_config_file_path))
                {
                    using (StreamReader reader = new StreamReader(barcode_config_file_path))
                    {
                        string final_barcode_config = string.Empty;
                        while ((final_barcode_config = reader.ReadLine()) != null)
                        {
                            // RemoveEmptyEntries drops a line like "LotNo=" with no value, so the
                            // existing lot_no is kept. Unknown keys are ignored.
                            string[] splitted_setting = final_barcode_config.Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                            if (splitted_setting.Count() >= 2)
                            {
                                switch (splitted_setting[0])
                                {
                                    case "LotNo":
                                        lot_no = splitted_setting[1];
                                        break;
                                    case "QCNo":
                                        // On a parse failure TryParse sets qc_no to 0 rather than
                                        // keeping the previous value. The same applies to c_no.
                                        int.TryParse(splitted_setting[1], out qc_no);
                                        break;
                                    case "CNo":
                                        int.TryParse(splitted_setting[1], out c_no);
                                        break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // On first use a file holding only the default lot is created. qc_no and c_no
                    // keep the caller's values.
                    using (FileStream fs = new FileStream(barcode_config_file_path, FileMode.OpenOrCreate, FileAccess.ReadWrite))
                    {
                        using (StreamWriter sw = new StreamWriter(fs))
                        {
                            sw.WriteLine("LotNo=000000");   // default current board lot no
                        }
                    }
                    lot_no = "000000";
                }

                return true;
            }
            catch (Exception ex)
            {
                CEventSetManager.ImplementEvJPGeneralMessageEvent(ex.ToString(), string.Empty, Application.Enum.MessageIndicator.Warning, true);
                return false;
            }
        }

        /// <summary>
        /// Get the barcode of the single lane machine
        /// </summary>
        /// <param name="single_board_barcode">Output - last found barcode from file</param>
        /// <returns>True or false to indicate the output was retrieved successfully.</returns>
        public static bool SingleBarcode_GetContent(ref string single_board_barcode)
        {
            try
            {
                //singleBarcodefile template
                //barcode:board_id
                single_board_barcode = string.Empty;

                if (File.Exists(single_barcode_file_path))
                {
                    // FileShare.ReadWrite lets the file be read while another process still has it
                    // open for writing.
                    using (FileStream fs = new FileStream(single_barcode_file_path, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite))
                    {
                        using (StreamReader sr = new StreamReader(fs))
                        {
                            string barcode = string.Empty;
                            // Every line is read, and the last non-blank one wins, so the most
                            // recently appended barcode is returned.
                            while ((barcode = sr.ReadLine()) != null)
                            {
                                if (!string.IsNullOrWhiteSpace(barcode))
                                {
                                    single_board_barcode = barcode;
                                }
                            }
                        }
                    }
                }

                // Success means a non-blank barcode was found, so an empty or missing file returns
                // false.
                return !string.IsNullOrWhiteSpace(single_board_barcode);
            }
            catch (Exception ex)
            {
                CEventSetManager.ImplementEvJPGeneralMessageEvent(ex.ToString(), string.Empty, Application.Enum.MessageIndicator.Warning, true);
                return false;
            }
        }

        /// <summary>
        /// Gets the content in the c:/drarotix/data/ExternalTrigFalseCall.txt file
        /// </summary>
        /// <param name="search_pos"></param>
        /// <param name="search_ff_pos"></param>
        /// <param name="msg"></param>
        /// <returns>True or false to indicate the output was retrieved successfully</returns>
        public static bool ExternalBarcode_GetContent(ref int search_pos, ref int search_ff_pos, ref string msg)
        {
            try
            {
                string file_path = "C:/drarotix/data/ExternalTrigFalseCall.txt";
                if (File.Exists(file_path))
                {
                    using (FileStream fs = new FileStream(file_path, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite))
                    {
                        using (StreamReader sr = new StreamReader(fs))
                        {
                            // first check if there is no trigger done
                            bool trigger_done = false;
                            search_pos = 0;
                            search_ff_pos = 0;
                            msg = "";
                            string line = string.Empty;
                            while ((line = sr.ReadLine()) != null)
                            {
                                for (int i = 0; i < 2; i++)// 0 ~ 1(twice- one for fast mode and one for protocol adjustment used by flying probe company)
                                {
                                    if (line != "End")
                                        trigger_done = true;

                                    if (!trigger_done)
                                    {
                                        System.Threading.Thread.Sleep(1000);
                                    }

                                    if (search_ff_pos <= 0)
                                    {
                                        search_ff_pos = line.IndexOf("FF Triggered");
                                    }
                                    if (trigger_done)
                                    {
                                        search_pos = line.IndexOf("msg");
                                        if (search_pos > 0 && string.IsNullOrWhiteSpace(msg))
                                        {
                                            msg = line.Substring(search_pos + 3);
                                        }
                                    }
                                }

                            }

                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CEventSetManager.ImplementEvJPGeneralMessageEvent(ex.ToString(), string.Empty, Application.Enum.MessageIndicator.Warning, true);
            }

            return false;
        }

        /// <summary>
        /// Gets the value from the auto prompt program setting text.
        /// </summary>
        /// <returns>True or false to indicate the program should show the auto prompt program selection window or not.</returns>
        public static bool IsAutoPromptProgramSelection()
        {
            // Only lines starting with "A" and holding exactly two comma-separated fields are
            // used. The first such line decides the result, and only a second field of exactly "1"
            // returns true.
            string barcode_path = "c://drarotix/barcode/AutoSwitchProg.txt";
            if (File.Exists(barcode_path))
            {
                string line = string.Empty;
                using (StreamReader reader = new StreamReader(barcode_path))
                {
                    while ((line = reader.ReadLine()) != null)
                    {
                        if (line.StartsWith("A"))
                        {
                            var isAutoSelectProgramStr = line.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                            if (isAutoSelectProgramStr.Count() == 2)
                            {
                                return isAutoSelectProgramStr[1] == "1";
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Read the quantity indicator to check when to stop production to pop up and call the operator about panel shortage.
        /// </summary>
        /// <param name="quantity">Output - number of panels</param>
        /// <returns>True or false to indicate the output was retrieved successfully.</returns>
        public static bool NoPanel_GetContent(ref int quantity)
        {
            try
            {
                if (File.Exists(no_panel_file_path))
                {
                    using (StreamReader reader = new StreamReader(no_panel_file_path))
                    {
                        // Only the first line is read. A blank or non-numeric line sets quantity
                        // to 0 through TryParse.
                        int.TryParse(reader.ReadLine(), out quantity);
                    }
                }
                else
                {
                    // When the file is missing, the shortage quantity defaults to 10.
                    quantity = 10;
                }

                return true;
            }
            catch (Exception ex)
            {
                CEventSetManager.ImplementEvJPGeneralMessageEvent(ex.ToString(), string.Empty, Application.Enum.MessageIndicator.Warning, true);
                return false;
            }
        }

        /// <summary>
        /// Gets the xy_parms.txt file stage limits - Uptime and Nominal thresholds
        /// </summary>
        /// <param name="x_min_stage_limit">Output - min x</param>
        /// <param name="x_max_stage_limit">Output - max x</param>
        /// <param name="y_min_stage_limit">Output - min y</param>
        /// <param name="y_max_stage_limit">Output - max y</param>
        /// <returns></returns>
        public static bool XYParmsReader_GetLimits(ref int x_min_stage_limit, ref int x_max_stage_limit, ref int y_min_stage_limit, ref int y_max_stage_limit)
        {
            // The data file is restored from the backup copy only when the data file is missing.
            // An existing data file is never overwritten.
            Action<bool> RestoreFileData = (isRestore) =>
            {
                if (!File.Exists("c:\\drarotix\\data\\xy_parms.txt") && File.Exists("c:\\drarotix\\backupData\\xy_parms.txt"))
                {
                    File.Copy("c:\\drarotix\\backupData\\xy_parms.txt", "c:\\drarotix\\data\\xy_parms.txt");
                }
            };

            try
            {
                RestoreFileData(false);

                // OpenOrCreate makes an empty file when neither copy exists. Reading it then finds
                // no stage_limits line and returns false.
                using (FileStream fs = new FileStream("c:\\drarotix\\data\\xy_parms.txt", FileMode.OpenOrCreate, FileAccess.ReadWrite))
                {
                    using (StreamReader reader = new System.IO.StreamReader(fs))
                    {
                        string xy_content = string.Empty;
                        while ((xy_content = reader.ReadLine()) != null)
                        {
                            if (!string.IsNullOrWhiteSpace(xy_content) && xy_content.Contains("stage_limits"))
                            {
                                var content = xy_content.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                                // Exactly five tokens are required: the key followed by x min, x
                                // max, y min and y max. Any other count skips the line.
                                if (content != null && content.Length == 5)
                                {
                                    int.TryParse(content[1], out x_min_stage_limit);
                                    int.TryParse(content[2], out x_max_stage_limit);
                                    int.TryParse(content[3], out y_min_stage_limit);
                                    int.TryParse(content[4], out y_max_stage_limit);
                                    return true;
                                }
                            }
                        }
                    }

                    return false;
                }
            }
            catch (Exception ex)
            {
                RestoreFileData(true);
                CEventSetManager.ImplementEvJPGeneralMessageEvent(ex.ToString(), string.Empty, Application.Enum.MessageIndicator.Warning, true);
                return false;
            }
        }

        /// <summary>
        /// Gets the xy_parms.txt file lane offset info - Uptime and Nominal thresholds
        /// </summary>
        /// <param name="lane_1_x_offset">Output - lane 1 x offset</param>
        /// <param name="lane_1_y_offset">Output - lane 1 y offset</param>
        /// <param name="lane_2_x_offset">Output - lane 2 x offset</param>
        /// <param name="lane_2_y_offset">Output - lane 2 y offset</param>
        /// <returns></returns>
        public static bool XYParmsReader_GetLaneInfo(ref int lane_1_x_offset, ref int lane_1_y_offset, ref int lane_2_x_offset, ref int lane_2_y_offset)
        {
            try
            {
                using (FileStream fs = new FileStream(@"c://drarotix/data/xy_parms.txt", FileMode.OpenOrCreate, FileAccess.ReadWrite))
                {
                    using (StreamReader reader = new System.IO.StreamReader(fs))
                    {
                        string xy_content = string.Empty;
                        while ((xy_content = reader.ReadLine()) != null)
                        {
                            // Any line containing a lowercase 'l' with five tokens is taken,
                            // including a stage_limits line. The first qualifying line in the file
                            // decides the offsets.
                            if (!string.IsNullOrWhiteSpace(xy_content) && xy_content.Contains("l"))
                            {
                                var content = xy_content.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                                if (content != null && content.Length == 5)
                                {
                                    // The token order in the file is lane1 x, lane2 x, lane1 y,
                                    // lane2 y, which is not the order of the parameters.
                                    int.TryParse(content[1], out lane_1_x_offset);
                                    int.TryParse(content[2], out lane_2_x_offset);
                                    int.TryParse(content[3], out lane_1_y_offset);
                                    int.TryParse(content[4], out lane_2_y_offset);
                                    return true;
                                }
                            }
                        }
                    }

                    return false;
                }
            }
            catch (Exception ex)
            {
                CEventSetManager.ImplementEvJPGeneralMessageEvent(ex.ToString(), string.Empty, Application.Enum.MessageIndicator.Warning, true);
                return false;
            }
        }

        /// <summary>
        /// Gets the history log of what programs were merged.
        /// </summary>
        /// <param name="history_filepath">Input - the file path of the log file.</param>
        /// <param name="merged_log">Output - the merge hostiory log informations.</param>
        /// <returns>True or False</returns>
        public static bool ExtractMergeHistoryLog(string history_filepath, out List<Program.MergeHistoryInfo> merged_log)
        {
            // merged_log is null when the file is missing. True is returned only for a non-empty
            // deserialized list.
            merged_log = null;
            if (File.Exists(history_filepath))
            {
                merged_log = JsonManager.JsonSerializer<List<Program.MergeHistoryInfo>>.DeserializeFromFile(history_filepath);
            }

            if (merged_log != null && merged_log.Count > 0)
                return true;

            return false;
        }

        /// <summary>
        /// Gets the historyo log by a list of BOM files.
        /// </summary>
        /// <param name="history_filepath">Input - the file path of the log file.</param>
        /// <param name="bom_files">Input - list of bom files.</param>
        /// <param name="merged_log">Output - the log info</param>
        /// <returns></returns>
        public static bool ExtractMergeHistoryLogByBOM(string history_filepath, List<string> bom_files, out List<Program.MergeHistoryInfo> merged_log)
        {
            merged_log = new List<Program.MergeHistoryInfo>();
            List<Program.MergeHistoryInfo> merged_logs_ref = new List<Program.MergeHistoryInfo>();
            if (File.Exists(history_filepath) && bom_files != null && bom_files.Count > 0)
            {
                merged_logs_ref = JsonManager.JsonSerializer<List<Program.MergeHistoryInfo>>.DeserializeFromFile(history_filepath);

                if (merged_logs_ref != null && merged_logs_ref.Count > 0)
                {
                    foreach (Program.MergeHistoryInfo mergeLogRef in merged_logs_ref)
                    {
                        var selected_mergeBOMList = mergeLogRef.merged_bom.Select(b => b.bom_filename).ToList();
                        if (selected_mergeBOMList.Count == bom_files.Count)
                        {
                            int bomCounter = 0;
                            foreach (string bom in bom_files)
                            {
                                // File names are compared case-insensitively first, and
                                // DirectoryHelper then checks that the full paths match.
                                var idx = selected_mergeBOMList.FindIndex(_ => Path.GetFileName(_.ToLower()) == Path.GetFileName(bom.ToLower()));
                                if (idx != -1 && DirectoryHelper.IsSameFilePath(selected_mergeBOMList[idx], bom))
                                {
                                    bomCounter++;
                                }
                            }

                            // A log entry is added only when every given BOM is matched.
                            if (bomCounter == bom_files.Count)
                                merged_log.Add(mergeLogRef);
                        }
                    }
                }

            }

            if (merged_log != null && merged_log.Count > 0)
                return true;

            return false;
        }

        /// <summary>
        /// Gets the historyo log by a list of BOM files.
        /// </summary>
        /// <param name="history_filepath">Input - the file path of the log file.</param>
        /// <param name="bom_files">Input - list of bom files.</param>
        /// <param name="merged_log">Output - the log info</param>
        /// <returns></returns>
        public static bool ExtractMergeHistoryLogByBOM(string history_filepath, string bom_file, out List<Program.MergeHistoryInfo> merged_log)
        {
            merged_log = new List<Program.MergeHistoryInfo>();
            List<Program.MergeHistoryInfo> merged_logs_ref = new List<Program.MergeHistoryInfo>();
            if (File.Exists(history_filepath) && !string.IsNullOrWhiteSpace(bom_file))
            {
                merged_logs_ref = JsonManager.JsonSerializer<List<Program.MergeHistoryInfo>>.DeserializeFromFile(history_filepath);

                if (merged_logs_ref != null && merged_logs_ref.Count > 0)
                {
                    string lower_bom_file = bom_file.ToLower();
                    foreach (Program.MergeHistoryInfo mergeLogRef in merged_logs_ref)
                    {
                        var selected_mergeBOMList = mergeLogRef.merged_bom.Select(b => b.bom_filename).ToList();
                        if (selected_mergeBOMList.Count == 1)
                        {
                            var idx = selected_mergeBOMList.FindIndex(_ => Path.GetFileName(_.ToLower()) == Path.GetFileName(lower_bom_file));
                            if (idx != -1 && DirectoryHelper.IsSameFilePath(selected_mergeBOMList[idx], bom_file))
                            {
                                merged_log.Add(mergeLogRef);
                            }
                        }
                    }
                }
            }

            if (merged_log != null && merged_log.Count > 0)
                return true;

            return false;
        }

        #endregion
    }
}
