using System;
using Braneza.Hermes.Print;
using O2S.Components.PDF4NET;
using Braneza.Hephaestus.Data;
using Braneza.Athene;
using Braneza.Zenrilin.User_Interface;

namespace Braneza.Zenrilin.External_Interfaces
{
    public partial class Printing : IDisposable
    {
        /// <summary>
        /// Static initializers run in textual order, so the receipt printer is constructed before
        /// any configuration value is read.
        /// </summary>
        public static _80mm _80mmPrinter = new _80mm();
        /// <summary>
        /// True whenever the published configuration value is nonzero; zero means false.
        /// </summary>
        private static bool sessionInitialized = ProcessManager.PublishConfig(59960) != 0;
        public static PCL5Printer _PCL5Printer = new PCL5Printer();
        public static PCL6Printer _PCL6Printer = new PCL6Printer();
        public static ZJSPrinter _ZJSPrinter = new ZJSPrinter();
        private static int parentTimer = ProcessManager.PublishConfig(59964);
        internal static int logLength = ProcessManager.PublishConfig(59968);
        private static Func<Outcome, DateTime> keywordsDisposed;
        private static Func<Outcome, DateTime> rootManager;
        private static Func<XmlFileProvider, bool> fontInitialized;
        private static Func<XmlFileProvider, bool> categorySet;
        private static Func<UIData, bool> childName;
        private static Func<UIData, bool> currentId;
        private static Func<UIData, bool> keywordsInstance;
        private static Func<UIData, bool> currentValues;
        private static Func<UIData, bool> captionCount;
        private static Func<UIData, bool> nodeToken;
        private static Func<UIData, bool> parentFilter;
        private static Func<UIData, bool> addressList;
        private static Func<UIData, bool> windowCount;
        private static Func<UIData, bool> syncObjectEnabled;
        private static Func<UIData, bool> valuesID;
        private static Func<UIData, bool> logMap;

        /// <summary>
        /// The receipt printer is static, so disposing any one instance disconnects it for every
        /// user of this class, not just this one.
        /// </summary>
        public void Dispose()
        {
            try
            {
                // The disconnect result and any exception are discarded so that disposal always
                // completes, even if the printer is already gone.
                int _err80mmPrinter = _80mmPrinter.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        private static bool UnregisterOptions(string sessionInitialized, OutcomeView parentTimer)
        {
            return ProcessManager.PublishConfig(48500) != 0;
        }
    }
}
