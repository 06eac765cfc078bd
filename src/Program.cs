/*
 * Wraps file, folder and zip operations in static helpers, most of which turn failures into false,
 * an empty string, zero, null or an empty list instead of throwing, and starts the Windows Forms
 * application. LocusFile works on single files and calls LocusFolder.Exists to check a destination
 * before copying or moving. LocusZip checks its inputs with both LocusFile.Exists and
 * LocusFolder.Exists before extracting. The dialog helpers return an empty string or an empty list
 * when the user cancels, so callers test for that rather than for null. Copy and move targets are
 * built by joining a folder and a name with a backslash.
 */
using WelriRex.Properties;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WelriRex
{
    /// <summary>
    /// Single-file helpers; every member is static and no state is shared between calls.
    /// </summary>
    public class LocusFile
    {
        //FILE INFORMATION
        public static int GetFileSizeKb(string path)
        {
            // A missing file reports 0 KB, the same as an existing file under 1024 bytes.
            if (Exists(path) == false) { return 0; }

            System.IO.FileInfo file = new System.IO.FileInfo(path);
            // Integer division truncates, so a 1536-byte file gives 1 KB and a 1023-byte file
            // gives 0.
            Int32 sizeInKb = (Int32)(file.Length / 1024);

            return sizeInKb;
        }
        public static double GetFileSizeMb(string path)
        {
            // Works from the already truncated KB value, so 2560 KB gives 2.5 MB and any file
            // under 1 KB returns 0.
            int sizeInKb = GetFileSizeKb(path);
            if (sizeInKb == 0) { return 0; }

            return sizeInKb / 1024.0;
        }
        /// <summary>
        /// Shows a modal save dialog; the filter defaults to text files, and passing null for
        /// filter or defaultExt leaves the dialog's own setting in place.
        /// </summary>
        public static string GetSaveName(string initialDirectory, string title = "Save File As", string filter = "Text Files|*.txt", string defaultExt = "")
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.InitialDirectory = initialDirectory;
            sfd.Title = title;

            if (filter != null) { sfd.Filter = filter; }
            // Every dot is removed, so ".csv" becomes "csv", the form DefaultExt takes.
            if (defaultExt != null) { sfd.DefaultExt = defaultExt.Replace(".", ""); }

            DialogResult result = sfd.ShowDialog();

            if (result == DialogResult.OK)
            {
                return sfd.FileName;
            }
            else
            {
                // Cancelling gives an empty string, not null.
                return "";
            }
        }
        /// <summary>
        /// Same pattern as GetSaveName, but with no filter by default, so every file is shown.
        /// </summary>
        public static string GetOpenName(string initialDirectory, string title = "Open File", string filter = null, string defaultExt = "")
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = initialDirectory;
            openFileDialog.Title = title;

            if (filter != null) { openFileDialog.Filter = filter; }
            if (defaultExt != null) { openFileDialog.DefaultExt = defaultExt.Replace(".", ""); }

            DialogResult result = openFileDialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                return openFileDialog.FileName;
            }
            else
            {
                //no path selected, or user cancelled
                return "";
            }
        }
        /// <summary>
        /// Multiselect lets the user pick several files; on cancel the list comes back empty, never
        /// null.
        /// </summary>
        public static List<string> GetMultipleOpenNames(string initialDirectory, string title = "Open File", string filter = null, string defaultExt = "")
        {
            List<string> pathList = new List<string>();

            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.InitialDirectory = initialDirectory;
            openFileDialog1.Title = title;
            openFileDialog1.Multiselect = true;

            if (filter != null) { openFileDialog1.Filter = filter; }
            if (defaultExt != null) { openFileDialog1.DefaultExt = defaultExt.Replace(".",""); }

            DialogResult result = openFileDialog1.ShowDialog();

            if (result == DialogResult.OK)
            {
                if (openFileDialog1.FileNames.Length > 0)
                {
                    pathList.AddRange(openFileDialog1.FileNames);
                }
            }

            return pathList;
        }
        public static bool Exists (string filePath)
        {
            if (System.IO.File.Exists(filePath) == true) { return true; }
            else { return false; }
        }
        public static bool Delete(string filePath)
        {
            // Returns true only when the file existed, was not read-only and File.Delete did not
            // throw.
            if (System.IO.File.Exists(filePath) == true)
            {
                // A read-only file is skipped, whatever other attributes it carries.
                if ((System.IO.File.GetAttributes(filePath) & System.IO.FileAttributes.ReadOnly) != System.IO.FileAttributes.ReadOnly)
                {
                    try { System.IO.File.Delete(filePath); }
                    catch { return false; }

                    return true;
                }
            }

            return false;

        }
        /// <summary>
        /// Copies under the same name into destDirectory without overwriting: a missing source, a
        /// missing folder, an existing target or a throwing File.Copy all give false.
        /// </summary>
        public static bool Copy(string filePath, string destDirectory)
        {
            if (System.IO.File.Exists(filePath) == true)
            {
                if (LocusFolder.Exists(destDirectory) == true)
                {
                    // For example C:\in\a.txt into C:\out targets C:\out\a.txt.
                    string newFilePath = destDirectory + @"\" + NameWithExtension(filePath);

                    if (System.IO.File.Exists(newFilePath) == false)
                    {
                        try
                        {
                            System.IO.File.Copy(filePath, newFilePath);
                            return true;
                        }
                        catch
                        {}
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// destFileName is given without an extension and the source's extension is appended, so
        /// CopyAs("C:\in\a.txt", "C:\out", "b") targets C:\out\b.txt.
        /// </summary>
        public static bool CopyAs(string filePath, string destDirectory, string destFileName)
        {
            if (System.IO.File.Exists(filePath) == true)
            {
                if (LocusFolder.Exists(destDirectory) == true)
                {
                    string newFilePath = destDirectory + @"\" + destFileName + Extension(filePath);

                    if (System.IO.File.Exists(newFilePath) == false)
                    {
                        try
                        {
                            System.IO.File.Copy(filePath, newFilePath);
                            return true;
                        }
                        catch
                        {}
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// Same checks as Copy, but the source file is gone after a successful move.
        /// </summary>
        public static bool Move(string filePath, string destDirectory)
        {
            if (System.IO.File.Exists(filePath) == true)
            {
                if (LocusFolder.Exists(destDirectory) == true)
                {
                    string newFilePath = destDirectory + @"\" + NameWithExtension(filePath);

                    if (System.IO.File.Exists(newFilePath) == false)
                    {
                        try
                        {
                            System.IO.File.Move(filePath, newFilePath);
                            return true;
                        }
                        catch
                        { }
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// This and the next three helpers wrap a Path method and turn a null result into an empty
        /// string; GetDirectoryName returns null for a root such as C:\.
        /// </summary>
        public static string Directory(string filePath)
        {
            if (System.IO.Path.GetDirectoryName(filePath) != null) { return System.IO.Path.GetDirectoryName(filePath); }
            else { return ""; }
        }
        public static string Name(string filePath)
        {
            if (System.IO.Path.GetFileNameWithoutExtension(filePath) != null) { return System.IO.Path.GetFileNameWithoutExtension(filePath); }
            else { return ""; }
        }
        public static string NameWithExtension(string filePath)
        {
            if (System.IO.Path.GetFileName(filePath) != null) { return System.IO.Path.GetFileName(filePath); }
            else { return ""; }
        }
        public static string Extension(string filePath)
        {
            if (System.IO.Path.GetExtension(filePath) != null) { return System.IO.Path.GetExtension(filePath); }
            else { return ""; }
        }
        /// <summary>
        /// Alias for GetAccessControlInformation.
        /// </summary>
        public static string GetAccessInformation(string filePath)
        {
            return GetAccessControlInformation(filePath);
        }
        /// <summary>
        /// Builds a multi-line report: one header line, then a four-line block per access rule from
        /// GetAceInformation. Exceptions from GetAccessControl reach the caller.
        /// </summary>
        public static string GetAccessControlInformation(string filePath)
        {
            string aceEntries = "ACE entries for the file \"" + filePath + "\":";

            System.Security.AccessControl.FileSecurity fsSecurity = System.IO.File.GetAccessControl(filePath);
            // The two true arguments include both explicit and inherited rules, and identities are
            // resolved to account names.
            System.Security.AccessControl.AuthorizationRuleCollection rules = fsSecurity.GetAccessRules(true, true, typeof(System.Security.Principal.NTAccount));
            foreach (System.Security.AccessControl.FileSystemAccessRule rule in rules)
                aceEntries += Environment.NewLine + GetAceInformation(rule);

            return aceEntries;
        }
        /// <summary>
        /// Formats one rule as four lines: account, allow or deny, rights, and whether it is
        /// inherited.
        /// </summary>
        public static string GetAceInformation(System.Security.AccessControl.FileSystemAccessRule ace)
        {
            string ret = "Account: " + ace.IdentityReference.Value;
            ret += Environment.NewLine + "Type: " + ace.AccessControlType.ToString();
            ret += Environment.NewLine + "Rights: " + ace.FileSystemRights.ToString();
            ret += Environment.NewLine + "Inherited ACE: " + ace.IsInherited.ToString();
            return ret;
        }
        public static DateTime GetCreationTime (string filePath)
        {
            // Only an exception leads to the fallback below.
            try { return System.IO.File.GetCreationTime(filePath); }
            catch { }

            // Returning the current time means a failure looks like a real timestamp to the
            // caller.
            return DateTime.Now;
        }
        /// <summary>
        /// Returns false instead of throwing when the time cannot be set.
        /// </summary>
        public static bool SetCreationTime(string filePath, DateTime fileTime)
        {
            try { 
                System.IO.File.SetCreationTime(filePath, fileTime);
                return true;
            }
            catch { }

            return false;
        }
    }
    /// <summary>
    /// Folder helpers; like LocusFile, all static with no shared state.
    /// </summary>
    public class LocusFolder
    {
        /// <summary>
        /// The initial folder is used only when it exists; cancelling returns an empty string.
        /// </summary>
        public static string Select(string initialDirectory, string description = "Select Folder")
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.Description = description;
            if (LocusFolder.Exists(initialDirectory) == true)
            { fbd.SelectedPath = initialDirectory; }        

            DialogResult result = fbd.ShowDialog();

            if (result == DialogResult.OK)
            { return fbd.SelectedPath; }
            else 
            { return ""; }

        }
        public static void CreateSubFolderStructure(string preExistingRootFolderPath, string exampleFilePath)
        {
            // Only acts when the example path contains the root text; Replace then strips every
            // occurrence of that text.
            if (exampleFilePath.Contains(preExistingRootFolderPath) == true)
            {
                string subString = exampleFilePath.Replace(preExistingRootFolderPath,"");
                if (subString.StartsWith(@"\") == true) { subString.Remove(0, 1); }
                if (subString.StartsWith(@"\") == true) { subString.Remove(0, 1); }

                // With root C:\root and example C:\root\a\b\f.txt, subString is \a\b\f.txt and
                // splits into "", "a", "b", "f.txt".
                string[] folders = subString.Split('\\');
                // A single segment means the file sits directly in the root, so there is nothing
                // to create.
                if (folders.Length > 1)
                {
                    List<string> folderList = new List<string>(folders);
                    // Dropping the last element removes the file name, leaving only folder
                    // segments.
                    folderList.RemoveAt(folderList.Count - 1);

                    string currentBranchPath = preExistingRootFolderPath;
                    foreach (string folder in folderList)
                    {
                        // Each segment is added with a trailing backslash, so the example yields
                        // C:\root\, then C:\root\a\, then C:\root\a\b\, creating each missing
                        // level in order.
                        currentBranchPath += folder + @"\";
                        if (Exists(currentBranchPath) == false)
                        {
                            CreateAuto(currentBranchPath);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Strips one trailing slash or backslash, then returns true only when it actually created
        /// the folder; a folder that already exists gives false.
        /// </summary>
        public static bool CreateAuto (string folderPath)
        {
            if (folderPath != "")
            { if (folderPath.EndsWith(@"\") | folderPath.EndsWith(@"/")) { folderPath = folderPath.Substring(0, folderPath.Length - 1); } }

            if (System.IO.Directory.Exists(folderPath) == false)
            {
                try { System.IO.Directory.CreateDirectory(folderPath);
                      return true;
                    }
                catch { }
            }

            return false;
        }
        /// <summary>
        /// Strips one trailing separator before checking, and an empty path gives false.
        /// </summary>
        public static bool Exists(string folderPath)
        {
            if (folderPath != "")
            { if (folderPath.EndsWith(@"\") | folderPath.EndsWith(@"/")) { folderPath = folderPath.Substring(0, folderPath.Length - 1); } }

            if (folderPath != null & folderPath != "")
            {
                System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(folderPath);
                if (di.Exists == true) { return true; }
            }

            return false;
        }
        public static string[] GetFileNames(string folderPath, string ofExtension, bool removeExtFromName)
        {
            // Wraps the single extension in an array and uses the general overload.
            return GetFileNames(folderPath, new string[] { ofExtension }, removeExtFromName);
        }
        /// <summary>
        /// Lists files directly in the folder, not in subfolders. A null or empty ofExtensions
        /// keeps every file; otherwise the extension must match one entry exactly, with its dot and
        /// case, such as ".txt".
        /// </summary>
        public static string[] GetFileNames(string folderPath, string[] ofExtensions, bool removeExtFromName)
        {
            List<string> fileNames = new List<string>();

            if (folderPath != "")
            { if (folderPath.EndsWith(@"\") | folderPath.EndsWith(@"/")) { folderPath = folderPath.Substring(0, folderPath.Length - 1); } }

            if (LocusFolder.Exists(folderPath) == true)
            {
                System.IO.DirectoryInfo directoryInfo = new System.IO.DirectoryInfo(folderPath);
                System.IO.FileInfo[] filesArray = directoryInfo.GetFiles();

                if (filesArray != null)
                {
                    if (filesArray.Length > 0)
                    {
                        foreach (System.IO.FileInfo currentFile in filesArray)
                        {
                            if (ofExtensions != null)
                            {
                                if (ofExtensions.Length > 0)
                                {
                                    // A file is added once per matching entry, so listing ".txt"
                                    // twice adds each text file twice.
                                    for (int n = 0; n <= (ofExtensions.Length-1); n++)
                                    {
                                        if (ofExtensions[n] == currentFile.Extension)
                                        {
                                            if (removeExtFromName == true)
                                            { fileNames.Add(System.IO.Path.GetFileNameWithoutExtension(currentFile.Name)); }
                                            else
                                            { fileNames.Add(currentFile.Name); }
                                        }
                                    }
                                }
                                else
                                {
                                    if (removeExtFromName == true)
                                    { fileNames.Add(System.IO.Path.GetFileNameWithoutExtension(currentFile.Name)); }
                                    else
                                    { fileNames.Add(currentFile.Name); }
                                }
                            }
                            else
                            {
                                if (removeExtFromName == true)
                                { fileNames.Add(System.IO.Path.GetFileNameWithoutExtension(currentFile.Name)); }
                                else
                                { fileNames.Add(currentFile.Name); }
                            }
                        }
                    }
                }
            }
            // No matches, or a missing folder, gives null rather than an empty array.
            if (fileNames.Count > 0) { return fileNames.ToArray(); }

            return null;
        }
        /// <summary>
        /// Judges by attributes only, by reading the flags as text: "ReadOnly, Directory" gives
        /// false and "Directory" gives true; permissions are not checked and nothing is written.
        /// </summary>
        public static bool IsItWriteable(string folderPath)
        {
            if (folderPath != "")
            { if (folderPath.EndsWith(@"\") | folderPath.EndsWith(@"/")) { folderPath = folderPath.Substring(0, folderPath.Length - 1); } }

            if (folderPath != null & folderPath != "")
            {
                System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(folderPath);

                if (di.Exists == true)
                {
                    string attributes = di.Attributes.ToString();

                    if (attributes.IndexOf(System.IO.FileAttributes.Hidden.ToString()) > -1 |
                        attributes.IndexOf(System.IO.FileAttributes.System.ToString()) > -1 |
                        attributes.IndexOf(System.IO.FileAttributes.ReadOnly.ToString()) > -1)
                    { return false; }
                    else { return true; }
                }
            }

            return false;
        }
        /// <summary>
        /// Alias for GetAccessControlInformation.
        /// </summary>
        public static string GetAccessInformation(string folderPath)
        {
            return GetAccessControlInformation(folderPath);
        }
        /// <summary>
        /// Folder counterpart of the LocusFile report, with the same header-then-blocks layout and
        /// the same uncaught exceptions.
        /// </summary>
        public static string GetAccessControlInformation(string folderPath)
        {
            string aceEntries = "ACE entries for the folder \"" + folderPath + "\":";

            // To obtain the AccessControl object, call the
            // Directory.GetAccessControl(String) method.
            System.Security.AccessControl.DirectorySecurity fsSecurity = System.IO.Directory.GetAccessControl(folderPath);
            System.Security.AccessControl.AuthorizationRuleCollection rules = fsSecurity.GetAccessRules(true, true, typeof(System.Security.Principal.NTAccount));
            foreach (System.Security.AccessControl.FileSystemAccessRule rule in rules)
                aceEntries += Environment.NewLine + GetAceInformation(rule);

            return aceEntries;
        }
        /// <summary>
        /// Same four-line format as LocusFile.GetAceInformation.
        /// </summary>
        public static string GetAceInformation(System.Security.AccessControl.FileSystemAccessRule ace)
        {
            string ret = "Account: " + ace.IdentityReference.Value;
            ret += Environment.NewLine + "Type: " + ace.AccessControlType.ToString();
            ret += Environment.NewLine + "Rights: " + ace.FileSystemRights.ToString();
            ret += Environment.NewLine + "Inherited ACE: " + ace.IsInherited.ToString();
            return ret;
        }
        public static bool Delete(string folderPath)
        {
            // Passing true deletes the folder together with everything inside it.
            if (Exists(folderPath) == true)
            {
                try
                {
                    System.IO.Directory.Delete(folderPath, true);
                    return true;
                }
                catch { }
            }

            return false;
        }
        /// <summary>
        /// Deletes only files at the top level and leaves subfolders in place; an empty ofExtension
        /// matches every file, and otherwise the match is exact, with dot and case.
        /// </summary>
        public static bool DeleteContents(string folderPath, string ofExtension = "")
        {
            int deletedFiles = 0;

            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(folderPath);
            if (di != null)
            {
                if (di.Exists == true)
                {
                    System.IO.FileInfo[] filesArray = di.GetFiles();

                    if (filesArray != null)
                    {
                        if (filesArray.Length > 0)
                        {
                            foreach (System.IO.FileInfo file in filesArray)
                            {
                                if (ofExtension == "" | file.Extension == ofExtension)
                                {
                                    try
                                    {
                                        // A file that fails to delete is skipped, and the loop
                                        // goes on with the rest.
                                        file.Delete();
                                        deletedFiles++;
                                    }
                                    catch
                                    { }
                                }
                            }
                        }
                    }
                }
            }

            // True if at least one file was deleted, so an empty folder or no match gives false.
            return deletedFiles > 0;
        }
        /// <summary>
        /// Mirrors the tree: first every subfolder, then every file, overwriting existing ones.
        /// Targets come from replacing sourcePath in the text, so C:\src\x\f.txt into C:\dst
        /// becomes C:\dst\x\f.txt.
        /// </summary>
        public static bool Copy(string sourcePath, string destinationPath)
        {
            try 
            {
                foreach (String item in System.IO.Directory.GetDirectories(sourcePath, "*", System.IO.SearchOption.AllDirectories))
                    System.IO.Directory.CreateDirectory(item.Replace(sourcePath, destinationPath));

                foreach (String file in System.IO.Directory.GetFiles(sourcePath, "*.*", System.IO.SearchOption.AllDirectories))
                    System.IO.File.Copy(file, file.Replace(sourcePath, destinationPath), true); 
                // Any exception stops the copy partway and returns false, and whatever was already
                // copied stays.
                return true;
            }
            catch { return false; }
        }
    }
    public class LocusZip
    {
        /// <summary>
        /// Both the zip and an existing destination folder are required; an extraction error gives
        /// false.
        /// </summary>
        public static bool Extract(string zipfilePath, string destinationPath)
        {
            if (LocusFile.Exists(zipfilePath) == false) { return false; }
            if (LocusFolder.Exists(destinationPath) == false) { return false; }

            try { System.IO.Compression.ZipFile.ExtractToDirectory(zipfilePath, destinationPath); }
            catch { return false; }

            return true;
        }        
        public static bool Create(string zipfilePath, string sourcePath)
        {
            // ZipFile.CreateFromDirectory throws when zipfilePath already exists, which returns
            // false here.
            try { System.IO.Compression.ZipFile.CreateFromDirectory(sourcePath, zipfilePath); }
            catch { return false; }

            return true;
        }


    }
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // These settings must come before any window is created; Run then blocks in the
            // message loop until the form closes.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new form_downloader());
        }
    }
}
