using System;

namespace Braneza.Zenrilin.User_Interface
{
    /// <summary>
    /// Only None is defined, so 0 is the single valid value; any other value cast into this enum
    /// names no member.
    /// </summary>
    public enum MessageBoxDataIDs
    {
        None = 0
    }

    /// <summary>
    /// Without explicit values Information is 0, so a default-initialized field reads as
    /// Information.
    /// </summary>
    public enum MessageBoxDataTypes
    {
        Information,
        Warning,
        Error,
        Question
    }

    /// <summary>
    /// None is 0, so a default value means no buttons rather than Ok.
    /// </summary>
    public enum MessageBoxDataButtons
    {
        None,
        Ok,
        YesNo
    }

    /// <summary>
    /// Members after None take implicit consecutive values, so inserting or reordering a member
    /// shifts every later number. Values stored or exchanged as int would then name a different
    /// member; add new entries at the end.
    /// </summary>
    public enum UIDataIDs : int 
    {
    
        None = 0,                   // Void


        // Timeui Control data
        History0,                   // Text
        History1,                   // Text
        History2,                   // Text
        History3,                   // Text
        History4,                   // Text
        History5,                   // Text
        History6,                   // Text
        History7,                   // Text
        History8,                   // Text
        History9,                   // Text
        CleanReminder,              // Text
        SVCleanReminder,            // Text
        WHCleanReminder,            // Text
        ReagentChangeReminder,      // Text
        GroupFutureDatesResults,    // Text
        GroupTodayResults,          // Text
        GroupYesterdayResults,      // Text
        GroupEarlierThisWeekResults,// Text
        GroupLastWeekResults,       // Text
        GroupEarlierThisMonthResults,// Text
        GroupLastMonthResults,      // Text
        GroupOlderResults,          //Text

        // Radar Control Data
        MemoryUsageService,         // OverallMemory (long), LastMemory(long), WorkingSet(long)

        // Image
        HintNormal,             // Image
        HintWarning,            // Image
        HintQuestion,           // Image
        HintUglyGirl,           // Image

        MeasurementAutoIncrement,   // String (Last used sample ID)

        MeasurementStartWithoutAutoIncrement, // String (Last used sample ID)

        MeasurementFinsihed,        // String (Sample ID)

        Language,                   // Int32 (Language index in CollectionDatabase)

        Variable,                   // String (Variable key in apropriate VariableDatabase)

        ShowMenuHome,               // Void

        Binding,                    // String

        RadioBoxExterior,           // String

        RunStoryboard,              // String

        AboutVersionValue,          // Text

        AboutVersionHeader,         // Text

        ShowProgress,               // String (message)

        HideProgress,               // String (message), (may be inexistent)

        ResetCalibration,           // String

        ReagentState,               // ReagentState

        ValveState,                 // Int32 (Cylinder), Boolean (Valve State)

        /// <summary>
        /// The trailing comment gives only the error-type field of the payload, with 0 as its first
        /// value.
        /// </summary>
        DBError,                    // Complex message (Type of error = 0,

        HydraulicsError,            // Complex message (Type of error = 0

        UndefinedError,

        SamplingTipState,           // Int32

         ClearLog,                  // Void

        InternetAbout,              // Void

        FlashDiscAbout,             // Void
        /// <summary>
        /// Disabled variants sit right after their enabled counterparts, e.g. FlashDiscAbout and
        /// UpdateProgramTables.
        /// </summary>
        FlashDiscAboutDisabled,     // (Void)

        InternetDiagnostics,        // Void

        FlashDiscDiagnostics,       // Void

        Milestone,                  // String  (name of storyboard)

        Photo,                      // Int32 (index of photo)

        SettingWizard,              // String (name of setting wizard)

        MeasurementReadyState,      // TextMessage

        MaintenanceWizard,          // MaintenanceWizardConfiguration

        CYSAFEN,                        // informative widget number

        RadioBoxFunctionality,

        ComboBox,

        Debug,

        Stress,

        RemoteManagement,

        LoginIncorrect,

        Login,  

        CustomTableWizard,

        CleanState,

        RadioBoxService,

        UpdateProgramTables,
        UpdateProgramTablesDisabled,

        Heater,

        DefaultSettings,

        InitializationText,
        WatchDog,

        RedirectingToMainPage,

        DefaultLanguages,

        DurabilityTest,

        StartButton,

        DisablingSender,
        EnablingSender,

        WashHeadCleanWizard,

        EEPROMValues,

        LISUnsentStatistics,

        BindingReaction,

        FirmwareUpgradeWizard,

        ReagentUsage,

        SwitchBacklight,

        HeaterType,

        PressureControl,

        SelftestWizard,

        JumpTo,

        Foreground,

        Initialization,

        ComboBoxFunctionality,

        LanguageAbout,

        LogLevel,

        CleanNeedle,

        PrintoutSchemaFunctionality,

        PictureChooserFunctionality,

        DFMode,

        TestWizard,

        MigratingToUSB,

        MigratingFromUSB,

        FlushDisk,

        ReagentReplacement,

        RecommendedCleaning,

        TestMode,

        // Named by the callers in MainPanels and External_Interfaces (several from other versions
        // of the screens); appended so the values above keep their numbers.
        B50,
        ChangeLevel,
        CloseProcessPane,
        Complete,
        Config,
        ConfigPath,
        DATAID_LABEL_WELL_ID_01,
        DATAID_LABEL_WELL_ID_02,
        DATAID_LABEL_WELL_ID_03,
        DatabaseNameResource,
        DatabasePasswordHashResource,
        DatabasePasswordResource,
        DatabasePathResource,
        DeviceVolume,
        DisableIndeterminate,
        EndLongDialog,
        HydraInternalVersion,
        Info_N2_Days,
        Info_N2_Mean,
        Info_QC,
        Info_T0_Days,
        Info_T0_Mean,
        Info_T13_Days,
        Info_T13_Mean,
        Info_Vo_Days,
        Info_Vo_Mean,
        LISPending,
        Label,
        License,
        LogLengthResource,
        LogTypes,
        LongProcess,
        Longtime,
        M5Id,
        MainPane,
        McbId,
        N2_LineChart,
        NetworkComputerName,
        NetworkNetworkTypes,
        OutcomeListItemCount,
        OutostandingLIS,
        PO,
        ProcessProgress,
        QC,
        QueueTypes,
        QueueWaitTypeResource,
        Reagents,
        RemindWindow,
        SerialComPort,
        SerialTypes,
        ShortProcess,
        ShowIndeterminate,
        ShowProcessPane,
        StartLongDialog,
        Status,
        SyncPMFileName,
        T0_LineChart,
        T13_LineChart,
        TCPBufferSize,
        TimerData,
        Today,
        TwoDaysAgo,
        UI_LEFT_UPDATE_CHECK,
        UI_RIGHT_MOVEUP,
        UI_RIGHT_UPDATE_CHECK,
        UnitDecimalPlaceResource,
        UnitDisplacementOptions,
        UnitForceOptions,
        UnitForceResource,
        UnitNumberOptions,
        UnitNumberResource,
        UnitPressureOptions,
        UnitPressureResource,
        UnitTemperatureOptions,
        UnitTemperatureResource,
        UnitTimeOptions,
        UnitTimeResource,
        UpdateMainProgress,
        Vo_LineChart,
        WashingInternalVersion,
        WithinLastMonth,
        WithinLastWeek,
        WithinMonth,
        WithinWeek,
        Yesterday,
        Z10,
        Z11,
        Z20,
        Z30,
        Z31,
        Z40,
        Z41
    }
    
    /// <summary>
    /// Values are distinct powers of two, so parameters can be OR-ed into one mask, e.g. WBC | HGB
    /// | PLT = 1 + 4 + 32 = 37. A new parameter needs the next free bit, 128, not the next integer.
    /// </summary>
    public enum CalibrationDataIDs
    {
        WBC = 1,
        RBC = 2,
        HGB = 4,
        MCV = 8,
        RDWcv = 16,
        PLT = 32,
        MPV = 64,

        // Named by QCCalibration.cs/.2 as row IDs only (switch cases, equality), never OR-ed, so
        // they take the implicit values after MPV.
        WBCDefaultFactor,
        RBCDefaultFactor,
        HGBDefaultFactor,
        MCVDefaultFactor,
        RDWDefaultFactor,
        PLTDefaultFactor,
        MPVDefaultFactor,
        CURRENT,
        TRANSMISSION,
        CHLOROPHYLLA,
        CHLOROPHYLLB,
        CATALASE,
        IBAR,
        P680
    }

    /// <summary>
    /// The order here differs from HintNormal, HintWarning, HintQuestion, HintUglyGirl in
    /// UIDataIDs, and there is no Question member, so the two enums cannot be mapped by numeric
    /// offset.
    /// </summary>
    public enum HintType
    {
        Warning, 
        Normal,    
        UglyGirl,

        // Named by the callers (MainPanels, External_Interfaces); the name goes to the UI as text
        // (HintView.WriteXml), so the spellings are kept as the callers write them.
        Button,
        Error,
        ERROR,
        INFO,
        WARNING,
        Toast,
        Bar,
        Snackbar,
        Window,
        Information,
        Success,
        Title,
        Confirm,
        Exclamation,
        BadCommunication,
        NotAccomplished,
        OperationSucceed,
        Technocratic,
        LogInfo
    }

}
