/*
 * Static helpers around System.IO for checking, creating, copying, renaming and deleting files and
 * directories, plus platform checks used elsewhere. IsLinux decides whether LinuxForwardSlashes
 * turns backslashes into forward slashes, and getWindowsVersion gives the Windows version as a
 * number. RenameFile and getWindowsVersion report failures in a message box, and FileExists turns
 * exceptions into false; the other helpers let exceptions through.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ZalleDor
{
    public static class ApplicationPath
    {
        public static string AppPath { get { return AppDomain.CurrentDomain.BaseDirectory; } }
        /// <summary>
        /// FileInfo throws on null, empty or malformed paths; such paths count as not existing.
        /// </summary>
        public static bool FileExists(string FileFullPath)
        {
            try
            {
                FileInfo f = new FileInfo(FileFullPath);
                return f.Exists;
            }
            catch { return false; }
        }
        /// <summary>
        /// File.Move throws when NewFileName already exists; the error is shown and the method
        /// returns normally either way.
        /// </summary>
        public static void RenameFile(string OldFileName, string NewFileName)
        {
            try
            {
                File.Move(OldFileName, NewFileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to rename file.\r\n\r\n" + ex.Message, "Unable to Rename File", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        public static bool DirectoryExists(string path)
        {
           DirectoryInfo d = new DirectoryInfo(path);
           return d.Exists;
        }
        public static void CreateDirectory(string path)
        {
            DirectoryInfo d = new DirectoryInfo(path);
            d.Create();
        }
        /// <summary>
        /// DirectoryInfo.Delete() without arguments throws if the directory isn't empty.
        /// </summary>
        public static void DeleteDirectory(string path)
        {
            DirectoryInfo d = new DirectoryInfo(path);
            d.Delete();
        }
        public static void DeleteFile(string path)
        {
            FileInfo f = new FileInfo(path);
            f.Delete();
        }
        public static void CopyFile(string pathSource, string pathDestination)
        {
            // true lets the copy overwrite an existing destination file.
            System.IO.File.Copy(pathSource, pathDestination, true);
        }
        public static void CheckAndCreateDirectory(string d)
        {
            if (!DirectoryExists(d))
            {
                CreateDirectory(d);
            }
        }
        public static bool IsLinux
        {
            get
            {
                int p = (int)System.Environment.OSVersion.Platform;
                return (p == 4) || (p == 6) || (p == 128);
            }
        }
        public static string LinuxForwardSlashes(string s)
        {
            if (IsLinux) s = s.Replace("\\","/");
            return s;
        }
        public static string GetLastWriteTime(string path)
        {
            if (FileExists(path))
            {
                // The local last-write time, formatted with the current culture; a missing file
                // gives "".
                return System.IO.File.GetLastWriteTime(path).ToString();
            }
            else return "";
        }
        public static double getWindowsVersion()
        {
            try
            {
                double v = -1;
                string s = Environment.OSVersion.Version.Major.ToString() + "." + Environment.OSVersion.Version.Minor.ToString();
                // If the text doesn't parse, TryParse sets v to 0, so -1 comes only from the
                // catch. Example: major 6 and minor 1 give the text "6.1" and the value 6.1.
                double.TryParse(s, out v);
                return v;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to determine Windows Version\r\n\r\n" + ex.Message);
                return -1;
            }
        }
    }
}
