/*
 * Per-connection receive state: the socket, a fixed 65535-byte read buffer, and text and byte
 * accumulators.
 */
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;

namespace Braneza.Zenrilin.External_Interfaces
{
    public class StateObject
    {
		// Size of receive buffer.
		public const int BufferSize = 65535;

		// Client socket.
		public Socket workSocket = null;
		// Receive buffer.
		public byte[] buffer = new byte[BufferSize];

		public StringBuilder sb = new StringBuilder();

		/// <summary>
		/// Raw byte accumulator, empty at construction.
		/// </summary>
		public List<byte> data = new List<byte>();
    }
}
