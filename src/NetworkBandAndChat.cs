using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalleDor
{
    // Scaffold: replaced by the class itself.
    public class NetworkBandAndChat
    {
        public delegate void TransactionArrived(string transactionFrom, string transaction, string data);
        public event TransactionArrived TransactionFromServer;
        public static string ServerName = "", thisClientName = "";
        public static bool NetworkFunctionsEnabled;
        public static void LoadNetworkDisplaySettings(string path) { }
        public void SendFromClientToServer(string s) { }
        public void SendFromServerToClients(string s) { }
        public void DistributeDXToOtherClients(string s) { }
        public bool ClientConnectionStatus() { return false; }
        public void StopService() { }
        public void UpdateNetworkforBandAndMode() { }
    }
}
