/*
 * Static helpers around the DotNetZip library that pack a list of files or a whole directory into
 * an archive and unpack all entries, a chosen set, or all but an excluded set. Every public method
 * returns a bool instead of throwing. Any exception becomes false: a ThreadAbortException is
 * swallowed, other exceptions are written to GeneralLog, and ExtractZipFileExcept logs nothing.
 * Before each extraction, every entry passes through EnsureEntryInsideDirectory, whose IOException
 * ends the loop. Extraction overwrites existing files silently.
 */
using Ionic.Zip;
using RalbeRex.Utilities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace JPGui.CustomUC.ProgramLibrary
{
    public class ZipManager
    {
        public enum ExtractAction
        {
            DoNotOverwrite = 0,
            OverwriteSilently = 1
        };

        /// <summary>
        /// Any missing file makes this return false before an archive is created, so no partial
        /// archive is written; an empty list passes the check.
        /// </summary>
        public static bool ZipFiles(List<string> list_of_file, string file_dest, string zip_name, bool is_preserve_dir_hierarchy = true)
        {
            try
            {
                foreach (string file in list_of_file)
                {
                    if (File.Exists(file) == false)
                        return false;
                }

                // Path.Combine joins folder and name, for example "C:\out" and "lib.zip" give
                // "C:\out\lib.zip"; a rooted zip_name replaces the folder.
                var pack_name = Path.Combine(file_dest, zip_name);
                using (ZipFile zip = new ZipFile())
                {
                    // Distinct drops repeated path strings, compared exactly and case-sensitively,
                    // so the same file listed twice is added once; the empty string puts the files
                    // at the archive root, keeping their folders when the flag is true.
                    zip.AddFiles(list_of_file.Distinct().ToArray(), is_preserve_dir_hierarchy, "");
                    zip.Save(pack_name);
                }
                return true;
            }
            catch (System.Threading.ThreadAbortException)
            {
                return false;
            }
            catch (Exception ex)
            {
                GeneralLog.WriteInternalExceptionLog(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Places every file under archievedir in the archive. Paths are not deduplicated here, so
        /// two entries with the same name make AddFile throw, which the catch turns into false.
        /// </summary>
        public static bool ZipFiles(List<string> list_of_file, string file_dest, string zip_name, string archievedir)
        {
            try
            {
                foreach (string file in list_of_file)
                {
                    if (File.Exists(file) == false)
                        return false;
                }

                var pack_name = Path.Combine(file_dest, zip_name);
                using (ZipFile zip = new ZipFile())
                {
                    foreach (string file in list_of_file)
                        zip.AddFile(file, archievedir);
                    zip.Save(pack_name);
                }
                return true;
            }
            catch (System.Threading.ThreadAbortException)
            {
                return false;
            }
            catch (Exception ex)
            {
                GeneralLog.WriteInternalExceptionLog(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Has no existence check of its own; a missing directory fails inside DotNetZip and is
        /// logged, returning false.
        /// </summary>
        public static bool ZipDirectory(string directory, string file_dest, string zip_name)
        {
            try
            {
                var pack_name = Path.Combine(file_dest,zip_name);
                using (ZipFile zip = new ZipFile())
                {
                    zip.AddDirectory(directory);
                    zip.Save(pack_name);
                }
                return true;
            }
            catch (System.Threading.ThreadAbortException)
            {
                return false;
            }
            catch (Exception ex)
            {
                GeneralLog.WriteInternalExceptionLog(ex.ToString());
                return false;
            }
        }

        public static bool ExtractZipFile(string ZipFileDirectory, string OutputTopDirectory)
        {
            try
            {
                using (ZipFile zip = ZipFile.Read(ZipFileDirectory))
                {
                    // Entries are checked one at a time, so an entry that fails the check stops
                    // extraction with the earlier entries already written.
                    foreach (ZipEntry zipfiles in zip)
                    {
                        EnsureEntryInsideDirectory(zipfiles, OutputTopDirectory);
                        zipfiles.Extract(OutputTopDirectory, ExtractExistingFileAction.OverwriteSilently);
                    }
                }
                return true;
            }
            catch (System.Threading.ThreadAbortException)
            {
                return false;
            }
            catch (Exception ex)
            {
                GeneralLog.WriteInternalExceptionLog(ex.ToString());
                return false;
            }
        }

        private static void EnsureEntryInsideDirectory(ZipEntry entry, string outputDirectory)
        {
            // An empty or null output directory is taken as the current working directory. A
            // relative one is joined to it before GetFullPath, as the target below is: Mono keeps
            // the doubled separator of a relative "C://..." path that it drops in an absolute one.
            string baseDir = Path.GetFullPath(Path.Combine(Directory.GetCurrentDirectory(), string.IsNullOrEmpty(outputDirectory) ? "." : outputDirectory));
            // The trailing separator stops a sibling from passing the prefix test: with base
            // "C:\out" alone, "C:\out2\x" would start with it, but it does not start with
            // "C:\out\".
            if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                baseDir += Path.DirectorySeparatorChar;
            // An entry named "..\x.txt" under base "C:\out\" resolves to "C:\x.txt", fails the
            // test and throws. A rooted entry name replaces the base in Path.Combine and is judged
            // the same way. The comparison ignores case.
            string target = Path.GetFullPath(Path.Combine(baseDir, entry.FileName));
            if (!target.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                throw new IOException("Zip entry path is outside the output directory: " + entry.FileName);
        }

        public static bool ExtractZipFile(List<string> extract_files, string ZipFileDirectory, string OutputTopDirectory)
        {
            try
            {
                using (ZipFile zip = ZipFile.Read(ZipFileDirectory))
                {
                    foreach (ZipEntry zipfiles in zip)
                    {
                        // Both names are resolved against the same current directory, so listed
                        // names are matched against entry names as stored in the archive. The ==
                        // test is case-sensitive.
                        if(extract_files.Exists(x => Path.GetFullPath(x) == Path.GetFullPath(zipfiles.FileName)))
                        {
                            EnsureEntryInsideDirectory(zipfiles, OutputTopDirectory);
                            zipfiles.Extract(OutputTopDirectory, ExtractExistingFileAction.OverwriteSilently);
                        }
                    }
                }
                return true;
            }
            catch (System.Threading.ThreadAbortException)
            {
                return false;
            }
            catch (Exception ex)
            {
                GeneralLog.WriteInternalExceptionLog(ex.ToString());
                return false;
            }
        }

        public static bool ExtractZipFileExcept(string ZipFileDirectory, string OutputTopDirectory, List<string> excludedFiles)
        {
            try
            {
                using (ZipFile zip = ZipFile.Read(ZipFileDirectory))
                {
                    // A null excludedFiles skips the removal and the save, and every entry is
                    // extracted.
                    if (excludedFiles != null)
                    {
                        // The loop runs backward so removing an entry does not shift the index of
                        // entries not yet visited.
                        for (int i = zip.Count - 1; i >= 0; i--)
                        {
                            ZipEntry ent = zip[i];
                            foreach (var file in excludedFiles)
                            {
                                // Names match case-insensitively; the entry is removed once,
                                // even when excludedFiles names it twice.
                                if (file.ToLower() == ent.FileName.ToLower())
                                {
                                    zip.RemoveEntry(ent.FileName);
                                    break;
                                }
                            }
                        }
                        // Save writes the archive back to its file, so the excluded entries are
                        // gone from the zip on disk, not just skipped.
                        zip.Save();
                    }

                    foreach (ZipEntry zipfiles in zip)
                    {
                        EnsureEntryInsideDirectory(zipfiles, OutputTopDirectory);
                        zipfiles.Extract(OutputTopDirectory, ExtractExistingFileAction.OverwriteSilently);
                    }
                }
                return true;
            }
            catch (System.Threading.ThreadAbortException)
            {
                return false;
            }
            catch
            {
                return false;
            }
        }
    }
}
