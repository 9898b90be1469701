/*
 * Defines the record kept for one converter export, covering program, user, time, CAD source and
 * template, merged BOM entries, header columns, feature steps and export options, together with
 * the template types it is built from. UpdateProgramGlobalFile reads, updates and rewrites a
 * per-program .global JSON file. LogHistory stamps a record and appends it to a JSON list in a
 * per-CAD history.log, and BackupFiles copies the CAD and BOM files into that same history folder.
 * SaveSkipFile writes a .skip text file beside the program. Every file method except SaveSkipFile
 * catches exceptions and shows them in a message box instead of throwing.
 */
using RalbeRex.JsonManager;
using RalbeRex.V510;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;

namespace RalbeRex.Program
{
    public class MergeHistoryInfo
    {
        public String program_name { get; set; }
        public String user { get; set; }
        public String export_datetime { get; set; }

        //cad information
        public String cad_filename { get; set; }
        public String cad_sheetname { get; set; }
        public ConverterTemplate cad_template { get; set; }

        //merged bom information
        public List<BOMHistoryInfo> merged_bom { get; set; }

        //output header template - column template
        public List<String> header_template { get; set; }

        //feature sequence
        public List<GenericConvertorFeature> feature_sequence = new List<GenericConvertorFeature>();

        //export mode
        public Dictionary<string, object> export_mode = new Dictionary<string, object>();

        /// <summary>
        /// Gives every member a non-null value, replacing the lists already created by the field
        /// initializers; export_datetime stays empty until LogHistory stamps it.
        /// </summary>
        public MergeHistoryInfo()
        {
            this.program_name = String.Empty;
            this.user = String.Empty;
            this.cad_filename = String.Empty;
            this.cad_sheetname = String.Empty;
            this.cad_template = new ConverterTemplate();
            this.merged_bom = new List<BOMHistoryInfo>();
            this.header_template = new List<string>();
            this.feature_sequence = new List<GenericConvertorFeature>();
            this.export_datetime = String.Empty;
            this.export_mode = new Dictionary<string, object>();
        }

        /// <summary>
        /// Shallow copy: cad_template, merged_bom, header_template, feature_sequence and
        /// export_mode are the same objects in both records, so changing their contents through one
        /// record changes the other; BOMHistoryInfo.Clone is not applied to the BOM entries.
        /// </summary>
        public MergeHistoryInfo Clone()
        {
            return new MergeHistoryInfo()
            {
                program_name = this.program_name,
                user = this.user,
                cad_filename = this.cad_filename,
                cad_sheetname = this.cad_sheetname,
                cad_template = this.cad_template,
                merged_bom = this.merged_bom,
                header_template = this.header_template,
                feature_sequence = this.feature_sequence,
                export_datetime = this.export_datetime,
                export_mode = this.export_mode
            };
        }

        /// <summary>
        /// Writes the five options under fixed keys and overwrites any values from an earlier call;
        /// because the values are stored as object, readers must cast them back to bool, string or
        /// List&lt;ChangedContent&gt;.
        /// </summary>
        public void SetExportMode(Boolean _act_as_skip,
                                 Boolean _ignore_list,
                                 Boolean _overwrite_all,
                                 String _new_part_num,
                                 List<ChangedContent> _content)
        {
            this.export_mode["act_as_skip"] = _act_as_skip;
            this.export_mode["ignore_list"] = _ignore_list;
            this.export_mode["overwrite_all"] = _overwrite_all;
            this.export_mode["new_part_num"] = _new_part_num;
            this.export_mode["content"] = _content;
        }

        /// <summary>
        /// Builds one key per merged BOM entry by joining root_path and bom_filename with a
        /// backslash. exclude_extension reduces the key to the bare file name, dropping the root as
        /// well: root "R" with file "Lot1.csv" gives "R\Lot1.csv", "Lot1" with exclude_extension,
        /// and "lot1" with both flags. ToLower uses the current culture.
        /// </summary>
        public List<String> GetMergedBOMFullPathKeys(String root_path,
                                                     Boolean exclude_extension,
                                                     Boolean convert_to_lower)
        {
            List<String> list_keys = new List<string>();
            for (int i = 0; i < this.merged_bom.Count; i++)
            {
                var key = root_path + "\\" + this.merged_bom[i].bom_filename;
                if (exclude_extension)
                {
                    key = Path.GetFileNameWithoutExtension(key);
                }
                if (convert_to_lower)
                {
                    key = key.ToLower();
                }
                list_keys.Add(key);
            }
            return list_keys;
        }

        #region ProgramGlobal

        public ProgramGlobalDetailData UpdateProgramGlobalFile(String bom_name_for_global,
                                                               String program_name_no_ext,
                                                               String cad_file_name_no_ext)
        {
            // global_info is never null on return: this fresh object stays if reading throws, and
            // a null result from deserializing is replaced below.
            ProgramGlobalDetailData global_info = new ProgramGlobalDetailData(program_name_no_ext);
            try
            {
                //prepare global folder
                String global_folder = "C://cpi/cad/";
                // The file is named after the program without its extension, so programs with the
                // same base name share one .global file.
                String global_path = Path.Combine(global_folder, program_name_no_ext + ".global");
                if (!Directory.Exists(global_folder))
                {
                    Directory.CreateDirectory(global_folder);
                }

                if (File.Exists(global_path))
                {
                    global_info = JsonSerializer<ProgramGlobalDetailData>.DeserializeFromFile(global_path);
                }

                if (global_info == null)
                {
                    global_info = new ProgramGlobalDetailData(program_name_no_ext);
                }

                // The CAD name is overwritten on every call, while current_lot keeps its stored
                // value when no BOM name is given.
                global_info.masted_cad = cad_file_name_no_ext;
                if (!String.IsNullOrEmpty(bom_name_for_global))
                {
                    global_info.current_lot = bom_name_for_global;
                }

                // Writes the whole object back, replacing the previous file content.
                JsonSerializer<ProgramGlobalDetailData>.SerializeToFile(global_info, global_path);
            }
            catch (Exception e)
            {
                // The error is shown and not rethrown, and the caller still receives global_info
                // with whatever changes were made before the failure.
                MessageBox.Show(e.ToString());
            }

            return global_info;
        }

        #endregion ProgramGlobal

        #region Backup

        /// <summary>
        /// Stamps program_name, user and export_datetime on the caller's record before saving, so
        /// the caller sees these values even if writing the log fails.
        /// </summary>
        public void LogHistory(ref MergeHistoryInfo log_info, string program, string user, string cad_filepath)
        {
            try
            {
                log_info.program_name = Path.GetFileNameWithoutExtension(program);
                log_info.user = user;
                // The month abbreviation comes from the current culture and the hour uses a
                // 24-hour clock; the result is stored as text, not as a DateTime.
                String export_datetime_format = "dd-MMM-yyyy HH:mm:ss";
                String export_datetime = DateTime.Now.ToString(export_datetime_format);
                log_info.export_datetime = export_datetime;

                //add to history begin
                String history_folder = Path.Combine("C://cpi/jetpower/generic_converter/history/", Path.GetFileNameWithoutExtension(cad_filepath));
                // History is grouped by CAD file name without extension, which is the same folder
                // that BackupFiles copies into.
                if (!Directory.Exists(history_folder))
                {
                    Directory.CreateDirectory(history_folder);
                }

                String history_path = Path.Combine(history_folder, "history.log");
                List<MergeHistoryInfo> list_history;
                if (File.Exists(history_path))
                {
                    // The whole list is read, extended by this record and written back. If the
                    // file deserializes to null, it is overwritten with a list holding only this
                    // record. If deserializing throws, nothing is written and the message box
                    // shows the error.
                    list_history = JsonSerializer<List<MergeHistoryInfo>>.DeserializeFromFile(history_path);
                    if (list_history != null)
                    {
                        list_history.Add(log_info);

                        JsonSerializer<List<MergeHistoryInfo>>.SerializeToFile(list_history, history_path);
                    }
                    else
                    {
                        JsonSerializer<List<MergeHistoryInfo>>.SerializeToFile(new List<MergeHistoryInfo>() { log_info }, history_path);
                    }
                }
                else
                {
                    JsonSerializer<List<MergeHistoryInfo>>.SerializeToFile(new List<MergeHistoryInfo>() { log_info }, history_path);
                }
                //add to history end
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        /// <summary>
        /// The CAD file is copied only when it is not already in the history folder, so the first
        /// copy is kept. BOM files are copied with overwrite, so each backup replaces BOMs of the
        /// same name. An exception on any file stops the remaining copies.
        /// </summary>
        public void BackupFiles(string cad_filepath, List<string> bom_filepaths)
        {
            try
            {
                String cad_file_name = Path.GetFileNameWithoutExtension(cad_filepath);
                String history_folder = Path.Combine("C://cpi/jetpower/generic_converter/history/", cad_file_name);
                if (!Directory.Exists(history_folder))
                {
                    Directory.CreateDirectory(history_folder);
                }

                // if not exists, copy cad file to history
                if (!File.Exists(Path.Combine("C://cpi/jetpower/generic_converter/history/", cad_file_name, Path.GetFileName(cad_filepath))))
                {
                    // The existence check above builds the same destination path, so copying with
                    // overwrite false does not hit an existing file.
                    File.Copy(cad_filepath, Path.Combine(history_folder, Path.GetFileName(cad_filepath)), false);
                }

                // copy bom files
                foreach (String bom_filepath in bom_filepaths)
                {
                    File.Copy(bom_filepath, Path.Combine(history_folder, Path.GetFileName(bom_filepath)), true);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        #endregion Backup

        #region Skip_File

        /// <summary>
        /// Writes one line per component to &lt;program name&gt;.skip in the program's folder and
        /// replaces any existing file. Exceptions are not caught here, unlike in the other file
        /// methods.
        /// </summary>
        public void SaveSkipFile(string program_path, List<Plx.PlxComponentViewModel> _skip_compVm_list)
        {
            String current_directory = Path.GetDirectoryName(program_path);
            String filename = Path.GetFileNameWithoutExtension(program_path);
            using (var sw = new StreamWriter(Path.Combine(current_directory, filename + ".skip")))
            {
                foreach (var item in _skip_compVm_list)
                {
                    // The board id and a colon are prefixed to each reference designator, except
                    // designators containing "barcode", which use ReferenceDesignatorRaw instead.
                    String boardPrefixRefDes = item.BoardId + ":";
                    // The "d" line holds X, Y, designator, device type, orientation, part number,
                    // machine, second designator and shape, separated by single spaces; the "D"
                    // format used for X, Y and Orientation is accepted by .NET only for integral
                    // and enum values.
                    var strdata = String.Format("d {0} {1} {2} {3} {4} {5} {6} {7} {8}",
                        item.X.ToString("D"),
                        item.Y.ToString("D"),
                        item.ReferenceDesignator.Contains("barcode") ? item.ReferenceDesignatorRaw : boardPrefixRefDes + item.ReferenceDesignator,
                        item.DeviceType,
                        item.Orientation.ToString("D"),
                        item.PartNumber,
                        item.Machine,
                        item.ReferenceDesignator2.Contains("barcode") ? item.ReferenceDesignatorRaw : boardPrefixRefDes + item.ReferenceDesignator2,
                        item.Shape);


                    // Wraps the "d" line. The designator is padded on the left side to 8
                    // characters, then "0 X" and the "d" line follow inside angle brackets with a
                    // space before ">". Designator "1:R5" gives "s 1:R5" followed by seven spaces
                    // and "0 X <d ... >". Longer designators are not cut and push the rest to the
                    // right.
                    var strdataSkipLine = String.Format("s {0,-8}   0 X <{1} >",
                                                        item.ReferenceDesignator.Contains("barcode") ? item.ReferenceDesignatorRaw : boardPrefixRefDes + item.ReferenceDesignator,
                                                        strdata);

                    // Each component produces only the wrapped skip line; the bare "d" line is not
                    // written on its own.
                    sw.WriteLine(strdataSkipLine);
                }
            }
        }

        #endregion Skip_File
    }

    /// <summary>
    /// One part-number change for one reference designator; a list of these is stored under the
    /// "content" export-mode key.
    /// </summary>
    public struct ChangedContent
    {
        public String ref_des { get; set; }
        public String ori_partnum { get; set; }
        public String changed_partnum { get; set; }
    }

    /// <summary>
    /// feature_info is untyped, so code that reads it must cast it to whatever type was stored for
    /// that feature name.
    /// </summary>
    public class GenericConvertorFeature
    {
        public string feature_name;
        public object feature_info;

        public GenericConvertorFeature(String _feature_name, object _feature_info)
        {
            this.feature_name = _feature_name;
            this.feature_info = _feature_info;
        }
    }

    #region ConverterTemplate

    /// <summary>
    /// Bundles the separator, skip and layer settings stored as cad_template; each part starts from
    /// its parameterless defaults, so none is null.
    /// </summary>
    public class ConverterTemplate
    {
        public SeparatorTemplate cad_separator;
        public SkipTemplate skip;
        public LayerTemplate layer;

        public ConverterTemplate()
        {
            cad_separator = new SeparatorTemplate();
            skip = new SkipTemplate();
            layer = new LayerTemplate();
        }
    }

    #region ProgramSetting.Converter.Template

    public class SeparatorTemplate
    {
        public List<Char> separator_list;
        public Boolean remove_empty_entry;

        /// <summary>
        /// Defaults to no separator characters, with empty entries removed.
        /// </summary>
        public SeparatorTemplate()
        {
            this.separator_list = new List<Char>();
            this.remove_empty_entry = true;
        }

        public SeparatorTemplate(List<Char> _separator_list, Boolean _remove_empty_entry)
        {
            this.separator_list = _separator_list;
            this.remove_empty_entry = _remove_empty_entry;
        }

        /// <summary>
        /// Nested inside SeparatorTemplate, so its full name is
        /// SeparatorTemplate.BomSeparatorTemplate; its constructors assign the inherited fields
        /// again after the implicit base default constructor has run.
        /// </summary>
        public class BomSeparatorTemplate : SeparatorTemplate
        {
            public String file_name;
            public String sheet_name;

            public BomSeparatorTemplate()
            {
                this.separator_list = new List<Char>();
                this.remove_empty_entry = true;
                this.file_name = String.Empty;
                this.sheet_name = String.Empty;
            }

            public BomSeparatorTemplate(List<Char> _separator_list,
                                        Boolean _remove_empty_entry,
                                        String _file_name,
                                        String _sheet_name)
            {
                this.separator_list = _separator_list;
                this.remove_empty_entry = _remove_empty_entry;
                this.file_name = _file_name;
                this.sheet_name = _sheet_name;
            }
        }
    }

    public class SkipTemplate
    {
        public int first;
        public int last;
        public String text;

        /// <summary>
        /// Both indexes start at 0 and the text starts empty.
        /// </summary>
        public SkipTemplate()
        {
            this.first = 0;
            this.last = 0;
            this.text = String.Empty;
        }

        public SkipTemplate(int _first, int _last, String _text)
        {
            this.first = _first;
            this.last = _last;
            this.text = _text;
        }
    }

    public class LayerTemplate
    {
        public String top;
        public String bottom;
        public int layer_col_index;

        /// <summary>
        /// Defaults point layer_col_index at column 0, with empty top and bottom strings.
        /// </summary>
        public LayerTemplate()
        {
            this.top = string.Empty;
            this.bottom = string.Empty;
            this.layer_col_index = 0;
        }

        public LayerTemplate(String _top, String _bottom, int _layer_col_index)
        {
            this.top = _top;
            this.bottom = _bottom;
            this.layer_col_index = _layer_col_index;
        }
    }

    // converter history info
    public class BOMHistoryInfo
    {
        public String bom_filename;
        public String sheet_name;
        public SeparatorTemplate bom_separator;
        public int start_index;
        public int end_index;

        /// <summary>
        /// Starts with a default SeparatorTemplate and both indexes at 0.
        /// </summary>
        public BOMHistoryInfo()
        {
            this.bom_filename = String.Empty;
            this.sheet_name = String.Empty;
            this.bom_separator = new SeparatorTemplate();
            this.start_index = this.end_index = 0;
        }

        /// <summary>
        /// Copies the file name, sheet and both indexes but not bom_separator, so the clone holds a
        /// fresh default SeparatorTemplate from the constructor instead of this entry's separators.
        /// </summary>
        public BOMHistoryInfo Clone()
        {
            return new BOMHistoryInfo()
            {
                bom_filename = this.bom_filename,
                sheet_name = this.sheet_name,
                start_index = this.start_index,
                end_index = this.end_index
            };
        }
    }

    #endregion ProgramSetting.Converter.Template

    #region Converter.Template

    // generic_convert_template
    public class MergeTemplate
    {
        public int bom_ref_des_col_index;
        public int merged_with_ref_des_col_index;
        public int bom_start_index;
        public String bom_file_name;
        public String bom_sheet_name;

        /// <summary>
        /// All three indexes start at -1, unlike the 0 defaults elsewhere in this file, so a
        /// default template can be told apart from one that points at index 0.
        /// </summary>
        public MergeTemplate()
        {
            this.bom_ref_des_col_index = -1;
            this.merged_with_ref_des_col_index = -1;
            this.bom_start_index = -1;

            this.bom_file_name = String.Empty;
            this.bom_sheet_name = String.Empty;
        }

        public MergeTemplate(int _bom_ref_des_col_index,
                            int _merged_with_ref_des_col_index,
                            int _bom_start_index,
                            String _bom_file_name,
                            String _bom_sheet_name)
        {
            this.bom_ref_des_col_index = _bom_ref_des_col_index;
            this.merged_with_ref_des_col_index = _merged_with_ref_des_col_index;
            this.bom_start_index = _bom_start_index;

            this.bom_file_name = _bom_file_name;
            this.bom_sheet_name = _bom_sheet_name;
        }
    }

    // extractFieldFunction
    public class ExtractBoardTemplate
    {
        public Boolean is_ref_des_field { get; set; }
        public String separator { get; set; }
        public Boolean is_front { get; set; }
        public Boolean keep_board_id_in_field { get; set; }
        public Boolean board_no_col_exists { get; set; }
        public int convert_field_col_index { get; set; }
        public int board_no_col_index { get; set; }

        public String file_name { get; set; }
        public String sheet_name { get; set; }

        /// <summary>
        /// Sets only four properties; board_no_col_exists, both column indexes and the file and
        /// sheet names keep their defaults of false, 0 and null until assigned.
        /// </summary>
        public ExtractBoardTemplate(Boolean isRefDesField,
                                     String sSeparator,
                                     Boolean isFront,
                                     Boolean keepBoardIDinField)
        {
            this.is_ref_des_field = isRefDesField;
            this.separator = sSeparator;
            this.is_front = isFront;
            this.keep_board_id_in_field = keepBoardIDinField;
        }
    }

    // renameRefDes
    public class RenameRefDesTemplate
    {
        public String find_string { get; set; }
        public String replace_string { get; set; }
        public int ref_des_col_index { get; set; }

        /// <summary>
        /// ref_des_col_index is not set here and stays 0 until assigned.
        /// </summary>
        public RenameRefDesTemplate(String m_find_string,
                        String m_replace_string)
        {
            this.find_string = m_find_string;
            this.replace_string = m_replace_string;
        }
    }

    public class EBoardIDExtraction
    {
        public List<ExtractBoardTemplate> extract_template { get; set; }

        /// <summary>
        /// Starts with an empty list, so code that adds templates needs no null check.
        /// </summary>
        public EBoardIDExtraction()
        {
            this.extract_template = new List<ExtractBoardTemplate>();
        }
    }

    public class ERenameRefDes
    {
        public List<RenameRefDesTemplate> rename_template { get; set; }

        /// <summary>
        /// Starts with an empty list of rename templates.
        /// </summary>
        public ERenameRefDes()
        {
            this.rename_template = new List<RenameRefDesTemplate>();
        }
    }

    #endregion Converter.Template
}

#endregion ConverterTemplate
