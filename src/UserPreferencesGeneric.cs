/*
 * Keeps user settings as one string that starts with an XML declaration and has entries appended
 * after it, each written as a line break followed by <FIELD>value</FIELD>, with field names
 * upper-cased. Values are found and replaced by plain text search rather than an XML parser, using
 * the first matching tag. LoadSettingsFile replaces the whole string from a file, and
 * SaveSettingsFile writes it back with retries. ClearUnusedSettings drops entries whose value is
 * empty.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Threading;

namespace ZalleDor
{
    internal class UserPreferencesGeneric
    {
        public string preferenceData = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>";
        /// <summary>
        /// Counts failed attempts in SaveSettingsFile; it is cleared only when the retry prompt is
        /// shown, so failures from earlier saves on this instance count toward the five silent
        /// retries.
        /// </summary>
        private int iterationcounter = 0;
        /// <summary>
        /// Used to update/add a specific field to the prefernce data
        /// </summary>
        public void UpdateUserPreferences(string FieldToUpdate, string ValueToUpdate)
        {
            // Example with "width" and "80": with no <WIDTH> tag yet, "\r\n<WIDTH>80</WIDTH>" is
            // appended. With <WIDTH>10</WIDTH> present, Position moves past "<WIDTH>" (index + 5 +
            // 2), EndPosition finds "</WIDTH>", and the text between them becomes 80.
            if (FieldToUpdate.Length > 0)
            {
                FieldToUpdate = FieldToUpdate.ToUpper();
                int Position = -1;
                int EndPosition = -1;
                Position = preferenceData.IndexOf("<" + FieldToUpdate + ">");
                if (Position == -1 && FieldToUpdate.Length > 0)
                {
                    // The value is inserted as given, without escaping.
                    preferenceData = preferenceData + "\r\n<" + FieldToUpdate + ">" + ValueToUpdate + "</" + FieldToUpdate + ">";
                }
                else
                {
                    Position = Position + FieldToUpdate.Length + 2;
                    EndPosition = preferenceData.IndexOf("</" + FieldToUpdate + ">", Position);
                    // The length arithmetic reduces to Substring(EndPosition): the closing tag and
                    // everything after it.
                    string strEndPref = preferenceData.Substring(preferenceData.Length - (preferenceData.Length - EndPosition));
                    preferenceData = preferenceData.Substring(0, Position) + ValueToUpdate + strEndPref;
                }
            }
        }
        public string GetUserPerferences(string fieldtag)
        {
            fieldtag = fieldtag.ToUpper();
            string sTag = "<" + fieldtag.ToUpper() + ">";
            string eTag = "</" + fieldtag.ToUpper() + ">";
            // Example: for "width" with "<WIDTH>80</WIDTH>" in the data, sPos lands just past
            // "<WIDTH>", ePos on "</WIDTH>", and "80" is returned; with no closing tag the result
            // is "".
            int sPos = preferenceData.IndexOf(sTag) + sTag.Length;
            int ePos = preferenceData.IndexOf(eTag);
            if (sPos > -1 && ePos > -1)
            {
                return preferenceData.Substring(sPos, ePos - sPos);
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Walks entries that start with "\r\n&lt;"; the field name is the text between that "&lt;"
        /// and the next "&gt;". An entry whose closing tag directly follows its opening tag is
        /// removed together with its leading line break, so
        /// "\r\n&lt;A&gt;&lt;/A&gt;\r\n&lt;B&gt;x&lt;/B&gt;" becomes "\r\n&lt;B&gt;x&lt;/B&gt;".
        /// Text not preceded by "\r\n", such as the XML declaration, is never examined.
        /// </summary>
        public void ClearUnusedSettings()
        {
            int pos = -1;
            int epos = 0;
            int spos = -1;
            int sstart = 0;
            string field = "";
            string ending = "";
            bool fin = false;

            while (!fin)
            {
                if (spos > preferenceData.Length || epos > preferenceData.Length)
                {
                    fin = true;
                    return;
                }
                spos = preferenceData.IndexOf("\r\n<", sstart);
                if (spos == -1)
                {
                    fin = true;
                    return;
                }
                epos = preferenceData.IndexOf(">", spos);
                field = preferenceData.Substring(spos + 3, epos - (spos + 3));
                ending = "</" + field + ">";
                pos = preferenceData.IndexOf(ending, epos);
                if (pos == -1)
                {
                    // No closing tag for this field, so the search goes on after its opening tag.
                    sstart = epos + 1;
                    continue;
                }

                // The next search starts after this entry's closing tag; when the entry is removed
                // the text shifts left, so the search restarts at spos, where the following entry
                // now begins.
                sstart = pos + ending.Length;

                if (pos - epos == 1)
                {
                    string strEndPref = preferenceData.Substring(preferenceData.Length - (preferenceData.Length - sstart));
                    preferenceData = preferenceData.Substring(0, spos) + strEndPref;
                    sstart = spos;
                }
            }
        }
        /// <summary>
        /// If the file doesn't exist, preferenceData keeps its current value, by default just the
        /// XML declaration; otherwise the file's whole content replaces it.
        /// </summary>
        public void LoadSettingsFile(string filePath)
        {
            if (ApplicationPath.FileExists(filePath))
            {
                try
                {
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(filePath))
                    {
                        try
                        {
                            preferenceData = sr.ReadToEnd();
                            sr.Close();
                            sr.Dispose();
                        }
                        catch (Exception ex)
                        {
                            sr.Close();
                            sr.Dispose();
                            MessageBox.Show(ex.Message + "\r\n\r\nError reading settings file from: " + filePath);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "\r\n\r\nError reading settings file from: " + filePath);
                }
            }
        }
        public void SaveSettingsFile(string filePath)
        {
            try
            {                
                // Errors while writing are caught by the inner catch and only shown; only failures
                // that reach the outer catch, such as the file not opening, are retried.
                using (System.IO.StreamWriter outputFile = new System.IO.StreamWriter(filePath))
                {
                    try
                    {
                        outputFile.Write(this.preferenceData.ToString());
                        outputFile.Close();
                        outputFile.Dispose();
                    }
                    catch (Exception ex)
                    {
                        outputFile.Close();
                        outputFile.Dispose();
                        MessageBox.Show(ex.Message + "\r\n\r\nError saving settings file to: " + filePath);
                    }
                }
            }
            catch (Exception ex)
            {
                // Up to five silent retries 500 ms apart, then a Retry/Cancel prompt; the counter
                // is set to 0 before the prompt, so Retry starts a new round of five.
                iterationcounter += 1;
                if (iterationcounter < 6)
                {
                    Thread.Sleep(500);
                    SaveSettingsFile(filePath);
                }
                else
                {
                    iterationcounter = 0;
                    if (MessageBox.Show(ex.Message + "\r\n\r\nError saving settings file to: " + filePath + "\r\n\r\nWould you like to try again?", "Error Saving File", MessageBoxButtons.RetryCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1) == DialogResult.Retry) SaveSettingsFile(filePath);
                }
            }
        }
    }
}
