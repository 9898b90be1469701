/*
 * Reads and writes machine-wide settings under HKEY_LOCAL_MACHINE and defines a catalogue of
 * per-feature key paths that switch to the Wow6432Node subtree when the operating system is
 * 64-bit. ReadValue, WriteValue and QueryValueType go through Registry.LocalMachine, the process's
 * default registry view. ReadBaseValue, WriteBaseValue and DeleteKey go through a shared static
 * key opened once with an explicit view matching the OS bitness. Every read opens the path, or
 * creates it when it is absent, and confirms the value name exists before fetching and parsing it.
 * The overloads that take a default fall back to it and write it back through WriteValue, so the
 * first read of a missing setting seeds the registry.
 */
using System;
using System.Linq;
using Microsoft.Win32;

namespace RalbeRex.Utilities
{
    /// <summary>
    /// All members are static, and the two static fields below are initialized once, when the type
    /// is first used.
    /// </summary>
    public class RegistryManager
    {
        #region DEFINIION
        //for getting correct 64bit machine hive access
        static RegistryView reg_view = Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32;
        /// <summary>
        /// Shared by ReadBaseValue, WriteBaseValue and DeleteKey for the life of the process;
        /// because the view is explicit, their paths are resolved in that view rather than in the
        /// default one that Registry.LocalMachine uses.
        /// </summary>
        static RegistryKey REG_KEY_LOCAL_MACHINE = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, reg_view);

        //for each project
        public const string REG_JETPOWER_PATH = @"SOFTWARE\\SyviLix\\JetPower\\";
        /// <summary>
        /// Each path property is evaluated again on every access; on a 64-bit OS it inserts
        /// Wow6432Node after SOFTWARE, so this one becomes
        /// SOFTWARE\Wow6432Node\BelbeTo\GS-1\GUISettings\.
        /// </summary>
        public static string REG_GUISETTINGS_PATH { get { return !Environment.Is64BitOperatingSystem ? @"SOFTWARE\BelbeTo\GS-1\GUISettings\" : @"SOFTWARE\Wow6432Node\BelbeTo\GS-1\GUISettings\"; } }
        public static string REG_USERS_PATH { get { return !Environment.Is64BitOperatingSystem ? @"SOFTWARE\BelbeTo\GS-1\Users\" : @"SOFTWARE\Wow6432Node\BelbeTo\GS-1\Users\"; } }
        public static string REG_BARCODE_PATH
        {
            get
            {
                return !Environment.Is64BitOperatingSystem ? @"SOFTWARE\BelbeTo\GS-1\Barcode\" : @"SOFTWARE\Wow6432Node\BelbeTo\GS-1\Barcode\";
            }
        }        
        public static string REG_MACHINE_IO_PATH { get { return !Environment.Is64BitOperatingSystem ? @"SOFTWARE\BelbeTo\GS-1\MachineIO\" : @"SOFTWARE\Wow6432Node\BelbeTo\GS-1\MachineIO\"; } }
        public static string REG_BELBETO { get { return !Environment.Is64BitOperatingSystem ? @"SOFTWARE\BelbeTo\" : @"SOFTWARE\Wow6432Node\BelbeTo\"; } }
        /// <summary>
        /// The WOW6432Node spelling here and in later paths differs only in case; registry key
        /// names are case-insensitive, so it resolves to the same key as Wow6432Node.
        /// </summary>
        public static string REG_AIENGINE { get { return !Environment.Is64BitOperatingSystem ? @"SOFTWARE\BelbeTo\GS-1\AiEngine\" : @"SOFTWARE\WOW6432Node\BelbeTo\GS-1\AiEngine\"; } }
        public static string REG_FRAMESTORE { get { return !Environment.Is64BitOperatingSystem ? @"SOFTWARE\BelbeTo\GS-1\FrameStore\" : @"SOFTWARE\Wow6432Node\BelbeTo\GS-1\FrameStore\"; } }
        public static string REG_CONVERSION3D_PATH { get { return !Environment.Is64BitOperatingSystem ? @"SOFTWARE\BelbeTo\GS-1\Alg\Conversion3D\" : @"SOFTWARE\Wow6432Node\BelbeTo\GS-1\Alg\Conversion3D\"; } }
        public static string REG_PREFLOWSETTINGS_PATH { get { return !Environment.Is64BitOperatingSystem ? @"SOFTWARE\BelbeTo\GS-1\Alg\PreReflowSettings\" : @"SOFTWARE\Wow6432Node\BelbeTo\GS-1\Alg\PreReflowSettings\"; } }
        public static string REG_OCV_PATH { get { return !Environment.Is64BitOperatingSystem ? @"SOFTWARE\BelbeTo\GS-1\Alg\OCV\" : @"SOFTWARE\Wow6432Node\BelbeTo\GS-1\Alg\OCV\"; } }
        public static string REG_VITROXOCVWARNINGMSG { get { return !Environment.Is64BitOperatingSystem ? @"SOFTWARE\SyvilixOCVWarningMsg\" : @"SOFTWARE\Wow6432Node\SyvilixOCVWarningMsg\"; } }
        public static string REG_VITROXOCI { get { return !Environment.Is64BitOperatingSystem ? @"SOFTWARE\SyvilixOCI\" : @"SOFTWARE\Wow6432Node\SyvilixOCI\"; } }
        /// <summary>
        /// This path and REG_SJ10_PATH have no Wow6432Node variant and are returned unchanged on
        /// either OS.
        /// </summary>
        public static string REG_TRAININGASSISTANT_SJ10_PATH { get { return @"SOFTWARE\VB and VBA Program Settings\BelbeTo\SJ-10\Training Assistant\"; } }
        /// <summary>
        /// Resolves to the same path as REG_ALG_UNPOP below, so either name reads and writes the
        /// same key.
        /// </summary>
        public static string REG_UNPOP_PATH { get { return !Environment.Is64BitOperatingSystem ? @"SOFTWARE\BelbeTo\GS-1\Alg\Unpop\" : @"SOFTWARE\Wow6432Node\BelbeTo\GS-1\Alg\Unpop\"; } }
        public static string REG_XYTABLE_PATH { get { return !Environment.Is64BitOperatingSystem ? @"SOFTWARE\BelbeTo\GS-1\XYTable\" : @"SOFTWARE\Wow6432Node\BelbeTo\GS-1\XYTable\"; } }
        public static string REG_SJ10_PATH { get { return @"SOFTWARE\VB and VBA Program Settings\BelbeTo\SJ-10\"; } }
        public static string REG_AUTOWIDTH { get { return !Environment.Is64BitOperatingSystem ? @"SOFTWARE\BelbeTo\AutoWidth\" : @"SOFTWARE\Wow6432Node\BelbeTo\AutoWidth\"; } }
        public static string REG_PROJECTORS { get { return !Environment.Is64BitOperatingSystem ? @"SOFTWARE\BelbeTo\GS-1\Projectors\" : @"SOFTWARE\Wow6432Node\BelbeTo\GS-1\Projectors\"; } }
        public static string REG_MACHINEIO_DEFAULT { get { return !Environment.Is64BitOperatingSystem ? @"SOFTWARE\BelbeTo\GS-1\MachineIO\default\" : @"SOFTWARE\Wow6432Node\BelbeTo\GS-1\MachineIO\default\"; } }
        public static string REG_LONGBOARDINSPECTION { get { return !Environment.Is64BitOperatingSystem ? @"SOFTWARE\BelbeTo\GS-1\LongBoardInspection\" : @"SOFTWARE\Wow6432Node\BelbeTo\GS-1\LongBoardInspection\"; } }
        public static string REG_ENHANCEDERRORIMAGES { get { return !Environment.Is64BitOperatingSystem ? @"SOFTWARE\BelbeTo\GS-1\EnhancedErrorImages\" : @"SOFTWARE\Wow6432Node\BelbeTo\GS-1\EnhancedErrorImages\"; } }
        public static string REG_DISPLAY { get { return !Environment.Is64BitOperatingSystem ? @"SOFTWARE\BelbeTo\GS-1\Display\" : @"SOFTWARE\Wow6432Node\BelbeTo\GS-1\Display\"; } }
        public static string REG_VONE { get { return !Environment.Is64BitOperatingSystem ? @"SOFTWARE\BelbeTo\GS-1\VOne\" : @"SOFTWARE\Wow6432Node\BelbeTo\GS-1\VOne\"; } }
        public static string REG_GS1_Rest { get { return !Environment.Is64BitOperatingSystem ? @"SOFTWARE\BelbeTo\GS-1\Rest\" : @"SOFTWARE\Wow6432Node\BelbeTo\GS-1\Rest\"; } }
        /// <summary>
        /// Unlike most paths here, this one and REG_GS1_LIGHTINGCONTROLLER have no trailing
        /// backslash, so a subkey name appended to them needs its own separator.
        /// </summary>
        public static string REG_GS1_BLOCKSKIPBYPROGRAM { get { return !Environment.Is64BitOperatingSystem ? @"Software\BelbeTo\GS-1\BlockSkipByProgram" : @"Software\Wow6432Node\BelbeTo\GS-1\BlockSkipByProgram"; } }
        public static string REG_GS1_LIGHTINGCONTROLLER { get { return !Environment.Is64BitOperatingSystem ? @"Software\BelbeTo\GS-1\LightingController" : @"Software\Wow6432Node\BelbeTo\GS-1\LightingController"; } }
        public static string REG_GS1_MACHINETYPE { get { return !Environment.Is64BitOperatingSystem ? @"SOFTWARE\BelbeTo\GS-1\MachineType\" : @"SOFTWARE\Wow6432Node\BelbeTo\GS-1\MachineType\"; } }
        public static string REG_GS1_SJSERIES { get { return !Environment.Is64BitOperatingSystem ? @"SOFTWARE\BelbeTo\GS-1\SJSeries\" : @"SOFTWARE\Wow6432Node\BelbeTo\GS-1\SJSeries\"; } }
        public static string REG_FRAMEWORK_VIRTUAL { get { return !Environment.Is64BitOperatingSystem ? @"SOFTWARE\BelbeTo\GS-1\FrameStore\Virtual\" : @"SOFTWARE\WOW6432Node\BelbeTo\GS-1\FrameStore\Virtual\"; } }
        public static string REG_COMM_PATH { get { return !Environment.Is64BitOperatingSystem ? @"SOFTWARE\BelbeTo\GS-1\Comm\" : @"SOFTWARE\WOW6432Node\BelbeTo\GS-1\Comm\"; } }
        public static string REG_ALG_GAP { get { return !Environment.Is64BitOperatingSystem ? @"SOFTWARE\BelbeTo\GS-1\Alg\GAP\" : @"SOFTWARE\WOW6432Node\BelbeTo\GS-1\Alg\GAP\"; } }
        public static string REG_ALG_UNPOP { get { return !Environment.Is64BitOperatingSystem ? @"SOFTWARE\BelbeTo\GS-1\Alg\Unpop\" : @"SOFTWARE\WOW6432Node\BelbeTo\GS-1\Alg\Unpop\"; } }
        public static string REG_MCCONTROL { get { return !Environment.Is64BitOperatingSystem ? @"SOFTWARE\BelbeTo\GS-1\MCControl\" : @"SOFTWARE\WOW6432Node\BelbeTo\GS-1\MCControl\"; } }
        /// <summary>
        /// Has no Wow6432Node variant and is the same on a 32-bit or 64-bit OS.
        /// </summary>
        public static string REG_SYVILIX_AUTOIMAGEUPLOADER { get { return @"SOFTWARE\SyviLix\AutoImageUploader\"; } }
        public static string REG_VLIB_PATH { get { return !Environment.Is64BitOperatingSystem ? @"SOFTWARE\BelbeTo\GS-1\VLibrary\" : @"SOFTWARE\Wow6432Node\BelbeTo\GS-1\VLibrary\"; } }
        public static string REG_ALG_PATH { get { return (!Environment.Is64BitOperatingSystem ? @"SOFTWARE\BelbeTo\GS-1\Alg\" : @"SOFTWARE\Wow6432Node\BelbeTo\GS-1\Alg\"); } }


        #endregion

        #region "Public Function"
        /// <summary>
        /// Returns true only when the named value exists and its text parses as an int: a DWORD 5
        /// turns into "5" and yields 5, while a string "abc" yields false with Value 0. Because
        /// opening falls back to CreateSubKey, reading a missing path creates it, and that needs
        /// write access to HKLM; any exception is logged and reported as false rather than thrown.
        /// </summary>
        public static bool ReadValue(string RegPath, string Key, out int Value)
        {
            try
            {
                RegistryKey REG_KEY = Registry.LocalMachine.OpenSubKey(RegPath) ?? Registry.LocalMachine.CreateSubKey(RegPath);
                string[] REG_ARR_SUBKEY = REG_KEY.GetValueNames();
                // Both sides are lowercased, so a Key of "Timeout" matches a stored "TIMEOUT"; a
                // key that holds no values fails here before GetValue is tried.
                if (REG_ARR_SUBKEY != null && (REG_ARR_SUBKEY.Count() > 0) && (REG_ARR_SUBKEY.ToList().Exists(x => x.ToLower() == Key.ToLower())))
                {
                    object obj = REG_KEY.GetValue(Key);
                    if (obj != null && int.TryParse(obj.ToString(), out Value))
                        return true;
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteInternalExceptionLog(ex.ToString());
            }

            // Fail
            Value = 0;
            return false;
        }
        /// <summary>
        /// Does the same lookup as the overload above, but every failure, a logged exception
        /// included, ends by writing default_value to the path and returning it. The result stays
        /// false even then, so true means the stored value was used: with the value absent and a
        /// default of 10, the first call stores DWORD 10 and returns false with 10, and a later
        /// call returns true with 10.
        /// </summary>
        public static bool ReadValue(string RegPath, string Key, int default_value, out int Value)
        {
            try
            {
                RegistryKey REG_KEY = Registry.LocalMachine.OpenSubKey(RegPath) ?? Registry.LocalMachine.CreateSubKey(RegPath);
                string[] REG_ARR_SUBKEY = REG_KEY.GetValueNames();
                if (REG_ARR_SUBKEY != null && (REG_ARR_SUBKEY.Count() > 0) && (REG_ARR_SUBKEY.ToList().Exists(x => x.ToLower() == Key.ToLower())))
                {
                    object obj = REG_KEY.GetValue(Key);
                    if (obj != null && int.TryParse(obj.ToString(), out Value))
                        return true;
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteInternalExceptionLog(ex.ToString());
            }

            // Write Back
            WriteValue(RegPath, Key, default_value);

            // Fail
            Value = default_value;
            return false;
        }


        /// <summary>
        /// A value that is missing, null or only whitespace counts as absent and gives false with
        /// an empty string. Any value kind is read through ToString, so a DWORD 7 comes back as
        /// "7".
        /// </summary>
        public static bool ReadValue(string RegPath, string Key, out string Value)
        {
            try
            {
                RegistryKey REG_KEY = Registry.LocalMachine.OpenSubKey(RegPath) ?? Registry.LocalMachine.CreateSubKey(RegPath);
                string[] REG_ARR_SUBKEY = REG_KEY.GetValueNames();
                if (REG_ARR_SUBKEY != null && (REG_ARR_SUBKEY.Count() > 0) && (REG_ARR_SUBKEY.ToList().Exists(x => x.ToLower() == Key.ToLower())))
                {
                    //in case got special character
                    string strValue = REG_KEY.GetValue(Key) == null ? string.Empty : REG_KEY.GetValue(Key).ToString();
                    
                    if (!string.IsNullOrWhiteSpace(strValue))
                    {
                        // Cuts the text at the first NUL character, so "abc" followed by a NUL and
                        // "xyz" comes back as "abc".
                        Value = StripInvalidCharsFromRegistryStr(strValue);
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteInternalExceptionLog(ex.ToString());
            }

            // Fail
            Value = string.Empty;
            return false;
        }
        /// <summary>
        /// On failure the default is stored as a string value and returned with false; a stored
        /// value that is only whitespace is treated as missing and replaced by the default.
        /// </summary>
        public static bool ReadValue(string RegPath, string Key, string default_value, out string Value)
        {
            try
            {
                RegistryKey REG_KEY = Registry.LocalMachine.OpenSubKey(RegPath) ?? Registry.LocalMachine.CreateSubKey(RegPath);
                string[] REG_ARR_SUBKEY = REG_KEY.GetValueNames();
                if (REG_ARR_SUBKEY != null && (REG_ARR_SUBKEY.Count() > 0) && (REG_ARR_SUBKEY.ToList().Exists(x => x.ToLower() == Key.ToLower())))
                {
                    //in case got special character
                    string strValue = REG_KEY.GetValue(Key) == null? string.Empty : REG_KEY.GetValue(Key).ToString();

                    if (!string.IsNullOrWhiteSpace(strValue))
                    {
                        Value = StripInvalidCharsFromRegistryStr(strValue);
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteInternalExceptionLog(ex.ToString());
            }


            // Write Back
            WriteValue(RegPath, Key, default_value);

            // Fail
            Value = default_value;
            return false;
        }

        /// <summary>
        /// Parsing goes through bool.TryParse on the value's text, so only "True" or "False", in
        /// any case, succeed; a DWORD 1 turns into "1" and yields false with Value false.
        /// </summary>
        public static bool ReadValue(string RegPath, string Key, out bool Value)
        {
            try
            {
                RegistryKey REG_KEY = Registry.LocalMachine.OpenSubKey(RegPath) ?? Registry.LocalMachine.CreateSubKey(RegPath);
                string[] REG_ARR_SUBKEY = REG_KEY.GetValueNames();
                if (REG_ARR_SUBKEY != null && (REG_ARR_SUBKEY.Count() > 0) && (REG_ARR_SUBKEY.ToList().Exists(x => x.ToLower() == Key.ToLower())))
                {
                    object obj = REG_KEY.GetValue(Key);
                    if (obj != null && bool.TryParse(obj.ToString(), out Value))
                        return true;
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteInternalExceptionLog(ex.ToString());
            }

            // Fail
            Value = false;
            return false;
        }
        /// <summary>
        /// The default is written back through WriteValue, where SetValue stores a bool as the text
        /// "True" or "False"; that text parses on the next read, so the round trip holds.
        /// </summary>
        public static bool ReadValue(string RegPath, string Key, bool default_value, out bool Value)
        {
            try
            {
                RegistryKey REG_KEY = Registry.LocalMachine.OpenSubKey(RegPath) ?? Registry.LocalMachine.CreateSubKey(RegPath);
                string[] REG_ARR_SUBKEY = REG_KEY.GetValueNames();
                if (REG_ARR_SUBKEY != null && (REG_ARR_SUBKEY.Count() > 0) && (REG_ARR_SUBKEY.ToList().Exists(x => x.ToLower() == Key.ToLower())))
                {
                    object obj = REG_KEY.GetValue(Key);
                    if (obj != null && bool.TryParse(obj.ToString(), out Value))
                        return true;
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteInternalExceptionLog(ex.ToString());
            }

            // Write back
            WriteValue(RegPath, Key, default_value);

            // Fail
            Value = default_value;
            return false;
        }

        /// <summary>
        /// Succeeds only when the data comes back as a byte array, as a binary value does; any
        /// other kind leaves Value null. There is no try/catch, so registry errors, including a
        /// failure to create a missing path, reach the caller.
        /// </summary>
        public static bool ReadValue(string RegPath, string Key, out byte[] Value)
        {
            // Fail
            Value = null;

            RegistryKey REG_KEY = Registry.LocalMachine.OpenSubKey(RegPath) ?? Registry.LocalMachine.CreateSubKey(RegPath);
            string[] REG_ARR_SUBKEY = REG_KEY.GetValueNames();
            if (REG_ARR_SUBKEY != null && (REG_ARR_SUBKEY.Count() > 0) && (REG_ARR_SUBKEY.ToList().Exists(x => x.ToLower() == Key.ToLower())))
            {
                object obj = REG_KEY.GetValue(Key);
                if (obj != null && obj is byte[])
                {
                    Value = obj as byte[];
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Does the same lookup as ReadValue, but through the shared key with the explicit view,
        /// with no exception handling and no default; a missing path is still created, in that
        /// view.
        /// </summary>
        public static bool ReadBaseValue(string RegPath, string Key, out int Value)
        {
            // Fail
            Value = 0;

            RegistryKey REG_KEY = REG_KEY_LOCAL_MACHINE.OpenSubKey(RegPath) ?? REG_KEY_LOCAL_MACHINE.CreateSubKey(RegPath);
            string[] REG_ARR_SUBKEY = REG_KEY.GetValueNames();
            if (REG_ARR_SUBKEY != null && (REG_ARR_SUBKEY.Count() > 0) && (REG_ARR_SUBKEY.ToList().Exists(x => x.ToLower() == Key.ToLower())))
            {
                object obj = REG_KEY.GetValue(Key);
                if (obj != null && int.TryParse(obj.ToString(), out Value))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Unlike ReadValue, the text is returned as stored, without being cut at a NUL character.
        /// </summary>
        public static bool ReadBaseValue(string RegPath, string Key, out string Value)
        {
            // Fail
            Value = string.Empty;

            RegistryKey REG_KEY = REG_KEY_LOCAL_MACHINE.OpenSubKey(RegPath) ?? REG_KEY_LOCAL_MACHINE.CreateSubKey(RegPath);
            string[] REG_ARR_SUBKEY = REG_KEY.GetValueNames();
            if (REG_ARR_SUBKEY != null && (REG_ARR_SUBKEY.Count() > 0) && (REG_ARR_SUBKEY.ToList().Exists(x => x.ToLower() == Key.ToLower())))
            {
                if (REG_KEY.GetValue(Key) != null && !string.IsNullOrWhiteSpace(REG_KEY.GetValue(Key).ToString()))
                {
                    Value = REG_KEY.GetValue(Key).ToString();
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Parses with bool.TryParse, like ReadValue, so only True or False text succeeds.
        /// </summary>
        public static bool ReadBaseValue(string RegPath, string Key, out bool Value)
        {
            // Fail
            Value = false;

            RegistryKey REG_KEY = REG_KEY_LOCAL_MACHINE.OpenSubKey(RegPath) ?? REG_KEY_LOCAL_MACHINE.CreateSubKey(RegPath);
            string[] REG_ARR_SUBKEY = REG_KEY.GetValueNames();
            if (REG_ARR_SUBKEY != null && (REG_ARR_SUBKEY.Count() > 0) && (REG_ARR_SUBKEY.ToList().Exists(x => x.ToLower() == Key.ToLower())))
            {
                object obj = REG_KEY.GetValue(Key);
                if (obj != null && bool.TryParse(obj.ToString(), out Value))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Opens the path writable or creates it, then lets SetValue infer the kind from the
        /// object's type: an int becomes a DWORD, a byte array a binary value and most other types
        /// their ToString text. Nothing is caught, so missing write rights to HKLM throw to the
        /// caller.
        /// </summary>
        public static void WriteValue(string RegPath, string Key, object Value)
        {
            RegistryKey REG_KEY = Registry.LocalMachine.OpenSubKey(RegPath, true) ?? Registry.LocalMachine.CreateSubKey(RegPath, RegistryKeyPermissionCheck.ReadWriteSubTree);
            REG_KEY.SetValue(Key, Value);
        }
        /// <summary>
        /// Forces the stored kind instead of inferring it; SetValue throws if Value cannot be
        /// converted to vKind, such as a non-numeric string with RegistryValueKind.DWord.
        /// </summary>
        public static void WriteValue(string RegPath, string Key, object Value, RegistryValueKind vKind)
        {
            RegistryKey REG_KEY = Registry.LocalMachine.OpenSubKey(RegPath, true) ?? Registry.LocalMachine.CreateSubKey(RegPath, RegistryKeyPermissionCheck.ReadWriteSubTree);
            REG_KEY.SetValue(Key, Value, vKind);
        }

        //No need to pari users path in the function to concatenate. This is purposely for general machine path
        public static void WriteBaseValue(string RegPath, string Key, object Value)
        {
            RegistryKey REG_KEY = REG_KEY_LOCAL_MACHINE.OpenSubKey(RegPath, true) ?? REG_KEY_LOCAL_MACHINE.CreateSubKey(RegPath, RegistryKeyPermissionCheck.ReadWriteSubTree);
            REG_KEY.SetValue(Key, Value);
        }

        /// <summary>
        /// The forced-kind form of WriteBaseValue, resolved in the explicit view.
        /// </summary>
        public static void WriteBaseValue(string RegPath, string Key, object Value, RegistryValueKind vKind)
        {
            RegistryKey REG_KEY = REG_KEY_LOCAL_MACHINE.OpenSubKey(RegPath, true) ?? REG_KEY_LOCAL_MACHINE.CreateSubKey(RegPath, RegistryKeyPermissionCheck.ReadWriteSubTree);
            REG_KEY.SetValue(Key, Value, vKind);
        }

        /// <summary>
        /// Key names a subkey of RegPath, not a value, and the subkey is removed with everything
        /// beneath it through the explicit view. A missing RegPath is skipped, and passing false
        /// for throwOnMissingSubKey makes a missing subkey do nothing as well.
        /// </summary>
        public static void DeleteKey(string RegPath, string Key)
        {
            RegistryKey REG_KEY = REG_KEY_LOCAL_MACHINE.OpenSubKey(RegPath, true);
            if (REG_KEY != null)
                REG_KEY.DeleteSubKeyTree(Key, false);
        }
        /// <summary>
        /// Reports the stored kind of an existing value, such as DWord or String, or Unknown with
        /// false when the value is absent or an error was logged; like the reads, it creates a
        /// missing path.
        /// </summary>
        public static bool QueryValueType(string RegPath, string Key, out RegistryValueKind ValueType)
        {
            try
            {
                RegistryKey REG_KEY = Registry.LocalMachine.OpenSubKey(RegPath) ?? Registry.LocalMachine.CreateSubKey(RegPath);
                string[] REG_ARR_SUBKEY = REG_KEY.GetValueNames();
                if (REG_ARR_SUBKEY != null && (REG_ARR_SUBKEY.Count() > 0) && (REG_ARR_SUBKEY.ToList().Exists(x => x.ToLower() == Key.ToLower())))
                {
                    ValueType = REG_KEY.GetValueKind(Key);
                    return true;
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteInternalExceptionLog(ex.ToString());
            }
            
            // Fail
            ValueType = RegistryValueKind.Unknown;
            return false;
        }

        /// <summary>
        /// Truncate a possibly corrupted string read from registry.
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string StripInvalidCharsFromRegistryStr(string str)
        {
             // Convert.ToChar(0) is the NUL character; everything from its first occurrence on is
             // dropped, and a string without one comes back unchanged. A null argument throws at
             // Contains, and the ReadValue callers only pass text that is not blank.
             Char emptyChar = Convert.ToChar(0);
                if (str.Contains(emptyChar.ToString()))
                {
                    str = str.Substring(0, str.IndexOf(emptyChar.ToString()));
                }

            return str;
        }
        #endregion
    }
}
