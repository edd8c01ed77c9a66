using System;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Hermes;
using Braneza;
using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;
using Braneza.Zenrilin.MainPanels;
using Braneza.Zenrilin.User_Interface;

namespace Zenrilin
{
    public class NetworkPrinter
    {
        /// <summary>
        /// This shared static state is used by every call; PageTree.sessionInitialized marks that
        /// no socket is held.
        /// </summary>
        private static Socket printerSocket;
        private static ManualResetEvent connectDone;

        public NetworkPrinter()
        {
            
        }

        static NetworkPrinter()
        {
            printerSocket = PageTree.sessionInitialized;
            connectDone = new ManualResetEvent(false);
        }

        public static void Send(byte[] printJob)
        {
                try
            {
                var timeoutSeconds = 5;
                Connect(timeoutSeconds);

                try
                {
                    printerSocket.Send(printJob);
                }
                catch (Exception ex)
                {
                    // Retry once with a fresh connection when reconnecting is on, as PrintServer
                    // does; otherwise the original exception is passed on to the outer handler.
                    if (Settings.Instance[SettingNames.TRY_RECONNECT].Value.ToLower() == "true")
                    {
                        if (printerSocket != PageTree.sessionInitialized)
                        {
                            printerSocket.Close();
                            printerSocket = PageTree.sessionInitialized;
                        }
                        Connect(timeoutSeconds);
                        printerSocket.Send(printJob);
                    }
                    else
                        throw ex;
                }
            }
            catch (Exception ex)
            {
                if (printerSocket != PageTree.sessionInitialized)
                {
                    printerSocket.Close();
                    printerSocket = PageTree.sessionInitialized;
                }

                #region Errormeldung

                // The cases match the exact message text thrown in Connect and TryConnect, so
                // changing a message there means changing its case here too. Messages ending in ":
                // " must be thrown with nothing appended, or they fall through to the default
                // case.
                switch (ex.Message)
                {
                    case "Der Drucker konnte nicht erreicht werden. Überprüfen Sie die Netzwerk-Konfiguration.":
                        HintView notReachedHint = new HintView();
                        notReachedHint.Type = HintType.Error;
                        notReachedHint.Header = LogTypes.Print;
                        notReachedHint.DataToTranslate = Strings.NetworkConfigNotDefined;

                        MainPage.SendHint(notReachedHint);
                        break;
                    case "Verbindung zum Drucker konnte nicht hergestellt werden. Überprüfen Sie die Netzwerk-Konfiguration und Verbindung.":
                        HintView socketHint = new HintView();
                        socketHint.Type = HintType.Error;
                        socketHint.Header = LogTypes.Print;
                        socketHint.DataToTranslate = Strings.SocketException;

                        MainPage.SendHint(socketHint);
                        break;
                    case "Die gewählte IP-Adresse ist ungültig: ":
                        HintView ipHint = new HintView();
                        ipHint.Type = HintType.Error;
                        ipHint.Header = LogTypes.Print;
                        ipHint.DataToTranslate = Strings.PrinterIP;

                        MainPage.SendHint(ipHint);
                        break;
                    case "Es wurde kein COM-Port für den Drucker konfiguriert.":
                        HintView portNotConfiguredHint = new HintView();
                        portNotConfiguredHint.Type = HintType.Error;
                        portNotConfiguredHint.Header = LogTypes.Print;
                        portNotConfiguredHint.DataToTranslate = Strings.PrinterPortNotConfigured;

                        MainPage.SendHint(portNotConfiguredHint);
                        break;
                    case "Der gewählte Port ist ungültig: ":
                        HintView invalidPortHint = new HintView();
                        invalidPortHint.Type = HintType.Error;
                        invalidPortHint.Header = LogTypes.Print;
                        invalidPortHint.DataToTranslate = Strings.InvalidPort;
                        // The inner exception message is shown as detail, or empty when there is
                        // none.
                        invalidPortHint.Data = ex.InnerException != null ? ex.InnerException.Message : string.Empty;

                        MainPage.SendHint(invalidPortHint);
                        break;
                    case "Ein Fehler beim Drucken ist aufgetreten: ":
                        HintView printErrorHint = new HintView();
                        printErrorHint.Type = HintType.Error;
                        printErrorHint.Header = LogTypes.Print;
                        printErrorHint.DataToTranslate = Strings.PrintError;

                        MainPage.SendHint(printErrorHint);
                        break;
                    // Any other message, including parse errors from IPAddress.Parse, shows the
                    // general print error with the raw message as detail.
                    default:
                        HintView hintView = new HintView();
                        hintView.Type = HintType.Error;
                        hintView.Header = LogTypes.Print;
                        hintView.DataToTranslate = Strings.PrintError;
                        hintView.Data = ex.Message;

                        MainPage.SendHint(hintView);
                        break;
                }

                #endregion
            }
            finally
            {
                // The socket is always closed afterwards, so every Send opens its own connection.
                CloseSocket();
            }
        }

        private static void Connect(int timeoutSeconds)
        {
            int elapsed = 0;
            int interval = 200;
            bool connected = false;

            do
            {
                connected = TryConnect(interval);
                if (connected)
                    break;

                printerSocket.Close();
                printerSocket = PageTree.sessionInitialized;
                elapsed += interval;
            } while (elapsed < Math.Max(5, timeoutSeconds)*1000);

            if (!connected)
                throw new Exception("Der Drucker konnte nicht erreicht werden. Überprüfen Sie die Netzwerk-Konfiguration.");
        }

        private static bool TryConnect(int timeoutMs)
        {
            // Any socket left from an earlier attempt is closed first, so each attempt starts with
            // a new, unbound socket.
            if (printerSocket != PageTree.sessionInitialized)
            {
                printerSocket.Close();
                printerSocket = PageTree.sessionInitialized;
            }

            if (printerSocket != PageTree.sessionInitialized)
            {
                if (!printerSocket.Connected)
                    return false;
            }
            else
                printerSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream,
                        ProtocolType.Tcp);

            int port = 9100;
            try
            {
                // A missing or non-numeric port replaces the 9100 default with an error instead of
                // silently using it.
                port = Int32.Parse(Settings.Instance[SettingNames.NetworkPrinterPort].Value);
            }
            catch (Exception)
            {
                throw new Exception("Es wurde kein COM-Port für den Drucker konfiguriert.");
            }
            var printerIp = Settings.Instance[SettingNames.NetworkPrinterIP].Value.Trim();


            // Each octet accepts one to three digits from 0 to 299. Values above 255 pass this
            // check and are left to IPAddress.Parse.
            var ipPattern =
                new Regex(@"^([0-2]?[0-9]?[0-9])\.([0-2]?[0-9]?[0-9])\.([0-2]?[0-9]?[0-9])\.([0-2]?[0-9]?[0-9])$");
            if (!ipPattern.IsMatch(printerIp))
                throw new Exception("Die gewählte IP-Adresse ist ungültig: ");

            IPAddress address = IPAddress.Parse(printerIp);
            IPEndPoint remoteEndPoint = new IPEndPoint(address, port);

            // A fresh, unsignalled event for this attempt, so the wait below does not return early
            // because of an earlier success.
            connectDone = new ManualResetEvent(false);

            // Port 0 lets the system choose the local port. The address pins outgoing traffic to
            // the preferred local adapter.
            var localEndPoint = new IPEndPoint(AdapterInfo.GetPreferredIP(AdapterInfo.PreferredNetworkTypes.Local), 0);

            printerSocket.Bind(localEndPoint);

            printerSocket.BeginConnect(remoteEndPoint, ConnectCallback,
                printerSocket);

            // The wait ends on the signal or after the timeout, whichever comes first. Success is
            // judged only by Connected.
            connectDone.WaitOne(timeoutMs, false);

            return printerSocket.Connected;
        }

        private static void CloseSocket()
        {
            if (printerSocket != PageTree.sessionInitialized)
            {
                printerSocket.Close();
                printerSocket = PageTree.sessionInitialized;
            }
        }

        /// <summary>
        /// This runs on a callback thread, so exceptions are swallowed there. On failure the event
        /// stays unsignalled and the waiting attempt simply times out.
        /// </summary>
        private static void ConnectCallback(IAsyncResult result)
        {
            try
            {
                var socket = (Socket) result.AsyncState;

                if (socket != null && socket.Connected)
                {
                    socket.EndConnect(result);
                    connectDone.Set();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
