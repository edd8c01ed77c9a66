using System;
using System.Configuration;
using Braneza.Thalia.Globalization;

namespace Braneza.Thalia.CYSAFEN
{
    /// <summary>
    /// The deployment variant of this installation.
    /// </summary>
    public static class CYSAFEN
    {
        /// <summary>
        /// The key of the program's appSettings that names the variant.
        /// </summary>
        const string ConfigurationKey = "CYSAFEN";

        static readonly IWNs current = ReadCurrent();

        /// <summary>
        /// The variant that the program's configuration names (appSettings key "CYSAFEN"); the
        /// first variant when it names none.
        /// </summary>
        public static IWNs Current
        {
            get { return current; }
        }

        static IWNs ReadCurrent()
        {
            string value = ConfigurationManager.AppSettings[ConfigurationKey];
            return string.IsNullOrEmpty(value) ? default(IWNs) : (IWNs)Enum.Parse(typeof(IWNs), value, true);
        }

        public enum Apps
        {
            Zenrilin,
        }
    }

    /// <summary>
    /// The deployment variants. No variant's language set is known, so each named variant offers
    /// every language of the program; the obfuscated names are other versions' and carry none.
    /// </summary>
    public enum IWNs
    {
        [Deployment(true, Languages.Eng, Languages.Kor, Languages.Chn, Languages.Por, Languages.Vnm)]
        Domestic,
        [Deployment(true, Languages.Eng, Languages.Kor, Languages.Chn, Languages.Por, Languages.Vnm)]
        Overseas,
        [Deployment(true, Languages.Eng, Languages.Kor, Languages.Chn, Languages.Por, Languages.Vnm)]
        OverseasVet,
        [Deployment(true, Languages.Eng, Languages.Kor, Languages.Chn, Languages.Por, Languages.Vnm)]
        PartnerA,
        [Deployment(true, Languages.Eng, Languages.Kor, Languages.Chn, Languages.Por, Languages.Vnm)]
        PartnerB,
        [Deployment(true, Languages.Eng, Languages.Kor, Languages.Chn, Languages.Por, Languages.Vnm)]
        PartnerC,
        [Deployment(true, Languages.Eng, Languages.Kor, Languages.Chn, Languages.Por, Languages.Vnm)]
        LT7,
        [Deployment(true, Languages.Eng, Languages.Kor, Languages.Chn, Languages.Por, Languages.Vnm)]
        Mouse,
        [Deployment(true, Languages.Eng, Languages.Kor, Languages.Chn, Languages.Por, Languages.Vnm)]
        Rat,
        [Deployment(true, Languages.Eng, Languages.Kor, Languages.Chn, Languages.Por, Languages.Vnm)]
        Rabbit,
        [Deployment(true, Languages.Eng, Languages.Kor, Languages.Chn, Languages.Por, Languages.Vnm)]
        GuineaPig,
        [Deployment(true, Languages.Eng, Languages.Kor, Languages.Chn, Languages.Por, Languages.Vnm)]
        Camel,
        [Deployment(true, Languages.Eng, Languages.Kor, Languages.Chn, Languages.Por, Languages.Vnm)]
        Foal,
        database,
        protein,
        beamtimeBuffer,
        anPulse,
        allChannels,
        anAccumulatedComp,
        anAccumulatedSum,
        activeVariable,
        lastNode,
        menu,
        nextPath,
    }

    /// <summary>
    /// Whether a variant is in use, and the languages it offers.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class DeploymentAttribute : Attribute
    {
        public DeploymentAttribute(bool value, params Languages[] languageList)
        {
            Value = value;
            LanguageList = languageList;
        }

        public bool Value { get; private set; }

        public Languages[] LanguageList { get; private set; }
    }
}
