/*
 * Wraps one clsTelnet connection and the DX spotting form that shares it. OpenTelnet connects only
 * when the connection is enabled and the data source is 0, runs telnetRead on its own thread, and
 * then sends the login. Spots reach callers through the newTCPdata event, which Subscribe and
 * Unsubscribe manage and SpotFromNetwork also feeds. The caller bumps a keep-alive counter each
 * time, which sends an empty line on every third count or reopens a dropped connection; the
 * remaining methods pass clsTelnet settings through.
 */
using System;
using System.Threading;
using System.Diagnostics;
using System.Media;
using System.Windows.Forms;
using System.Speech.Synthesis;

namespace ZalleDor
{
    public class TelnetWorker
    {
        clsTelnet cTelnet;
        Thread threadTelnet;
		frmDXSpotting fdx;

        public TelnetWorker()
        {
            cTelnet = new clsTelnet();
			threadTelnet = null;
			// The form gets this worker and the same clsTelnet, so it works on the one connection.
			fdx = new frmDXSpotting(this, cTelnet);
        }

        public void OpenTelnet()
        {
            try
            {
                // Does nothing when already connected, disabled, or on a data source other than 0.
                if (cTelnet.Connected == false && cTelnet.TelnetEnabled && cTelnet.TelnetDatasource == 0)
                {
                    // Only a return of 1 starts the reader thread and the login.
                    if (cTelnet.telnetConnect(cTelnet.TelnetHost, cTelnet.TelnetPort) == 1)
                    {
                        threadTelnet = new Thread(cTelnet.telnetRead);
                        GC.KeepAlive(threadTelnet);
                        threadTelnet.Start();
                        AutomaticLogin();
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure in the connect, the thread start or the login closes everything and
                // reports the host and port.
                CloseTelnet();
                MessageBox.Show("Unable to connect to " + cTelnet.TelnetHost + " on port " + cTelnet.TelnetPort + ".\r\n\r\n" + ex.Message, "Unable to Establish DX Spotting Connection");

            }
        }

        public void Subscribe(clsTelnet.UpdateLogCallback callback)
        {
            cTelnet.newTCPdata += callback;
        }

        public void Unsubscribe(clsTelnet.UpdateLogCallback callback)
        {
            cTelnet.newTCPdata -= callback;
        }

        /// <summary>
        /// A spot relayed from another station (LAN Relay) goes to the same subscribers as one
        /// read from the cluster.
        /// </summary>
        public void SpotFromNetwork(string t)
        {
            cTelnet.RaiseNewData(t);
        }

        public void CloseTelnet()
        {
            // The reader thread is stopped before the connection is closed.
            if ( threadTelnet != null ) threadTelnet.Abort();

            cTelnet.TelnetClose();
        }
        
        public void TelnetWrite(string text)
        {
            cTelnet.TelnetWrite(text);
        }

        public void LoadTelnetSettings(string path)
        {
            cTelnet.LoadTelnetSettings(path);
        }

		public void ShowDXSpottingForm()
		{

			fdx.Show();
			fdx.BringToFront();
		}
        /// <summary>
        /// Spins for up to 5 seconds until the reader thread is alive, then waits 200 ms before
        /// writing. The login is sent only if it is longer than one character and the link is up,
        /// and a login command follows after another 200 ms. Each line ends in CR LF.
        /// </summary>
        private void AutomaticLogin() 
		{
			/* Wait until threadTelnet.IsAlive (override TimeOut time) */
			Stopwatch stw = new Stopwatch();
			stw.Start();

			while ( threadTelnet.IsAlive == false && stw.ElapsedMilliseconds < 5000)
			{
			}
			stw.Stop();

			Thread.Sleep(200);
				
            if (cTelnet.TelnetLogin.Length > 1 && cTelnet.Connected)
            {
                cTelnet.TelnetWrite(cTelnet.TelnetLogin + "\r\n");

                if (cTelnet.LoginCommand.Length > 0)
                {
                    Thread.Sleep(200);
                    cTelnet.TelnetWrite(cTelnet.LoginCommand + "\r\n");
                }
            }

        }
		
		/// <summary>
		/// Showing the form at zero opacity and then hiding it creates the window without it being
		/// seen; opacity is then set back to full.
		/// </summary>
		public void StartDXSpottingFormInvisibly()
		{
			fdx.ShowInTaskbar = false;
			fdx.Opacity = 0.00;
			fdx.Show();
			// Set before Hide: on Mono a change of ShowInTaskbar maps a hidden window again.
			fdx.ShowInTaskbar = true;
			fdx.Hide();
			fdx.Opacity = 100.00;
		}
        public bool TelnetEnabled()
        {
            return cTelnet.TelnetEnabled;
        }
        public bool TelnetKeepAliveEnabled()
        {
            return cTelnet.KeepAliveEnabled;
        }
        public void ResetKeepAliveCounter()
        {
            cTelnet.KeepAliveMinuteCounter = 0;
        }
        /// <summary>
        /// From 0 the counter goes to 1, then 2, and the third call makes 3, which is over 2 and
        /// sends the keep-alive. That resets the counter, so this happens on every third call.
        /// </summary>
        public void IncrementKeepAliveCounter()
        {
            cTelnet.KeepAliveMinuteCounter++;
            if ( cTelnet.KeepAliveMinuteCounter > 2 ) SendKeepAliveString();
        }
        public void SendKeepAliveString()
        {
            // Other data sources send nothing and only reset the counter.
            if (cTelnet.TelnetDatasource == 0)
            {
                if (cTelnet.Connected)
                {
                    cTelnet.TelnetWrite("\r\n");
                }
                else
                {
                    CloseTelnet();
                    // Forces the enabled flag so that the check in OpenTelnet passes on reconnect.
                    cTelnet.TelnetEnabled = true;
                    OpenTelnet();
                }
            }
            
            cTelnet.KeepAliveMinuteCounter = 0;
        }
        public int TelnetDXDataSource()
        {
            return cTelnet.TelnetDatasource;
        }
        public bool PlayDXAudio()
        {
            return cTelnet.PlayDXAudio;
        }
        public bool PlayNeededSpotAudio()
        {
            return cTelnet.PlayNeededSpotAudio;
        }
        public bool PlayDXSpeak()
        {
            return cTelnet.PlayDXSpeak;
        }
        public bool PlayNeededSpotSpeak()
        {
            return cTelnet.PlayNeededSpotSpeak;
        }

        /// <summary>
        /// These read clsTelnet's own continent switches, which are separate from those in
        /// SuperCheckPartial.
        /// </summary>
        public bool DisplayAF()
        {
            return cTelnet.contAFDisplay;
        }
        public bool DisplayAS()
        {
            return cTelnet.contASDisplay;
        }
        public bool DisplayEU()
        {
            return cTelnet.contEUDisplay;
        }
        public bool DisplayNA()
        {
            return cTelnet.contNADisplay;
        }
        public bool DisplayOC()
        {
            return cTelnet.contOCDisplay;
        }
        public bool DisplaySA()
        {
            return cTelnet.contSADisplay;
        }

    }
}
