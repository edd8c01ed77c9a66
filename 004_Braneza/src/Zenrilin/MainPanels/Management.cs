/*
 * Holds static state for a partial static class: two configuration values read from
 * ProcessManager.PublishConfig when the type is first initialized, plus delegate fields that map
 * members, string pairs, phase attributes, tables, calibrations, QC items, outcomes and reagents
 * to strings, ints, booleans or IDBTable instances.
 */
namespace Braneza.Zenrilin.MainPanels
{
    using Hephaestus;
    using Hephaestus.Data;
    using Thalia;
    using Charon;
    using Charon.Pneumatics;
    using Athene;
    using System;
    using System.Reflection;
    using Zenrilin;

    public static partial class Management
    {
        /// <summary>
        /// Public and not readonly, so any caller can replace the value read at type
        /// initialization; the int from PublishConfig is cast straight to MaintenanceModes with no
        /// range check, so an int with no named member still becomes that enum value.
        /// </summary>
        public static MaintenanceModes maintenanceMode = (MaintenanceModes)ProcessManager.PublishConfig(48304);
        /// <summary>
        /// Static field initializers run in textual order, so this call runs after the one above;
        /// the result stays an int rather than a bool.
        /// </summary>
        private static int sessionInitialized = ProcessManager.PublishConfig(48308);
        /// <summary>
        /// Has no initializer, so it is null until assigned.
        /// </summary>
        private static theFramework.LogEventHandler5 valuesToken;
        /// <summary>
        /// The delegate fields below have no initializer either, so invoking one before it is
        /// assigned throws NullReferenceException.
        /// </summary>
        private static Func<MemberInfo, string> parentTimer;
        private static Func<string, string, string> logLength;
        private static Func<MemberInfo, string> keywordsDisposed;
        private static Func<string, string, string> rootManager;
        private static Func<MemberInfo, string> fontInitialized;
        private static Func<string, string, string> categorySet;
        private static Func<MemberInfo, string> childName;
        private static Func<string, string, string> currentId;
        private static Func<MemberInfo, string> keywordsInstance;
        private static Func<string, string, string> currentValues;
        private static Func<MemberInfo, string> captionCount;
        private static Func<string, string, string> nodeToken;
        private static Func<MemberInfo, string> parentFilter;
        private static Func<string, string, string> addressList;
        private static Func<MemberInfo, string> windowCount;
        private static Func<string, string, string> syncObjectEnabled;
        private static Func<MemberInfo, string> valuesID;
        private static Func<string, string, string> logMap;
        /// <summary>
        /// Maps a PhaseAttribute to an int.
        /// </summary>
        private static Func<PhaseAttribute, int> lastWrapper;
        /// <summary>
        /// Predicates over IDBTable, followed by selectors that turn a Calibration, QC or Outcome
        /// into an IDBTable.
        /// </summary>
        private static Func<IDBTable, bool> logAvailable;
        private static Func<IDBTable, bool> captionID;
        private static Func<Calibration, IDBTable> dataHandle;
        private static Func<QC, IDBTable> lineInitialized;
        private static Func<Outcome, IDBTable> activeKeywords;
        /// <summary>
        /// Predicates over single strings.
        /// </summary>
        private static Func<string, bool> rootPath;
        private static Func<string, bool> colorCollection;
        private static Func<string, bool> windowHeader;
        private static Func<string, bool> managerID;
        private static Func<string, bool> pathEnabled;
        /// <summary>
        /// Predicates over Reagent values, each held in its own field.
        /// </summary>
        private static Func<Reagent, bool> uriDisposed;
        private static Func<Reagent, bool> handler;
        private static Func<Reagent, bool> pathDisposed;
        private static Func<Reagent, bool> firstSession;
        private static Func<Reagent, bool> propStoreToken;
        private static Func<Reagent, bool> pathCollection;
        private static Func<Reagent, bool> logHandle;
        private static Func<Reagent, bool> firstMessage;
        private static Func<Reagent, bool> firstCaption;
        private static Func<Reagent, bool> outputCount;
        private static Func<Reagent, bool> lastLine;
        private static Func<Reagent, bool> versionList;
        private static Func<string, bool> currentAddress;
        private static Func<string, bool> fontPosition;
        private static Func<string, bool> cancelCollection;
    }
}
