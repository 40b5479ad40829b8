/*
 * Provides the rig interface setup form, which edits the static serial and polling settings kept
 * on RigInterface, tests them by opening the port, and shows the live frequency, mode and raw
 * buffer. Control flows from Load through doFormLoadStuff, which fills the rig and port lists and
 * calls GetSettingsForForm to check the controls that match the stored values. Load then
 * subscribes DisplayFrequency to the rig's FrequencyData event. Most change handlers first call
 * ClosePortEvents and then write one setting, so polling stops until Test opens the port again.
 * The formLoading flag is shared state that silences those handlers, and their warning boxes,
 * whenever controls are being set from stored values rather than by the user. Loading a settings
 * file or swapping rigs sets formLoading, syncs the controls, clears the flag and may restart
 * polling.
 */
using System;
using System.Windows.Forms;

namespace ZalleDor
{
	public partial class frmRigInterface : Form
	{
		/// <summary>
		/// Load calls this once, after the controls exist, so frequency updates can reach the
		/// labels.
		/// </summary>
		private void SubscribeRigInterface(RigInterface RFI)
		{
			RFI.FrequencyData += new RigInterface.FrequencyUpdate(DisplayFrequency);
		}

		/// <summary>
		/// Event callback for each frequency update; q is shown as the frequency and r as the mode.
		/// </summary>
		private void DisplayFrequency(string q, string r)
		{
			SetTextRigFrequency(q);
			SetTextRigMode(r);
		}

		/// <summary>
		/// Lets the two setters marshal themselves onto the UI thread through Invoke.
		/// </summary>
		private delegate void SetTextRFI(string text);

		/// <summary>
		/// Stays true from construction until the end of Load, and is set again while loaded
		/// settings are pushed into the controls. While it is true, ClosePortEvents does nothing
		/// and most handlers skip their store and warning steps.
		/// </summary>
		bool formLoading = true;

		private void SetTextRigFrequency(string text)
		{
			try
			{
				// The event can fire from a thread other than the UI thread. In that case the
				// method posts itself back through Invoke with the same text and does no work on
				// the calling thread.
				if (this.lblFrequency.InvokeRequired)
				{
					SetTextRFI deleFS = new SetTextRFI(SetTextRigFrequency);
					this.Invoke(deleFS, new object[] { text });
				}
				else
				{
					this.lblFrequency.Text = text;

					// The raw receive buffer is refreshed with every frequency update, so the
					// unprocessed panel follows the rig as it is polled.
					this.lblBufferRaw.Text = RigInterface.buffer.ToString();
					// lblConvertFromHex.Enabled follows ConvertCommandToHex (see
					// chkConvertToHex_CheckedChanged and GetSettingsForForm), so the hex-decoded
					// view is only filled for hex rigs.
					if (lblConvertFromHex.Enabled) this.lblHexConversion.Text = StringFunctions.ConvertFromHex(RigInterface.buffer, true);
				}
			}
			catch { }
		}

		private void SetTextRigMode(string text)
		{
			try
			{
				// Tests lblFrequency rather than lblMode. Both belong to this form and share its
				// thread, so the answer is the same.
				if (this.lblFrequency.InvokeRequired)
				{
					SetTextRFI deleFS = new SetTextRFI(SetTextRigMode);
					this.Invoke(deleFS, new object[] { text });
				}
				else
				{
					this.lblMode.Text = text;
				}
			}
			catch { }
		}

		/// <summary>
		/// The rig object is stored before InitializeComponent, but the form only subscribes to it
		/// in Load.
		/// </summary>
		public frmRigInterface(RigInterface RFI)
		{
			this.RFI = RFI;
			InitializeComponent();
		}

		private void btnDone_Click(object sender, EventArgs e)
		{
			// Saves the settings to the user settings folder on every close, whether or not
			// anything changed.
			RigInterface.SaveRigInterfaceSettings(MainWorker.userPathSettings + "\\RigSettings.xml");
			// Clears the temporary-disable flag so the rest of the program resumes using the rig
			// interface after this form.
			RigInterface.TemporarilyDisableRigInterface = false;

			// A rig other than "None" that is not being polled gets an offer to start polling now.
			if (RigInterface.RigName != "None" && !RigInterface.PollingRig)
			{
				System.Media.SystemSounds.Beep.Play();

				DialogResult dr = MessageBox.Show("You have selected a rig from the rig list, but you are not currently polling it.\r\n\r\nNext time you start this software the polling will begin automatically.\r\n\r\nDo you wish to enable polling now?", "Rig Selected But Not Being Polled", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

				if (dr == DialogResult.Yes)
				{
					bool success = RFI.OpenPort();
					// A failed open goes through ClosePortEvents, which clears the labels and
					// resets PollingRig to false.
					if (!success) ClosePortEvents();
				}
			}

			// Dispose closes the form. The FrequencyData subscription made in Load is not removed
			// here.
			Dispose();
		}

		private void frmRigInterface_Load(object sender, EventArgs e)
		{
			// Scales the form from its design size, 1838 by 922, which matches ClientSize in the
			// designer.
			FormResize.Resize(this, 0, 0, 1838, 922, true, true, "");
            // Keeps the description box the same height as the rig list after the resize step.
            textBox1.Height = lstRigName.Height;
            txtRig1.Text = Variables.Rig1Path;
            txtRig2.Text = Variables.Rig2Path;
            // Runs while formLoading is still true, so every control event raised by filling the
            // lists and checking buttons is ignored.
            this.doFormLoadStuff();
			SubscribeRigInterface(RFI);
			// Cleared last. From here on, selections are treated as user changes that close the
			// port and overwrite settings.
			formLoading = false;
		}

		private void doFormLoadStuff()
		{
			// The rig list must be filled and the saved rig selected before GetSettingsForForm
			// runs.
			this.OnFormLoadOnly();
			this.GetSettingsForForm();

			// Lists the serial port names the system reports at load time. Ports added later
			// appear only when the form is opened again.
			string[] COMPorts = System.IO.Ports.SerialPort.GetPortNames();

			for (int i = 0; i < COMPorts.Length; i++)
			{
				string Port = COMPorts[i];
				listBoxComPortList.Items.Add(Port);
			}

			// Exact match, so the saved port is selected only if it is still present. Selecting it
			// raises SelectedIndexChanged, which writes the same name back into comPortName.
			int Find = listBoxComPortList.FindStringExact(RigInterface.comPortName);
			if (Find > -1) listBoxComPortList.SelectedIndex = Find;

			// Matches the API entry that the selection handler also treats specially. The 100 ms
			// rate and mode-by-frequency are disabled for it here too, since the selection handler
			// ignores the selection made during load.
			if (RigInterface.RigName == "FENVIDEX API")
			{
				rbPollingRate100ms.Enabled = false;
				rbModeDetermineByFrequency.Enabled = false;
			}
		}

		private void button1_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Applies a rig picked from the list. It clears the cached frequency and mode and closes
		/// the port, then copies that rig's default commands and serial parameters from RigList
		/// into RigInterface.
		/// </summary>
		private void lstRigName_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!formLoading)
			{
				// Cached readings are reset so a value from the previous rig is not shown for the
				// new one.
				RigInterface.strFrequency = "";
				RigInterface.numFrequency = 0;
				RigInterface.strMode = "";
				rbModeDetermineByFrequency.Enabled = true;

				ClosePortEvents();

				// Icom change started
				if (lstRigName.Text == "Icom" || lstRigName.Text == "Icom 735" || lstRigName.Text == "Icom2")
				{
					// The hint text is shown for the three names on the condition above, and the
					// last of them gets a different number in the hint.
					lblIcomMessage.Text = "Icom users change the 64 in the string to the ID of your rig.";
					if (lstRigName.Text == "Icom2") lblIcomMessage.Text = "Icom users change the 00 in the string to the ID of your rig.";
					lblIcomMessage.Visible = true;
				}
				else lblIcomMessage.Visible = false;
				// Icom change ended

				if (lstRigName.Text == "Other")
				{
					// "Other" takes one free-form command, so the read-mode box is disabled and
					// the frequency label becomes a plain "Command:".
					label3.Enabled = false;
					txtReadMode.Enabled = false;
					label2.Text = "Command:";
				}
				else
				{
					// Every named rig has its hex setting fixed by its list entry, so the user box
					// is disabled for them.
					chkConvertToHex.Enabled = false;
					label3.Enabled = true;
					txtReadMode.Enabled = true;
					label2.Text = "Command to Read Frequency:";
				}

				// Linear search by name. Only the first match is applied. A name with no entry
				// leaves the serial settings unchanged, apart from the resets above.
				foreach (RigListSettings RLS in RigList.Riglist)
				{
					if (RLS.RigName == lstRigName.Text)
					{
						RigInterface.readFrequencyCommand = RLS.readFrequencyCommand;
						RigInterface.readModeCommand = RLS.readModeCommand;
						RigInterface.RigName = RLS.RigName;
						RigInterface.baudRate = RLS.baudRate;
						RigInterface.parity = RLS.parity;
						RigInterface.stopBits = RLS.stopBits;
						RigInterface.dataBits = RLS.dataBits;
						RigInterface.ConvertCommandToHex = RLS.ConvertToHex;

						// The client entry is given an empty port and the port list is cleared, so
						// Test's port check (see button1_Click_1) is skipped for it.
						if (lstRigName.Text == "Client API")
						{
							RigInterface.comPortName = "";
							listBoxComPortList.ClearSelected();
						}

						// For the API entry the read command is replaced by "host:1100", built
						// from the local machine name. For example, a machine named PC1 stores
						// "PC1:1100", which then shows in the command box.
						if (lstRigName.Text == "FENVIDEX API")
						{
							N3FJPAPIClient.Host = System.Net.Dns.GetHostName();
							N3FJPAPIClient.Port = 1100;
							RigInterface.ModeFromFrequency = false;
							rbModeDetermineByFrequency.Enabled = false;
							RigInterface.readFrequencyCommand = N3FJPAPIClient.Host + ":" + N3FJPAPIClient.Port.ToString();
							// Called directly, so pollingRate becomes 2000 without a click. The 2
							// sec button is shown checked only when GetSettingsForForm runs below.
							rbPollingRate2sec_Click(sender, e);
							rbPollingRate100ms.Enabled = false;
							lblN3FJPAPI.Visible = true;
						}
						else
						{
							lblN3FJPAPI.Visible = false;
							rbPollingRate100ms.Enabled = true;
						}

						// GetSettingsForForm moves the copied values into the controls. Because
						// formLoading is false here, the CheckedChanged handlers it raises close
						// the port again and rewrite the same values.
						if (lstRigName.Text != "Other") GetSettingsForForm();
						else
						{
							chkConvertToHex.Enabled = true;
							// Blanking the boxes raises TextChanged, which sets both read commands
							// to empty strings.
							txtReadFrequency.Text = "";
							txtReadMode.Text = "";
						}

						// Stops the search once the matching entry has been applied.
						return;
					}
				}
			}
		}

		/// <summary>
		/// The baud buttons react to Click, not CheckedChanged. Checking them from code in
		/// GetSettingsForForm therefore never changes baudRate.
		/// </summary>
		private void rbBaud12_Click(object sender, EventArgs e)
		{
			ClosePortEvents();
			// Polling stops first, and the new rate is kept for the next OpenPort call made by
			// Test.
			RigInterface.baudRate = 1200;
		}

		private void rbBaud24_Click(object sender, EventArgs e)
		{
			ClosePortEvents();
			RigInterface.baudRate = 2400;
		}

		private void rbBaud48_Click(object sender, EventArgs e)
		{
			ClosePortEvents();
			RigInterface.baudRate = 4800;
		}

		private void rbBaud96_Click(object sender, EventArgs e)
		{
			ClosePortEvents();
			RigInterface.baudRate = 9600;
		}

		private void rbBaud144_Click(object sender, EventArgs e)
		{
			ClosePortEvents();
			RigInterface.baudRate = 14400;
		}

		private void rbBaud115_Click(object sender, EventArgs e)
		{
			ClosePortEvents();
			// Stores 115200. GetSettingsForForm maps it back to this button.
			RigInterface.baudRate = 115200;
		}

		private void rbBaud192_Click(object sender, EventArgs e)
		{
			ClosePortEvents();
			RigInterface.baudRate = 19200;
		}

		private void rbBaud288_Click(object sender, EventArgs e)
		{
			ClosePortEvents();
			RigInterface.baudRate = 28800;
		}

		private void rbBaud384_Click(object sender, EventArgs e)
		{
			ClosePortEvents();
			RigInterface.baudRate = 38400;
		}

		private void rbBaud56_Click(object sender, EventArgs e)
		{
			ClosePortEvents();
			RigInterface.baudRate = 56000;
		}

		/// <summary>
		/// The designer wires this and the other parity, data bits, stop bits and power handlers to
		/// CheckedChanged. Each one runs whenever its button is checked, by the user or by
		/// GetSettingsForForm, and also when it is unchecked.
		/// </summary>
		private void rbParityOdd_Click(object sender, EventArgs e)
		{
			ClosePortEvents();
			RigInterface.parity = "Odd";
		}

		private void rbParityNone_Click(object sender, EventArgs e)
		{
			ClosePortEvents();
			RigInterface.parity = "None";
		}

		private void rbParityEven_Click(object sender, EventArgs e)
		{
			ClosePortEvents();
			RigInterface.parity = "Even";
		}

		private void rbDataBits7_Click(object sender, EventArgs e)
		{
			ClosePortEvents();
			RigInterface.dataBits = 7;
		}

		private void rbDataBits8_Click(object sender, EventArgs e)
		{
			ClosePortEvents();
			RigInterface.dataBits = 8;
		}

		private void rbStopBits1_Click(object sender, EventArgs e)
		{
			ClosePortEvents();
			RigInterface.stopBits = "1";
		}

		private void rbStopBits2_Click(object sender, EventArgs e)
		{
			ClosePortEvents();
			RigInterface.stopBits = "2";
		}

		private void rbConnectPowerNone_Click(object sender, EventArgs e)
		{
			ClosePortEvents();
			RigInterface.powerOption = "None";
		}

		private void rbConnectPowerRTS_Click(object sender, EventArgs e)
		{
			ClosePortEvents();
			RigInterface.powerOption = "RTS";
		}

		private void rbConnectPowerDTR_Click(object sender, EventArgs e)
		{
			ClosePortEvents();
			RigInterface.powerOption = "DTR";
		}

		/// <summary>
		/// Unlike the other three power handlers, this one is named for CheckedChanged, but it is
		/// wired in the same way.
		/// </summary>
		private void rbConnectPowerBoth_CheckedChanged(object sender, EventArgs e)
		{
			ClosePortEvents();
			RigInterface.powerOption = "Both";
		}

		/// <summary>
		/// Runs on user clicks, on the load-time selection and after a settings file is loaded. It
		/// always copies the selected port name into comPortName.
		/// </summary>
		private void listBoxComPortList_SelectedIndexChanged(object sender, EventArgs e)
		{
			ClosePortEvents();
			RigInterface.comPortName = listBoxComPortList.Text;
		}

		/// <summary>
		/// The command text is copied on every keystroke. Filling the box from code copies it too.
		/// </summary>
		private void txtReadFrequency_TextChanged(object sender, EventArgs e)
		{
			RigInterface.readFrequencyCommand = txtReadFrequency.Text;
		}

		private void txtReadMode_TextChanged(object sender, EventArgs e)
		{
			RigInterface.readModeCommand = txtReadMode.Text;
		}

		/// <summary>
		/// The polling buttons also use Click. The 100 ms and 500 ms buttons also have
		/// CheckedChanged handlers that only show warnings.
		/// </summary>
		private void rbPollingRate100ms_Click(object sender, EventArgs e)
		{
			ClosePortEvents();
			RigInterface.pollingRate = 100;
		}

		private void rbPollingRate500ms_Click(object sender, EventArgs e)
		{
			ClosePortEvents();
			RigInterface.pollingRate = 500;
		}

		private void rbPollingRate2sec_Click(object sender, EventArgs e)
		{
			ClosePortEvents();
			RigInterface.pollingRate = 2000;
		}

		private void rbPollingRate10sec_Click(object sender, EventArgs e)
		{
			ClosePortEvents();
			RigInterface.pollingRate = 10000;
		}

		/// <summary>
		/// "Rig" and "Frequency" both set ReturnMode. The second flag chooses where the mode comes
		/// from.
		/// </summary>
		private void rbModeDetermineByRig_Click(object sender, EventArgs e)
		{
			RigInterface.ReturnMode = true;
			RigInterface.ModeFromFrequency = false;
		}

		private void rbModeDetermineByFrequency_Click(object sender, EventArgs e)
		{
			RigInterface.ReturnMode = true;
			RigInterface.ModeFromFrequency = true;
		}

		/// <summary>
		/// Leaves ModeFromFrequency as it was. GetSettingsForForm looks at ReturnMode first, so the
		/// stale flag does not change which button shows checked.
		/// </summary>
		private void rbModeDetermineByDontUse_Click(object sender, EventArgs e)
		{
			RigInterface.ReturnMode = false;
		}

		/// <summary>
		/// The Test button. It validates the rig and port, restarts polling if it is already
		/// running, and opens the port with the current settings.
		/// </summary>
		private void button1_Click_1(object sender, EventArgs e)
		{
			// An empty or blank port name blocks Test, except for the four rig names listed below,
			// which do not need a serial port.
			if (RigInterface.comPortName.Trim().Length == 0)
			{
				if (RigInterface.RigName != "Ten Tec Pegasus" && RigInterface.RigName != "FENVIDEX API" && RigInterface.RigName != "Client API" && RigInterface.RigName != "Flex API")
				{
					MessageBox.Show("Please select the com port you wish to use by clicking on it in the com port list.", "Please first select a com port.");
					return;
				}
			}

			// "None" means no rig is chosen, so the port is never opened for it.
			if (RigInterface.RigName == "None")
			{
				MessageBox.Show("Please select your rig from the rig list at the top left of this form.", "Please select a rig from the rig list.");
			}

			else
			{
				// Closing first, then DoEvents, lets the label clearing in ClosePortEvents paint
				// before the port is reopened.
				if (RigInterface.PollingRig) // a port is already open, so close it
				{
					this.ClosePortEvents();
					Application.DoEvents();
				}

				lblFrequency.Text = "Awaiting Response";
				lblMode.Text = "Awaiting Response";

				bool success = RFI.OpenPort();
				// The polling indicator is shown before the result is checked. A failed open hides
				// it again through ClosePortEvents.
				lblPollingRig.Visible = true;
				if (!success) ClosePortEvents();
			}
		}

		/// <summary>
		/// Closes the port and unchecks every radio button inside the form's group boxes, one level
		/// deep. Controls outside group boxes are left alone.
		/// </summary>
		private void ClearAll()
		{
			this.ClosePortEvents();

			foreach (Control c in this.Controls)
			{
				if (c is GroupBox)
				{
					foreach (Control r in c.Controls)
						if (r is RadioButton)
						{
							RadioButton rb = (RadioButton)r;
							rb.Checked = false;
						}
				}
			}
		}

		/// <summary>
		/// Stored even while loading. GetSettingsForForm sets this box from the same value, so the
		/// write changes nothing then.
		/// </summary>
		private void chkUseFrequency_CheckedChanged(object sender, EventArgs e)
		{
			RigInterface.ReturnFrequency = chkUseFrequency.Checked;
		}

		/// <summary>
		/// Polling stops because the command encoding changes. lblConvertFromHex is enabled in step
		/// so SetTextRigFrequency starts or stops filling the hex panel.
		/// </summary>
		private void chkConvertToHex_CheckedChanged(object sender, EventArgs e)
		{
			this.ClosePortEvents();
			RigInterface.ConvertCommandToHex = chkConvertToHex.Checked;
			lblConvertFromHex.Enabled = chkConvertToHex.Checked;
		}

		/// <summary>
		/// Checks the radio button matching each stored setting and fills the boxes and checkboxes.
		/// Call it after any change to the static settings that the controls must reflect.
		/// </summary>
		private void GetSettingsForForm()
		{
			// A rate with no button, such as 57600 entered through Other, matches no case. It
			// leaves the baud buttons as they were.
			switch (RigInterface.baudRate)
			{
				case 1200:
					this.rbBaud12.Checked = true;
					break;
				case 2400:
					this.rbBaud24.Checked = true;
					break;
				case 4800:
					this.rbBaud48.Checked = true;
					break;
				case 9600:
					this.rbBaud96.Checked = true;
					break;
				// 115200 matches the value rbBaud115_Click stores; the two must stay the same for
				// the button to be shown checked.
				case 115200:
					this.rbBaud115.Checked = true;
					break;
				case 14400:
					this.rbBaud144.Checked = true;
					break;
				case 19200:
					this.rbBaud192.Checked = true;
					break;
				case 28800:
					this.rbBaud288.Checked = true;
					break;
				case 38400:
					this.rbBaud384.Checked = true;
					break;
				case 56000:
					this.rbBaud56.Checked = true;
					break;
			}

			switch (RigInterface.dataBits)
			{
				case 7:
					this.rbDataBits7.Checked = true;
					break;
				case 8:
					this.rbDataBits8.Checked = true;
					break;
			}

			switch (RigInterface.parity)
			{
				case "Odd":
					rbParityOdd.Checked = true;
					break;
				case "Even":
					rbParityEven.Checked = true;
					break;
				case "None":
					rbParityNone.Checked = true;
					break;
			}

			switch (RigInterface.pollingRate)
			{
				case 100:
					rbPollingRate100ms.Checked = true;
					break;
				case 500:
					rbPollingRate500ms.Checked = true;
					break;
				case 2000:
					rbPollingRate2sec.Checked = true;
					break;
				case 10000:
					rbPollingRate10sec.Checked = true;
					break;
			}

			switch (RigInterface.powerOption)
			{
				case "None":
					rbConnectPowerNone.Checked = true;
					break;
				case "RTS":
					rbConnectPowerRTS.Checked = true;
					break;
				case "DTR":
					rbConnectPowerDTR.Checked = true;
					break;
				case "Both":
					rbConnectPowerBoth.Checked = true;
					break;
			}

			switch (RigInterface.stopBits)
			{
				case "1":
					rbStopBits1.Checked = true;
					break;
				case "2":
					rbStopBits2.Checked = true;
					break;
			}

			// Mode source is read as one choice out of two flags. ReturnMode false means Don't
			// Use, otherwise ModeFromFrequency picks Frequency or Rig.
			if (!RigInterface.ReturnMode) rbModeDetermineByDontUse.Checked = true;
			else
			{
				if (RigInterface.ModeFromFrequency) rbModeDetermineByFrequency.Checked = true;
				else rbModeDetermineByRig.Checked = true;
			}

			chkUseFrequency.Checked = RigInterface.ReturnFrequency;
			chkConvertToHex.Checked = RigInterface.ConvertCommandToHex;
			chkChangeBandOnRigFromSoftwareMenu.Checked = RigInterface.ChangeRigWhenChangingBandFromSoftware;
			chkReturnLSBorUSB.Checked = RigInterface.ShowUSBorLSB;
			chkImmediateFrequencyChangeCommands.Checked = RigInterface.ImmediatelySendCommand;
			chkFrequencyFormOnStartup.Checked = Variables.ShowFrequencyChangeFormOnStart;
			// Setting the command boxes raises TextChanged, which writes the same commands back to
			// RigInterface.
			txtReadFrequency.Text = RigInterface.readFrequencyCommand;
			txtReadMode.Text = RigInterface.readModeCommand;
			chkDontSendCWMode.Checked = RigInterface.DontSendCWCommandIfAlreadyOnMode;
			chkDontSendModeChange.Checked = RigInterface.DontSendModeCommandForFrequencyChange;
			chkAddOffset.Checked = RigInterface.AddOffsetToFreqChange;
			// Shows the offset in the current culture's number format. txtOffset_Leave parses it
			// back in the same format.
			txtOffset.Text = RigInterface.OffsetAmount.ToString();
			if (RigInterface.ConvertCommandToHex) lblConvertFromHex.Enabled = true;
			else lblConvertFromHex.Enabled = false;
			chkFrequencyAllModes.Checked = RigInterface.ModeByFrequencyReturnAllModes;
			chkInvertKeyboardUpDown.Checked = RigInterface.InvertKeyboardUpDown;
			// The polling indicator reflects real state, so reopening the form while polling shows
			// it.
			lblPollingRig.Visible = RigInterface.PollingRig;
		}

		/// <summary>
		/// Called only from Load. It writes the help text, makes sure the rig list is loaded, and
		/// fills and selects the rig list.
		/// </summary>
		private void OnFormLoadOnly()
		{
			this.textBox1.Text = "To use the Rig Control interface, select the appropriate parameters for your radio and click test.\r\n\r\n";
			this.textBox1.Text += "Be sure to select the RTS or DTR connection power option if your interface requires it.  Many interfaces require RTS.\r\n\r\n";
			this.textBox1.Text += "Icom users, after selecting Icom, don't forget to enter your rig ID into the command strings, which you will find in your rig's manual under CAT control.\r\n\r\n";
			this.textBox1.Text += "I have the detailed successful settings users have sent along for many rigs here:\r\n\r\n";
			this.textBox1.Text += "http://www.rig-help.example/help/righelp.html\r\n\r\n";
			this.textBox1.Text += "I have tested this code personally on a Kenwood TS440s, Icom 756 Pro II and I have had good reports on all the rigs currently listed.\r\n\r\n";
			this.textBox1.Text += "If your rig is listed, please select it from the list and give it a try.  If you need more help, click the 'View Rig Interface Help' button below for lots more setup details and actual settings for many of the listed rigs.\r\n\r\n";
			this.textBox1.Text += "To enter a frequency manually from the main form, press Ctrl F.\r\n\r\n";
			this.textBox1.Text += "To tune your rig from your keyboard:\r\n\r\n";
			this.textBox1.Text += "SSB:\r\n\r\n";
			this.textBox1.Text += "Ctrl + Right / Left: +-500 Hz\r\n";
			this.textBox1.Text += "Ctrl + Shift + Right / Left: +-150 Hz\r\n";
			this.textBox1.Text += "Ctrl + Down / Up: +-50 Hz\r\n";
			this.textBox1.Text += "Ctrl + Shift + Down / Up: +-10 Hz\r\n\r\n";
			this.textBox1.Text += "CW / DIG:\r\n\r\n";
			this.textBox1.Text += "Ctrl + Right / Left: +-250 Hz\r\n";
			this.textBox1.Text += "Ctrl + Shift + Right / Left: +-80 Hz\r\n";
			this.textBox1.Text += "Ctrl + Down / Up: +-20 Hz\r\n";
			this.textBox1.Text += "Ctrl + Shift + Down / Up: +-5 Hz\r\n\r\n";

			// The rig definitions are loaded only when the list is empty, so opening the form
			// again does not load them twice.
			if (RigList.Riglist.Count == 0) RigInterface.LoadRigSettings();

			foreach (RigListSettings RLS in RigList.Riglist)
			{
				this.lstRigName.Items.Add(RLS.RigName);
			}

			// Clearing first means that when no saved rig matches, nothing is left selected.
			this.lstRigName.ClearSelected();

			// FindString returns the first entry that begins with the saved name, ignoring case. A
			// saved name that is a prefix of an earlier entry selects that earlier entry.
			int rigFind = this.lstRigName.FindString(RigInterface.RigName);
			if (rigFind > -1) this.lstRigName.SelectedIndex = rigFind;
		}

		private void button2_Click(object sender, EventArgs e)
		{
			this.ClosePortEvents();
		}

		/// <summary>
		/// Stops polling and resets the cached readings, the display labels and PollingRig. It does
		/// nothing while formLoading is true, so syncing controls from stored settings never closes
		/// a running port.
		/// </summary>
		private void ClosePortEvents()
		{
			if (!formLoading)
			{
				RFI.ClosePort();
				RigInterface.strFrequency = "";
				RigInterface.strMode = "";
				RigInterface.buffer = "";

				this.lblFrequency.Text = "";
				this.lblMode.Text = "";
				this.lblHexConversion.Text = "";
				this.lblBufferRaw.Text = "";
				this.lblPollingRig.Visible = false;
				RigInterface.PollingRig = false;
			}
		}

		private void rbBaud12_CheckedChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Builds a text summary of every current setting and reading in the description box and
		/// copies it to the clipboard.
		/// </summary>
		private void button3_Click(object sender, EventArgs e)
		{
			this.textBox1.Text = "Rig Name = " + RigInterface.RigName + "\r\n";
			this.textBox1.Text += "Read Frequency Command = " + RigInterface.readFrequencyCommand + "\r\n";
			this.textBox1.Text += "Read Mode Command = " + RigInterface.readModeCommand + "\r\n";
			this.textBox1.Text += "Convert To Hex = " + RigInterface.ConvertCommandToHex + "\r\n";
			this.textBox1.Text += "Com Port Name = " + RigInterface.comPortName + "\r\n";
			this.textBox1.Text += "Baud Rate = " + RigInterface.baudRate + "\r\n";
			this.textBox1.Text += "Parity = " + RigInterface.parity + "\r\n";
			this.textBox1.Text += "Stop Bits = " + RigInterface.stopBits + "\r\n";
			this.textBox1.Text += "Data Bits = " + RigInterface.dataBits + "\r\n";
			this.textBox1.Text += "Power Option = " + RigInterface.powerOption + "\r\n";
			this.textBox1.Text += "Numeric Frequency = " + RigInterface.numFrequency + "\r\n";
			this.textBox1.Text += "String Frequency = " + RigInterface.strFrequency + "\r\n";
			this.textBox1.Text += "Mode = " + RigInterface.strMode + "\r\n";
			this.textBox1.Text += "Polling Rig = " + RigInterface.PollingRig + "\r\n";
			this.textBox1.Text += "Polling Rate = " + RigInterface.pollingRate + "\r\n";
			this.textBox1.Text += "Return Mode = " + RigInterface.ReturnMode + "\r\n";
			this.textBox1.Text += "Return Frequency = " + RigInterface.ReturnFrequency + "\r\n";
			this.textBox1.Text += "Mode From Frequency = " + RigInterface.ModeFromFrequency + "\r\n";
			this.textBox1.Text += "Version = " + this.Text + "\r\n";
			this.textBox1.Text += "Buffer = " + RigInterface.buffer;

			// The hex-decoded buffer is added only for rigs whose commands are sent as hex.
			if (RigInterface.ConvertCommandToHex) this.textBox1.Text += "\r\nBuffer Converted from HEX = " + StringFunctions.ConvertFromHex(RigInterface.buffer, true) + "\r\n";

			Clipboard.SetText(this.textBox1.Text);
			MessageBox.Show("The data displayed under the description heading has been copied to your Windows Clipboard.  To e-mail your information, now start your e-mail client, click in the area where you compose your message and from your e-mail client's menu options click Edit > Paste.\r\n\r\nThanks for sending me your data.  I really appreciate it!", "Transfer your copied data to your e-mail.");
		}

		private void btnSend_Click(object sender, EventArgs e)
		{
			ChangeFrequency();
		}

		private void textBox2_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter (character 13) is marked handled so the box does not act on it, and it sends
			// the frequency at once.
			if (e.KeyChar == (char)13)
			{
				e.Handled = true;
				ChangeFrequency();
			}

			// Dots are let through untouched so decimal MHz values like 21.446 can be typed. Every
			// other key, Enter included, goes through NumberForce.
			if (e.KeyChar != '.') StringFunctions.NumberForce(e, true);
		}

		private void ChangeFrequency()
		{
			// Selecting all of the text lets the next frequency be typed over the old one straight
			// away.
			this.textBox2.Focus();
			textBox2.SelectionStart = 0;
			textBox2.SelectionLength = textBox2.Text.Length;

			double freq = 28.475;

			// Parsing uses the current culture. With a comma decimal separator, "21.446" will not
			// parse as 21.446 MHz.
			bool success = double.TryParse(textBox2.Text, out freq);

			if (success)
			{
				// Frequency changes are tested only while polling, because that is when the port
				// is open.
				if (RigInterface.PollingRig) RigInterface.ChangeFrequency(freq, true, false);

				else MessageBox.Show("You must be polling your rig to test this function.  Please click the Test button above and try again.", "Please click the Test button above and try again.");
			}
			else MessageBox.Show("Please enter a numeric value in MHz.", "Numeric value in MHz required.");
		}

		private void ChangeMode(string m)
		{
			// Focus returns to the frequency box so Enter still sends a frequency after a mode
			// button is pressed.
			this.textBox2.Focus();

			if (RigInterface.PollingRig) RigInterface.ChangeMode(1, m);

			else MessageBox.Show("You must be polling your rig to test this function.  Please click the Test button above and try again.", "Please click the Test button above and try again.");
		}

		/// <summary>
		/// Any change of mode source clears the shown mode and the cached one, so a value from the
		/// old source is not kept.
		/// </summary>
		private void rbModeDetermineByRig_CheckedChanged(object sender, EventArgs e)
		{
			lblMode.Text = "";
			RigInterface.strMode = "";
			// "Return all modes" only applies to mode-by-frequency, so choosing Rig clears it.
			if (rbModeDetermineByRig.Checked) chkFrequencyAllModes.Checked = false;
		}

		private void rbModeDetermineByFrequency_CheckedChanged(object sender, EventArgs e)
		{
			lblMode.Text = "";
			RigInterface.strMode = "";
			// The all-modes box can be used only while Frequency is the mode source.
			if (rbModeDetermineByFrequency.Checked) chkFrequencyAllModes.Enabled = true;
			else chkFrequencyAllModes.Enabled = false;
		}

		private void rbModeDetermineByDontUse_CheckedChanged(object sender, EventArgs e)
		{
			lblMode.Text = "";
			RigInterface.strMode = "";
		}

		private void btnCW_Click(object sender, EventArgs e)
		{
			ChangeMode("CW");
		}

		private void btnLSB_Click(object sender, EventArgs e)
		{
			ChangeMode("LSB");
		}

		private void btnUSB_Click(object sender, EventArgs e)
		{
			ChangeMode("USB");
		}

		private void brnAM_Click(object sender, EventArgs e)
		{
			ChangeMode("AM");
		}

		private void btnFM_Click(object sender, EventArgs e)
		{
			ChangeMode("FM");
		}

		private void btnRTTY_Click(object sender, EventArgs e)
		{
			ChangeMode("RTTY");
		}

		private void frmRigInterface_FormClosed(object sender, FormClosedEventArgs e)
		{
		}

		private void rbBaud48_CheckedChanged(object sender, EventArgs e)
		{

		}

		private void chkChangeBandOnRigFromSoftwareMenu_CheckedChanged(object sender, EventArgs e)
		{
			RigInterface.ChangeRigWhenChangingBandFromSoftware = chkChangeBandOnRigFromSoftwareMenu.Checked;

			// The warning appears only when the user checks the box, not when the stored value is
			// loaded.
			if (!formLoading && chkChangeBandOnRigFromSoftwareMenu.Checked) MessageBox.Show("If you will be changing bands by clicking on DX Spots to tune your rig, leave this option unchecked.\r\n\r\nOtherwise, your rig will tune to the default band frequency when the software updates the band following your DX Spot click.", "You may prefer to leave this unchecked.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		private void rbPollingRate100ms_CheckedChanged(object sender, EventArgs e)
		{
			// Same guard: the warning shows only for a user choice of 100 ms.
			if (!formLoading && rbPollingRate100ms.Checked) MessageBox.Show("100 ms is often too fast for many radios to consistently provide a response before the next poll, resulting in erroneous data.\r\n\r\nThere is no need for an overly fast polling rate.  Tuning to a contact and completing the exchange generally takes significantly longer than 10 seconds, so the 2 second or 10 second polling options will be fine.\r\n\r\nHigh polling rates will use more CPU resources and may make CW sending erratic.", "100 ms Polling Rate May Be Unnecessarily Fast", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		private void chkReturnLSBorUSB_CheckedChanged(object sender, EventArgs e)
		{
			if (!formLoading)
			{
				// Stored only when not loading. During load the box is set from this same value,
				// so nothing is lost by skipping the store.
				RigInterface.ShowUSBorLSB = chkReturnLSBorUSB.Checked;

				if (chkReturnLSBorUSB.Checked) MessageBox.Show("Caution, when specifically capturing LSB or USB instead of SSB, after transferring your contacts to AC Log and running awards totals by mode, each value will be treated as a separate mode.", "Caution - LSB / USB Selected", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		private void rbPollingRate500ms_CheckedChanged(object sender, EventArgs e)
		{
			if (!formLoading && rbPollingRate500ms.Checked) MessageBox.Show("500 ms may be too fast for some radios to consistently provide a response before the next poll, resulting in erroneous data.\r\n\r\nThere is no need for an overly fast polling rate.  Tuning to a contact and completing the exchange generally takes significantly longer than 10 seconds, so the 2 second or 10 second polling options will be fine.\r\n\r\nHigh polling rates will use more CPU resources and may make CW sending erratic.", "500 ms Polling Rate May Be Unnecessarily Fast", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		private void txtReadFrequency_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Both command boxes pass each typed key through CapitalForce.
			StringFunctions.CapitalForce(e);
		}

		private void txtReadMode_KeyPress(object sender, KeyPressEventArgs e)
		{
			StringFunctions.CapitalForce(e);
		}

		private void rbBaud96_CheckedChanged(object sender, EventArgs e)
		{

		}

		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Opens the cable help page with the system's default handler for the link.
			System.Diagnostics.Process.Start("http://www.rig-help.example/interfacecables.html");
		}

		private void textBox1_Enter(object sender, EventArgs e)
		{
			// Moves the caret to the start so the description box shows its top when entered.
			textBox1.SelectionStart = 0;
		}

		private void button4_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start("http://www.rig-help.example/help/righelp.html");
			btnDone.Focus();
		}

		private void chkImmediateFrequencyChangeCommands_CheckedChanged(object sender, EventArgs e)
		{
			if (!formLoading)
			{
				RigInterface.ImmediatelySendCommand = chkImmediateFrequencyChangeCommands.Checked;

				if (chkImmediateFrequencyChangeCommands.Checked) MessageBox.Show("Caution, some rigs require their buffer to clear before accepting a command.  If your rig intermittently responds, please deselect this option", "Caution - Not All Rigs Consistently Respond", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Lets the user enter a baud rate that has no button. All baud buttons are unchecked first
		/// so none shows a rate that no longer applies.
		/// </summary>
		private void btnOtherBaudRate_Click(object sender, EventArgs e)
		{
			this.ClosePortEvents();

			rbBaud12.Checked = false;
			rbBaud24.Checked = false;
			rbBaud48.Checked = false;
			rbBaud96.Checked = false;
			rbBaud115.Checked = false;
			rbBaud144.Checked = false;
			rbBaud192.Checked = false;
			rbBaud288.Checked = false;
			rbBaud384.Checked = false;
			rbBaud56.Checked = false;

			string baudRate = RigInterface.baudRate.ToString();

			// The current rate is passed by ref as the default text and comes back as the user's
			// entry.
			InputBox.Display("Baud Rate", "Enter any other baud rate value here.", ref baudRate);

			// TryParse writes 0 on failure, so non-numeric input leaves baudRate at 0.
			// GetSettingsForForm then checks a button only if the entered rate is one of the
			// listed ones.
			int.TryParse(baudRate, out RigInterface.baudRate);
			GetSettingsForForm();
		}

		private void chkFrequencyFormOnStartup_CheckedChanged(object sender, EventArgs e)
		{
			Variables.ShowFrequencyChangeFormOnStart = chkFrequencyFormOnStartup.Checked;
		}

		private void button5_Click(object sender, EventArgs e)
		{
			// Saves the current settings to a .rig file chosen by the user, named after the rig by
			// default.
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.InitialDirectory = MainWorker.userPathShared;
			saveFileDialog.Filter = "Rig Settings Files (*.rig)|*.rig";
			saveFileDialog.FileName = RigInterface.RigName + ".rig";
			saveFileDialog.FilterIndex = 1;
			saveFileDialog.RestoreDirectory = true;

			try
			{
				if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					this.Cursor = Cursors.WaitCursor;
					// DoEvents lets the wait cursor appear before the save starts.
					Application.DoEvents();

					//Save the data
					RigInterface.SaveRigInterfaceSettings(saveFileDialog.FileName);

					this.Cursor = Cursors.Default;
				}
			}
			catch (Exception ex) { MessageBox.Show(ex.Message); }
			btnDone.Focus();
		}

		/// <summary>
		/// Loads a .rig file into RigInterface and syncs the controls to it. Polling is restarted
		/// if the loaded settings say it was on.
		/// </summary>
		private void button6_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.InitialDirectory = MainWorker.userPathShared;
			openFileDialog.Filter = "Rig Settings Files (*.rig)|*.rig";
			openFileDialog.FilterIndex = 1;
			openFileDialog.RestoreDirectory = true;

			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				string file = openFileDialog.FileName;

				try
				{
					// The port is closed before the new settings replace the ones it was opened
					// with.
					this.ClosePortEvents();
					RigInterface.LoadRigInterfaceSettings(file);

					// Raised so the events caused by syncing controls do not close ports or show
					// warnings. The rig list selection in particular must not rerun
					// lstRigName_SelectedIndexChanged, which would overwrite the loaded commands
					// with the list defaults.
					this.formLoading = true;
					this.GetSettingsForForm();

					this.lstRigName.ClearSelected();

					int rigFind = this.lstRigName.FindString(RigInterface.RigName);
					if (rigFind > -1) this.lstRigName.SelectedIndex = rigFind;

					//find the com port detected
					int Find = this.listBoxComPortList.FindStringExact(RigInterface.comPortName);
					if (Find > -1) this.listBoxComPortList.SelectedIndex = Find;

					// a button must have focus for the Enter key event to fire
					this.button1.Focus();

					this.formLoading = false;

					// ClosePortEvents has already set PollingRig to false, so it is true here only
					// if the loaded settings set it. If so, Test runs as though clicked.
					if (RigInterface.PollingRig) this.button1_Click_1(sender, e);
				}

				catch (Exception ex) { MessageBox.Show(ex.Message); }
			}
		}

		private void chkDontSendCWMode_CheckedChanged(object sender, EventArgs e)
		{
			if (!formLoading)
			{
				RigInterface.DontSendCWCommandIfAlreadyOnMode = chkDontSendCWMode.Checked;

				if (chkDontSendCWMode.Checked)
				{
					string m = "Use this option to disable the mode change command if your rig is already set to CW and you click on a DX spot in the CW portion of the band.\r\n\r\n";
					m += "Some rigs reset their CW filter to default with each mode command.  The intent of this option is to bypass that filter reset.\r\n\r\n";
					m += "Note that if you switch between CW and SSB back and forth quickly, the software may not have polled your rig during the time it was set to SSB and therefore not send the mode change for it to return to CW.  When that occurs, click the spot a second time after the software has updated for your current mode.\r\n\r\n";
					m += "To ensure the proper mode change with each click, leave this option unchecked.";

					MessageBox.Show(m, "Caution - When Checked, Mode May Not Consistently Change Properly", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
		}

		/// <summary>
		/// Ctrl+Shift+F toggles "don't send CW mode if already on CW" and shows the new state in
		/// the frequency label. With Ctrl held, F arrives as character 6.
		/// </summary>
		private void frmRigInterface_KeyPress(object sender, KeyPressEventArgs e)
		{
			if ((Control.ModifierKeys & Keys.Control) != 0 && (Control.ModifierKeys & Keys.Shift) != 0)
			{
				if (e.KeyChar == 6)
				{
					if (!RigInterface.DontSendCWCommandIfAlreadyOnMode)
					{
						RigInterface.DontSendCWCommandIfAlreadyOnMode = true;
						this.lblFrequency.Text = "Don't Send if CW";
					}
					else
					{
						RigInterface.DontSendCWCommandIfAlreadyOnMode = false;
						this.lblFrequency.Text = "Always Send";
					}
				}
			}
		}

		private void rbPollingRate2sec_CheckedChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Clicking the polling indicator sends a test command through RigInterface.
		/// </summary>
		private void lblPollingRig_Click(object sender, EventArgs e)
		{
			RigInterface.TestCommandFromRigInterfaceFormPollingRig();
		}

		private void btnTX_Click(object sender, EventArgs e)
		{
			// Focus goes to the frequency box before the transmit or receive call.
			textBox2.Focus();
			RigInterface.SetRigToTransmit();
		}

		private void btnRX_Click(object sender, EventArgs e)
		{
			textBox2.Focus();
			RigInterface.SetRigToReceive();
		}

		private void brnMRHelp_Click(object sender, EventArgs e)
		{
			string s = "To quickly toggle between two rigs, configure the settings for each rig on this form, click the Save Settings button under the rig list above for each rig and give each rig's configuration file a unique name.\r\n\r\n";
			s += "Then enter the path to each rig (Rig 1 and Rig 2 labels below).  You can click the browse buttons to quickly navigate to the files.\r\n\r\n";
			s += "From the main form, press Ctrl + X to toggle between your two rigs.\r\n\r\n";
			s += "If you are only interfacing with one radio, it is unnecessary to complete this section.";

			MessageBox.Show(s, "Multiple Radio Configuration", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			btnDone.Focus();
		}

		/// <summary>
		/// Picks the Rig 1 settings file and stores its path in Variables.Rig1Path right away.
		/// </summary>
		private void btnBrowseR1_Click(object sender, EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.InitialDirectory = MainWorker.userPathShared;
			ofd.Filter = "Rig Settings Files (*.rig)|*.rig";
			ofd.FilterIndex = 1;
			ofd.RestoreDirectory = true;

			if (ofd.ShowDialog() == DialogResult.OK)
			{
				txtRig1.Text = ofd.FileName;
				Variables.Rig1Path = txtRig1.Text;
			}
			btnDone.Focus();
		}

		private void btnBrowseR2_Click(object sender, EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.InitialDirectory = MainWorker.userPathShared;
			ofd.Filter = "Rig Settings Files (*.rig)|*.rig";
			ofd.FilterIndex = 1;
			ofd.RestoreDirectory = true;

			if (ofd.ShowDialog() == DialogResult.OK)
			{
				txtRig2.Text = ofd.FileName;
				Variables.Rig2Path = txtRig2.Text;
			}
			btnDone.Focus();
		}

		private void txtRig1_TextChanged(object sender, EventArgs e)
		{
		}

		private void txtRig2_TextChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Swaps between the two saved rig files. LastRigToggled 1 loads Rig 1 and sets 0, and any
		/// other value loads Rig 2 and sets 1. Starting from 0, the first press loads Rig 2.
		/// </summary>
		private void btnMRTest_Click(object sender, EventArgs e)
		{
			try
			{
				string rigPath = "";

				if (Variables.LastRigToggled == 1)
				{
					rigPath = Variables.Rig1Path;
					Variables.LastRigToggled = 0;
				}
				else
				{
					rigPath = Variables.Rig2Path;
					Variables.LastRigToggled = 1;
				}

				// An empty path or a missing file stops the swap before the port is closed. The
				// toggle has already flipped, so the next press tries the other rig.
				if (rigPath.Length == 0 || !ApplicationPath.FileExists(rigPath))
				{
					string s = "To quickly toggle between two rigs, configure the settings for each rig on this form, click the Save Settings button under the rig list above for each rig and give each rig's configuration file a unique name.\r\n\r\n";
					s += "Then enter the path to each rig (Rig 1 and Rig 2 labels below).  You can click the browse buttons to quickly navigate to the files.\r\n\r\n";
					s += "From the main form, press Ctrl + X to toggle between your two rigs.\r\n\r\n";
					s += "If you are only interfacing with one radio, it is unnecessary to complete this section.";

					MessageBox.Show("Unable to find file:\r\n\r\n" + rigPath + "\r\n\r\n" + s, "Rig Settings File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}

				this.ClosePortEvents();
				// Lets the cleared labels paint before the new file is read.
				Application.DoEvents();

				RigInterface.LoadRigInterfaceSettings(rigPath);

				// Uses the same sync steps as button6_Click, with formLoading raised so the rig
				// selection keeps the file's commands.
				this.formLoading = true;
				this.GetSettingsForForm();

				this.lstRigName.ClearSelected();

				int rigFind = this.lstRigName.FindString(RigInterface.RigName);
				if (rigFind > -1) this.lstRigName.SelectedIndex = rigFind;

				//find the com port detected
				int Find = this.listBoxComPortList.FindStringExact(RigInterface.comPortName);
				if (Find > -1) this.listBoxComPortList.SelectedIndex = Find;

				this.formLoading = false;
				Application.DoEvents();
				// Unlike loading from a file, a swap always runs Test, so the newly loaded rig is
				// polled at once.
				this.button1_Click_1(sender, e);
			}

			catch (Exception ex) { MessageBox.Show(ex.Message); }
		}

		/// <summary>
		/// Typed paths are saved when the box loses focus, and the Browse buttons save chosen
		/// paths.
		/// </summary>
		private void txtRig1_Leave(object sender, EventArgs e)
		{
			Variables.Rig1Path = txtRig1.Text;
		}

		private void txtRig2_Leave(object sender, EventArgs e)
		{
			Variables.Rig2Path = txtRig2.Text;
		}

		private void lstRigName_Click(object sender, EventArgs e)
		{

		}

		private void chkDontSendModeChange_CheckedChanged(object sender, EventArgs e)
		{
			if (!formLoading)
			{
				RigInterface.DontSendModeCommandForFrequencyChange = chkDontSendModeChange.Checked;

				if (chkDontSendModeChange.Checked)
				{
					string m = "Selecting this option disables the CW or SSB mode change command that is included when clicking on a DX Spot, or entering a frequency in the Call field.";
					m += "\r\n\r\nThis is useful when operating digital, as your rig is likely set to a mode other than CW, to enable digital communications in the CW / digital subband.";
					m += "\r\n\r\nFor your rig to automatically change to SSB or CW, depending on the frequency of the DX Spot you've clicked, this option must be Disabled.";

					MessageBox.Show(m, "Don't Send Mode Command for Frequency Change", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
		}

		private void chkAddOffset_CheckedChanged(object sender, EventArgs e)
		{
			if (!formLoading)
			{
				RigInterface.AddOffsetToFreqChange = chkAddOffset.Checked;

				if (chkAddOffset.Checked)
				{
					string m = "Selecting this option will cause the software to tune by the offset you specify when clicking on a DX Spot or entering a frequency in the Call field.";
					m += "\r\n\r\nIn CW, you may wish to adjust your offset so that you are not calling on the exact frequecy as others who have clicked on the spot.";
					m += "\r\n\r\nIn digital, you may wish to adjust to the likely area in the waterfall where the spot will appear.";
					m += "\r\n\r\nThe offset does not affect the phone portion of the band.";

					MessageBox.Show(m, "Enable Offset", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
		}

		/// <summary>
		/// Parses the offset in hertz, using 0 when parsing fails, and writes the parsed value
		/// back. For example, "abc" becomes "0" and "25.50" becomes "25.5".
		/// </summary>
		private void txtOffset_Leave(object sender, EventArgs e)
		{
			double d = 0;
			double.TryParse(txtOffset.Text, out d);
			RigInterface.OffsetAmount = d;
			txtOffset.Text = d.ToString();
		}

		private void chkFrequencyAllModes_CheckedChanged(object sender, EventArgs e)
		{
			if (!formLoading)
			{
				// The explanation appears only when the user checks the box. The setting itself is
				// stored either way, but only when not loading.
				if (chkFrequencyAllModes.Checked)
				{
					MessageBox.Show("When unchecked, only returns CW / PH.  Be sure to leave UNCHECKED for CW only contests!\r\n\r\nWhen checked, returns the modes mapped by frequency in your BandPlan.txt file, which resides in your shared settings folder.\r\n\r\nBe aware that sometimes CW contests encroach on the digital sub band.  If you have this checked and work a CW station on 14.070 (for example), it will be logged as digital PSK31!", "CW / PH When Unchecked, All Mapped Modes When Checked", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}

				RigInterface.ModeByFrequencyReturnAllModes = chkFrequencyAllModes.Checked;
			}
		}

		private void chkInvertKeyboardUpDown_CheckedChanged(object sender, EventArgs e)
		{
			// Stored on every change, including the one made by GetSettingsForForm, which sets the
			// same value.
			RigInterface.InvertKeyboardUpDown = chkInvertKeyboardUpDown.Checked;
		}
	}
}
