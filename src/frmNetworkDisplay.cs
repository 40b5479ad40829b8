/*
 * Shows the station list and chat, and edits the network settings held in static fields of
 * NetworkBandAndChat and NetworkLogging. The constructor subscribes to incoming messages, and Load
 * fills the controls and starts the service. The 2000 ms timer redraws the list and status, and
 * every so often retries a lost connection. Done writes, saves and restarts only when a setting
 * differs from the stored one. A user close hides the form after saving its position.
 */
using System;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// Settings > Network (Ctrl+N): the stations with their band, mode and time, chat to one or all
    /// stations, and the network settings. Created once with Form1 and hidden rather than closed.
    /// Its Load starts the network service.
    /// </summary>
    public partial class frmNetworkDisplay : Form
    {
        NetworkBandAndChat NBaC;
        /// <summary>
        /// Counts timer ticks so reconnection attempts run only on every 15th tick.
        /// </summary>
        int ticks = 0;

        public frmNetworkDisplay(NetworkBandAndChat n)
        {
            NBaC = n;
            InitializeComponent();
            // Subscribed in the constructor, before Load, so a message that arrives before the
            // window was ever opened still reaches MessageArrived, which shows the form.
            NBaC.MessageFromStation += MessageArrived;
        }

        private void frmNetworkDisplay_Load(object sender, EventArgs e)
        {
            FormResize.Resize(this, 0, 0, 640, 480, true, true, "");
            FormResize.OpenFormLocationAndSize(this, MainWorker.userPathSettings + "\\" + this.Name + ".xml", false, false, false);
            chkEnable.Checked = NetworkBandAndChat.NetworkFunctionsEnabled;
            // An empty stored name falls back to this PC's DNS host name; the same applies to the
            // station name below.
            txtServerName.Text = NetworkBandAndChat.ServerName.Length > 0 ? NetworkBandAndChat.ServerName : System.Net.Dns.GetHostName();
            txtStationName.Text = NetworkBandAndChat.thisClientName.Length > 0 ? NetworkBandAndChat.thisClientName : System.Net.Dns.GetHostName();
            txtPort.Text = NetworkBandAndChat.NetworkPort.ToString();
            rbTCP.Checked = NetworkLogging.TCPNetworkLogging;
            rbFileShare.Checked = !NetworkLogging.TCPNetworkLogging;
            rbClient.Checked = NetworkLogging.TCPNetworkClient;
            rbServer.Checked = !NetworkLogging.TCPNetworkClient;
            StartNetwork();
            RefreshStations();
        }

        private void StartNetwork()
        {
            // Nothing is started while both the network status functions and TCP logging are off.
            if (!NetworkBandAndChat.NetworkFunctionsEnabled && !NetworkLogging.TCPNetworkLogging) return;
            lblStatus.Text = "";
            // The error text starts with "Unable", which RefreshStations checks so the error stays
            // on screen instead of being overwritten.
            try { NBaC.StartService(); }
            catch (Exception ex) { lblStatus.Text = "Unable to start the network server on port " + NetworkBandAndChat.NetworkPort + ": " + ex.Message; }
        }

        private void RefreshStations()
        {
            VariablesNetworkList[] list;
            // Takes a snapshot under the list's lock, so the controls are built from a copy while
            // other code that locks the same list may change it.
            lock (NetworkList.Networklist) list = NetworkList.Networklist.ToArray();
            lvStations.BeginUpdate();
            lvStations.Items.Clear();
            foreach (VariablesNetworkList v in list)
                lvStations.Items.Add(new ListViewItem(new string[] { v.fldStationName, v.fldStationIP, v.fldBand, v.fldMode, v.fldDateTime.ToString("HH:mm:ss") }));
            lvStations.EndUpdate();
            // Keeps the chosen recipient across the rebuild. If that station has left, IndexOf
            // returns -1 and Math.Max selects index 0, "ALL".
            string to = cboTo.Text;
            cboTo.Items.Clear();
            cboTo.Items.Add("ALL");
            // This station is left out, so it cannot be picked as a recipient.
            foreach (VariablesNetworkList v in list) if (v.fldStationName != NetworkBandAndChat.thisClientName) cboTo.Items.Add(v.fldStationName);
            cboTo.SelectedIndex = Math.Max(0, cboTo.Items.IndexOf(to));
            if (lblStatus.Text.StartsWith("Unable")) return;
            // When connected, a client shows the server name and a server shows its port.
            if (!NetworkBandAndChat.NetworkFunctionsEnabled && !NetworkLogging.TCPNetworkLogging) lblStatus.Text = "Network functions are off.";
            else if (NBaC.ClientConnectionStatus()) lblStatus.Text = NetworkLogging.TCPNetworkClient ? "Connected to " + NetworkBandAndChat.ServerName + "." : "Server running on port " + NetworkBandAndChat.NetworkPort + ".";
            else lblStatus.Text = "Not connected to " + NetworkBandAndChat.ServerName + ".";
        }

        private void tmrRefresh_Tick(object sender, EventArgs e)
        {
            // A lost client connection is tried again about every 30 seconds.
            if (++ticks % 15 == 0 && !NBaC.ClientConnectionStatus()) StartNetwork();
            // The reconnect check above runs even while hidden; only the display refresh is
            // skipped.
            if (Visible) RefreshStations();
        }

        private void MessageArrived(string messageFrom, string message)
        {
            txtChat.AppendText(messageFrom + ": " + message + "\r\n");
            // An incoming message brings a hidden form back on screen, so the chat is seen.
            if (!Visible) Show();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // An empty message is not sent. The recipient is the combo text, either "ALL" or a
            // station name.
            if (txtMessage.TextLength == 0) return;
            NBaC.SendMessage(cboTo.Text, txtMessage.Text);
            txtChat.AppendText(NetworkBandAndChat.thisClientName + " to " + cboTo.Text + ": " + txtMessage.Text + "\r\n");
            txtMessage.Text = "";
        }

        private void txtMessage_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter. It sends the message and marks the key handled so the text
            // box does not process it further.
            if (e.KeyChar == 13)
            {
                btnSend_Click(sender, e);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Saves the settings; a changed setting restarts the network service.
        /// </summary>
        private void btnDone_Click(object sender, EventArgs e)
        {
            int port = NetworkBandAndChat.NetworkPort;
            int.TryParse(txtPort.Text, out port);
            // Names are compared untrimmed but stored trimmed, so a box holding "PC1 " against a
            // stored "PC1" counts as a change.
            bool changed = chkEnable.Checked != NetworkBandAndChat.NetworkFunctionsEnabled || txtServerName.Text != NetworkBandAndChat.ServerName
                || txtStationName.Text != NetworkBandAndChat.thisClientName || port != NetworkBandAndChat.NetworkPort
                || rbTCP.Checked != NetworkLogging.TCPNetworkLogging || rbClient.Checked != NetworkLogging.TCPNetworkClient;
            if (changed)
            {
                NetworkBandAndChat.NetworkFunctionsEnabled = chkEnable.Checked;
                NetworkBandAndChat.ServerName = txtServerName.Text.Trim();
                NetworkBandAndChat.thisClientName = txtStationName.Text.Trim();
                NetworkBandAndChat.NetworkPort = port;
                NetworkLogging.TCPNetworkLogging = rbTCP.Checked;
                NetworkLogging.TCPNetworkClient = rbClient.Checked;
                NetworkBandAndChat.SaveNetworkDisplaySettings(MainWorker.userPathSettings + "\\" + Constants.NetworkDisplaySettingsFileName);
                MainWorker.SaveSettings();
                // The old service is stopped before the restart, so the new port and role take
                // effect. If both features are now off, StartNetwork returns early and the service
                // stays stopped.
                NBaC.StopService();
                StartNetwork();
            }
            HideForm();
        }

        private void frmNetworkDisplay_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user close is turned into a hide; other close reasons let the form close.
            if (e.CloseReason != CloseReason.UserClosing) return;
            // The same instance is shown again with Ctrl+N.
            e.Cancel = true;
            HideForm();
        }

        private void HideForm()
        {
            // Writes to the same per-form XML path that Load reads the position and size from.
            FormResize.SaveFormLocationAndSize(this, MainWorker.userPathSettings + "\\" + this.Name + ".xml");
            Hide();
        }
    }
}
