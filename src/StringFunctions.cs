using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Media;
using Microsoft.Win32;
using System.Drawing;
/// <summary>
/// Stand-alone stringfunctions.cs for use with other applications
/// </summary>

namespace ZalleDor
{
    public class StringFunctions
    {
        /// <summary>
        /// One shared lock for every method that takes it, so those calls run one at a time across
        /// threads. Monitor locks are re-entrant, so a locked method may call another locked one,
        /// as the lookup and hex helpers do.
        /// </summary>
        private static object lockThis = new object();

        /// <summary>
        /// Uppercases ASCII 'a'-'z' (97-122) by subtracting 32. Other characters, including
        /// accented letters, pass through. The same args object is changed and returned.
        /// </summary>
        public static KeyPressEventArgs CapitalForce(KeyPressEventArgs e)
        {
            if (e.KeyChar >= 97 && e.KeyChar <= 122)
            {
                int keyValue = Convert.ToInt32(e.KeyChar);
                keyValue = keyValue - 32;
                e.KeyChar = (char)keyValue;
            }
            return e;
        }

        /// <summary>
        /// Blocks '0'-'9' and ':' (48-58). KeyChar 0 with Handled set keeps the control from
        /// inserting the key, and the uppercase step below then leaves it alone.
        /// </summary>
        public static KeyPressEventArgs CapitalForceLettersOnly(KeyPressEventArgs e, Boolean beep)
        {
            // disable digit and colon key presses
            if (e.KeyChar > 47 && e.KeyChar < 59)
            {
                e.KeyChar = (char)0;
                e.Handled = true;
                if (beep) { System.Media.SystemSounds.Beep.Play(); }
            }

            // forces all characters to capital
            if (e.KeyChar >= 97 && e.KeyChar <= 122)
            {
                int keyValue = Convert.ToInt32(e.KeyChar);
                keyValue = keyValue - 32;
                e.KeyChar = (char)keyValue;
            }

            return e;
            }

        public static KeyPressEventArgs LowerCaseForce(KeyPressEventArgs e)
        {
            // Lowercases ASCII 'A'-'Z' (65-90) by adding 32.
            if (e.KeyChar >= 65 && e.KeyChar <= 90)
            {
                int keyValue = Convert.ToInt32(e.KeyChar);
                keyValue = keyValue + 32;
                e.KeyChar = (char)keyValue;
            }
            return e;
        }

        public static KeyPressEventArgs NumberForce(KeyPressEventArgs e, Boolean beep)
        {
            // Backspace (8) and Enter (13) pass. Every other key outside '0'-'9' is blocked,
            // including control keys such as Ctrl+V (22).
            if (e.KeyChar == 8 || e.KeyChar == 13)
            {
                // allow 8 and 13
            }
            else
            {
                // only allow 0-9
                if (e.KeyChar < 48 | e.KeyChar > 57)
                {
                    e.KeyChar = (char)0;
                    e.Handled = true;
                    if (beep) { System.Media.SystemSounds.Beep.Play(); }
                }
            }
            return e;
        }

        public static KeyPressEventArgs NumberForceDecimal(KeyPressEventArgs e, Boolean beep)
        {
            // Also lets '.' (46) and '-' (45) through, in any number and position, so the text
            // still needs parsing afterwards.
            if (e.KeyChar == 8 || e.KeyChar == 13 || e.KeyChar == 46 || e.KeyChar == 45)
            {
                // allow 8 13 46 and 45
            }
            else
            {
                // only allow 0-9
                if (e.KeyChar < 48 | e.KeyChar > 57)
                {
                    e.KeyChar = (char)0;
                    e.Handled = true;
                    if (beep) { System.Media.SystemSounds.Beep.Play(); }
                }
            }
            return e;
        }


        public static KeyPressEventArgs NumberForceDecimalComma(KeyPressEventArgs e, Boolean beep)
        {
            // allow return (13), backspace (8), period (46), dash (45), comma (44)
            if (e.KeyChar == 8 || e.KeyChar == 13 || e.KeyChar == 46 || e.KeyChar == 45 || e.KeyChar == 44)
            { }
            else
            {
                // only allow 0-9
                if (e.KeyChar < 48 | e.KeyChar > 57)
                {
                    e.KeyChar = (char)0;
                    e.Handled = true;
                    if (beep) { System.Media.SystemSounds.Beep.Play(); }
                }
            }
            return e;
        }

        public static KeyPressEventArgs NumberForceDateTime(KeyPressEventArgs e, Boolean beep)
        {
            if (e.KeyChar == 8 || e.KeyChar == 13)
            {
                // allow 8 and 13
            }
            else
            {
                // only allow 0-9, :, /

                // 47 = / 
                // 48-57 = 0-9
                // 58 = :
                if (e.KeyChar < 47 | e.KeyChar > 58)
                {
                    e.KeyChar = (char)0;
                    e.Handled = true;
                    if (beep) { System.Media.SystemSounds.Beep.Play(); }
                }
            }
            return e;
        }

        

        public static KeyPressEventArgs CheckForNastyCharacters(KeyPressEventArgs e, Boolean beep)
        {
            // Blocks the single quote (39) and double quote (34).
            if (e.KeyChar == 39 | e.KeyChar == 34)
            {
                e.KeyChar = (char)0;
                e.Handled = true;
                if (beep) { System.Media.SystemSounds.Beep.Play(); }
            }

            return e;
        }

        /// <summary>
        /// Digits and letters are kept and every other character becomes '/'. The comparisons use
        /// the current culture's string order, not character codes. A null input is returned as
        /// null.
        /// </summary>
        public static string DateSlashEnsure(string d)
        {
            // pass all nums 0-9 and a-Z, eat all other keys and replace with /
            if(d is string)
            {
                string q = "";

                for (int i = 0; i < d.Length; i++)
                {
                    string x = d.Substring(i, 1);
                    int begin = x.CompareTo("0");
                    int end = x.CompareTo("9");
                    if (begin > -1 && end < 1) { q = q +  x; continue; }
                    begin = x.CompareTo("a");
                    end = x.CompareTo("Z");
                    if (begin > -1 && end < 1) { q = q + x; continue; }
                    q = q + "/";
                }
                return q;
            }
            return d;
        }

        /// <summary>
        /// Parses with the current culture. On failure it can show a message and refocus, then puts
        /// the default into the box and returns it.
        /// </summary>
        public static double CheckForNumericOnleave(Control t, double DefaultIfNotDouble, bool ShowMessageBox, bool KeepFocusOnControl)
        {
            double x = 0;
            Boolean y = Double.TryParse(t.Text, out x);
            if (y == true) return x;
            else   // not a valid number

            {
                if (ShowMessageBox) MessageBox.Show(t.Text + " is not a numeric value.  Please enter a numeric value.", "Invalid Value", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (KeepFocusOnControl) t.Focus();
                t.Text = DefaultIfNotDouble.ToString();
                return DefaultIfNotDouble;
            }
        }

        /// <summary>
        /// Returns the text between the first "\\" and the next backslash: \\server\share\f gives
        /// "server". With no double backslash, or none after it, the result is "".
        /// </summary>
        public static string GetPCNameFromFilePath(string s)
         {
            try
            {
                int begin = s.IndexOf("\\\\");
                int end = 0;
                if (begin > -1)
                {
                    end = s.IndexOf("\\", begin + 2);
                    if (end > begin) return s.Substring(begin + 2, end - (begin + 2));
                }
            }
            catch { }
            return "";
         }

        public static String GetFileNameFromFilePath(string s)
        {
            Console.WriteLine("Received file path " + s);
            try
            {
                String fileName = "";
                // Walks back to the last '\' or '/'. A path without one is returned whole, and a
                // trailing separator gives "".
                for (int i = s.Length - 1; i > -1; i--)
                {
                    if (s.Substring(i, 1) != "\\" && s.Substring(i, 1) != "/") fileName = s.Substring(i, 1) + fileName;
                     else return fileName;
                }
                return fileName;
            }
            catch { }
            return "";
        }

        public static Boolean CheckValidDateTime(string q)
        {
            DateTime dt = Convert.ToDateTime("1900/01/01");
            Boolean f = DateTime.TryParse(q, out dt);
            return f;
        }

        public static string TabRightJustify(string StartingString, string EndingString, int tab)
        {
            // Pad with spaces so the second string ends at tab (80||70)
            string spaceString = "";
            // Pads so StartingString plus the result ends at column tab. Start 10, End 5 and tab
            // 80 give 65 spaces. A longer combined text gets no padding.
            for (int i = StartingString.Length; i < tab - EndingString.Length; i++)
            {
                spaceString += " ";
            }
            return spaceString + EndingString;
        }

        public static string TabLeftJustify(string StartingString, string EndingString, int tab)
        {
            // Pad with spaces so the second string starts at tab (80||70)
            string spaceString = "";
            // Pads so EndingString starts at 1-based column tab. Start 10 and tab 70 give 59
            // spaces, putting EndingString at index 69.
            for (int i = StartingString.Length; i < tab - 1; i++)
            {
                spaceString += " ";
            }

            return spaceString + EndingString;
        }

        public static int AsciiValueSingleCharacterString(string q)
        {
            // encodes the string to an array of bytes base on ASCII, then return array[0] as int (works on 1 character strings only!)
            Byte[] uass = Encoding.ASCII.GetBytes(q);
            // Only the first character counts. ASCII encoding turns a non-ASCII character into '?'
            // (63), and an empty string throws.
            return uass[0];
        }

        public static Color StringToColor(string q)
        {
            try
            {
                // Expects "R,G,B" with each part 0..255. Extra parts are ignored, alpha is always
                // 255, and any failure gives Black. ColorToString writes the same format.
                string[] values = q.Split(',');
                return Color.FromArgb(Convert.ToInt32(values[0]), Convert.ToInt32(values[1]), Convert.ToInt32(values[2]));
            }
            catch
            {
                return Color.Black;
            }
        }

        public static string ColorToString(Color c)
        {
            try
            {
                int[] values = new int[3];
                values[0] = c.R;
                values[1] = c.G;
                values[2] = c.B;
                return values[0].ToString() + "," + values[1].ToString() + "," + values[2].ToString();
            }
            catch
            {
                return "";
            }
        }

        public static Font StringToFont(string q)
        {
            try
            {
                System.Drawing.FontConverter converter = new System.Drawing.FontConverter();
                Font font = converter.ConvertFromString(q) as System.Drawing.Font;
                return font;
            }
            catch
            {
                // Fallback font when the text cannot be converted.
                Font font = new Font("Arial", 14.25f, FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
                return font;
            }
        }

        public static string FontToString(Font f)
        {
            if (f != null)
            {
                try
                {
                    System.Drawing.FontConverter converter = new System.Drawing.FontConverter();
                    return converter.ConvertToString(f);
                }
                catch
                {
                    return "";
                }
            }
            else
            {
                return "";
            }
        }

        public static string EnsureNumericTextbox(System.Windows.Forms.TextBox t, Boolean BlankOK)
        {
            // Non-integer text, including "12.5", becomes "0". Empty text stays "" only when
            // BlankOK is set.
            if (BlankOK == true && t.TextLength == 0) return "";
            else
            {
                int d = 0;
                int.TryParse(t.Text, out d);
                return d.ToString();
            }
        }

        public static double GetNumericValueFromTextbox(System.Windows.Forms.TextBox t)
        {
            if (t.TextLength == 0) return 0;
            else
            {
                // Only whole numbers are read, so "12.5" gives 0.
                int d = 0;
                int.TryParse(t.Text, out d);
                return d;
            }
        }



        public static string GetExceptionDetails(Exception ex)
        {
            if (ex != null)
            {
                // Recurses through InnerException. The innermost call returns "" and ends the
                // chain.
                return "Message: " + ex.Message + "\r\n" +
                        "Source: " + ex.Source + "\r\n" +
                        "StackTrace: " + ex.StackTrace + "\r\n" +
                        "TargetSite: " + ex.TargetSite + "\r\n\r\n" +
                        GetExceptionDetails(ex.InnerException);
            }
            return "";

        }

        public static string GetRegisteryString(string keyName, string valueName, object defaultValue)
        {
            try
            {
                // Registry.GetValue returns null when the key is missing, so ToString throws and
                // "" is returned whatever the default. When only the value is missing, the
                // default's text is returned.
                string returnValue = Registry.GetValue(keyName, valueName, defaultValue).ToString();
                return returnValue;
            }
            catch // no error if reading fails
            {
                return "";
            }
        }

        /// <summary>
        /// Binary search over the first qArrayCounter entries of qArray, ignoring case. The array
        /// must be sorted by the same uppercased, culture-sensitive CompareTo order, or the halving
        /// can step past the match. On return, SearchComplete is 1 when found, with qBegin..qEnd
        /// (inclusive) spanning every equal entry, and 2 when not found, when q or the count is
        /// empty, or when an exception is caught.
        /// </summary>
        public static void FindSortedArray(string q, string[] qArray, int qArrayCounter, ref int qBegin, ref int qEnd, ref Byte SearchComplete, bool ShowErrorMessage = false)
        {
            int middle;
            int match;
            lock (lockThis)
            {
                try
                {
                    if (q.Length == 0)
                    {
                        SearchComplete = 2;
                        return;
                    }

                    middle = 0;
                    qBegin = 0;
                    // qEnd starts one past the last counted entry. The middle == qArrayCounter
                    // test below keeps that position from being read.
                    qEnd = qArrayCounter;
                    SearchComplete = 0;

                    if (qArrayCounter == 0)
                    {
                        SearchComplete = 2;
                        return;
                    }

                    while (SearchComplete == 0)
                    {

                        // prevent infinte while loops/crashes
                        middle = (int)Math.Round(((double)qBegin + (double)qEnd) / 2, 1);
                        if (middle < 0 || middle == qArrayCounter || middle > qArrayCounter)
                        {
                            SearchComplete = 2;
                            return;
                        }

                        if (qBegin > qEnd || qEnd < 0)
                        {
                            SearchComplete = 2;
                            return;
                        }

                        // halve the search range until we find a match or run out of items

                        if (qArray[middle] == null || qArray[middle].Length == 0)
                        {
                            // A null or empty entry cannot be compared, so the range moves right
                            // past it.
                            qBegin = middle + 1;
                            continue;
                        }

                        // ToUpper and CompareTo both use the current culture, so the sort order of
                        // qArray has to be built the same way.
                        match = q.ToUpper().CompareTo(qArray[middle].ToUpper());

                        if (match == 0) SearchComplete = 1;
                        else if (match < 0) qEnd = middle - 1;
                        else qBegin = middle + 1;
                    }

                    // we located the search item in the sorted array - but lets find out if there are other items before the FIRST match before we return our result
                    while (q.ToUpper() == qArray[middle].ToUpper())
                    {
                        middle--;
                        if (middle < 0)
                        {
                            break;
                        }
                    }

                    qBegin = middle + 1;


                    // we located the search item in the sorted array - but lets find out if there are other items after the LAST match before we return our result
                    middle = qBegin;
                    // Walk right from the first match to one past the last. For matches at 4, 5
                    // and 6, qBegin is 4 and qEnd is 6.
                    while (q.ToUpper() == qArray[middle].ToUpper())
                    {
                        middle++;
                        if (middle == qArrayCounter)
                        {
                            break;
                        }
                    }
                    qEnd = middle - 1;

                }
                catch (Exception ex)
                {
                    // A null q or qArray lands here as an exception and is reported as not found.
                    SearchComplete = 2;
                    if (ShowErrorMessage) MessageBox.Show(ex.Message + "\r\n\r\nError finding: " + q, "FindSortedArray Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                return;
            }
        }

        /// <summary>
        /// Prefix version of FindSortedArray. An entry matches when it starts with q, ignoring
        /// case, so "SMI" matches "SMITH" and "SMIRK". Result codes and the qBegin..qEnd range work
        /// the same way.
        /// </summary>
        public static void FindInstringSortedArray(string q, string[] qArray, int qArrayCounter, ref int qBegin, ref int qEnd, ref Byte SearchComplete, bool ShowErrorMessage = false)
        {
            int middle;
            int match;
            lock (lockThis)
            {
                try
                {
                    if (q.Length == 0) { SearchComplete = 2; return; }

                    middle = 0;
                    qBegin = 0;
                    qEnd = qArrayCounter;
                    SearchComplete = 0;

                    if (qArrayCounter == 0) { SearchComplete = 2; return; }

                    while (SearchComplete == 0)
                    {
                        // prevent infinte while loops/crashes
                        middle = (int)Math.Round(((double)qBegin + (double)qEnd) / 2, 1);
                        if (middle < 0 || middle == qArrayCounter || middle > qArrayCounter)
                        {
                            SearchComplete = 2;
                            return;
                        }
                        if (qBegin > qEnd || qEnd < 0)
                        {
                            SearchComplete = 2;
                            return;
                        }

                        if (qArray[middle] == null || qArray[middle].Length == 0)
                        { // increment ifqarray[middle] == null; prevents errors (invalid null param)
                            qBegin = middle + 1;
                            continue;
                        }

                        // An entry shorter than q can at most be a prefix of q. Only q's first
                        // entry-length characters are compared. When they are equal (q "SMI",
                        // entry "SM"), the entry sorts before every string starting with q, so the
                        // search moves right.
                        if (qArray[middle].Length < q.Length)
                        {
                            match = (q.Substring(0, qArray[middle].Length)).ToUpper().CompareTo(qArray[middle].ToUpper());
                            if (match == -1) qEnd = middle - 1; else qBegin = middle + 1;
                        }
                        else
                        {
                            // Entries at least as long as q are cut to q.Length before comparing.
                            // Any entry in the matching run ends the halving.
                            match = q.ToUpper().CompareTo(qArray[middle].Substring(0, q.Length).ToUpper());
                            if (match == 0) SearchComplete = 1;
                            else if (match < 0) qEnd = middle - 1;
                            else qBegin = middle + 1;
                        }
                    }

                    // we located the search item in the sorted array - but lets find out if there are other items before the FIRST match before we return our result
                    while (SearchComplete == 1 && qArray[middle].Length >= q.Length && q.ToUpper() == qArray[middle].Substring(0, q.Length).ToUpper())
                    {
                        middle--;
                        if (middle < 0)
                        {
                            break;
                        }
                    }

                    qBegin = middle + 1;


                    // we located the search item in the sorted array - but lets find out if there are other items after the LAST match before we return our result
                    middle = qBegin;
                    // Same walk to the right, which stops at qArrayCounter so no uncounted entry
                    // is read.
                    while (SearchComplete == 1 && qArray[middle].Length >= q.Length && q.ToUpper() == qArray[middle].Substring(0, q.Length).ToUpper())
                    {
                        middle++;
                        if (middle == qArrayCounter)
                        {
                            break;
                        }
                    }
                    qEnd = middle - 1;

                }
                catch (Exception ex)
                {
                    SearchComplete = 2;
                    if (ShowErrorMessage) MessageBox.Show(ex.Message + "\r\n\r\nError finding: " + q, "FindInstringSortedArray Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                return;
            }
        }

        public static void CopyListBoxContentsToClipboard(ListBox l, Boolean DisplayMessage)
        {
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < l.Items.Count; i++)
            {
                builder.Append(l.Items[i]);
                builder.Append("\r\n");
            }

            // clear out any old clipboard values first, so we are starting with a fresh clipboard
            Clipboard.Clear();
            // one final check before putting the string on the clipboard
            if (builder.Length > 0) Clipboard.SetText(builder.ToString());

            if (DisplayMessage) MessageBox.Show("The listed items have been copied to your Windows clipboard.  Start your spreadsheet or word processsing program and from the menu items in that program click Edit > Paste.", "Copy Successful.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }


        /// <summary>
        /// Splits one comma-separated line into fields. Commas inside quotes stay in the field, and
        /// quote characters are never copied. For example, a,"b,c",d gives a, b,c and d. The result
        /// always has at least one element: an empty input gives one empty field, and a trailing
        /// comma gives a final empty field.
        /// </summary>
        public static List<String> ParseCommaDelimitedData(String stringToParse)
        {
            lock (lockThis)
            {

                List<String> returnAL = new List<String>();
                Boolean quotesFlag = false;
                string tempString = "";
                string s = "";
                for (int i = 0; i < stringToParse.Length; i++)
                {
                    try
                    {
                        s = stringToParse.Substring(i, 1);
                        switch (s)
                        {
                            case ",":
                                if (quotesFlag == false)
                                {
                                    returnAL.Add(tempString);
                                    tempString = "";
                                }
                                else
                                {
                                    tempString += s;
                                }
                                break;
                            // A quote opens quoting only at index 0 or right after a comma. It
                            // closes quoting when it is the last character or right before a
                            // comma. A quote anywhere else changes nothing and is dropped.
                            case "\"":
                                // Could be the beginning
                                // of the string, the end
                                // of the string, or a
                                // quoted quote (shoot)

                                // First, if it's the last character
                                // we don't care - we're at the end
                                // of the string so we're done

                                // Then, check to see if it's in the
                                // middle or the end (hint: if we're
                                // at the last character, it's the
                                // end of the string) (pay no attention
                                // to the character - we know it's a
                                // comma)
                                if (i == stringToParse.Length - 1)
                                {
                                    quotesFlag = false;
                                }
                                else
                                {
                                    // so we know we're not on the end
                                    // it's either in the middle or the
                                    // beginning

                                    // if the character before is a comma
                                    // we have a new string
                                    if (i == 0)
                                    {
                                        quotesFlag = true;
                                    }
                                    else
                                    {
                                        if (stringToParse.Substring(i - 1, 1).Equals(","))
                                        {
                                            quotesFlag = true;
                                        }

                                        // if the next character is a comma we know
                                        // that we're at the end

                                        if (stringToParse.Substring(i + 1, 1).Equals(","))
                                        {
                                            quotesFlag = false;
                                        }
                                    }
                                }
                                break;

                            default:
                                tempString += s;
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message + "\r\n\r\nError parsing string: " + stringToParse, "Error Parsing String", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }

                // The last field has no comma after it, so it is added once the loop ends.
                returnAL.Add(tempString);
                tempString = "";
                quotesFlag = false;

                return returnAL;
            }
        }


        /// <summary>
        /// Type-ahead for a TextBox. The typed key plus the text before the caret is searched as a
        /// prefix in the sorted qArray. On a hit, the box shows the first matching entry with the
        /// auto-filled tail selected, so the next key overwrites it.
        /// </summary>
        public static void InStringKeyPressLookup(System.Windows.Forms.KeyPressEventArgs e, System.Windows.Forms.TextBox c, string[] qArray, int qArrayCounter)
        {
            lock (lockThis)
            {
                // do nothing if this is a nav key or control key (left,right,tab,ctrl+c,ctrl+x,ctrl+v,return,backspace, etc) - keep the keypress default handler
                if (e.KeyChar < 47 || e.KeyChar > 122)
                {
                    return;
                }


                int qBegin = 0;
                int qEnd = 0;
                Byte SearchComplete = 0;
                // The caret goes one past its current spot, where the typed character will sit.
                int cursorPosition = c.SelectionStart + 1;
                // Dropping everything from the caret on removes the tail selected by the previous
                // lookup before the new prefix is built.
                c.Text = c.Text.Substring(0, c.SelectionStart);
                c.SelectionStart = cursorPosition;

                string q = (e.KeyChar).ToString();

                StringFunctions.FindInstringSortedArray(c.Text + e.KeyChar.ToString(), qArray, qArrayCounter, ref qBegin, ref qEnd, ref SearchComplete);

                // found a match with this new character
                if (SearchComplete == 1)
                {
                    // qBegin is the first entry of the matching run, so the alphabetically first
                    // candidate is shown. Typing 'I' after "SM" with "SMITH" present shows "SMITH"
                    // with "TH" selected.
                    c.Text = qArray[qBegin];
                    c.SelectionStart = cursorPosition;
                    c.SelectionLength = c.TextLength - cursorPosition;
                    // The character is already part of the shown text, so the key is consumed.
                    // Otherwise it would be inserted a second time.
                    e.KeyChar = (char)0;
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// ComboBox copy of InStringKeyPressLookup. The key filter, truncation, selection and key
        /// consumption are the same.
        /// </summary>
        public static void InStringKeyPressLookupComboBox(System.Windows.Forms.KeyPressEventArgs e, System.Windows.Forms.ComboBox c, string[] qArray, int qArrayCounter)
        {
            lock (lockThis)
            {
                // do nothing if this is a nav key or control key (left,right,tab,ctrl+c,ctrl+x,ctrl+v,return,backspace, etc) - keep the keypress default handler
                if (e.KeyChar < 47 || e.KeyChar > 122)
                {
                    return;
                }


                int qBegin = 0;
                int qEnd = 0;
                Byte SearchComplete = 0;
                int cursorPosition = c.SelectionStart + 1;
                c.Text = c.Text.Substring(0, c.SelectionStart);
                c.SelectionStart = cursorPosition;

                string q = (e.KeyChar).ToString();

                StringFunctions.FindInstringSortedArray(c.Text + e.KeyChar.ToString(), qArray, qArrayCounter, ref qBegin, ref qEnd, ref SearchComplete);

                // found a match with this new character
                if (SearchComplete == 1)
                {
                    c.Text = qArray[qBegin];
                    c.SelectionStart = cursorPosition;
                    c.SelectionLength = c.Text.Length - cursorPosition;
                    e.KeyChar = (char)0;
                    e.Handled = true;
                }
            }
        }


        // This occurs because of the TAB IN Code ticket 
        // which is a problem because some agencies have codes with spaces 
        public static bool SeeIfTabRequiredForInStringKeypressLookup(KeyPressEventArgs e, dynamic t) // dynamic will allow any uber control type such as Briverel.SearchText or Entity.TextBox ect.
        {
            // True when a space is typed into an empty or fully selected box, or when the caret is
            // before the end and the character at the caret is not a space. t is bound at run
            // time, so it must expose Text, SelectionStart and SelectionLength, or the call
            // throws.
            if ((e.KeyChar == ' ' && (t.Text.Length == 0 || t.SelectionLength == t.Text.Length)) || (t.Text.Length > t.SelectionStart && t.Text.Substring(t.SelectionStart, 1) != " ")) return true;
            else return false;
        }

        /// <summary>
        /// Characters below 128 return their code. Higher ones are encoded with the system default
        /// ANSI code page.
        /// </summary>
        public static int Asc(char c)
        {
            lock (lockThis)
            {

                int num = c;
                if (num >= 128)
                {
                    byte[] bytes = new byte[2];
                    if (System.Text.Encoding.Default.GetBytes(new char[] { (char)c }, 0, 1, bytes, 0) == 1)
                    {
                        // A single-byte character returns that byte.
                        num = bytes[0];
                    }
                    else
                    {
                        num = (int)bytes[0] << 16 | bytes[1];
                    }
                }
                return num;
            }
        }

        /// <summary>
        /// Maps 10-15 to "A"-"F" and any other value to its decimal text, so 0-9 give one digit, 11
        /// gives "B" and 16 gives "16".
        /// </summary>
        public static string BuildHexOctet(int intHex)
        {
            lock (lockThis)
            {

                string x;
                try
                {
                    x = "";
                    switch (intHex)
                    {
                        case 15:
                            x = "F";
                            break;
                        case 14:
                            x = "E";
                            break;
                        case 13:
                            x = "D";
                            break;
                        case 12:
                            x = "C";
                            break;
                        case 11:
                            x = "B";
                            break;
                        case 10:
                            x = "A";
                            break;
                        default:
                            x = (intHex).ToString();
                            break;
                    }

                    return x;
                }
                catch
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Digit strings parse as numbers ("9" gives 9, "12" gives 12). Only uppercase "A"-"F" map
        /// to 10-15. Any other text, including lowercase, gives 0.
        /// </summary>
        public static int DecodeHexSingleCharacterToNumeric(string q)
        {
            lock (lockThis)
            {

                try
                {
                    int v = 0;
                    Boolean y = int.TryParse(q, out v);
                    if (y == false)
                    {
                        switch (q)
                        {
                            case "A":
                                v = 10;
                                break;
                            case "B":
                                v = 11;
                                break;
                            case "C":
                                v = 12;
                                break;
                            case "D":
                                v = 13;
                                break;
                            case "E":
                                v = 14;
                                break;
                            case "F":
                                v = 15;
                                break;
                            default:
                                // no letter found - number is correct
                                break;
                        }
                    }

                    return v;
                }
                catch
                {
                    return -1;
                }
            }
        }

        /// <summary>
        /// Two hex characters to a number: "1F" gives 1 * 16 + 15 = 31. Any other length gives -1.
        /// </summary>
        public static int DecodeHexTwoCharacterToNumericDecimal(string q)
        {
            lock (lockThis)
            {

                if (q.Length == 2)
                {
                    int part1 = DecodeHexSingleCharacterToNumeric(q.Substring(0, 1));
                    int part2 = DecodeHexSingleCharacterToNumeric(q.Substring(1, 1));
                    return (part1 * 16) + part2;
                }
                else return -1;
            }
        }

        /// <summary>
        /// Two decimal digits to a number: "42" gives 4 * 10 + 2 = 42. Any other length gives -1.
        /// </summary>
        public static int DecodeHexTwoCharacterALREADYNumericDecimal(string q)
        {
            lock (lockThis)
            {

                if (q.Length == 2)
                {
                    int part1 = DecodeHexSingleCharacterToNumeric(q.Substring(0, 1));
                    int part2 = DecodeHexSingleCharacterToNumeric(q.Substring(1, 1));
                    return (part1 * 10) + part2;
                }
                else return -1;
            }
        }

        /// <summary>
        /// Converts text to hex digits, one UTF-16 code per character. "AB" gives "4142", or "41 42
        /// " with AddSpace. X2 is only a minimum width, so codes above 0xFF give more than two
        /// digits.
        /// </summary>
        public static string ConvertFromHex(String qConvert, bool AddSpace = false)
        {
            string hexValues = "";
            try
            {
                char[] values = qConvert.ToCharArray();
                foreach (char letter in values)
                {
                    // Get the integral value of the character.
                    int value = Convert.ToInt32(letter);
                    // Convert the decimal value to a hexadecimal value in string form.
                    hexValues = hexValues + String.Format("{0:X2}", value);
                    if (AddSpace) hexValues = hexValues + " ";
                }
                return hexValues;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Reads the string as hex pairs and decodes the bytes as ISO-8859-1, so each byte becomes
        /// the character with the same code. "4142" gives "AB". An odd length or a non-hex pair
        /// gives "".
        /// </summary>
        public static string ConvertTwoCharacterPairsToHex(string q)
        {
            lock (lockThis)
            {

                String s = "";
                try
                {


                    LinkedList<byte> bytes = new LinkedList<byte>();

                    for (int i = 0; i < q.Length; i = i + 2)
                    {
                        string result = q.Substring(i, 2);

                        bytes.AddLast(Convert.ToByte(result, 16));
                    }
                    s = Encoding.GetEncoding("iso-8859-1").GetString(bytes.ToArray());

                    return s;
                }
                catch
                {
                    return "";
                }
            }
        }


        /// <summary>
        /// Space-separated hex numbers to characters: "41 42" gives "AB". An empty token, such as
        /// from a trailing or doubled space, makes the conversion throw, and the whole result is
        /// "".
        /// </summary>
        public static string HexValuesSplitAndCreateCharacters(string q)
        {
            lock (lockThis)
            {
                try
                {
                    string display = "Sending:   ";
                    string hexChar = "";
                    // break up string on space delimiter, convert hex numbers to characters and return them as one string
                    string[] values = q.Split(' ');
                    foreach (string number in values)
                    {
                        int value = Convert.ToInt32(number, 16);
                        display = display + value + " ";
                        hexChar = hexChar + (char)value;
                    }

                    return hexChar;
                }
                catch
                {
                    return "";
                }
            }
        }


        public static string ParseFieldInXMLRecord(string record, string fieldtag)
        {
            string start = "<" + fieldtag.ToUpper() + ">";
            string end = "</" + fieldtag.ToUpper() + ">";
            int begin = record.ToUpper().IndexOf(start) + start.Length;
            int fin = record.ToUpper().IndexOf(end);
            if (begin > -1 && fin > -1)
            {
                return record.Substring(begin, fin - begin);
            }
            else
            {
                return "";
            }
        }

        public static List<string> ParseRepeatingXMLFields(string s, string fieldtag)
        {
            // parses Media files, MediaSource field on Summons Issued record

            List<string> filelist = new List<string>();
            string start = "<" + fieldtag.ToUpper() + ">";
            string end = "</" + fieldtag.ToUpper() + ">";
            int begin = s.ToUpper().IndexOf(start);
            int fin = s.ToUpper().IndexOf(end);

            try
            {
                // Each search resumes from the previous close tag. "<F>a</F><F>b</F>" gives "a"
                // and "b". After an exception the list returned is null.
                while (begin > -1 && fin > -1)
                {
                    filelist.Add(s.Substring(begin + start.Length, fin - (begin + start.Length)));
                    begin = s.ToUpper().IndexOf(start, fin);
                    fin = s.ToUpper().IndexOf(end, begin + 1);
                }
                return filelist;
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message, "Error parsing repeating XML fields");
                filelist = null;
                return filelist;
            }
        }

        public static List<String> ParseRepeatingXMLFieldsDataEmbedded(String s, String fieldtag)
        {
            // parses the data embedded in opening tags like:
            // <FIELDTAG data>
            // not to be confused with the ParseRepeating function above which handles standard <field></field>  tags
            List<String> filelist = new List<String>();
            // The trailing space means only tags that carry data match: "<IMG a.jpg>" gives
            // "a.jpg", and "<IMG>" is skipped.
            string start = "<" + fieldtag.ToUpper() + " ";
            string end = ">";
            int begin = s.ToUpper().IndexOf(start);
            int fin = s.ToUpper().IndexOf(end, begin + 1);

            try
            {
                while (begin > -1 && fin > -1)
                {
                    string returnString = s.Substring(begin + start.Length, fin - (begin + start.Length));
                    filelist.Add(returnString);
                    begin = s.ToUpper().IndexOf(start, fin);
                    fin = s.ToUpper().IndexOf(end, begin + 1);
                }
                return filelist;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error parsing repeating XML fields with data embedded");
                filelist = null;
                return filelist;
            }
        }


        public static string CreateFieldForXMLRecord(string fieldtag, string record, bool ForceUpperCase = true)
        {
            // A null or empty record gives "" rather than an empty element.
            if (record is string && record.Length > 0)
            {
                if (ForceUpperCase)
                {
                    string start = "<" + fieldtag.ToUpper() + ">";
                    string end = "</" + fieldtag.ToUpper() + ">";
                    return start + record + end;
                }
                else
                {
                    string start = "<" + fieldtag + ">";
                    string end = "</" + fieldtag + ">";
                    return start + record + end;
                }
            }
            else return "";
        }


        /// <summary>
        /// Word wrap. It looks back from index maxLength for the delimiter and breaks after it, so
        /// a line has at most maxLength + 1 characters before trimming. With maxLength 10, "hello
        /// world again" becomes "hello", "world" and "again" joined by CRLF. Any failure, such as
        /// BeginCheckingAtPos past the end, returns s unchanged.
        /// </summary>
        public static string AddCarriageReturns(string s, int maxLength = 80, string delimeter = " ", int BeginCheckingAtPos = 0)
            // This will add "/r/n" to the string every maxLenth (80) while making sure not to break the middle of words, cutting them in half

        // BeginCheckingAtPos allows you to insert crlfs in the middle of the string (could be used to create a hanging 3rd andmore indent?
        // but will still put translated string in the while()if the string .Length exceeds maxLength
        // so I need to add the start of the string to the start of the returned (formatted string)
        {
            string mstring = "";

            Boolean f = false;
            string q = s;

            try
            {
                if (BeginCheckingAtPos > 0)
                {
                    // The first BeginCheckingAtPos characters are copied as is and never wrapped.
                    mstring = s.Substring(0, BeginCheckingAtPos);
                    q = s.Substring(BeginCheckingAtPos);
                }

                while (f == false)
                {
                    if (q.Length <= maxLength)
                    {
                        mstring = mstring + q.Trim();
                        f = true;
                    }
                    else
                    {
                        for (int i = maxLength; i > -1; i--)
                        {
                            // The delimiter is compared as a one-character substring, so only a
                            // single-character delimiter can ever match.
                            if (q.Substring(i, 1) == delimeter)
                            {
                                mstring = mstring + q.Substring(0, i + 1).Trim() + "\r\n";
                                q = q.Substring(i + 1);
                                break;
                            }
                            else if (i == 0)
                            {
                                // I hate doing this, but some strings have no delimeter. Cut them at maxLength so we can continue with the loop (if not we'll have an infinite loop
                                mstring = mstring + q.Substring(0, maxLength).Trim() + "\r\n";
                                // With no delimiter in reach, the line is cut hard at maxLength
                                // characters so q always gets shorter and the loop ends.
                                q = q.Substring(maxLength);
                                break;
                            }
                        }
                    }
                }
                return mstring;
            }
            catch (Exception ex)
            {
                return s;
            }


        }


        public static string FormatElapsedTime(TimeSpan span)
        {
            try
            {
                // Hours come from TotalHours, so they can pass 24: 26 h 5 min gives "26:05:00".
                return string.Format("{0:00}:{1:00}:{2:00}", (int)span.TotalHours, span.Minutes, span.Seconds);

            }
            catch
            {
                return span.ToString();
            }
        }


        /// <summary>
        /// Whole-word test with spaces as separators. It is true when StringToFind equals
        /// MainString, starts it followed by a space, appears between spaces, or ends it after a
        /// space. For "AB CD EF", "CD" gives true and "C" gives false.
        /// </summary>
        public static Boolean InStringSpaceBeginningEndCheck(string MainString, string StringToFind)
        {
            if (MainString == null || StringToFind == null) return false;


            int exactMatch = -1;
            if (MainString == StringToFind) exactMatch = 0;

            // stringtofind at beginning of string
            int spaceEnd = MainString.IndexOf(StringToFind + " ");

            // stringtofind anywhere in string
            int spaceSpace = MainString.IndexOf(" " + StringToFind + " ");

            // stringtofind at end of string
            int spaceBeginningEndCheck = MainString.IndexOf(" " + StringToFind);

            // A find followed by a space only counts at index 0. Later positions are covered by
            // the space-on-both-sides test.
            if (spaceEnd > 0) spaceEnd = -1;
            // The " find" hit only counts when it ends exactly at the end of MainString. In "AB
            // CD", " CD" is at 2, which equals 5 - 3.
            if (spaceBeginningEndCheck != MainString.Length - (StringToFind.Length + 1)) spaceBeginningEndCheck = -1;
            if (exactMatch > -1 || spaceEnd > -1 || spaceSpace > -1 || spaceBeginningEndCheck > -1) return true;
            else return false;
        }

        /// <summary>
        /// Invariant culture with NumberStyles.Any, so '.' is always the decimal point and ',' a
        /// group separator. "1,234.5" gives 1234.5 and "1,5" gives 15. Unparsable text gives 0.
        /// </summary>
        public static double TryParseStringToDouble(string s)
        {
            double c = 0;
            lock (lockThis)
            {
                try
                {
                    // Invariant Culture says dont return , and . for doubles and other "numeric" as any other than the culture number "thousands comma" and "decimal" period formatting   in Europe uses the period as the thousands separator - this takes that out of the picture
                    double.TryParse(s, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out c);
                }
                catch { }
            }
            return c;
        }

        /// <summary>
        /// Shifts each character in the printable range 32..126 up by shift, wrapping from 126 back
        /// to 32. Characters outside that range pass through. shift must be 0..93, otherwise a
        /// message box is shown and "" is returned. DecryptLight(s, -shift) reverses it.
        /// </summary>
        public static string EncryptLight(string s, int shift)
        {
            // use for password.textchanged
            //here is the procedure of encrypting:
            //The original text is read character by character, starting from the beginning.
            //Each character is replaced with a character that appears a few characters further 
            //up in a character table. When the end of the character table is reached
            //the following characters are determined by starting from the beginning
            // of the table again.

            //In the decryption process the same principle is followed, just the other way around.
            StringBuilder encryptedString = new StringBuilder();
            //Start of the character table
            int begin = 32;
            //End of the character table
            int end = 126;

            //Here I'm checking that all the necessary conditions are fulfilled
            if (shift < 0)
            {
                MessageBox.Show("Please enter a positive value for the shift!", "Encrypt Error!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return "";
            }
            if (shift >= (end - begin))
            {
                MessageBox.Show("Shift too large for character set!", "Encrypt Error!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return "";
            }

            //The foreach-loop processes the single characters of the read string one after each other
            char newSign;
            foreach (char readCharacter in s)
            {
                // Wrap worked example: '~' (126) + 3 = 129, and 31 + (129 - 126) = 34, which is
                // '"'.
                if ((readCharacter > (begin - 1)) && (readCharacter < (end + 1)))
                {
                    //Processing the character to be encrypted
                    newSign = (char)(readCharacter + shift);

                    //Checking whether the new character is within the character set
                    if (newSign > end)
                        newSign = (char)((begin - 1) + (newSign - end));

                    encryptedString.Append(newSign.ToString());
                }
                else
                {
                    //Appending unmodified character
                    encryptedString.Append(readCharacter.ToString());
                }

            }
            return encryptedString.ToString();
        }

        /// <summary>
        /// Inverse of EncryptLight. shift must be 0 to -93, the negative of the shift used to
        /// encrypt.
        /// </summary>
        public static string DecryptLight(string s, int shift)
        {
            // use for password.textchanged
            //here is the procedure of encrypting:
            //The original text is read character by character, starting from the beginning.
            //Each character is replaced with a character that appears a few characters further 
            //up in a character table. When the end of the character table is reached
            //the following characters are determined by starting from the beginning
            // of the table again.

            //In the decryption process the same principle is followed, just the other way around.
            StringBuilder decryptedString = new StringBuilder();
            //Start of the character table
            int begin = 32;
            //End of the character table
            int end = 126;
            //Value of the shift used in the character table

            //Here I'm checking that all the necessary conditions are fulfilled
            if (shift > 0)
            {
                MessageBox.Show("Please enter a negative value for the shift!", "Decrypt Error!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return "";
            }
            if (shift * -1 >= (end - begin))
            {
                MessageBox.Show("Shift too large for character set!", "Decrypt Error!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return "";
            }

            //The foreach-loop processes the single characters of the read string one after each other
            char oldSign;
            foreach (char readCharacter in s)
            {
                if (readCharacter > (begin - 1) && readCharacter < (end + 1))
                {
                    //Processing the character to be decrypted
                    oldSign = (char)(readCharacter + shift);

                    //Checking whether the new character is within the character set
                    if (readCharacter + shift < begin)
                        oldSign = (char)((end + 1) - (begin - (readCharacter + shift)));

                    decryptedString.Append(oldSign.ToString());
                }
                else
                {
                    //Appending unmodified character
                    decryptedString.Append(readCharacter.ToString());
                }

            }
            return decryptedString.ToString();
        }

        public static String RemoveSuffix(string call, string delimeter)
        {
            // remove the -2 on a call such as S99745-2

            int delimeterSpot = call.IndexOf(delimeter);

            // Cuts at the first delimiter: "S99745-2" with "-" gives "S99745". An empty delimiter
            // is found at 0 and gives "".
            if (delimeterSpot == -1) return call;
            else return call.Substring(0, delimeterSpot);
        }
        
        public static string StripLettersFromString(string s, bool ReturnDecimals=true, bool ReturnCommas=true)
        {
            String valuestring = "";
            char q;
            // go through string letter by letter
            foreach (char letter in s)
            {
                q = letter;
                // Char.IsNumber also accepts non-ASCII digits. Minus signs are dropped, so "-5"
                // gives "5".
                if (Char.IsNumber(q) || (ReturnDecimals == true && q == '.') || (ReturnCommas == true && q == ','))
                {
                    valuestring += q;
                }
            }
            return valuestring;
        }

        public static string StripNumbersFromString(string s, bool ReturnDecimals=false, bool ReturnCommas=false, bool ReturnSpaces=false)
        {
            String valuestring = "";
            char q;
            // go through string letter by letter
            foreach (char letter in s)
            {
                q = letter;
                // '.', ',' and ' ' are removed by default along with all numbers.
                if ((ReturnDecimals == false && q == '.') || (ReturnCommas == false && q == ',') || (ReturnSpaces == false && q == ' '))
                {
                    continue;
                }
                if(!Char.IsNumber(q))
                {
                    valuestring += q;
                }
            }
            return valuestring;
        }

        //For the Preference Item # Demos / Tutorial 
        public static bool CheckIfCommaForDecimalFormat()
        {
            Decimal d = new Decimal(1.0);

            // 1.0 formatted with "N1" gives "1.0" or "1,0", which shows the current culture's
            // decimal separator.
            string result = d.ToString("N1");

            // check for . or ,
            if (result.Contains(",")) return true; else return false;
        }

        // cultures that use a comma as the decimal separator get it converted back to a period before saving

        public static string CheckAndReformatForCommaInsteadOfDecimal(string s)
        {
            // only execute on decimal save to DB
            if (StringFunctions.CheckIfCommaForDecimalFormat())
            {
                // Every comma is replaced, so "12,5" gives "12.5". Nothing changes under a period
                // culture.
                s = s.Replace(",", ".");
                return s;
            }
            else return s;
        }

    }
}
