/*
 * Copies the API server and API client settings from shared static fields into the controls on
 * Load, and redraws two status labels on each timer tick. On Done it writes the edited values
 * back, closes the server or client only where the edits call for it, reopens or reconnects as
 * enabled, and then saves the settings.
 */
using System;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// Settings > Application Program Interface (API): this program's TCP API server (N3FJPTCP)
    /// and the API client (N3FJPAPIClient) to another logging program. Done applies and saves.
    /// </summary>
    public partial class frmN3FJPTCP : Form
    {
        public frmN3FJPTCP()
        {
            InitializeComponent();
        }

        private void frmN3FJPTCP_Load(object sender, EventArgs e)
        {
            FormResize.Resize(this, 0, 0, 460, 360, true, true, "");
            chkServerEnabled.Checked = Variables.N3FJPTCPEnabled;
            txtServerPort.Text = Variables.N3FJPTCPPort.ToString();
            lblAPIVersion.Text = "API version " + N3FJPTCP.APIVersion;
            txtClientHost.Text = N3FJPAPIClient.Host;
            txtClientPort.Text = N3FJPAPIClient.Port.ToString();
            chkEntityLookup.Checked = N3FJPAPIClient.APIClientEntityLookupEnabled;
            ShowStatus();
        }

        private void ShowStatus()
        {
            if (N3FJPTCP.serverTCP.IsRunning)
                lblServerStatus.Text = "Server running on port " + N3FJPTCP.serverTCP.Port + ", " + N3FJPTCP.serverTCP.ConnectedClients + " client(s) connected.";
            else lblServerStatus.Text = "Server not running.";
            // Shows the program name and API version reported by the host when that name is
            // non-empty; otherwise it falls back to the configured host.
            if (N3FJPAPIClient.APIClient.Connected)
                lblClientStatus.Text = "Client connected to " + (N3FJPAPIClient.APIHostProgramName.Length > 0 ? N3FJPAPIClient.APIHostProgramName + " (API " + N3FJPAPIClient.APIHostVersion + ")" : N3FJPAPIClient.Host) + ".";
            else lblClientStatus.Text = "Client not connected.";
        }

        private void tmrStatus_Tick(object sender, EventArgs e)
        {
            ShowStatus();
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            int port = Variables.N3FJPTCPPort;
            int.TryParse(txtServerPort.Text, out port);
            // The server is closed when its port changed or it was unchecked. Otherwise it is left
            // as it is, and Open is still called below with the same settings.
            if (port != Variables.N3FJPTCPPort || !chkServerEnabled.Checked) N3FJPTCP.Close();
            Variables.N3FJPTCPEnabled = chkServerEnabled.Checked;
            Variables.N3FJPTCPPort = port;
            if (Variables.N3FJPTCPEnabled) N3FJPTCP.Open();

            int clientPort = N3FJPAPIClient.Port;
            int.TryParse(txtClientPort.Text, out clientPort);
            bool moved = txtClientHost.Text.Trim() != N3FJPAPIClient.Host || clientPort != N3FJPAPIClient.Port;
            N3FJPAPIClient.Host = txtClientHost.Text.Trim();
            N3FJPAPIClient.Port = clientPort;
            N3FJPAPIClient.APIClientEntityLookupEnabled = chkEntityLookup.Checked;
            // Dropping a moved connection lets the connect below use the new host and port.
            if (moved) N3FJPAPIClient.CloseClient();
            // Connects only when lookup is enabled and not already connected. Unchecking lookup
            // alone does not close an existing connection; only a moved host or port does.
            if (N3FJPAPIClient.APIClientEntityLookupEnabled && !N3FJPAPIClient.APIClient.Connected)
                N3FJPAPIClient.ConnectClient(N3FJPAPIClient.Host, N3FJPAPIClient.Port);

            // Runs after every static value above has been set, so the saved settings match what
            // was applied.
            MainWorker.SaveSettings();
            Close();
        }
    }
}
