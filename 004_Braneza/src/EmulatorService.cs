using Braneza.Zenrilin.External_Interfaces;

namespace Braneza
{
    /// <summary>
    /// Printer settings: the port name and the print language.
    /// </summary>
    class EmulatorService
    {
        /// <summary>
        /// Null until set; nothing here checks the format.
        /// </summary>
        private string portName;
        private PrintMode language;
        /// <summary>
        /// Kept apart from Language; this class never syncs the two.
        /// </summary>
        private string languageOriginal;

        /// <summary>
        /// Current used port name for usb printer usually #COM0：
        /// 当前使用USB打印机的端口名称一般为#COM0：
        /// </summary>
        public string PortName
        {
            get => portName;
            set => portName = value;
        }

        /// <summary>
        /// VB6 based printer not in use
        /// </summary>
        public PrintMode Language
        {
            get => language;
            set => language = value;
        }

        /// <summary>
        /// VB6 based printer not in use
        /// </summary>
        public string LanguageOriginal
        {
            get => languageOriginal;
            set => languageOriginal = value;
        }
    }
}
