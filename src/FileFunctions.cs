/*
 * Reads and writes whole text files under one static lock, so these four operations never overlap
 * within the process, whichever thread calls them. A failed read returns whatever was read, often
 * an empty list or empty string, and errors are shown in a message box instead of thrown.
 * ReadAsciiFile and WriteAsciiFile can stay silent through ShowErrorMessage; AppendAsciiFile and
 * ReadAsciiFileEntirely always show the error.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace ZalleDor
{
    internal class FileFunctions
    {
        /// <summary>
        /// Shared by all four methods; it doesn't coordinate with other processes.
        /// </summary>
        private static object lockThis = new object();
        public static List<string> ReadAsciiFile(string filePath, bool ShowErrorMessage = true)
        {
            List<string> ReturnData = new List<string>();
            StreamReader inStream;
            string line;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(lockThis, ref lockTaken);
                try
                {
                    // Lines come without their line-break characters; if reading fails partway,
                    // the lines read so far are returned.
                    using (inStream = new StreamReader(filePath))
                    {
                        line = "";
                        while ((line = inStream.ReadLine()) != null)
                        {
                            ReturnData.Add(line);
                        }
                        inStream.Close();
                        return ReturnData;
                    }
                }
                catch (Exception ex)
                {
                    if (ShowErrorMessage)
                    {
                        MessageBox.Show(ex.Message + "\r\n\r\nError reading file " + filePath);
                    }
                    return ReturnData;
                }
            }
            finally
            {
                if (lockTaken) Monitor.Exit(lockThis);
            }
        }
        public static void WriteAsciiFile(string dataToWrite, string filePath, bool ShowErrorMessage = true)
        {
            StreamWriter outStream;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(lockThis, ref lockTaken);
                try
                {
                    // This StreamWriter constructor creates the file or overwrites an existing
                    // one, writing UTF-8 without a byte-order mark.
                    using (outStream = new StreamWriter(filePath))
                    {
                        outStream.Write(dataToWrite.ToString());
                        outStream.Close();
                    }
                }
                catch (Exception ex)
                {
                    if (ShowErrorMessage)
                    {
                        MessageBox.Show(ex.Message + "\r\n\r\nError writing file " + filePath);
                    }
                }
            }
            finally
            {
                if (lockTaken) Monitor.Exit(lockThis);
            }
        }
        /// <summary>
        /// Appends text to a file
        /// </summary>
        /// <param name="dataToWrite">String to append to the text file</param>
        /// <param name="filePath">Path of file</param>
        public static void AppendAsciiFile(string dataToWrite, string filePath)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(lockThis, ref lockTaken);
                try
                {
                    // Creates the file if it doesn't exist; nothing is added between appended
                    // pieces, so callers supply their own line breaks.
                    System.IO.File.AppendAllText(filePath, dataToWrite);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "\r\n\r\nError writing file " + filePath);
                }
            }
            finally
            {
                if (lockTaken) Monitor.Exit(lockThis);
            }
        }

        public static string ReadAsciiFileEntirely(string filePath)
        {
            string returnData = "";
            StreamReader inStream;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(lockThis, ref lockTaken);
                try
                {
                    // An empty file and a failed read both return ""; only the message box tells
                    // them apart.
                    using (inStream = new StreamReader(filePath))
                    {
                        returnData = inStream.ReadToEnd();
                        inStream.Close();
                        return returnData;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "\r\n\r\nError reading file " + filePath,"Unable to Read the File",MessageBoxButtons.OK, MessageBoxIcon.Information );
                    return returnData;
                }
            }
            finally
            {
                if (lockTaken) Monitor.Exit(lockThis);
            }
        }    
        }
}
