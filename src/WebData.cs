/*
 * Wraps HTTP requests for the application: fetching a page as text or raw bytes, reading a page's
 * Last-Modified time, posting url-encoded or name-value form data, and uploading files as
 * multipart form data. Most methods catch every exception and show a message box with the URL and
 * error, some only when asked. They then return an empty string or null, so callers test the
 * result rather than catch. UploadFilesToRemoteUrl lets exceptions through and shows the response
 * itself.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace ZalleDor
{
    class WebData
    {
        /// <summary>
        /// EncodingType is a name passed to Encoding.GetEncoding, and MillisecondTimeoutInterval
        /// becomes the request timeout.
        /// </summary>
        public static String GetWebDataString(String url, String EncodingType, Boolean ShowErrorMessageIfError, int MillisecondTimeoutInterval, bool UseTLS = false)
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                req.Credentials = CredentialCache.DefaultCredentials;
                req.Timeout = MillisecondTimeoutInterval;
                // ServicePointManager.SecurityProtocol is process-wide, so once this runs on a
                // version above 6.0, every later request in the process, including the other
                // methods here, is limited to TLS 1.2.
                if (ApplicationPath.getWindowsVersion() > 6.0)
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                }
                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                Stream strm = res.GetResponseStream();
                // The named encoding is used instead of the response's charset header; an unknown
                // name throws into the catch and returns an empty string.
                StreamReader sr = new StreamReader(strm, Encoding.GetEncoding(EncodingType));
                StringBuilder sb = new StringBuilder();
                sb.Append(sr.ReadToEnd());
                sr.Close();
                res.Close();
                return sb.ToString();              
            }
            catch (Exception ex)
            {
                if (ShowErrorMessageIfError) MessageBox.Show("Error accessing " + url + ".\r\n\r\n" + ex.Message, "Error Retrieving Web Data", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // An empty string is returned both on failure and for an empty body.
                return "";
            }
        }

        public static String DetermineWhenLastUpdated(String url, String EncodingType, Boolean ShowErrorMessageIfError)
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                req.Credentials = CredentialCache.DefaultCredentials;
                // A full GET is sent only to read the response headers; the LastModified DateTime
                // is returned as text in the current culture.
                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                res.Close();
                return res.LastModified.ToString();
            }
            catch (Exception ex)
            {
                if (ShowErrorMessageIfError) MessageBox.Show("Error accessing " + url + ".\r\n\r\n" + ex.Message, "Error Determining Last Web Page Update Date", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return "";
            }
        }

        /// <summary>
        /// Failure returns null rather than an empty array, so callers must check for null.
        /// </summary>
        public static Byte[] GetWebDataBytes(String url, String EncodingType, Boolean ShowErrorMessageIfError)
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                req.Credentials = CredentialCache.DefaultCredentials;
                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                Stream strm = res.GetResponseStream();
                // The body's bytes are returned as they came, whatever the encoding.
                MemoryStream ms = new MemoryStream();
                strm.CopyTo(ms);
                Byte[] b = ms.ToArray();
                strm.Close();
                res.Close();
                return b;
            }
            catch (Exception ex)
            {
                if (ShowErrorMessageIfError) MessageBox.Show("Error accessing " + url + ".\r\n\r\n" + ex.Message, "Error Retrieving Web Data", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Byte[] b = null;
                return b;
            }
        }

        public static String PostWebData(String url, String postData, Boolean ShowErrorMessageIfError)
        {
            try
            {
                WebRequest req = WebRequest.Create(url);
                req.Method = "POST";
                // postData must already be url-encoded; it is sent as UTF-8 bytes, and
                // ContentLength is that byte count, which can exceed the character count (é is one
                // character but two bytes).
                Byte[] bytes = Encoding.UTF8.GetBytes(postData);
                req.ContentType = "application/x-www-form-urlencoded";
                req.ContentLength = bytes.Length;
                Stream st = req.GetRequestStream();
                st.Write(bytes, 0, bytes.Length);
                st.Close();
                WebResponse res = req.GetResponse();
                // res.ContentType is the MIME string of the server's response
                st = res.GetResponseStream();
                // The reply is read with StreamReader's default UTF-8 decoding.
                StreamReader stIn = new StreamReader(st);
                string strResponse = stIn.ReadToEnd();
                stIn.Close();
                st.Close();
                res.Close();
                return strResponse;
            }
            catch (Exception ex)
            {
                if (ShowErrorMessageIfError) MessageBox.Show("Error accessing " + url + ".\r\n\r\n" + ex.Message, "Error Posting Web Data", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return "";
            }
        }

        /// <summary>
        /// WebClient.UploadValues sends the pairs as a url-encoded POST; the reply is decoded with
        /// Encoding.Default, and errors always show a message box.
        /// </summary>
        public static String PostWebData2(string URL, NameValueCollection values)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    Byte[] response = client.UploadValues(URL, values);
                    string responseInString = System.Text.Encoding.Default.GetString(response);
                    return responseInString;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error accessing " + URL + ".\r\n\r\n" + ex.Message, "Error Posting Web Data", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return "";
            }
        }

        /// <summary>
        /// Sends the same request as PostWebData2 but returns the raw reply; on failure response is
        /// still null, so null comes back after the message box.
        /// </summary>
        public static Byte[] Post(string uri, NameValueCollection pairs)
        {
            Byte[] response = null;
            try
            {
                using (WebClient client = new WebClient())
                {
                    response = client.UploadValues(uri, pairs);
                }
                return response;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error accessing " + uri + ".\r\n\r\n" + ex.Message, "Error Posting Web Data", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return response;
            }
        }

        public static void UploadFilesToRemoteUrl(string url, string[] files, NameValueCollection nvc)
        {
            // The boundary is a run of dashes plus the current tick count in hex, so it differs
            // between calls; every part delimiter below is built from it.
            string boundary = "----------------------------" + DateTime.Now.Ticks.ToString("x");
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
            httpWebRequest.ContentType = "multipart/form-data; boundary=" + boundary;
            httpWebRequest.Method = "POST";
            httpWebRequest.KeepAlive = true;
            httpWebRequest.Credentials = System.Net.CredentialCache.DefaultCredentials;

            // The whole body, including every file, is built in memory first so that ContentLength
            // can be set before the request stream opens.
            Stream memStream = new System.IO.MemoryStream();

            byte[] boundarybytes = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "\r\n");
            byte[] trailerbytes = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n");

            // Each form field starts with CRLF, its delimiter line, a Content-Disposition header,
            // a blank line and the value, so the body opens with a CRLF and each value runs
            // straight into the next delimiter.
            string formdataTemplate = "\r\n--" + boundary + "\r\nContent-Disposition: form-data; name=\"{0}\";\r\n\r\n{1}";
            foreach (string key in nvc.Keys)
            {
                string formitem = string.Format(formdataTemplate, key, nvc[key]);
                byte[] formitembytes = System.Text.Encoding.UTF8.GetBytes(formitem);
                memStream.Write(formitembytes, 0, formitembytes.Length);
            }
            // This delimiter opens the first file part; with no form fields it is the very first
            // thing in the body.
            memStream.Write(boundarybytes, 0, boundarybytes.Length);

            string headerTemplate = "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\n Content-Type: application/octet-stream\r\n\r\n";

            for (int i = 0; i < files.Length; i++)
            {

                // Every file part uses the field name uplTheFile and the path exactly as given in
                // files as its filename.
                string header = string.Format(headerTemplate, "uplTheFile", files[i]);
                byte[] headerbytes = System.Text.Encoding.UTF8.GetBytes(header);
                memStream.Write(headerbytes, 0, headerbytes.Length);

                // Each file is copied in 1024-byte chunks straight into the memory stream.
                FileStream fileStream = new FileStream(files[i], FileMode.Open, FileAccess.Read);
                byte[] buffer = new byte[1024];

                int bytesRead = 0;

                while ((bytesRead = fileStream.Read(buffer, 0, buffer.Length)) != 0)
                {
                    memStream.Write(buffer, 0, bytesRead);
                }

                // Each file but the last is followed by an opening boundary; the last by the
                // closing one ending in "--".
                byte[] after = i < files.Length - 1 ? boundarybytes : trailerbytes;
                memStream.Write(after, 0, after.Length);
                fileStream.Close();
            }

            // ContentLength is the size of the complete assembled body.
            httpWebRequest.ContentLength = memStream.Length;

            Stream requestStream = httpWebRequest.GetRequestStream();

            // Rewinding is needed because the writes left the position at the end; the body is
            // then copied into one array and sent in a single write.
            memStream.Position = 0;
            byte[] tempBuffer = new byte[memStream.Length];
            memStream.Read(tempBuffer, 0, tempBuffer.Length);
            memStream.Close();
            requestStream.Write(tempBuffer, 0, tempBuffer.Length);
            requestStream.Close();

            // The reply body is shown in a message box instead of being returned, and a failing
            // request throws to the caller because nothing here catches it.
            WebResponse webResponse2 = httpWebRequest.GetResponse();

            Stream stream2 = webResponse2.GetResponseStream();
            StreamReader reader2 = new StreamReader(stream2);
            MessageBox.Show(reader2.ReadToEnd());

            webResponse2.Close();
            httpWebRequest = null;
            webResponse2 = null;

        }
    }
}
