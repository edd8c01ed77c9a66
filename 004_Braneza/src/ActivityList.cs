/*
 * Holds a port name, a PrintMode value and a separate original-language string, with nothing
 * beyond plain get and set.
 */
using Braneza.Zenrilin.External_Interfaces;

namespace Braneza
{
    internal class ActivityList
    {
        private string portName;
        private PrintMode language;
        /// <summary>
        /// This value is stored apart from Language, and nothing here keeps the two in step.
        /// </summary>
        private string languageOriginal;

        public ActivityList()
        {
        }

        public string PortName
        {
            get { return portName; }
            set { portName = value; }
        }

        public PrintMode Language
        {
            get { return language; }
            set { language = value; }
        }

        public string LanguageOriginal
        {
            get { return languageOriginal; }
            set { languageOriginal = value; }
        }
    }
}
