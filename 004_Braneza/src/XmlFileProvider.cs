using Braneza.Zenrilin.External_Interfaces;

namespace Braneza
{
    #region Customisation
    /// <summary> 
    /// Your code be added to this region 
    /// </summary> 
    class XmlFileProvider
    {
        /// <summary>
        /// Nothing is initialised here, so PortName and LanguageOriginal start as null and Language
        /// as the default PrintMode value.
        /// </summary>
        public XmlFileProvider()
        {
            
        }
        private string portName;
        public string PortName
        {
            get { return portName; }
            set { portName = value; }
        }
        private PrintMode language;

        public PrintMode Language
        {
            get { return language; }
            set { language = value; }
        }

        /// <summary>
        /// Held as a string apart from Language, and setting either one never updates the other.
        /// </summary>
        private string languageOriginal;
        public string LanguageOriginal
        {
            get { return languageOriginal; }
            set { languageOriginal = value; }
        }
    }


    #endregion Customisation

}
