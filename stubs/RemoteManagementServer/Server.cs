using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using RemoteManagementMessage;

namespace RemoteManagementServer
{
    /// <summary>
    /// A remote-management server as the analyzer's RemoteManagement speaks to it, on this machine
    /// and port 443 (the port RemoteManagement uses for both its sockets), in 007's messages.
    /// The secure registration (a control message, unencrypted without a secure key) is answered
    /// with SessionGranted "machine ID:session ID:key" (both Base64) as a Data message, or refused
    /// with a NAK. The route registration comes on a second connection, with the session ID in its
    /// header and encrypted with the key; it makes that connection the route, on which every later
    /// message is taken and sent, encrypted with the key.
    /// </summary>
    public class Server : IDisposable
    {
        #region members
        public const int Port = 443;

        private readonly TcpListener listener;
        private readonly bool grant;
        private NetworkStream route;

        /// <summary>
        /// The session ID granted; it is not plain ASCII, so that its bytes and chars differ.
        /// </summary>
        public readonly string SessionID = "Sitzung-\u00fc1";

        /// <summary>
        /// The session key granted (256 bits, the key size of 007's Security).
        /// </summary>
        public readonly byte[] Key = new byte[32];

        /// <summary>
        /// Each registration as "command:arguments", in the order they came.
        /// </summary>
        public readonly BlockingCollection<string> Registrations = new BlockingCollection<string>();

        /// <summary>
        /// The messages of the route after its registration, decrypted.
        /// </summary>
        public readonly BlockingCollection<Message> Received = new BlockingCollection<Message>();

        /// <summary>
        /// Set when the route's connection has ended.
        /// </summary>
        public readonly ManualResetEvent RouteClosed = new ManualResetEvent(false);
        #endregion

        /// <summary>
        /// Starts listening on 127.0.0.1:443.
        /// </summary>
        /// <param name="grant">True to grant the session, false to refuse the registration.</param>
        public Server(bool grant)
        {
            this.grant = grant;
            new RNGCryptoServiceProvider().GetBytes(Key);
            listener = new TcpListener(IPAddress.Loopback, Port);
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        #region methods
        /// <summary>
        /// Sends a control command on the route.
        /// </summary>
        public void SendControl(string id, string arg)
        {
            Send(Message.CreateControlMessage(id, arg));
        }

        /// <summary>
        /// Sends a UI command on the route: a command of the UI, its sender's path and its arguments.
        /// </summary>
        public void SendUI(string msg, string sender, string eventArgs)
        {
            Send(Message.CreateUIMessage(msg, sender, eventArgs));
        }

        /// <summary>
        /// The analyzer's read loop takes Data messages only.
        /// </summary>
        private void Send(Message message)
        {
            message.Header.Type = NaccTypes.Data;
            message.MakeSecure(Key);
            Write(route, message.ToBytes(SessionID));
        }

        private static void Write(NetworkStream stream, byte[] bytes)
        {
            lock (stream)
            {
                stream.Write(bytes, 0, bytes.Length);
            }
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (Exception)
            {
                // The listener was stopped.
            }
        }

        /// <summary>
        /// Reads one connection's messages until it ends.
        /// </summary>
        private void Serve(TcpClient client)
        {
            NetworkStream stream = client.GetStream();
            List<byte> data = new List<byte>();
            byte[] buffer = new byte[65536];
            int read;
            try
            {
                while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    data.AddRange(buffer.Take(read));
                    Message message;
                    while (Message.TryParse(data, out message))
                    {
                        data.RemoveRange(0, message.GetBytes().Length);
                        Take(stream, message);
                    }
                }
            }
            catch (IOException)
            {
            }
            finally
            {
                client.Close();
                if (stream == route)
                {
                    RouteClosed.Set();
                }
            }
        }

        private void Take(NetworkStream stream, Message message)
        {
            string id, arg;
            if (stream == route)
            {
                message.MakeUnsecure(Key);
                Received.Add(message);
            }
            else if (message.Header.SessionID == SessionID)
            {
                message.MakeUnsecure(Key);
                if (message.GetAsControlMessage(out id, out arg))
                {
                    route = stream;
                    Registrations.Add(id + ":" + arg);
                }
            }
            else if (message.GetAsControlMessage(out id, out arg))
            {
                Registrations.Add(id + ":" + arg);
                Message reply = message.CreateNakMessage();
                if (grant)
                {
                    reply = Message.CreateControlMessage("SessionGranted", new string[]
                    {
                        arg.Split(':')[1],
                        Convert.ToBase64String(Encoding.UTF8.GetBytes(SessionID)),
                        Convert.ToBase64String(Key)
                    });
                    reply.Header.Type = NaccTypes.Data;
                }

                Write(stream, reply.ToBytes(string.Empty));
            }
        }

        /// <summary>
        /// Stops listening and ends the route.
        /// </summary>
        public void Dispose()
        {
            listener.Stop();
            if (route != null)
            {
                route.Close();
            }
        }
        #endregion
    }
}
