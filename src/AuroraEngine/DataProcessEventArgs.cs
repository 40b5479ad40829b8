using System;

namespace AuroraEngine
{
    /// <summary>
    /// Carries one message, without its TerminalSignal, to the DataProcess handlers of Client and
    /// Server.
    /// </summary>
    public class DataProcessEventArgs : EventArgs
    {
        public String IncomingData { get; set; }

        public DataProcessEventArgs(String incomingData)
        {
            IncomingData = incomingData;
        }
    }
}
