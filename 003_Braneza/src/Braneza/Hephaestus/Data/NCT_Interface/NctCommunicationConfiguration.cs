namespace Braneza.Hephaestus.Data.NCT_Interface
{
    /// <summary>
    /// Host IP address and port number of one interfacing connection (LIS_Conf.dtConfig). The
    /// type is not in the repository; this holds what LIS_Conf gives it.
    /// </summary>
    public class NctCommunicationConfiguration
    {
        public NctCommunicationConfiguration(string ip, int port)
        {
            IP = ip;
            Port = port;
        }

        public string IP { get; private set; }

        public int Port { get; private set; }
    }
}
