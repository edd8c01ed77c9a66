using System.Windows.Forms;
using Braneza.Hephaestus.Data;
using Braneza.Zenrilin.User_Interface;
using System.Collections.Generic;
using Braneza.Athene;
using Braneza.Hephaestus;
using System.Linq;
using Braneza.Thalia.CYSAFEN;
using OutcomeTypes = Braneza.Hephaestus.Data.OutcomeTypes;

namespace Braneza.Zenrilin.MainPanels
{
    public static partial class Execution
    {
        /// <summary>
        /// Only this class assigns it, through the private LastOutcome setter.
        /// </summary>
        private static Hephaestus.Data.Outcome lineInitialized;
        private static OutcomeTypes sessionInitialized;

        private static int parentTimer = ProcessManager.PublishConfig(25632);

        private static int logLength = ProcessManager.PublishConfig(25636);

        private static int keywordsDisposed = ProcessManager.PublishConfig(25640);

        /// <summary>
        /// Gets or sets the current calibration.
        /// </summary>
        public static Hephaestus.Data.Calibration CurrentCalibration { get => currentCalibration; set => currentCalibration = value; }

        /// <summary>
        /// Gets or sets the current qc.
        /// </summary>
        public static Hephaestus.Data.QC CurrentQC { get => fontInitialized; set => fontInitialized = value; }

        /// <summary>
        /// Gets or sets the gift calibration.
        /// </summary>
        public static Hephaestus.Data.Calibration GiftCalibration { get => logAvailable; set => logAvailable = value; }

        /// <summary>
        /// Gets or sets the gift qc.
        /// </summary>
        public static Hephaestus.Data.QC GiftQC { get => captionID; set => captionID = value; }

        /// <summary>
        /// Starts from the calibration held in LineSettings, while the gift calibration starts
        /// unset.
        /// </summary>
        private static Hephaestus.Data.Calibration currentCalibration = LineSettings.sessionInitialized;
        private static Hephaestus.Data.Calibration logAvailable;

        /// <summary>
        /// Starts from the QC held in StubFactory, while the gift QC starts unset.
        /// </summary>
        private static Hephaestus.Data.QC fontInitialized = StubFactory.sessionInitialized;
        private static Hephaestus.Data.QC captionID;

        private static int categorySet = ProcessManager.PublishConfig(25644);

        private static int childName = ProcessManager.PublishConfig(25648);

        /// <summary>
        /// Gets the selection start id.
        /// </summary>
        public static int SelectionStartID => currentId;

        /// <summary>
        /// The current id.
        /// </summary>
        private static int currentId = ProcessManager.PublishConfig(25652);

        /// <summary>
        /// Gets or sets the type of the outcome.
        /// </summary>
        public static OutcomeTypes OutcomeType
        {
            get
            {
                return sessionInitialized;
            }
            set
            {
                // childName is reassigned only when the outcome type actually changes. Setting the
                // current value again leaves it as it is.
                if (value != sessionInitialized)
                    childName = ProcessManager.PublishConfig(22600);

                sessionInitialized = value;
            }
        }

        private static List<UIDataIDs> keywordsInstance = new List<UIDataIDs>();

        /// <summary>
        /// Keys come from configuration at type initialization. Two equal keys would make the
        /// initializer throw, and the whole class would fail to load.
        /// </summary>
        private static Dictionary<OutcomeTypes, List<DatabaseToken>> currentValues = new Dictionary<OutcomeTypes, List<DatabaseToken>>
        {
            { (OutcomeTypes)ProcessManager.PublishConfig(25656), new List<DatabaseToken>() },
            { (OutcomeTypes)ProcessManager.PublishConfig(25660), new List<DatabaseToken>() },
            { (OutcomeTypes)ProcessManager.PublishConfig(25664), new List<DatabaseToken>() },
            { (OutcomeTypes)ProcessManager.PublishConfig(25668), new List<DatabaseToken>() },
            { (OutcomeTypes)ProcessManager.PublishConfig(25672), new List<DatabaseToken>() }
        };

        private static int captionCount;

        /// <summary>
        /// Gets or sets the filter sample id.
        /// </summary>
        public static string FilterSampleID
        {
            get
            {
                return nodeToken;
            }
            set
            {
                // Unlike OutcomeType, this setter reassigns childName on every assignment, even
                // when the same sample id is set again.
                nodeToken = value;
                childName = ProcessManager.PublishConfig(22604);
            }
        }

        /// <summary>
        /// Holds the filter text. It starts empty and is set again by the static constructor.
        /// </summary>
        private static string nodeToken = string.Empty;

        /// <summary>
        /// Gets or sets a value indicating whether view mode.
        /// </summary>
        public static bool ViewMode { get => dataHandle; set => dataHandle = value; }

        private static bool parentFilter;

        private static bool addressList = ProcessManager.PublishConfig(25676) != 0;
        private static Hephaestus.Data.Outcome windowCount;
        private static string syncObjectEnabled;

        static Execution()
        {
            // Static field initializers run before this constructor, so childName ends up with the
            // value set by the FilterSampleID setter, not its own initializer.
            FilterSampleID = string.Empty;
        }

        /// <summary>
        /// Gets the list of sampling.
        /// </summary>
        public static List<UIData> GetSampling()
        {
            // A new list is built on every call, and each setting is read at that moment. Callers
            // get a fresh snapshot they can change without touching shared state.
            List<UIData> result = new List<UIData>
            {
                new UIData { ID = (UIDataIDs)ProcessManager.PublishConfig(22608), DataMain = StreamEditor.SelectIcon(13569), DataSub = $"{(UIItemTypes)ProcessManager.PublishConfig(22612)}", DataDetail = Settings.Instance[(SettingNames)ProcessManager.PublishConfig(22616)].Value },
                new UIData { ID = (UIDataIDs)ProcessManager.PublishConfig(22620), DataMain = StreamEditor.SelectIcon(13602), DataSub = $"{(UIItemTypes)ProcessManager.PublishConfig(22624)}", DataDetail = Settings.Instance[(SettingNames)ProcessManager.PublishConfig(22628)].Value },
                new UIData { ID = (UIDataIDs)ProcessManager.PublishConfig(22632), DataMain = StreamEditor.SelectIcon(13635), DataSub = $"{(UIItemTypes)ProcessManager.PublishConfig(22636)}", DataDetail = Settings.Instance[(SettingNames)ProcessManager.PublishConfig(22640)].Value },
                new UIData { ID = (UIDataIDs)ProcessManager.PublishConfig(22644), DataMain = StreamEditor.SelectIcon(13668), DataSub = $"{(UIItemTypes)ProcessManager.PublishConfig(22648)}", DataDetail = Settings.Instance[(SettingNames)ProcessManager.PublishConfig(22652)].Value },
                new UIData { ID = (UIDataIDs)ProcessManager.PublishConfig(22656), DataMain = StreamEditor.SelectIcon(13729), DataSub = $"{(UIItemTypes)ProcessManager.PublishConfig(22660)}", DataDetail = Settings.Instance[(SettingNames)ProcessManager.PublishConfig(22664)].Value },
                new UIData { ID = (UIDataIDs)ProcessManager.PublishConfig(22668), DataMain = StreamEditor.SelectIcon(13790), DataSub = $"{(UIItemTypes)ProcessManager.PublishConfig(22672)}", DataDetail = Settings.Instance[(SettingNames)ProcessManager.PublishConfig(22676)].Value }
            };

            // The second argument is true only when the current log level equals the configured
            // value.
            List<LimitTypes> limitTypes = Limits.GetAvailableLimitTypes(CYSAFEN.Current, (int)Supervision.LogLevel == ProcessManager.PublishConfig(22680));
            // Aggregate without a seed throws InvalidOperationException on an empty sequence, so
            // at least one available limit type is required here.
            result.Add(new UIData { ID = (UIDataIDs)ProcessManager.PublishConfig(22684), DataMain = StreamEditor.SelectIcon(13851), DataSub = limitTypes.Select(ListOutline).Aggregate(RemoveMenuItem), DataDetail = StreamEditor.SelectIcon(13862) });
            // The same applies to the limit type images: an empty image list makes Aggregate
            // throw.
            result.Add(new UIData { ID = (UIDataIDs)ProcessManager.PublishConfig(22688), DataMain = StreamEditor.SelectIcon(13893), DataSub = Limits.GetAvailableLimitTypeImages(limitTypes).Aggregate(ReducePackage), DataDetail = StreamEditor.SelectIcon(13862) });
            result.Add(new UIData { ID = (UIDataIDs)ProcessManager.PublishConfig(22692), DataMain = StreamEditor.SelectIcon(13862), DataSub = $"{(UIItemTypes)ProcessManager.PublishConfig(22696)}", DataDetail = Settings.Instance[(SettingNames)ProcessManager.PublishConfig(22700)].Value });
            // This entry puts a setting name in DataMain where the other entries hold an icon.
            result.Add(new UIData { ID = (UIDataIDs)ProcessManager.PublishConfig(22704), DataMain = $"{(SettingNames)ProcessManager.PublishConfig(22708)}", DataSub = $"{(BindingPropertyTypes)ProcessManager.PublishConfig(22712)}", DataDetail = Settings.Instance[(SettingNames)ProcessManager.PublishConfig(22716)].Value });

            return result;
        }

        /// <summary>
        /// Gets the last outcome.
        /// </summary>
        public static Hephaestus.Data.Outcome LastOutcome { get => lineInitialized; private set => lineInitialized = value; }

        private static bool dataHandle;

        /// <summary>
        /// Gets the last actual page.
        /// </summary>
        public static int LastActualPage { get => activeKeywords; private set => activeKeywords = value; }

        /// <summary>
        /// Backing field for LastActualPage, which only this class can set.
        /// </summary>
        private static int activeKeywords;

        /// <summary>
        /// Gets the last page count.
        /// </summary>
        public static int LastPageCount { get => valuesToken; private set => valuesToken = value; }

        /// <summary>
        /// Backing field for LastPageCount, which only this class can set.
        /// </summary>
        private static int valuesToken;

        internal static int valuesID = ProcessManager.PublishConfig(25680);

        internal static int logMap = ProcessManager.PublishConfig(25684);
        private static List<DatabaseToken> lastWrapper = new List<DatabaseToken>();
    }
}
