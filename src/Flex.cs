/*
 * Wraps the FlexLib API in static state. Initialize registers radio added and removed handlers and
 * starts the API once, and each discovered radio is added to radioList. Every other method acts
 * only on radioList[0] and does nothing when there is no radio or no active slice. Poll copies
 * that slice's frequency and mode and the radio's client ID into static fields for other code to
 * read. Poll and PostSpotToFlex call Initialize on demand.
 */
using System;
using System.Collections.Generic;
using Flex.Smoothlake.FlexLib;
using System.Windows.Forms;
using ZalleDor;
using System.Speech.Synthesis;




namespace ZalleDor
{
    class Flex
    {

        public static List<Radio> radioList;
        private static bool Initialized = false;
        public static double numFrequency = 0;
        public static string strFrequency = "";
        public static string strMode = "";
        public static string RigID = "";

        public static void Initialize()
        {
            // Initialized is set before the handlers are attached, so later calls return at once
            // even if Init throws.
            if (!Initialized)
            {
                try
                {
                    Initialized = true;
                    radioList = new List<Radio>();
                    
                    API.RadioAdded += new API.RadioAddedEventHandler(API_RadioAdded);
                    API.RadioRemoved += new API.RadioRemovedEventHandler(API_RadioRemoved);
                    API.ProgramName = "FENVIDEX";
                    
                    API.Init();
                    

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Flex Initializiation Error");
                }
            }
        }

        static void API_RadioRemoved(Radio radio)
        {
            try
            {
                radioList.Remove(radio);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error Removing Flex Radio", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        static void API_RadioAdded(Radio radio)
        {

            try 
            {
                
                radioList.Add(radio);
                // Each addition connects radioList[0], the first radio in the list, which need not
                // be the one just added.
                radioList[0].Connect();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error Adding Flex Radio", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            
        }

        public static void Poll()
        {
            try
            {
                if (!Initialized) Initialize();
                // Reads only the first radio's active slice; the N5 format gives five decimal
                // places with group separators.
                if (radioList != null && radioList.Count>0 && radioList[0].ActiveSlice != null)
                {
                    // Set frequency to the flex active radios active slice.
                    numFrequency = radioList[0].ActiveSlice.Freq;
                    // Now format the frequency to have five decimal places.
                    strFrequency = numFrequency.ToString("N5");
                    // Get the mode 
                    strMode = radioList[0].ActiveSlice.DemodMode;

                    // Set the RigID to the current active selection.
                    RigID = radioList[0].ClientID;
                } else
                {
                    // An empty RigID tells readers that no usable radio or slice was found on this
                    // poll.
                    RigID = "";
                }
            }
            catch (Exception) {
            }  

        }

          /// <summary>
          /// Sets the first radio's active-slice frequency; any error from the library is shown in
          /// a message box.
          /// </summary>
          public static void ChangeFrequency(double freq)
        {
            try
            {
                if (radioList != null && radioList.Count>0 && radioList[0].ActiveSlice != null)
                    radioList[0].ActiveSlice.Freq = freq;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Change Freq Error");
            }


        }

        public static void ChangeMode(string mode)
        {
            try
            {
                if (radioList != null && radioList.Count>0 && radioList[0].ActiveSlice != null)
                    radioList[0].ActiveSlice.DemodMode = mode;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Change Mode Error");
            }

        
        }

        /// <summary>
        /// Sets Mox on the first radio, and SetRigToReceive clears it; both require an active slice
        /// to be present.
        /// </summary>
        public static void SetRigToTransmit()
        {
            try
            {
                if (radioList != null && radioList.Count > 0 && radioList[0].ActiveSlice != null)
                    radioList[0].Mox = true;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Flex Can't Transmit Error");
            }


        }
        public static void SetRigToReceive()
        {
            try
            {
                if (radioList != null && radioList.Count>0 && radioList[0].ActiveSlice != null)
                    radioList[0].Mox = false;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Flex Can't Receive Error");
            }


        }

        public static void PostSpotToFlex(string call, string prefix, string freq, DateTime d, string newMultiplier = "", string LoTW = "", string country = "", string band = "", string mode = "")
        {
            try
            {
                if (!Initialized) Initialize();
                if (radioList != null && radioList.Count > 0 && radioList[0].ActiveSlice != null)
                {
                    // The spot uses one frequency for both RX and TX, which is 0 if freq fails to
                    // parse. It is time-stamped in UTC and lives 1500 seconds. Any failure is
                    // ignored.
                    Spot s = new Spot();
                    s.Callsign = call;
                    double fr = 0;
                    double.TryParse(freq, out fr);
                    s.RXFrequency = fr;
                    s.TXFrequency = fr;
                    s.Mode = mode;
                    s.Color = "#FF00FF00";  // Alpha = FF, Red=00 Green=FF Blue=00
                    s.Source = "FENVIDEX";
                    s.LifetimeSeconds = 1500;
                    s.Priority = 3; 
                    s.Timestamp = DateTime.UtcNow;
                    radioList[0].RequestSpot(s);
                }
            }
            catch { }
        }
    }
}
