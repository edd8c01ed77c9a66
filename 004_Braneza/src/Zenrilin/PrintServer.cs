using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Drawing;
using System.Drawing.Imaging;
using Hermes;
using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;
using Braneza.Zenrilin.User_Interface;
using Braneza.Zenrilin.MainPanels;

namespace Zenrilin
{
	/// <summary>
	/// Provides methods to communicate with print server.
	/// </summary>
	public class PrintServer
	{
		/// <summary>
		/// Connection.
		/// </summary>
		private static Socket Connection=null;
		/// <summary>
		/// Connection timer.
		/// </summary>
		private static ManualResetEvent ConnectionTimer=new ManualResetEvent(false);

		#region Methods

		/// <summary>
		/// Sends the images to the print server.
		/// </summary>
		/// <param name="printImages">The print images.</param>
		public static void Send(PrintImage[] printImages)
		{
			try
			{
				int projectId=1;
				EnsureConnected(projectId);
				int packageId=0;
				List<byte[]> data=new List<byte[]>();
				foreach(PrintImage printImage in printImages)
				{
					try
					{
						byte[] imageData=printImage.GetCompletedImage();
						// Image bytes are cut into lines of at most 100 bytes; the last line holds
						// the remainder, e.g. 250 bytes give lines of 100, 100 and 50.
						for(int i=0;i<imageData.Length;i+=100)
						{
							data.Add(BuildLine(imageData.Skip(i).Take(100).ToArray()));
						}
						// The single byte 3 is put before the whole list only for the first image,
						// so the stream starts with it once.
						if(packageId==0)
						{
							data.Insert(0,new byte[]{3});
						}
						// The single byte 4 is appended only after the last image's lines.
						if(packageId==printImages.Count()-1)
						{
							data.Add(new byte[]{4});
						}
						// Save project
						SaveProject(data,projectId);
					}
					catch(Exception ex)
					{
						// With reconnect enabled a failed image gets one more connect and send; a
						// second failure escapes to the outer handler.
						if(Settings.Instance[SettingNames.TRY_RECONNECT].Value.ToLower()=="true")
						{
							if(Connection!=null)
							{
								Connection.Close();
								Connection=null;
							}
							EnsureConnected(projectId);
							SaveProject(data,projectId);
						}
						else
						{
							throw ex;
						}
					}
					data.Clear();
					packageId++;
				}
				HintView hintView=new HintView();
				hintView.Type=HintType.INFO;
				hintView.Header=LogTypes.Manager;
				hintView.DataToTranslate=Strings.PrintJobSuccessful;
				// Reports images handled over total, e.g. "3/3".
				hintView.Data=string.Concat(packageId.ToString(),"/",printImages.Count().ToString());
				hintView.IsTechnocratic=true;
				MainPage.SendHint(hintView);
			}
			catch(Exception ex)
			{
				// Any failure leaves the shared socket closed so the next Send starts from a new
				// connection.
				if(Connection!=null)
				{
					Connection.Close();
					Connection=null;
				}
				// The status constants are carried as exception messages, so the switch relies on
				// the thrown text matching them exactly.
				switch(ex.Message)
				{
					case PrintJobStatuses.SERVER_IS_NOT_FOUND:
						HintView hintViewNotFount=new HintView();
						hintViewNotFount.Type=HintType.ERROR;
						hintViewNotFount.Header=LogTypes.Manager;
						hintViewNotFount.DataToTranslate=Strings.ServerIsNotFound;
						MainPage.SendHint(hintViewNotFount);
						break;
					case PrintJobStatuses.CANNOT_PARSE_PORT:
						HintView hintViewCP=new HintView();
						hintViewCP.Type=HintType.ERROR;
						hintViewCP.Header=LogTypes.Manager;
						hintViewCP.DataToTranslate=Strings.CannotParsePort;
						MainPage.SendHint(hintViewCP);
						break;
					case PrintJobStatuses.IP_INCORRECT:
						HintView hintViewI=new HintView();
						hintViewI.Type=HintType.ERROR;
						hintViewI.Header=LogTypes.Manager;
						hintViewI.DataToTranslate=Strings.IncorrectIp;
						MainPage.SendHint(hintViewI);
						break;
					case PrintJobStatuses.PACKAGE_WAS_NOT_ACCEPTED:
						HintView hintViewPA=new HintView();
						hintViewPA.Type=HintType.ERROR;
						hintViewPA.Header=LogTypes.Manager;
						hintViewPA.DataToTranslate=Strings.PackageWasNotAccepted;
						hintViewPA.Data=ex.InnerException!=null?ex.InnerException.Message:string.Empty;
						MainPage.SendHint(hintViewPA);
						break;
					case PrintJobStatuses.FIRST_PACKAGE_WAS_NOT_ACCEPTED:
						HintView hintViewFPA=new HintView();
						hintViewFPA.Type=HintType.ERROR;
						hintViewFPA.Header=LogTypes.Manager;
						hintViewFPA.DataToTranslate=Strings.FirstPackageWasNotAccepted;
						MainPage.SendHint(hintViewFPA);
						break;
					case PrintJobStatuses.LAST_PACKAGE_WAS_NOT_ACCEPTED:
						HintView hintViewLPA=new HintView();
						hintViewLPA.Type=HintType.ERROR;
						hintViewLPA.Header=LogTypes.Manager;
						hintViewLPA.DataToTranslate=Strings.LastPackageWasNotAccepted;
						MainPage.SendHint(hintViewLPA);
						break;
					default:
						HintView hintViewD=new HintView();
						hintViewD.Type=HintType.ERROR;
						hintViewD.Header=LogTypes.Manager;
						hintViewD.DataToTranslate=Strings.PrintProjectFailure;
						hintViewD.Data=ex.Message;
						MainPage.SendHint(hintViewD);
						break;
				}
			}
			finally
			{
				// Runs on success and failure; with reconnect enabled the connection is never kept
				// between jobs.
				ClearLine();
			}
		}

		/// <summary>
		/// Builds a framed line with checksum from the given data.
		/// </summary>
		/// <param name="data">The line data.</param>
		/// <returns>Framed line.</returns>
		private static byte[] BuildLine(byte[] data)
		{
			byte[] printData=data;
			// Checksum is (sum of payload bytes + 98) mod 97, so it is always 0..96; e.g. payload
			// {1,2} gives (3+98)%97 = 4, sent as ASCII "04".
			byte sum=(byte)((printData.Select(b=>(int)b).Sum()+2+96)%97);
			// Frame layout: 2, payload, 3, 3, two hex checksum digits, CR LF. A 100-byte payload
			// becomes a 106-byte line.
			printData=new byte[]{2}.Concat(data).Concat(new byte[]{3,3}).Concat(Encoding.ASCII.GetBytes(sum.ToString("X2"))).Concat(new byte[]{13,10}).ToArray();
			return printData;
		}

		/// <summary>
		/// Saves the project.
		/// </summary>
		/// <param name="data">The project data.</param>
		/// <param name="projectId">The project id.</param>
		/// <exception cref="System.Exception">
		/// Thrown when after some tries package was not accepted.
		/// </exception>
		private static void SaveProject(List<byte[]> data,int projectId)
		{
			for(int i=0;i<data.Count;i++)
			{
				byte[] buffer=new byte[3];
				int received=0;
				int tries=0;
				bool isTriesExists;
				do
				{
					int send=Connection.Send(data[i]);
					// A one-byte 3 marker is sent without waiting for any reply; every other entry
					// waits for a reply of up to 3 bytes.
					isTriesExists=(data[i].Length==1&&data[i][0]==03);
					if(isTriesExists)
					{
						break;
					}
					received=Connection.Receive(buffer,buffer.Length,SocketFlags.None);
					tries++;
				}
				while(tries<1999&&buffer!=null&&buffer.Length>0&&buffer[0]==0x15);
				// A line refused (NAK, 0x15) 1999 times gives up. The exception carries the
				// received count and the bytes as hex, e.g. "1 (0x15)", which the caller shows as
				// hint data.
				if(tries>=1999&&buffer!=null&&buffer.Length>0&&buffer[0]==0x15)
				{
					throw new Exception(PrintJobStatuses.PACKAGE_WAS_NOT_ACCEPTED,new Exception(string.Concat(received.ToString()," (",string.Join(string.Empty,buffer.Take(received).Select(b=>string.Concat("0x",b.ToString("X2"))).ToArray()),")")));
				}
			}
		}

		/// <summary>
		/// Connects to the print server, retrying while the connection fails.
		/// </summary>
		/// <param name="projectId">The project id.</param>
		/// <exception cref="System.Exception">
		/// Thrown when after some tries connection is unable.
		/// </exception>
		private static void EnsureConnected(int projectId)
		{
			int i=1;
			int timeout=2700;
			bool isConnectionTroubleless=false;
			do
			{
				isConnectionTroubleless=ConnectToPrintServerIfNot(timeout);
				if(isConnectionTroubleless)
				{
					break;
				}
				// Each failed socket is closed and dropped so the next attempt creates a fresh
				// socket that can be bound again.
				Connection.Close();
				Connection=null;
				// i grows by the timeout per failed attempt, so with projectId 1 the loop allows
				// max(3,1)=3 attempts of up to 2700 ms each.
				i+=timeout;
			}while(i<Math.Max(3,projectId)*timeout);
			if(!isConnectionTroubleless)
			{
				throw new Exception(PrintJobStatuses.SERVER_IS_NOT_FOUND);
			}
		}

		/// <summary>
		/// Connects to print server if not.
		/// </summary>
		/// <param name="timeout">The time to wait for the connection, in milliseconds.</param>
		/// <returns>True, if server available. False otherwise.</returns>
		/// <exception cref="System.Exception">
		/// Thrown when the port or the address is not valid.
		/// </exception>
		private static bool ConnectToPrintServerIfNot(int timeout)
		{
			// With reconnect enabled, any existing socket is discarded so every attempt starts
			// with a new connection.
			if(Settings.Instance[SettingNames.TRY_RECONNECT].Value.ToLower()=="true"&&Connection!=null)
			{
				Connection.Close();
				Connection=null;
			}
			if(Connection==null)
			{
				Connection=new Socket(AddressFamily.InterNetwork,SocketType.Stream,ProtocolType.Tcp);
			}
			else
			{
				if(Connection.Connected)
				{
					return true;
				}
			}
			// Setting a port here does not act as a fallback; any parse failure is reported as
			// CANNOT_PARSE_PORT.
			int port=50000;
			try
			{
				port=int.Parse(Settings.Instance[SettingNames.PrintServerPort].Value);
			}
			catch(Exception)
			{
				throw new Exception(PrintJobStatuses.CANNOT_PARSE_PORT);
			}
			string ip=Settings.Instance[SettingNames.PrintServerIP].Value.Trim();
			// Only dotted four-part addresses pass; each part may be decimal without a leading
			// zero, hex with 0x, or octal with a leading 0, and a host name is rejected before
			// IPAddress.Parse runs.
			Regex ipPat=new Regex("^(([1-9]\\d{0,2}|0x[0-9a-f]{1,2}|0[0-7]{0,2})\\.){3}([1-9]\\d{0,2}|0x[0-9a-f]{1,2}|0[0-7]{0,2})$");
			if(!ipPat.IsMatch(ip))
			{
				throw new Exception(PrintJobStatuses.IP_INCORRECT);
			}
			IPAddress ipAddress=IPAddress.Parse(ip);
			IPEndPoint ipEndPoint=new IPEndPoint(ipAddress,port);
			// A new event per attempt keeps a late callback from an earlier socket from signalling
			// this wait.
			ConnectionTimer=new ManualResetEvent(false);
			Connection.SetSocketOption(SocketOptionLevel.Tcp,SocketOptionName.NoDelay,123);
			Connection.SetSocketOption(SocketOptionLevel.Socket,SocketOptionName.Linger,new LingerOption(true,123));
			// The local end is bound to the preferred Ethernet adapter address with an ephemeral
			// port, so traffic leaves over the wired network.
			IPEndPoint LE=new IPEndPoint(AdapterInfo.GetPreferredIP(AdapterInfo.PreferredNetworkTypes.ETHERNET),0);
			Connection.Bind(LE);
			IAsyncResult ai=Connection.BeginConnect(ipEndPoint,new AsyncCallback(ConnectCallback),Connection);
			// The result depends on Connected, not on the wait, so a connection that finishes
			// after the timeout still counts.
			bool isPrintEnable=ConnectionTimer.WaitOne(timeout,false);
			return Connection.Connected;
		}

		/// <summary>
		/// Completes the pending connection and signals the waiting caller.
		/// </summary>
		/// <param name="iasync">The asynchronous result.</param>
		private static void ConnectCallback(IAsyncResult iasync)
		{
			try
			{
				Socket socketConnection=iasync.AsyncState as Socket;
				// EndConnect is called and the event set only on success; on failure the caller
				// waits for the full timeout.
				if(socketConnection!=null&&socketConnection.Connected)
				{
					socketConnection.EndConnect(iasync);
					ConnectionTimer.Set();
				}
			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// Clears the line.
		/// </summary>
		private static void ClearLine()
		{
			if(Settings.Instance[SettingNames.TRY_RECONNECT].Value.ToLower()=="true"&&Connection!=null)
			{
				Connection.Close();
				Connection=null;
			}
		}

		#endregion Methods
	}
	/// <summary>
	/// Provides a properties needed for printing document.
	/// </summary>
	public class PrintImage
	{
		/// <summary>
		/// The header
		/// </summary>
		private Bitmap header;
		/// <summary>
		/// The body
		/// </summary>
		private Bitmap body;
		/// <summary>
		/// The footer
		/// </summary>
		private Bitmap footer;

		/// <summary>
		/// Initializes a new instance of the <see cref="PrintImage"/> class.
		/// </summary>
		public PrintImage()
		{
			Header=new Bitmap(100,40,PixelFormat.Format24bppRgb);
			using(Graphics graphics=Graphics.FromImage(Header))
			{
				graphics.Clear(Color.White);
			}
			Body=new Bitmap(650,9000,PixelFormat.Format24bppRgb);
			using(Graphics graphics=Graphics.FromImage(Body))
			{
				graphics.Clear(Color.White);
			}
			Footer=new Bitmap(100,160,PixelFormat.Format24bppRgb);
			using(Graphics graphics=Graphics.FromImage(Footer))
			{
				graphics.Clear(Color.White);
			}
		}

		/// <summary>
		/// Gets or sets the header.
		/// </summary>
		/// <value>
		/// The header.
		/// </value>
		public Bitmap Header
		{
			get{return header;}
			set{header=value;}
		}
		/// <summary>
		/// Gets or sets the body.
		/// </summary>
		/// <value>
		/// The body.
		/// </value>
		public Bitmap Body
		{
			get{return body;}
			set{body=value;}
		}
		/// <summary>
		/// Gets or sets the footer.
		/// </summary>
		/// <value>
		/// The footer.
		/// </value>
		public Bitmap Footer
		{
			get{return footer;}
			set{footer=value;}
		}

		/// <summary>
		/// Gets the completed image.
		/// </summary>
		/// <returns>Printable image.</returns>
		public byte[] GetCompletedImage()
		{
			// The canvas is as wide as the widest part and as tall as all three stacked; with the
			// default sizes that is 650 x 9200.
			Bitmap bitmap=new Bitmap(Math.Max(Header.Width,Math.Max(Body.Width,Footer.Width)),Header.Height+Body.Height+Footer.Height,PixelFormat.Format24bppRgb);
			using(Graphics graphics=Graphics.FromImage(bitmap))
			{
				graphics.Clear(Color.White);
				graphics.DrawImage(Header,0,0);
				// Only the body is centred horizontally; header and footer stay at the left edge.
				graphics.DrawImage(Body,Math.Max(0,bitmap.Width-Body.Width)/2,Header.Height);
				graphics.DrawImage(Footer,0,Header.Height+Body.Height);
			}
			return GetStreamFromImage(bitmap);
		}

		/// <summary>
		/// Gets the stream from image.
		/// </summary>
		/// <param name="bitmap">The bitmap.</param>
		/// <returns>Image as stream.</returns>
		private static byte[] GetStreamFromImage(Image bitmap)
		{
			using(MemoryStream memoryStream=new MemoryStream())
			{
				// Encoded as PNG, so the bytes sent are a complete PNG file, not raw pixels.
				bitmap.Save(memoryStream,System.Drawing.Imaging.ImageFormat.Png);
				return memoryStream.ToArray();
			}
		}
	}
}
