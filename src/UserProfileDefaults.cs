/*
 * Creates a nested working folder under a per-user or all-users base folder and returns the full
 * path of the deepest folder, or the text "ERROR" when it can't be made. The three public methods
 * differ in the base folder they pick from environment variables and the platform. Each passes it
 * to CreateDirectoryLoop, which creates the base and then each part of the working folder in turn.
 * On Linux the returned path uses forward slashes.
 */
using System;

namespace ZalleDor
{
    internal class UserProfileDefaults
    {
        public static string CreateUserProfileDataDirectories(string qWorkingFolder)
        {            
            string szName = "%USERPROFILE%";
            string szPath = System.Environment.ExpandEnvironmentVariables(szName); //Try to Create a User Folder on My Documents
            string ReturnString = "ERROR";

            if (ApplicationPath.IsLinux)
            {
                // On Linux the base is "My Documents" under HOME, with no fallbacks, and
                // backslashes in the working folder become forward slashes.
                szPath = Environment.GetEnvironmentVariable("HOME");
                szPath = szPath.Replace("\\", "/");
                qWorkingFolder = qWorkingFolder.Replace("\\", "/");
                ReturnString = CreateDirectoryLoop(szPath + "/My Documents", qWorkingFolder);
                return ReturnString;
            }
            else
            if (szPath.Length == 0)
            {
                // Reached only when %USERPROFILE% expands to an empty string, since
                // ExpandEnvironmentVariables leaves an undefined variable as its literal text. The
                // drive root loses its trailing backslash, so "C:\" becomes "C:" before "\My
                // Documents" is added.
                szPath = System.IO.Path.GetPathRoot(System.AppDomain.CurrentDomain.BaseDirectory); //Try to get the drive the application is running on.
                if (szPath.Length > 0)
                {
                    if (szPath.Substring(szPath.Length - 1, 1) == "\\")
                    {
                        szPath = szPath.Substring(0, szPath.Length - 1);
                    }
                }
                ReturnString = CreateDirectoryLoop(szPath + "\\My Documents", qWorkingFolder);
                return ReturnString;
            }
            else
            {
                string topFolder = szPath + "\\My Documents";
                ReturnString = CreateDirectoryLoop(topFolder, qWorkingFolder);
                if (ReturnString != "ERROR") return ReturnString;

                if (ReturnString == "ERROR")
                {
                    topFolder = szPath + "\\Documents";
                    ReturnString = CreateDirectoryLoop(topFolder, qWorkingFolder);
                    if (ReturnString != "ERROR") return ReturnString;
                }
                if (ReturnString == "ERROR")
                {
                    topFolder = szPath;
                    ReturnString = CreateDirectoryLoop(topFolder, qWorkingFolder);
                    if (ReturnString != "ERROR") return ReturnString;
                }
                if (ReturnString == "ERROR")
                {
                    szName = "%APPDATA%" ;
                    szPath = System.Environment.ExpandEnvironmentVariables(szName);
                    topFolder = szPath;
                    ReturnString = CreateDirectoryLoop(topFolder, qWorkingFolder);
                    if (ReturnString != "ERROR") return ReturnString;
                }
                return "ERROR";
            }            
        }
        /// <summary>
        /// Creates topFolder, then each part of restOfPath below it, and stops at the first
        /// directory that still doesn't exist after its creation attempt. Parts are joined with
        /// backslashes and converted on Linux before each call, so the same code builds both kinds
        /// of path. Any exception gives "ERROR".
        /// </summary>
        private static string CreateDirectoryLoop(string topFolder, string restOfPath)
        {
            try
            {
                char[] delimiterChars = { '\\', '/' };
                string[] subDirs = restOfPath.Split(delimiterChars);
                Boolean Success = false;
                string szPath = "";
                szPath = topFolder;
                ApplicationPath.CheckAndCreateDirectory(szPath);
                Success = ApplicationPath.DirectoryExists(szPath);
                if (Success)
                {
                    foreach (string s in subDirs)
                    {
                        if (Success)
                        {
                            // Example on Linux: topFolder "/home/u/My Documents" and restOfPath
                            // "App/Data" build "…\App" and then "…\App\Data", each turned into
                            // forward slashes before it is created and checked.
                            szPath = szPath + @"\" + s;
                            ApplicationPath.CheckAndCreateDirectory(ApplicationPath.LinuxForwardSlashes(szPath));
                            Success = ApplicationPath.DirectoryExists(ApplicationPath.LinuxForwardSlashes(szPath));
                        }
                    }
                    if (Success) return ApplicationPath.LinuxForwardSlashes(szPath);
                }
                return "ERROR";
            }
            catch
            {
                return "ERROR";
            }
        }
        /// <summary>
        /// Uses the system drive, such as "C:" after its trailing backslash is removed, as the
        /// base, with no fallback.
        /// </summary>
        public static string CreateUserDirectoriesOnRoot(string qWorkingFolder)
        {
            string szName = "%SystemDrive%";
            string szPath = System.Environment.ExpandEnvironmentVariables(szName);
            if (szPath.Length > 0)
            {
                if (szPath.Substring(szPath.Length - 1, 1) == "\\") //Check to see that the path doesn't end with a \ because the filesystem.createdirectory will not accept it.
                {
                    szPath = szPath.Substring(0, szPath.Length - 1);
                }
            }
            string ReturnString = "ERROR";
            if (szPath.Length > 0)
            {
                ReturnString = CreateDirectoryLoop(szPath, qWorkingFolder);
                return ReturnString;
            }
            else return ReturnString;
        }
        /// <summary>
        /// Before Windows major version 6 the base is %ALLUSERSPROFILE% with "\Application Data"
        /// added unless the value already ends with it in any letter case; from version 6 on it is
        /// %PROGRAMDATA%.
        /// </summary>
        public static string CreateDirectoriesOnProgramDataFolder(string qWorkingFolder)
        {
            string szName = "%ALLUSERSPROFILE%";
            string szPath = System.Environment.ExpandEnvironmentVariables(szName);

            if (System.Environment.OSVersion.Version.Major < 6)//Check for Windows Version.  Win7 has it's own APPDATA folder for all users.  XP does not
            {
                szName = "%ALLUSERSPROFILE%";
                szPath = System.Environment.ExpandEnvironmentVariables(szName);
                // Values of 16 characters or fewer, the length of "Application Data", are used
                // unchanged.
                if (szPath.Length > 16)
                {
                    if (szPath.ToUpper().Substring(szPath.Length - 16) != "APPLICATION DATA") //It should end with "Application Data", but this is needed because of possible trailing back slash
                    {
                        szPath += @"\Application Data";
                    }
                }
            }

            if (System.Environment.OSVersion.Version.Major >= 6)//Check for Windows Version.  Win7 has it's own APPDATA folder for all users.  XP does not
            {
                szName = "%PROGRAMDATA%";
                szPath = System.Environment.ExpandEnvironmentVariables(szName);
            }            
            string ReturnString = "ERROR";
            ReturnString = CreateDirectoryLoop(szPath, qWorkingFolder);
            return ReturnString;
        }
    }
}
