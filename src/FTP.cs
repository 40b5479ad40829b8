/*
 * Uploads a local file to an FTP path in binary mode and returns the server's status text. When
 * the file is missing or any step fails, it returns an error string instead and, if asked, shows a
 * message box.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Net;

namespace ZalleDor
{
    class FTP
    {
        public static string FTPUploadFile(string FileToUpload, string FTPPath, string UploadedFileName, string UserName, string Password, bool ShowErrorMessage, bool UsePassive = true)
        {
            if (ApplicationPath.FileExists(FileToUpload))
            {
                FileInfo fInfo = new FileInfo(FileToUpload);
                // Opened before the try so that the catch can close it on any upload failure.
                FileStream fStream = fInfo.OpenRead();
                try
                {
                    // The target URI is plain concatenation, so FTPPath must end with a separator
                    // for the file to land inside that directory.
                    FtpWebRequest ftpRequest = (FtpWebRequest)WebRequest.Create(FTPPath + UploadedFileName);
                    ftpRequest.Credentials = new NetworkCredential(UserName, Password);
                    ftpRequest.Method = WebRequestMethods.Ftp.UploadFile;
                    ftpRequest.UseBinary = true;
                    ftpRequest.KeepAlive = true;
                    ftpRequest.UsePassive = UsePassive;
                    ftpRequest.ContentLength = fInfo.Length;
                    byte[] buffer = new byte[4097];
                    int bytesRead = 0;
                    // Counts down the bytes left from the file's length, and each pass sends
                    // exactly what Read returned; when each Read fills the buffer, a 10000-byte
                    // file goes as 4097, 4097 and 1806 bytes.
                    int bytes = (int)fInfo.Length;
                    Stream rs = ftpRequest.GetRequestStream();
                    while (bytes > 0)
                    {
                        bytesRead = fStream.Read(buffer, 0, buffer.Length);
                        rs.Write(buffer, 0, bytesRead);
                        bytes = bytes - bytesRead;
                    }

                    fStream.Close();
                    rs.Close();
                    fStream.Dispose();
                    rs.Dispose();
                    Application.DoEvents();

                    // The response is requested only after the request stream is closed, and its
                    // StatusDescription is the server's reply line.
                    FtpWebResponse ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
                    String status = ftpResponse.StatusDescription;
                    ftpResponse.Close();
                    return status;
                }
                catch (Exception ex)
                {
                    fStream.Close();
                    fStream.Dispose();
                    if (ShowErrorMessage)
                    {
                        MessageBox.Show(ex.Message, "Unable to FTP Upload", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    // Any failure after the file is opened returns the fixed text Error; the
                    // missing-file case below returns a different message.
                    return "Error";
                }
            }
            else
            {
                if (ShowErrorMessage)
                {
                    MessageBox.Show("I can't find " + FileToUpload);
                }
                return "Error: File to upload not found.";
            }
        }
    }
}
