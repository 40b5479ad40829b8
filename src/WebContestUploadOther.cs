/*
 * Builds an XML score summary of the running contest log and posts it to up to three score sites
 * (CQ, COL and other), each with its own URL, Basic-auth credentials and enabled flag. A caller
 * invokes AutomaticUploadRoutine repeatedly. On every third call it runs CheckNameMode, which
 * compares the uploader contest name and mode against the current contest. It then starts a thread
 * that, for each enabled site, calls CreateUploadText and hands the result to HttpPOST. All state
 * lives in public static fields, which LoadPrefernces fills from settings files and SavePrefernces
 * writes back, so uploads made before loading use the field defaults.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Media;

namespace ZalleDor {
	class WebContestUploadOther {

		// Contest Variables
		public static string contestName = "";
		/// <summary>
		/// Filled from Variables.userCall by CreateUploadText when empty, and HttpPOST refuses to
		/// send while it has fewer than two characters.
		/// </summary>
		public static string call = "";
		public static string ops = "";
		public static string power = "HIGH";
		public static string assisted = "ASSISTED";
		public static string transmitter = "ONE";
		public static string opsCat = "SINGLE-OP";
		/// <summary>
		/// CreateUploadText resets this field to ALL when it is empty, so the change stays and is
		/// written by the next SavePrefernces.
		/// </summary>
		public static string bands = "ALL";
		/// <summary>
		/// An empty mode is sent as MIXED, but only through a local copy, so this field itself
		/// stays empty.
		/// </summary>
		public static string mode = "";
		public static string club = "";
		public static string stationCat = "FIXED";
		public static string section = "";
		public static string categoryOverlay = "N/A";
		public static string dxcccountry = "";

		// CQ Upload Variables
        public static string CQUserName = "";
        /// <summary>
        /// Held here in plain form. SavePrefernces stores each password through
        /// StringFunctions.EncryptLight with 2, and LoadPrefernces passes the stored text to
        /// DecryptLight with -2.
        /// </summary>
        public static string CQPassword = "";
        public static string CQURL = "";
        /// <summary>
        /// While CQURL is empty, HttpPOST returns an empty string without sending, so setting this
        /// flag alone posts nothing.
        /// </summary>
        public static bool CQUploadEnabled = false;


		// Club OL Upload Variables
        public static string COLUserName = "";
        public static string COLPassword = "";
        public static string COLURL = "";
        public static bool COLUploadEnabled = false;

		// Other Upload Variables
        public static string OTHUserName = "";
        public static string OTHPassword = "";
        /// <summary>
        /// Unlike the CQ and COL URLs, this one starts nonempty, but LoadPrefernces replaces it
        /// with whatever a settings file holds.
        /// </summary>
        public static string OTHURL = "http://www.b41h.net/scoredistributor.php";
        public static bool OTHUploadEnabled = false;

		/// <summary>
		/// Counts calls to AutomaticUploadRoutine; an upload starts once it passes 2, and then it
		/// restarts at 0.
		/// </summary>
		static byte MinuteOtherCounter = 0;

		/// <summary>
		/// Once true, CheckNameMode stops prompting. Within this class it is set only when the user
		/// declines the recommended settings, and nothing here clears it.
		/// </summary>
		public static bool AskAboutNameChange = false;
		/// <summary>
		/// Keeps a second mismatch dialog from opening while one is still shown.
		/// </summary>
		static bool AskAboutNameCurrentlyBeingDisplayed = false;


		/// <summary>
		/// SummarizeMults reads MultZones and MultCountries; a positive value in either replaces
		/// the single total multiplier line.
		/// </summary>
		public static double MultCountries = 0;
		public static double MultZones = 0;
		public static double MultStates = 0;
		public static double MultSections = 0;

		/// <summary>
		/// Returns the whole document as one string with CRLF line endings. Any exception inside
		/// yields an empty string, which the upload methods still post as the body.
		/// </summary>
		public static string CreateUploadText(string site)
		{
			try
			{


				string Mode = mode;
				string Text = "<?xml version=" + '"' + "1.0" + '"' + "?>" + "\r\n";
				Text = Text + "<dynamicresults>" + "\r\n";

				Text = Text + "     " + StringFunctions.CreateFieldForXMLRecord("soft", "FENVIDEX", false) + "\r\n";
				Text = Text + "     " + StringFunctions.CreateFieldForXMLRecord("version", "FENVIDEX's ARQP Contest Log (Out of State) 2.2", false) + "\r\n";
				Text = Text + "     " + StringFunctions.CreateFieldForXMLRecord("contest", contestName, false) + "\r\n";

				// Writing back to the field means the filled-in call also passes the length check
				// in HttpPOST and is kept by SavePrefernces.
				if (call.Length == 0)
				{
					call = Variables.userCall;
				}


				if (bands.Length == 0)
				{
					bands = "ALL";
				}
				if (Mode.Length == 0)
				{
					Mode = "MIXED";
				}


				Text = Text + "     " + StringFunctions.CreateFieldForXMLRecord("call", call, false) + "\r\n";
				// The category fields go into attributes of one empty class element rather than
				// into separate child elements.
				Text = Text + "     <class power=" + '"' + power + '"' + " assisted=" + '"' + assisted + '"' + " transmitter=" + '"' + transmitter + '"' + " ops=" + '"' + opsCat + '"' + " bands=" + '"' + bands + '"' + " mode=" + '"' + Mode + '"' + " overlay=" + '"' + categoryOverlay + '"' + "></class>" + "\r\n";
				Text = Text + "     " + StringFunctions.CreateFieldForXMLRecord("club", club, false) + "\r\n";




				Text = Text + "     <qth>" + "\r\n";
				Text = Text + "          " + StringFunctions.CreateFieldForXMLRecord("cqzone", Variables.userCQZone, false) + "\r\n";
				Text = Text + "          " + StringFunctions.CreateFieldForXMLRecord("arrlsection", section, false) + "\r\n";
				Text = Text + "     </qth>" + "\r\n";

				Text = Text + "     <breakdown>" + "\r\n";
				// The total QSO count is the size of QSOList.QSOlist, taken as one figure for all
				// bands and modes.
				Text = Text + "          <qso band=" + '"' + "total" + '"' + " mode=" + '"' + "ALL" + '"' + ">" + QSOList.QSOlist.Count.ToString() + "</qso>" + "\r\n";

				Text = Text + SummarizeMults(site);

				Text = Text + "     </breakdown>" + "\r\n";
				// With this fixed program name CalculateTotalScore matches none of its cases, so
				// the score is MainWorker.TotalScore, or TotalQSOPoints when that is zero.
				Text = Text + "     <score>" + CalculateTotalScore("FENVIDEX's ARQP Contest Log (Out of State)", power).ToString() + "</score>" + "\r\n";
				// The timestamp is UTC in 24-hour form, year first.
				Text = Text + "     <timestamp>" + System.DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss") + "</timestamp>" + "\r\n";
				Text = Text + "</dynamicresults>";


				return Text;
			}
			catch
			{
				return "";
			}
		}

		/// <summary>
		/// Emits a zone line and a country line when their counts are positive, and falls back to
		/// one untyped total from OtherMultiplierLists only when both are zero or less. Example:
		/// zones 0 and countries 0 give one total line, while zones 40 and countries 0 give only
		/// the zone line.
		/// </summary>
		public static string SummarizeMults(string site)
		{
			string MultText = "";
			bool AddTotalMults = true;

			if (MultZones > 0)
			{
				AddTotalMults = false;
				MultText = MultText + "          <mult band=" + '"' + "total" + '"' + " mode=" + '"' + "ALL" + '"' + " type=" + '"' + "zone" + '"' + ">" + MultZones.ToString() + "</mult>" + "\r\n";


			}

			if (MultCountries > 0)
			{
				AddTotalMults = false;
				MultText = MultText + "          <mult band=" + '"' + "total" + '"' + " mode=" + '"' + "ALL" + '"' + " type=" + '"' + "country" + '"' + ">" + MultCountries.ToString() + "</mult>" + "\r\n";


			}

			if (AddTotalMults)
			{
				MultText = MultText + "          <mult band=" + '"' + "total" + '"' + " mode=" + '"' + "ALL" + '"' + ">" + OtherMultiplierLists.TotalMultipliers().ToString() + "</mult>" + "\r\n";
			}


			return MultText;
		}

		/// <summary>
		/// Maps the program name to the contest name the score sites expect. ProgName is fixed, so
		/// the chain reaches the Out of test and returns the first 12 characters of
		/// AR-QSO-Party-OutOfState upper-cased, AR-QSO-PARTY. Branch order matters: the 7QP and
		/// NEQP names also contain QSO Party or Out of, so they must be tested before that generic
		/// check.
		/// </summary>
		public static string GetContestName()
		{
			string ProgName = "FENVIDEX's ARQP Contest Log (Out of State)";
			if (ProgName == "FENVIDEX's ARRL 10 Meter Contest Log" ||
				ProgName == "FENVIDEX's Africa All-Mode International DX Contest" ||
				ProgName == "FENVIDEX's ARRL 10 Meter Contest Log (DX Version)" ||
				ProgName == "FENVIDEX's ARRL 160 Meter Contest Log" ||
				ProgName == "FENVIDEX's ARRL RTTY Roundup Contest Log" ||
				ProgName == "FENVIDEX's CQ WW DX RTTY Contest Log" ||
				ProgName == "FENVIDEX's CWops CWT Contest Log" ||
				ProgName == "FENVIDEX's CWops CW Open Contest Log" ||
				ProgName == "FENVIDEX's ARRL IARU HF Contest Log" ||
				ProgName == "FENVIDEX's Italian A.R.I. International DX Contest Log" ||
				ProgName == "FENVIDEX's Jamboree on the Air Log" ||
				ProgName == "FENVIDEX's ARRL Kids Day Log" ||
				ProgName == "FENVIDEX's RAC Contest Log" ||
				ProgName == "FENVIDEX's NA SSB Sprint Contest Log" ||
				ProgName == "FENVIDEX's Stew Perry Contest Log" ||
				ProgName == "FENVIDEX's Winter Field Day Contest Log")
			{
				return "ARQP".ToUpper();
			}

			else if (ProgName == "FENVIDEX's Ten Ten Contest Log")
			{
				return "TEN TEN";
			}

			else if (ProgName == "FENVIDEX's All Asian DX Contest Log")
			{
				return ("AA-" + Variables.ModeForThisContest).ToUpper();
			}

			else if (ProgName == "FENVIDEX's ARRL Rookie Roundup Contest Log")
			{
				return ("ARRL-RR-" + Variables.ModeForThisContest).ToUpper();
			}

			else if (ProgName == "FENVIDEX's ARRL Field Day Contest Log")
			{
				return "ARRL-FD";
			}

			else if (ProgName == "FENVIDEX's VHF Contest Log")
			{
				return Variables.userOther1.ToUpper();
			}


			else if (ProgName == "FENVIDEX's 7QP QSO Party Contest Log" ||
					 ProgName == "FENVIDEX's 7QP Contest Log (Out of Region)")
			{
				return "7QP-QSO-PARTY";
			}

			else if (ProgName == "FENVIDEX's New England QSO Party Contest Log" ||
					 ProgName == "FENVIDEX's NEQP Contest Log (Out of Region)")
			{
				return "NEWENG-QSO-PARTY";
			}

			else if (ProgName.IndexOf("QSO Party") > -1 || ProgName.IndexOf("Out of") > -1)
			{
				return "AR-QSO-Party-OutOfState".Substring(0,12).ToUpper();
			}

			else if (Variables.ModeForThisContest.Length == 0)
			{
				return "ARQP".ToUpper();
			}

			else
			{
				return ("ARQP-" + Variables.ModeForThisContest).ToUpper();
			}

		}

		/// <summary>
		/// Sends querystring as a text/xml POST body with a Basic Authorization header built from
		/// userName:userPassword, and returns the response body. An empty URL returns an empty
		/// string, and a call field shorter than two characters returns an error line; neither case
		/// touches the network.
		/// </summary>
		public static string HttpPOST(string url, string userName="", string userPassword="", string querystring="")
		{

			if (url.Length == 0)
			{
			    return "";
			}

			else if (call.Length < 2)
			{
				return "Invalid Call Sign" + "\r\n";
			}

			else
			{

				HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
				req.Method = "POST";

				req.ContentType = "text/xml";

				string authInfo = userName + ":" + userPassword;
				// Encoding.Default is the platform's default code page, so non-ASCII credentials
				// are encoded through that page before Base64.
				authInfo = Convert.ToBase64String(Encoding.Default.GetBytes(authInfo));
				req.Headers["Authorization"] = "Basic " + authInfo;


				// Opening the request stream sits outside any try, so a failure here goes to the
				// caller. Write errors inside the try are dropped, and the stream is still closed.
				StreamWriter stOut = new StreamWriter(req.GetRequestStream());
				try
				{
					stOut.Write(querystring);
				}

				catch
				{
				}

				finally
				{
					// Closing the writer flushes the body and ends the request stream, and this
					// must happen before GetResponse.
					stOut.Close();
					stOut = null;
				}


				try
				{

					// A non-success HTTP status makes GetResponse throw, so the caller receives
					// the exception message in place of a response body.
					HttpWebResponse response = (HttpWebResponse)req.GetResponse();
					using (StreamReader sr = new StreamReader(response.GetResponseStream()))
					{
						return sr.ReadToEnd();
					}

				}
				catch (Exception x)
				{
					return x.Message;
				}
			}
		}

		/// <summary>
		/// Writes every contest and upload field into one settings object and saves the same
		/// content to both the per-user settings path and the shared path. The enabled flags are
		/// stored as bool text for bool.TryParse in LoadPrefernces. Errors are shown in a message
		/// box rather than thrown.
		/// </summary>
		public static void SavePrefernces()
		{
			try
			{
				UserPreferencesGeneric UPG = new UserPreferencesGeneric();

				UPG.UpdateUserPreferences("CONTESTNAME", contestName);
				UPG.UpdateUserPreferences("CALLSIGN", call);
				UPG.UpdateUserPreferences("OPERATORS", ops);
				UPG.UpdateUserPreferences("POWER", power);
				UPG.UpdateUserPreferences("ASSISTED", assisted);
				UPG.UpdateUserPreferences("TRANSMITTER", transmitter);
				UPG.UpdateUserPreferences("OPERATORCAT", opsCat);
				UPG.UpdateUserPreferences("BAND", bands);
				UPG.UpdateUserPreferences("MODE", mode);
				UPG.UpdateUserPreferences("CLUBNAME", club);
				UPG.UpdateUserPreferences("STATIONCAT", stationCat);
				UPG.UpdateUserPreferences("LOCATION", section);

				UPG.UpdateUserPreferences("OVERLAY", categoryOverlay);

				UPG.UpdateUserPreferences("CQUserName", CQUserName);
				UPG.UpdateUserPreferences("CQPassword", StringFunctions.EncryptLight(CQPassword,2));
				UPG.UpdateUserPreferences("CQURL", CQURL);
				UPG.UpdateUserPreferences("CQUploadEnabled", CQUploadEnabled.ToString());

				UPG.UpdateUserPreferences("COLUserName", COLUserName);
				UPG.UpdateUserPreferences("COLPassword", StringFunctions.EncryptLight(COLPassword, 2));
				UPG.UpdateUserPreferences("COLURL", COLURL);
				UPG.UpdateUserPreferences("COLUploadEnabled", COLUploadEnabled.ToString());

				UPG.UpdateUserPreferences("OTHUserName", OTHUserName);
				UPG.UpdateUserPreferences("OTHPassword", StringFunctions.EncryptLight(OTHPassword, 2));
				UPG.UpdateUserPreferences("OTHURL", OTHURL);
				UPG.UpdateUserPreferences("OTHUploadEnabled", OTHUploadEnabled.ToString());

				UPG.SaveSettingsFile(MainWorker.userPathSettings + "\\OnlineUploadSettingsOther.xml");
				UPG.SaveSettingsFile(MainWorker.userPathShared + "\\OnlineUploadSettingsOther.xml");
			}
			catch (Exception x)
			{
				MessageBox.Show(x.Message, "Error Saving Online Uploader Settings", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}

		}

		/// <summary>
		/// Tries three sources in order. The per-user file restores every field SavePrefernces
		/// writes. The shared file restores credentials and station details but keeps the current
		/// contest name, call, bands, mode, station category and overlay. If neither file exists,
		/// seven category fields come from CabrilloSettings2.txt.
		/// </summary>
		public static void LoadPrefernces()
		{
			try
			{
				UserPreferencesGeneric UPG = new UserPreferencesGeneric();

				if (ApplicationPath.FileExists(MainWorker.userPathSettings + "\\OnlineUploadSettingsOther.xml"))
				{
					UPG.LoadSettingsFile(MainWorker.userPathSettings + "\\OnlineUploadSettingsOther.xml");
					contestName = UPG.GetUserPerferences("CONTESTNAME");
                    call = UPG.GetUserPerferences("CALLSIGN");
                    ops = UPG.GetUserPerferences("OPERATORS");
                    power = UPG.GetUserPerferences("POWER");
                    assisted = UPG.GetUserPerferences("ASSISTED");
                    transmitter = UPG.GetUserPerferences("TRANSMITTER");
                    opsCat = UPG.GetUserPerferences("OPERATORCAT");
                    bands = UPG.GetUserPerferences("BAND");
                    mode = UPG.GetUserPerferences("MODE");
                    club = UPG.GetUserPerferences("CLUBNAME");
                    stationCat = UPG.GetUserPerferences("STATIONCAT");
					section = UPG.GetUserPerferences("LOCATION");

                    categoryOverlay = UPG.GetUserPerferences("OVERLAY");

                    CQUserName = UPG.GetUserPerferences("CQUserName");
                    CQPassword = StringFunctions.DecryptLight(UPG.GetUserPerferences("CQPassword"), -2);
					CQURL = UPG.GetUserPerferences("CQURL");
                    // bool.TryParse sets the flag to false when the stored text is missing or not
                    // a boolean.
                    bool.TryParse(UPG.GetUserPerferences("CQUploadEnabled"), out CQUploadEnabled);

					COLUserName = UPG.GetUserPerferences("COLUserName");
					COLPassword = StringFunctions.DecryptLight(UPG.GetUserPerferences("COLPassword"), -2);
					COLURL = UPG.GetUserPerferences("COLURL");
					bool.TryParse(UPG.GetUserPerferences("COLUploadEnabled"), out COLUploadEnabled);

					OTHUserName = UPG.GetUserPerferences("OTHUserName");
					OTHPassword = StringFunctions.DecryptLight(UPG.GetUserPerferences("OTHPassword"), -2);
					OTHURL = UPG.GetUserPerferences("OTHURL");
					bool.TryParse(UPG.GetUserPerferences("OTHUploadEnabled"), out OTHUploadEnabled);
				}

				else
				{

					if (ApplicationPath.FileExists(MainWorker.userPathShared + "\\OnlineUploadSettingsOther.xml"))
					{
						UPG.LoadSettingsFile(MainWorker.userPathShared + "\\OnlineUploadSettingsOther.xml");
						
						ops = UPG.GetUserPerferences("OPERATORS");
						power = UPG.GetUserPerferences("POWER");
						assisted = UPG.GetUserPerferences("ASSISTED");
						transmitter = UPG.GetUserPerferences("TRANSMITTER");
						opsCat = UPG.GetUserPerferences("OPERATORCAT");
						club = UPG.GetUserPerferences("CLUBNAME");
						section = UPG.GetUserPerferences("LOCATION");

						CQUserName = UPG.GetUserPerferences("CQUserName");
						CQPassword = StringFunctions.DecryptLight(UPG.GetUserPerferences("CQPassword"), -2);
						CQURL = UPG.GetUserPerferences("CQURL");
						bool.TryParse(UPG.GetUserPerferences("CQUploadEnabled"), out CQUploadEnabled);

						COLUserName = UPG.GetUserPerferences("COLUserName");
						COLPassword = StringFunctions.DecryptLight(UPG.GetUserPerferences("COLPassword"), -2);
						COLURL = UPG.GetUserPerferences("COLURL");
						bool.TryParse(UPG.GetUserPerferences("COLUploadEnabled"), out COLUploadEnabled);

						OTHUserName = UPG.GetUserPerferences("OTHUserName");
						OTHPassword = StringFunctions.DecryptLight(UPG.GetUserPerferences("OTHPassword"), -2);
						OTHURL = UPG.GetUserPerferences("OTHURL");
						bool.TryParse(UPG.GetUserPerferences("OTHUploadEnabled"), out OTHUploadEnabled);
					}
					else
					{
						if (ApplicationPath.FileExists(MainWorker.userPathShared + "\\CabrilloSettings2.txt"))
						{
							UserPreferencesGeneric UPGCab = new UserPreferencesGeneric();
							UPGCab.LoadSettingsFile(MainWorker.userPathShared + "\\CabrilloSettings2.txt");
							// The Cabrillo settings use the key OPERATOR for the operator
							// category, not OPERATORCAT.
							opsCat = UPGCab.GetUserPerferences("OPERATOR");
							transmitter = UPGCab.GetUserPerferences("TRANSMITTER");
							power = UPGCab.GetUserPerferences("POWER");
							assisted = UPGCab.GetUserPerferences("ASSISTED");
							ops = UPGCab.GetUserPerferences("OPERATORS");
							club = UPGCab.GetUserPerferences("CLUBNAME");
							section = UPGCab.GetUserPerferences("LOCATION");
						}
					}
				}
			}
			catch (Exception x)
			{
				MessageBox.Show(x.Message, "Error Loading Online Uploader Settings", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Each upload wrapper passes its site's URL and credentials to HttpPOST and returns the
		/// server reply or error text unchanged.
		/// </summary>
		public static string UploadCQ(string querystring)
		{
			string QSOLogged = HttpPOST(CQURL, CQUserName, CQPassword, querystring);
			return QSOLogged;
        } 
        
		public static string UploadCOL(string querystring)
		{
			string QSOLogged = HttpPOST(COLURL, COLUserName, COLPassword, querystring);
			return QSOLogged;
		}

		public static string UploadOther(string querystring)
		{
			string QSOLogged = HttpPOST(OTHURL, OTHUserName, OTHPassword, querystring);
			return QSOLogged;
		}


		/// <summary>
		/// Prompts only while the user has not declined before, and only when the uploader contest
		/// name ends in -SSB, -CW or -RTTY, ignoring case. The length test above 5 keeps all three
		/// Substring calls in range; for example, CQ-WW-CW gives -CW as its last three characters.
		/// Exceptions are dropped.
		/// </summary>
		public static void CheckNameMode()
		{

			try
			{
				if (AskAboutNameChange == false)
				{
					if (contestName.Length > 5)
					{
						string LastFour = contestName.Substring(contestName.Length - 4).ToUpper();
						string LastThree = contestName.Substring(contestName.Length - 3).ToUpper();
						string LastFive = contestName.Substring(contestName.Length - 5).ToUpper();


						if (LastFour == "-SSB" || LastThree == "-CW" || LastFive == "-RTTY")
						{
							AskUserAboutNameMode();
						}
					}
				}
			}
			catch
			{
			}

		}

		/// <summary>
		/// Shows a Yes/No dialog only when the name or mode differs from GetContestName and
		/// Variables.ModeForThisContest. Yes copies both values and saves at once; No sets
		/// AskAboutNameChange, so CheckNameMode asks no more.
		/// </summary>
		static void AskUserAboutNameMode()
		{
			if (contestName != GetContestName() || mode != Variables.ModeForThisContest)
			{
				if (AskAboutNameCurrentlyBeingDisplayed == false)
				{
					AskAboutNameCurrentlyBeingDisplayed = true;
					SystemSounds.Beep.Play();
					DialogResult DR = MessageBox.Show("Your real time on line score uploader settings don't match your contest selection." + "\r\n\r\n" +
						"Current contest settings:" + "\r\n\r\n" +
						"Contest = " + GetContestName() + "\r\n" +
						"Mode = " + Variables.ModeForThisContest + "\r\n\r\n" +
						"Current uploader settings:" + "\r\n\r\n" +
						"Contest = " + contestName + "\r\n" +
						"Mode = " + mode + "\r\n\r\n" +
						"Recommended settings:" + "\r\n\r\n" +
						"Contest = " + GetContestName() + "\r\n" +
						"Mode = " + Variables.ModeForThisContest + "\r\n\r\n" +
						"Would you like to update to the recommended settings?",
						"Correct Online Uploader Settings?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					// Cleared as soon as the modal dialog returns, so a later mismatch can prompt
					// again.
					AskAboutNameCurrentlyBeingDisplayed = false;

					if (DR == DialogResult.Yes)
					{
						contestName = GetContestName();
						mode = Variables.ModeForThisContest;
						SavePrefernces();
					}
					else
					{
						AskAboutNameChange = true;
					}
				}
			}
		}

		/// <summary>
		/// Returns at once when no site is enabled. The counter rises before the CW check, so calls
		/// made while CW.processingCWBuffer is set still count, and the upload fires on the first
		/// free call after the counter passes 2. Example: starting from 0, the counter reads 1, 2
		/// and 3, so the third call fires.
		/// </summary>
		public static void AutomaticUploadRoutine()
		{
			if (CQUploadEnabled == false && COLUploadEnabled == false && OTHUploadEnabled == false) return;

			// The counter is a byte, so if CW processing keeps blocking, it wraps from 255 to 0 in
			// the default unchecked context.
			MinuteOtherCounter++;

			try
			{

				if (CW.processingCWBuffer) return;

				if (MinuteOtherCounter > 2)
				{
					// CheckNameMode runs on the calling thread before the upload thread starts, so
					// an accepted change is already in the fields when the thread builds its text.
					CheckNameMode();
					MinuteOtherCounter = 0;
					System.Threading.Thread T = new System.Threading.Thread(ThreadForAutomaticUpload);
					T.Start();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Builds fresh text for each enabled site in the order CQ, COL, other, so each post
		/// reflects the fields at that moment; only COL passes the site tag COL. Server replies are
		/// discarded, and any exception ends the remaining uploads silently.
		/// </summary>
		public static void ThreadForAutomaticUpload()
		{
			try
			{
			    string uploadText = "";

                if (CQUploadEnabled)
				{
					uploadText = CreateUploadText("");
					UploadCQ(uploadText);

					Application.DoEvents();
				}


				if (COLUploadEnabled)
				{
					uploadText = CreateUploadText("COL");
					UploadCOL(uploadText);
					Application.DoEvents();

				}

				if (OTHUploadEnabled)
				{
					uploadText = CreateUploadText("");
                    UploadOther(uploadText);
                    Application.DoEvents();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Starts from MainWorker.TotalScore, falling back to TotalQSOPoints when that is zero,
		/// then applies a power factor for three named programs only; any other name returns the
		/// base unchanged. Example: 150 points at LOW give 300 for Field Day and 225 for Stew
		/// Perry. Power is upper-cased first, so low matches LOW.
		/// </summary>
		static double CalculateTotalScore(string PgmName, string Power)
		{
			Power = Power.ToUpper();
			double QSOPoints = MainWorker.TotalScore;
			if (QSOPoints == 0) QSOPoints = MainWorker.TotalQSOPoints;

			switch (PgmName)
			{

				case "FENVIDEX's ARRL Field Day Contest Log":

					if (Power == "QRP") QSOPoints = QSOPoints * 5;
					if (Power == "LOW") QSOPoints = QSOPoints * 2;
					if (Power == "HIGH") QSOPoints = QSOPoints * 1;

					break;

				case "FENVIDEX's Stew Perry Contest Log":

					if (Power == "QRP") QSOPoints = QSOPoints * 3;
					if (Power == "LOW") QSOPoints = QSOPoints * 1.5;
					if (Power == "HIGH") QSOPoints = QSOPoints * 1;

					break;

				case "FENVIDEX's Winter Field Day Contest Log":

					if (Power == "QRP") QSOPoints = QSOPoints * 4;
					if (Power == "LOW") QSOPoints = QSOPoints * 2;
					if (Power == "HIGH") QSOPoints = QSOPoints * 1;

					break;
			}
			return QSOPoints;
		}
	}
}
