using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

using Braneza.Hephaestus.Data;

namespace Braneza.Zenrilin
{
    public class CyclopsInterface
    {
        #region functions
        public const uint FILE_DEVICE_HAL = 0x00000101;
        public const uint FILE_DEVICE_DISK = 0x00000007;
        public const uint METHOD_BUFFERED = 0x00000000;
        public const uint FILE_WRITE_ACCESS = 0x0002;
        public const uint FILE_ANY_ACCESS = 0;
        public const uint POWER_STATE_RESET = 0x00800000;
        public const uint POWER_FORCE = 0x00001000;

        /// <summary>
        /// The native library path is relative to the working directory, with a space in the folder
        /// name.
        /// </summary>
        [DllImport("User Interface/Cyclops.dll", EntryPoint = "RunXamlUI")]
        public static extern int RunXamlUI(WheelCallBackDelegate cbdele, 
                                           TouchCallBackDelegate tchDele, 
                                           SendSerialCallBackDelegate ssDele,
                                           ControlCallBackDelegate cDele);
        /// <summary>
        /// A second overload that reaches a different native entry point; options and language
        /// nodes are passed as UTF-16 buffers.
        /// </summary>
        [DllImport("User Interface/Cyclops.dll", EntryPoint = "RunXamlUIWithOptions2", CharSet = CharSet.Unicode)]
        public static extern int RunXamlUI(WatchDogCallBackDelegate wdDele, 
                                           ControlCallBackDelegate cDele, 
                                           StringBuilder options,
                                           StringBuilder languageNodes);
        [DllImport("User Interface/Cyclops.dll", EntryPoint = "JenciFunction")]
        public static extern uint JenciFunction();
        [DllImport("User Interface/Cyclops.dll", EntryPoint = "ShowWin32Control")]
        public static extern int ShowWin32Control(IntPtr handle);

        [DllImport("User Interface/Cyclops.dll", EntryPoint = "Process5Diff")]
        public static extern int Process5Diff(byte[] data, uint size, uint[] slStarts, uint[] slSizes, uint slCount);

        [DllImport("coredll.dll", EntryPoint = "SetSystemPowerState")]
        public static extern int SetSystemPowerState(
                char[] psState,
                int StateFlags,
                int Options);

        [DllImport("Coredll.dll", EntryPoint = "KernelIoControl")]
        public static extern uint KernelIoControl(uint dwIoControlCode,
                                                  IntPtr lpInBuf,
                                                  uint nInBufSize,
                                                  IntPtr lpOutBuf,
                                                  uint nOutBufSize,
                                                  ref uint pBytesReturned);
        [DllImport("coredll.dll", EntryPoint = "CeSetThreadAffinity")]
        public static extern bool CeSetThreadAffinity(IntPtr thrHandle, uint dwProcessor);

        [DllImport("coredll.dll", EntryPoint = "GlobalMemoryStatus")]
        public static extern void GlobalMemoryStatus(out MEMORYSTATUS lpBuffer);

        /// <summary>
        /// This overload takes the state name as a pointer, for callers that marshal the string
        /// themselves.
        /// </summary>
        [DllImport("coredll.dll", EntryPoint = "SetSystemPowerState")]
        public static extern uint SetSystemPowerState(IntPtr psState, uint StateFlags, uint Options);

        /// <summary>
        /// Binds the DeviceIoControl export under a different managed name.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "DeviceIoControl")]
        private static extern bool UncheckSymbol(IntPtr hDevice,
                                          uint dwIoControlCode,
                                          IntPtr lpInBuf,
                                          uint nInBufSize,
                                          IntPtr lpOutBuf,
                                          uint nOutBufSize,
                                          out uint pBytesReturned,
                                          IntPtr lpOverlapped);

        /// <summary>
        /// Posts to the native UI asynchronously, under a private name.
        /// </summary>
        [DllImport("User Interface/Cyclops.dll", EntryPoint = "PostUIMessage", CharSet = CharSet.Unicode)]
        private static extern uint QuoteProcess(StringBuilder path, StringBuilder message);

        /// <summary>
        /// The synchronous send variant, bound under a private name.
        /// </summary>
        [DllImport("User Interface/Cyclops.dll", EntryPoint = "SendUIMessage", CharSet = CharSet.Unicode)]
        private static extern uint SearchLine(StringBuilder path, StringBuilder message);
        #endregion functions

        #region members
        /// <summary>
        /// The sample ID of the self-test's blank outcome (MainPage.Selftest). Its text is a hidden value
        /// that is not in this build, so reading it throws.
        /// </summary>
        public static string Source
        {
            get { throw new InvalidOperationException("CyclopsInterface.Source is a hidden value; it is not in this build."); }
        }

        /// <summary>
        /// Shared static list with no locking of its own.
        /// </summary>
        public static List<KeyValuePair<StringBuilder, StringBuilder>> PostQueue = new List<KeyValuePair<StringBuilder, StringBuilder>>();
        private static RemoteManagement.RemoteManagement remoteUserInterface;
        /// <summary>
        /// When null, messages go only to the native display. Once set, the default routing goes
        /// only to the remote link.
        /// </summary>
        public static RemoteManagement.RemoteManagement RemoteUserinterface
        {
            get { return remoteUserInterface; }
            set { remoteUserInterface = value; }
        }
        #endregion

        #region methods
        /// <summary>
        /// Packs the fields into the standard Windows IOCTL layout. For example, CTL_CODE(0x101, 1,
        /// 0, 0) = 0x01010004.
        /// </summary>
        public static uint CTL_CODE(uint DeviceType, uint Function, uint Method, uint Access)
        {
            return (DeviceType << 16 | Access << 14 | Function << 2 | Method);
        }

        public static IntPtr GetCurrentThread()
        {
            // -2 is the pseudo-handle for the calling thread; it does not need closing.
            return new IntPtr(-2);
        }

        public static void PostMessage<T>(StringBuilder path, T serializable) where T : IXmlSerializable
        {
            // With no remote link, the message goes to the local display (Normal); with a link, it
            // goes only to the remote side (Remote).
            PostMessage<T>(path, serializable, RemoteUserinterface == default(RemoteManagement.RemoteManagement) ? Addresses.Normal : Addresses.Remote);
        }

        public static void PostMessage<T>(StringBuilder path, List<T> serializable) where T : IXmlSerializable
        {
            PostMessage<T>(path, serializable, RemoteUserinterface == default(RemoteManagement.RemoteManagement) ? Addresses.Normal : Addresses.Remote);
        }

        /// <summary>
        /// The message is serialized once and reused for both destinations. Both sends remotely
        /// first and then locally.
        /// </summary>
        public static void PostMessage<T>(StringBuilder path, T serializable, Addresses address) where T : IXmlSerializable
        {
            string value = XMLSerializer.Serialize<T>(serializable);

            // A Remote address with no remote link set sends the message nowhere.
            if (RemoteUserinterface != default(RemoteManagement.RemoteManagement) && (address == Addresses.Remote || address == Addresses.Both))
                RemoteUserinterface.SendMessage
                (
                    RemoteManagementMessage.Message.CreateFluidicsMessage(path.ToString(), value)
                );

            if (address == Addresses.Normal || address == Addresses.Both)
                QuoteProcess(path, new StringBuilder(value));
        }

        /// <summary>
        /// This overload serializes the whole list as one message, using the same routing as the
        /// single-item overload.
        /// </summary>
        public static void PostMessage<T>(StringBuilder path, List<T> serializable, Addresses address) where T : IXmlSerializable
        {
            string value = XMLSerializer.Serialize<T>(serializable);

            if (RemoteUserinterface != default(RemoteManagement.RemoteManagement) && (address == Addresses.Remote || address == Addresses.Both))
                RemoteUserinterface.SendMessage
                (
                    RemoteManagementMessage.Message.CreateFluidicsMessage(path.ToString(), value)
                );

            if (address == Addresses.Normal || address == Addresses.Both)
                QuoteProcess(path, new StringBuilder(value));
        }
        #endregion methods
    }
}
