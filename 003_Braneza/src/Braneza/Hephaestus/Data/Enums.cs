using Braneza.Thalia.Globalization;
using System;

namespace Braneza.Hephaestus.Data
{

    /// <summary>
    /// 데이터 비트 결합 정의 타입.
    /// </summary>
    [Flags]
    public enum ParameterColumns
    {
        Blank = 0,
        /// <summary>
        /// This is a flags enum, so values combine bitwise and Blank (0) means no flag is set.
        /// </summary>
        Disabled = 1,
    }

    /// <summary>
    /// 컬럼 정의 타입.
    /// </summary>
    [Flags]
    public enum PatientParameterColumns
    {
        Blank = 0,
        /// <summary>
        /// These are declared as flags. A stored value is read as a bitwise combination of these
        /// members.
        /// </summary>
        DisabledReview = 1,
        DisabledSend = 2,
        DisabledPrint = 4,
    }

    /// <summary>
    /// 컬럼 정의 타입.
    /// </summary>
    public enum OutcomeParameterColumns
    {
        Blank = 0,
    }
    /// <summary>
    /// 컬럼 정의 타입.
    /// </summary>
    public enum OperationLogColumns
    {
        Caller = 0,
    }

    /// <summary>
    /// 컬럼 정의 타입.
    /// </summary>
    public enum ReagentColumns
    {
        Blank = 0,
    }
    /// <summary>
    /// 컬럼 정의 타입.
    /// </summary>
    public enum ReagentUsageColumns
    {
        Blank,
    }

    /// <summary>
    /// 컬럼 정의 타입.
    /// </summary>
    public enum ReagentUsageCoefficientColumns
    {
        Blank,
    }

    /// <summary>
    /// 컬럼 정의 타입.
    /// </summary>
    public enum CalibratorColumns
    {
        Blank = 0,
    }

    /// <summary>
    /// 컬럼 정의 타입.
    /// </summary>
    public enum CalibratorParameterColumns
    {
        Blank = 0,
    }


    /// <summary>
    /// 컬럼 정의 타입.
    /// </summary>
    public enum OutcomeColumns
    {
        // Patient Demographics
        OutcomeID = 0,
        /// <summary>
        /// The order of members gives each column's position, counted from OutcomeID at 0.
        /// Inserting a member moves every later column.
        /// </summary>
        SampleID,
        ErrorFlags,
        Type,
        State,
        Result,
        LimitType,
        PatientID,
        PatientName,
        PatientAge,
        PatientAgeUnit,
        PatientWeight,
        PatientWeightUnit,
        PatientGender,
        PatientBreed,
        PatientOwner,
        PatientClinicalInfo,
        AnalyzerMode,
        /// <summary>
        /// The discriminator and RBC/WBC fields follow the patient fields. Their order also sets
        /// their column index.
        /// </summary>
        DiscriminatorA,
        DiscriminatorT,
        AspirationTime,
        RBCYldPe,
        RBCInfR,
        RBCInfB,
        RBCFPA,
        RBCRLt,
        RBCChamR,
        WBCChamR,
        WBCMinCountR,
        RBCMinCountR,
    }

    /// <summary>
    /// 소프트웨어 또는 Matrix 상의 필드가 채워진 상황을 정의한다.
    /// </summary>
    [Flags]
    public enum ErrorFlags : uint
    {
        /// <summary>
        /// 'S'는 Shorter Sampling 경고에서만 발생한다. 고양이의 경우는 'L'(CAT에서 발생)만 발생한다. 
        /// </summary>
        Need_Optimization = 0x00000001,
    }

    /// <summary>
    /// 컬럼 정의 타입.
    /// </summary>
    public enum SettingColumns
    {
        Blank,
    }

    /// <summary>
    /// 컬럼 정의 타입.
    /// </summary>
    public enum RemoteServerSettingColumns
    {
        Blank,
    }
    public enum LISServerTypes
    {
        /// <summary>
        /// HL7 is 0, so an unset LISServerTypes field reads as HL7.
        /// </summary>
        [Translate(Strings.ASTM)]
        ASTM = 0x01,

        [Translate(Strings.HL7)]
        HL7 = 0x00,
    }
    public enum LISMessageVersions
    {
        /// <summary>
        /// The HL7 version is 0 and the ASTM versions are 1 and 2, so a default value reads as the
        /// HL7 version.
        /// </summary>
        [Translate(Strings.ASTM_Ver1_0)]
        ASTM_Version_1_0 = 0x01,

        [Translate(Strings.ASTM_Ver1_1)]
        ASTM_Version_1_1 = 0x02,

        [Translate(Strings.HL7_Ver1_0_30)]
        HL7_Version_1_0_30 = 0x00,
    }
    /// <summary>
    /// 컬럼 정의 타입.
    /// </summary>
    public enum StatisticsSettingColumns
    {
        Blank,
    }

    /// <summary>
    /// 컬럼 정의 타입.
    /// </summary>
    public enum PrintoutSettingColumns
    {
        Blank,
    }

    /// <summary>
    /// 컬럼 정의 타입.
    /// </summary>
    public enum PrintoutSchemaSettingColumns
    {
        /// <summary>
        /// The three cell columns are at 0, 1 and 2, with the data, color and enable values in that
        /// order.
        /// </summary>
        Cell1_Data = 0,
        Cell2_Color = 1,
        Cell3_Enable = 2,
    }

    /// <summary>
    /// 컬럼 정의 타입.
    /// </summary>
    public enum PrintoutStatisticsSettingColumns
    {
        Cell1_Data = 0,
        Cell2_Color = 1,
        Cell3_Enable = 2,
    }

    /// <summary>
    /// 컬럼 정의 타입.
    /// </summary>
    public enum SecuritySettingColumns
    {
        Blank,
    }

    /// <summary>
    /// 컬럼 정의 타입.
    /// </summary>
    public enum UpdateProfileColumns
    {
        /// <summary>
        /// Columns are matched by their ordinal position, so keep this order when reading or
        /// writing rows.
        /// </summary>
        ID,
        Description,
        CreationDate,
        FilePath_CURRENT,
        FilePath_NEW,
        FileDescription_NEW,
        State,
        Enabled,
        Type,
        Name,
    }

    /// <summary>
    /// 컬럼 정의 타입.
    /// </summary>
    public enum UpdateProfileHistoryColumns
    {
        Date,
        State,
    }

        /// <summary>
        /// ReagentContainerType 목록을 정의한다.
        /// </summary>
        public enum ReagentContainerTypes
    {
        [Translate(Strings.DILUENT)]
        Diluent,

        [Translate(Strings.CLEANER)]
        Cleaner,

        [Translate(Strings.LYSE)]
        Lyse
    }

    /// <summary>
    /// ReagentType 목록을 정의한다.
    /// </summary>
    public enum ReagentTypes
    {
        /// <summary>
        /// Pack is 0 and Bulk is 1.
        /// </summary>
        Pack,

        Bulk,

        /// <summary>
        /// Reagents registered together as one kit of diluent, cleaner and lyse (Reags). Its number
        /// is not in the repository.
        /// </summary>
        Kit,

        /// <summary>
        /// Reagent registered on its own; such a reagent is marked Pack (Reags). Its number is not
        /// in the repository.
        /// </summary>
        Individual,
    }

    /// <summary>
    /// ReagentState 목록을 정의한다.
    /// </summary>
    public enum ReagentStates
    {
        [Translate(Strings.ACTIVE)]
        Active,

        [Translate(Strings.INACTIVE)]
        Inactive,

        [Translate(Strings.EXPIRED)]
        Expired,

        [Translate(Strings.EMPTY)]
        Empty,

        [Translate(Strings.ALMOST_EMPTY)]
        AlmostEmpty,

        [Translate(Strings.INHOMOGENEOUS)]
        Inhomogeneous,

        /// <summary>
        /// State of a usable reagent set: three current reagents of one pack and kit, unexpired,
        /// with enough left (Reags).
        /// </summary>
        [Translate(Strings.NOTRANSLATION)]Normal,

        /// <summary>
        /// State of a reagent set whose lowest remaining percentage or measurement count is under
        /// the lower threshold (Reags).
        /// </summary>
        [Translate(Strings.NOTRANSLATION)]Stock_Break,

        /// <summary>
        /// State of a reagent set whose three reagents come from different kits (Reags).
        /// </summary>
        [Translate(Strings.NOTRANSLATION)]MultipleLot,

        /// <summary>
        /// State of a missing reagent, or of a set that is not three current reagents of one pack
        /// (Reags).
        /// </summary>
        [Translate(Strings.NOTRANSLATION)]NotRegisted,

        /// <summary>
        /// State of reagents that expire within a week (Reags).
        /// </summary>
        [Translate(Strings.Failure_ReagentState_ExpireInWeek)]ExpireWithinOneWeek,

        /// <summary>
        /// Reagent state that lets a measurement go on (MainPage.MeasurePreparation).
        /// </summary>
        [Translate(Strings.NOTRANSLATION)]Valid,

        /// <summary>
        /// Reagent state that lets a measurement go on with a warning (MainPage.MeasurePreparation).
        /// </summary>
        [Translate(Strings.NOTRANSLATION)]Warning,

        /// <summary>
        /// Reagent state that stops a measurement with its own hint (MainPage.MeasurePreparation).
        /// </summary>
        [Translate(Strings.NOTRANSLATION)]Unavailable,
    }

    /// <summary>
    /// ReagentUsage Type 목록을 정의한다.
    /// </summary>
    public enum ReagentUsageTypes
    {
        /// <summary>
        /// The ordinals start at 0 and follow declaration order. The usage amounts in ReagentUsages
        /// are named after these types.
        /// </summary>
        MeasurementOpen,

        MeasurementClosed,

        PrimeDetergent,

        PrimeCleaner,

        PrimeLyse,

        PrimeAll,

        DrainDetergent,

        DrainSystem,

        DrainLyse,

        DrainAll,

        Diagnose1,

        FastBlank,

        ShearValveRinse,

        CalibDetergent,

        CalibSystem,

        CalibLyse,

        /// <summary>
        /// Usage type whose remaining measurement counts and percentages decide a reagent set's
        /// stock state (Reags.GetRemainingUsage). Its number is not in the repository.
        /// </summary>
        MaximumLifetime,
    }

    /// <summary>
    /// ReagentUsage Usage 목록을 정의한다.
    /// </summary>
    public enum ReagentUsages
    {
        /// <summary>
        /// Each value is the amount itself, so casting a member to int gives the amount. Several
        /// members share a value, for example 70 and 0, so ToString or Enum.GetName on such a value
        /// may return any of the names that share it.
        /// </summary>
        Detergent_of_MeasurementClosed = 90,

        Cleaner_of_MeasurementClosed = 2,

        Lyse_of_MeasurementClosed = 16,

        Detergent_of_MeasurementOpen = 70,

        Cleaner_of_MeasurementOpen = 25,

        Lyse_of_MeasurementOpen = 17,

        Detergent_of_FastBlank = 70,

        Cleaner_of_FastBlank = 25,

        Lyse_of_FastBlank = 17,

        Detergent_of_PrimeDetergent = 70,

        /// <summary>
        /// A zero means the step uses none of that reagent.
        /// </summary>
        Cleaner_of_PrimeDetergent = 0,

        Lyse_of_PrimeDetergent = 0,

        Detergent_of_PrimeCleaner = 0,

        Cleaner_of_PrimeCleaner = 14,

        Lyse_of_PrimeCleaner = 0,

        Detergent_of_PrimeLyse = 0,

        Cleaner_of_PrimeLyse = 0,

        Lyse_of_PrimeLyse = 10,

        Detergent_of_PrimeAll = 70,

        Cleaner_of_PrimeAll = 14,

        Lyse_of_PrimeAll = 10,

        Detergent_of_DrainDetergent = 0,

        Cleaner_of_DrainSystem = 0,

        Lyse_of_DrainLyse = 0,

        Detergent_of_DrainAll = 0,

        Cleaner_of_DrainAll = 0,

        Lyse_of_DrainAll = 0,

        /// <summary>
        /// The Clean* names have no matching member in ReagentUsageTypes.
        /// </summary>
        Detergent_of_CleanOpenPrep = 0,

        Cleaner_of_CleanOpenPrep = 4,

        Lyse_of_CleanOpenPrep = 0,

        Detergent_of_CleanOpen1 = 26,

        Cleaner_of_CleanOpen1 = 26,

        Lyse_of_CleanOpen1 = 0,

        Detergent_of_CleanOpen2 = 52,

        Cleaner_of_CleanOpen2 = 6,

        Lyse_of_CleanOpen2 = 0,

        Detergent_of_CleanClosed = 0,

        Cleaner_of_CleanClosed = 3,

        Lyse_of_CleanClosed = 0,

        Detergent_of_CleanWashhead = 0,

        Cleaner_of_CleanWashhead = 9,

        Lyse_of_CleanWashhead = 0,

        Detergent_of_CleanRinse = 46,

        Cleaner_of_CleanRinse = 0,

        Lyse_of_CleanRinse = 6,

        Detergent_of_Diagnose1 = 0,

        Cleaner_of_Diagnose1 = 0,

        Lyse_of_Diagnose1 = 0,

        Detergent_of_ShearValveRinse = 0,

        Cleaner_of_ShearValveRinse = 8,

        Lyse_of_ShearValveRinse = 0,

        Detergent_of_CalibDetergent = 8,

        Cleaner_of_CalibDetergent = 0,

        Lyse_of_CalibDetergent = 0,

        Detergent_of_CalibSystem = 0,

        Cleaner_of_CalibSystem = 9,

        Lyse_of_CalibSystem = 0,

        /// <summary>
        /// CalibLyse uses 1 of detergent and 3 of lyse.
        /// </summary>
        Detergent_of_CalibLyse = 1,

        Cleaner_of_CalibLyse = 0,

        Lyse_of_CalibLyse = 3,
    }

    /// <summary>
    /// ClosedModeCleanInterval 목록을 정의한다.
    /// </summary>
    public enum NeedleCleaningCounts
    {
        /// <summary>
        /// Each value is the count itself, so casting a member to int gives the count.
        /// </summary>
        Count_200 = 200,

        Count_500 = 500,
    }

    /// <summary>
    /// NeedleCleanFrequency 목록을 정의한다.
    /// </summary>
    public enum NeedleCleaningFrequencies
    {

        /// <summary>
        /// Each value is the number of days itself.
        /// </summary>
        Days_30 = 30,

        Days_90 = 90,
    }

    /// <summary>
    /// OpenCleanCycle 목록을 정의한다.
    /// </summary>
    public enum OpenCleanCycles
    {
        /// <summary>
        /// Each value is the number of cycles itself.
        /// </summary>
        Cycle_20 = 20,

        Cycle_50 = 50,

        Cycle_100 = 100,
    }

    /// <summary>
    /// OpenCleanFrequency 목록을 정의한다.
    /// </summary>
    public enum OpenCleanFrequencies
    {
        /// <summary>
        /// Each value is the frequency number itself, so casting gives 1, 3 or 7.
        /// </summary>
        Frequency_1 = 1,

        Frequency_3 = 3,

        Frequency_7 = 7,
    }

    /// <summary>
    /// 컬럼 정의 타입.
    /// </summary>
    public enum LogDataColumns
    {
        /// <summary>
        /// Each explicit index fixes the position of the column. Blank takes slot 0.
        /// </summary>
        Blank = 0,

        Group = 1,

        Type = 2,

        DataTag_0_FormatString = 3,

        DataTag_1_FormatString = 4,

        Level = 5,

        Source = 6,

        BackupIndex = 7
    }

    /// <summary>
    /// 로그 그룹 목록을 정의한다.
    /// </summary>
    public enum LogGroups
    {
        /// <summary>
        /// Groups are spaced 1000 apart. LogTypes values fall inside the range of their group, so
        /// for example 2003 / 1000 * 1000 gives 2000, which is Error. All is -1 and lies outside
        /// every range.
        /// </summary>
        All = -1,

        Operation = 0,

        Information = 1000,

        Error = 2000,

        Calibration = 3000,
    }

    /// <summary>
    /// 로그 레벨 목록을 정의한다.
    /// </summary>
    public enum LogLevels
    {
        /// <summary>
        /// The ordinals go up from User (0) through Service (1) to Factory (2).
        /// </summary>
        User,

        Service,

        Factory,

        /// <summary>
        /// The level of the error entries that the data layer writes (Serialization.cs); its
        /// number is not in the repository, so it follows Factory.
        /// </summary>
        Error,
        /// <summary>
        /// Level of a log entry (MainPage.UnitCharacteristics when Ugly_Girl is not "1"; QCCalibration.CalibrationRun without
        /// isLogCalibrationActive). Its number is not in the repository.
        /// </summary>
        Info,

        /// <summary>
        /// Level of a log entry: fluidics process destroyed (Management.CleaningWizard), printout file data
        /// (Printing.Histogram), calibration with isLogCalibrationActive (QCCalibration.CalibrationRun). Its number is
        /// not in the repository.
        /// </summary>
        Warning,

        /// <summary>
        /// Level of a log entry (MainPage.UnitCharacteristics when Ugly_Girl is "1"). Its number is not in the
        /// repository.
        /// </summary>
        Attention,

        /// <summary>
        /// Level of a log entry: the main-board ID changed (Management.MachineIDs), MainPage.UnitCharacteristics. Its number
        /// is not in the repository.
        /// </summary>
        Critical,

        /// <summary>
        /// Level of the log of a failed printout (Printing.ZJSPrinter). Its number is not in the repository.
        /// </summary>
        Fatal,

        /// <summary>
        /// Level of the malfunction logs of prime, drain and purge runs (Management.PrimeDrainWizard). Its number
        /// is not in the repository.
        /// </summary>
        Hardware,

        /// <summary>
        /// Level of the backup restore logs (USB). Its number is not in the repository.
        /// </summary>
        Important,

        /// <summary>
        /// Level of the log of an unsupported LIS message (Hl7). Its number is not in the
        /// repository.
        /// </summary>
        Low,

        /// <summary>
        /// Level of the HL7 error logs (Hl7). Its number is not in the repository.
        /// </summary>
        System,

        /// <summary>
        /// Level of the maintenance run logs (Management.EmulatorReset). Its number is not in the repository.
        /// </summary>
        Verbose,

        /// <summary>
        /// Level of the printing error logs (Printing.PCLPrinters). Its number is not in the repository.
        /// </summary>
        high,

        /// <summary>
        /// Level of the action logs of MainPage.QRReader when the EnableLog setting is not true. Its
        /// number is not in the repository.
        /// </summary>
        Release,

        /// <summary>
        /// Level of the action logs of MainPage.QRReader when the EnableLog setting is true; as the
        /// viewer's level (Supervision.LogLevel) it also logs the LIS traffic (LIS). Its number is
        /// not in the repository.
        /// </summary>
        Debug,

        /// <summary>
        /// The viewer's level that Supervision starts with; the history shows entries whose level
        /// is at most the viewer's, so it is the last member, above every other level (a reading).
        /// Its number is not in the repository.
        /// </summary>
        Full,
    }

    /// <summary>
    /// 로그 타입 목록을 정의한다.
    /// </summary>
    public enum LogTypes
    {
        /// <summary>
        /// Values are fixed integers, and 5 is not used. Types in the Operation group run from 1 to
        /// 33.
        /// </summary>
        [Translate(Strings.OPERATION)]
        OperationStartup = 1,

        [Translate(Strings.OPERATION)]
        OperationShutdown = 2,

        [Translate(Strings.OPERATION_MEASUREMENT_START)]
        OperationMeasurementStart = 3,

        [Translate(Strings.OPERATION_MEASUREMENT_READY)]
        OperationMeasurementReady = 4,

        [Translate(Strings.OPERATION)]
        OperationCleanOpenLastDate = 6,

        [Translate(Strings.OPERATION)]
        OperationShearValveCleanLastDate = 7,

        [Translate(Strings.OPERATION)]
        OperationCleanWashHeadLastDate = 8,

        [Translate(Strings.OPERATION)]
        OperationReagentChangeLastDate = 9,

        [Translate(Strings.OPERATION)]
        OperationPrime_DilLastDate = 10,

        [Translate(Strings.OPERATION)]
        OperationPrime_CleanerLastDate = 11,

        [Translate(Strings.OPERATION)]
        OperationPrime_LyseLastDate = 12,

        [Translate(Strings.OPERATION)]
        OperationPrime_AllLastDate = 13,

        [Translate(Strings.OPERATION)]
        OperationDrainDil1LastDate = 14,

        [Translate(Strings.OPERATION)]
        OperationDrainDil2LastDate = 15,

        [Translate(Strings.OPERATION)]
        OperationDrainLyseLastDate = 16,

        [Translate(Strings.OPERATION)]
        OperationDrain_NormalLastDate = 17,

        [Translate(Strings.OPERATION)]
        OperationCleanClosedLastDate = 18,

        [Translate(Strings.OPERATION)]
        OperationCalibrationReset = 19,

        [Translate(Strings.OPERATION)]
        OperationCleanRinseLastDate = 20,

        [Translate(Strings.OPERATION)]
        OperationDrain_FullLastDate = 21,

        [Translate(Strings.OPERATION)]
        OperationFastBlank = 22,

        [Translate(Strings.OPERATION)]
        OperationUser = 23,

        [Translate(Strings.OPERATION)]
        OperationAutoDiagnosticsSendLastDate = 24,

        [Translate(Strings.OPERATION)]
        OperationAutoRemoteManagementLastDate = 25,

        [Translate(Strings.OPERATION)]
        OperationStressTest = 26,

        [Translate(Strings.OPERATION)]
        OperationPrime_Lyse2LastDate = 27,

        [Translate(Strings.OPERATION)]
        OperationMigration = 28,

        [Translate(Strings.OPERATION)]
        OperationAutoInit = 29,

        [Translate(Strings.OPERATION)]
        OperationAutoPrimeDiluent = 30,

        [Translate(Strings.OPERATION)]
        OperationAutoPrimeLyse = 31,

        [Translate(Strings.OPERATION)]
        OperationAutoPrimeCleaner = 32,

        [Translate(Strings.OPERATION)]
        OperationAutoPrime = 33,

        /// <summary>
        /// Types in the Information group run from 1001 to 1006.
        /// </summary>
        [Translate(Strings.INFORMATION)]
        InformationClearLog = 1001,

        [Translate(Strings.VALUE_SETTING_CHANGED)]
        InformationSettingChanged = 1002,

        [Translate(Strings.INFORMATION)]
        InformationSoftware = 1003,

        [Translate(Strings.INFORMATION)]
        InformationMachineIDChanged = 1004,

        [Translate(Strings.INFORMATION)]
        InformationReagentUsageStatistics = 1005,

        [Translate(Strings.INFORMATION)]
        InformationReagentSensorStatistics = 1006,

        /// <summary>
        /// Types in the Error group run from 2001 to 2008.
        /// </summary>
        [Translate(Strings.ERROR)]
        ErrorMechanical = 2001,

        [Translate(Strings.ERROR)]
        ErrorSoftware = 2002,

        [Translate(Strings.ERROR)]
        ErrorMeasurement = 2003,

        [Translate(Strings.ERROR)]
        ErrorFirmware = 2004,

        [Translate(Strings.ERROR)]
        ErrorUser = 2005,

        [Translate(Strings.ERROR)]
        ErrorSystem = 2006,

        [Translate(Strings.ERROR)]
        ErrorMeander = 2007,

        /// <summary>
        /// The database errors that the data layer logs (Serialization.cs); its number is not in
        /// the repository, so it follows ErrorMeander in the Error group.
        /// </summary>
        [Translate(Strings.ERROR)]
        Database = 2008,

        /// <summary>
        /// Calibration is 3001, inside the range of the Calibration group, which starts at 3000.
        /// </summary>
        [Translate(Strings.VALUE_CALIBRATION)]
        Calibration = 3001,

        /// <summary>
        /// Log of an automatic maintenance run (Management.EmulatorReset). Its number is not in the repository:
        /// the next free one of the Operation group.
        /// </summary>
        [Translate(Strings.OPERATION)]
        Auto = 34,

        /// <summary>
        /// Log of a manually started maintenance run (Management.EmulatorReset). Its number is not in the
        /// repository: the next free one of the Operation group.
        /// </summary>
        [Translate(Strings.OPERATION)]
        Manual = 35,

        /// <summary>
        /// General information: the log of a bulk, QC, calibration or print action that succeeded
        /// (MainPage.QRReader) and the default header of a hint (HintView). Its number is not in the
        /// repository: the next free one of the Information group.
        /// </summary>
        [Translate(Strings.INFORMATION)]
        Information = 1007,

        /// <summary>
        /// Log of a backup restore request (USB). Its number is not in the repository: the next
        /// free one of the Information group.
        /// </summary>
        [Translate(Strings.INFORMATION)]
        System = 1008,

        /// <summary>
        /// Log of an LIS message that is not supported (Hl7). Its number is not in the repository:
        /// the next free one of the Information group.
        /// </summary>
        [Translate(Strings.INFORMATION)]
        General = 1009,

        /// <summary>
        /// Header of the backup and restore hints (USB). Its number is not in the repository: the
        /// next free one of the Information group.
        /// </summary>
        [Translate(Strings.INFORMATION)]
        Process = 1010,

        /// <summary>
        /// Header of the print server hints (PrintServer). Its number is not in the repository: the
        /// next free one of the Information group.
        /// </summary>
        [Translate(Strings.INFORMATION)]
        Manager = 1011,

        /// <summary>
        /// Header of the action-result hint of the options page (Options.ExteriorPage). Its number is not in
        /// the repository: the next free one of the Information group.
        /// </summary>
        [Translate(Strings.INFORMATION)]
        IgncStghInd = 1012,

        /// <summary>
        /// Header of the cleaning hint (Management.MachineIDs). Its number is not in the repository: the
        /// next free one of the Information group.
        /// </summary>
        [Translate(Strings.INFORMATION)]
        Maintenance = 1013,

        /// <summary>
        /// Header of the hint that a long process was cancelled (Supervision). Its number is not in
        /// the repository: the next free one of the Information group.
        /// </summary>
        [Translate(Strings.INFORMATION)]
        Completedeactivation = 1014,

        /// <summary>
        /// General error: the log of a bulk, QC, calibration or print action that failed
        /// (MainPage.QRReader), printing, HL7 and USB errors. Its number is not in the repository: the
        /// next free one of the Error group.
        /// </summary>
        [Translate(Strings.ERROR)]
        Error = 2009,

        /// <summary>
        /// Header of the hint that the sample ID was not found (MainPage.MeasurePreparation). Its number is not in
        /// the repository: the next free one of the Error group.
        /// </summary>
        [Translate(Strings.ERROR)]
        ApplicationError = 2010,

        /// <summary>
        /// Header of the hints that the operator ID is missing or a required cleaning was not done
        /// (MainPage.MeasurePreparation). Its number is not in the repository: the next free one of the Error group.
        /// </summary>
        [Translate(Strings.ERROR)]
        ApplicationManualError = 2011,

        /// <summary>
        /// Header of the hint that the scanner capture failed (MainPage.MeasurePreparation). Its number is not in
        /// the repository: the next free one of the Error group.
        /// </summary>
        [Translate(Strings.ERROR)]
        WDG_ScannerError = 2012,

        /// <summary>
        /// Header of the hint that the boards' LIN addresses failed (Supervision). Its number is
        /// not in the repository: the next free one of the Error group.
        /// </summary>
        [Translate(Strings.ERROR)]
        ErroCommunication = 2013,

        /// <summary>
        /// Header of the reagent state, reagent expiration and reagent open failure hints (Reags).
        /// Its number is not in the repository: the next free one of the Error group.
        /// </summary>
        [Translate(Strings.ERROR)]
        Failures = 2014,

        /// <summary>
        /// Log and hint of a malfunction during a prime, drain or purge (Management.PrimeDrainWizard). Its number
        /// is not in the repository: the next free one of the Error group.
        /// </summary>
        [Translate(Strings.ERROR)]
        IntegrityMalfunction = 2015,

        /// <summary>
        /// Header of the action-result hint of the options page when the action failed (Options.ExteriorPage).
        /// Its number is not in the repository: the next free one of the Error group.
        /// </summary>
        [Translate(Strings.ERROR)]
        Exception = 2016,

        /// <summary>
        /// Header of the network printer hints: printer not reached, address or port not
        /// configured, print error (NetworkPrinter). Its number is not in the repository: the next
        /// free one of the Error group.
        /// </summary>
        [Translate(Strings.ERROR)]
        Print = 2017,

        /// <summary>
        /// Log of a failed printout (Printing.ZJSPrinter). Its number is not in the repository: the next
        /// free one of the Error group.
        /// </summary>
        [Translate(Strings.ERROR)]
        Zenrilin = 2018,

        /// <summary>
        /// Log and hint header of the LIS link (LIS, ASTM). Its number is not in the repository:
        /// the next free one of the Error group.
        /// </summary>
        [Translate(Strings.ERROR)]
        ShortSummary = 2019,

        /// <summary>
        /// Log of an invalid limits-type setting (MainPage). Its number is not in the repository:
        /// the next free one of the Error group.
        /// </summary>
        [Translate(Strings.ERROR)]
        Validation = 2020,

        /// <summary>
        /// Header of the hint that the detected reagents are unavailable (MainPage.MeasurePreparation). Its number
        /// is not in the repository: the next free one of the Error group.
        /// </summary>
        [Translate(Strings.ERROR)]
        ReagentState = 2021,

        /// <summary>
        /// Log of an exception in the analysis (MainPage). Its number is not in the repository: the
        /// next free one of the Error group.
        /// </summary>
        [Translate(Strings.ERROR)]
        Management = 2022,

        /// <summary>
        /// Log of an error while playing audio or showing the quick view (AssistantEditor,
        /// MainPage.Closures). Its number is not in the repository: the next free one of the Error group.
        /// </summary>
        [Translate(Strings.ERROR)]
        App = 2023,

        /// <summary>
        /// Log and hint of the fluidics process being destroyed, and header of the outcome history
        /// hints (Management.CleaningWizard). Its number is not in the repository: the next free one of the
        /// Error group.
        /// </summary>
        [Translate(Strings.ERROR)]
        CE = 2024,

        /// <summary>
        /// Log and hint of the fluidics process being destroyed (Management.CleaningWizard). Its number is not
        /// in the repository: the next free one of the Error group.
        /// </summary>
        [Translate(Strings.ERROR)]
        Performance = 2025,

        /// <summary>
        /// Log written with a printout file's data (Printing.Histogram). Its number is not in the
        /// repository: the next free one of the Error group.
        /// </summary>
        [Translate(Strings.ERROR)]
        InstrumentMessage = 2026,

        /// <summary>
        /// Header of the hint of an invalid QC factory ID (QCCalibration.QCImport). Its number is not in
        /// the repository: the next free one of the Error group.
        /// </summary>
        [Translate(Strings.ERROR)]
        Data = 2027,

        /// <summary>
        /// A board's serial link failed to start (DCent). Its number is not in the repository: the
        /// next free one of the Error group.
        /// </summary>
        [Translate(Strings.ERROR)]
        Serial = 2028,

        /// <summary>
        /// Log type searched for the last needle cleaning (CleanState). Its number is not in the
        /// repository: the next free one of the Calibration group.
        /// </summary>
        [Translate(Strings.VALUE_CALIBRATION)]
        Calibrated = 3002,
    }

    /// <summary>
    /// ReagentUsageStatistics의 컬럼 목록을 정의한다.
    /// </summary>
    public enum ReagentUsageStatisticsColumns
    {
        /// <summary>
        /// The column numbering starts at 1, not 0, so UsageID is 1 and LogIndex is 10.
        /// </summary>
        UsageID = 1,

        ReagentID,

        CountTypeValue,

        DataTagValue1,

        DataTagValue2,

        DataTagValue3,

        DataTagValue4,

        DataTagValue5,

        DataTagValue6,

        LogIndex,
    }

    /// <summary>
    /// 판단한 병증 목록을 정의한다.
    /// </summary>
    public enum Parameters
    {
        /// <summary>
        /// None is -1, so the real parameters start at 0. They run from RBC at 0 to BASP at 25 in
        /// declaration order.
        /// </summary>
        [Translate(Strings.NONE)]
        None = -1,

        [Translate(Strings.VALUE_RBC)]
        RBC = 0,

        [Translate(Strings.VALUE_HGB)]
        HGB,

        [Translate(Strings.VALUE_MCV)]
        MCV,

        [Translate(Strings.VALUE_HCT)]
        HCT,

        [Translate(Strings.VALUE_MCH)]
        MCH,

        [Translate(Strings.VALUE_MCHC)]
        MCHC,

        [Translate(Strings.VALUE_RDWSD)]
        RDWsd,

        [Translate(Strings.VALUE_RDWCV)]
        RDWcv,

        [Translate(Strings.VALUE_PLT)]
        PLT,

        [Translate(Strings.VALUE_MPV)]
        MPV,

        [Translate(Strings.VALUE_PCT)]
        PCT,

        [Translate(Strings.VALUE_PDWSD)]
        PDWsd,

        [Translate(Strings.VALUE_PDWCV)]
        PDWcv,

        [Translate(Strings.VALUE_WBC)]
        WBC,

        [Translate(Strings.VALUE_LYM)]
        LYM,

        [Translate(Strings.VALUE_LYM_CELLULARITY)]
        LYMP,

        [Translate(Strings.VALUE_MON)]
        MON,

        [Translate(Strings.VALUE_MON_CELLULARITY)]
        MONP,

        [Translate(Strings.VALUE_NEU)]
        NEU,

        [Translate(Strings.VALUE_NEU_CELLULARITY)]
        NEUP,

        [Translate(Strings.VALUE_PLCR)]
        PLCR,

        [Translate(Strings.VALUE_PLCC)]
        PLCC,

        [Translate(Strings.VALUE_EOS)]
        EOS,

        [Translate(Strings.VALUE_EOS_CELLULARITY)]
        EOSP,

        [Translate(Strings.VALUE_BAS)]
        BAS,

        [Translate(Strings.VALUE_BAS_CELLULARITY)]
        BASP,
    }

    /// <summary>
    /// 컬럼 정의 타입.
    /// </summary>
    public enum AlarmFieldColumns
    {
        /// <summary>
        /// The parameter cells take slots 1 to 3 after Blank at 0.
        /// </summary>
        Blank = 0,
        ParamCell1_Data = 1,
        ParamCell2_Color = 2,
        ParamCell3_Enable = 3,
    }

    /// <summary>
    /// 판단한 QC 항목 목록을 정의한다.
    /// </summary>
    public enum QCParameters
    {
        Short = 0,

        All = 1,

        /// <summary>
        /// LJInformation value: the Levey-Jennings outcome properties leave the mean out
        /// (QCCalibration.LeveyJennings). Its number is not in the repository.
        /// </summary>
        Target,

        /// <summary>
        /// Name of the mean among the Levey-Jennings outcome properties (QCCalibration.LeveyJennings). Its
        /// number is not in the repository.
        /// </summary>
        Mean,
    }

    /// <summary>
    /// 결과의 판단 기준 종류 목록을 정의한다.
    /// </summary>
    public enum LimitTypes
    {
        /// <summary>
        /// Numbering starts at 100, so Human is 101 and Camel is 115. The String attribute gives
        /// the species text, and "None" marks entries that have no species name.
        /// </summary>
        [Translate(Strings.VALUE_BLANK)]
        [String("None")]
        Blank = 100,

        [Translate(Strings.LIMIT_TYPE_HUMAN)]
        [String("None")]
        Human,

        [Translate(Strings.MALE)]
        [String("None")]
        Male,

        [Translate(Strings.FEMALE)]
        [String("None")]
        Female,

        [Translate(Strings.VALUE_DOG)]
        [String("Dog")]
        Dog,

        [Translate(Strings.VALUE_CAT)]
        [String("Cat")]
        Cat,

        [Translate(Strings.VALUE_HORSE)]
        [String("Horse")]
        Horse,

        [Translate(Strings.VALUE_CONTROL)]
        [String("Control")]
        Control,

        /// <summary>
        /// LT4 has no Translate attribute, only String "None". The same is true of LT7 and LT8.
        /// </summary>
        [String("None")]
        LT4,

        [Translate(Strings.VALUE_GUINEA_PIG)]
        [String("GuineaPig")]
        Guinea_Pig,

        [Translate(Strings.VALUE_RABBIT)]
        [String("Rabbit")]
        Rabbit,

        [String("None")]
        LT7,

        [String("None")]
        LT8,

        [Translate(Strings.VALUE_FOAL)]
        [String("Foal")]
        Foal,

        [Translate(Strings.VALUE_RAT_RUO)]
        [String("Rat")]
        Rat_RUO,

        [Translate(Strings.VALUE_MOUSE_RUO)]
        [String("Mouse")]
        Mouse_RUO,

        [Translate(Strings.VALUE_CAMEL)]
        [String("Camel")]
        Camel,

        [String("None")]
        DifR,

        /// <summary>
        /// Limit type named in the fluidics input of the self-test blank run (MainPage.Selftest). Its number is not in the repository.
        /// </summary>
        NCarryover,

        /// <summary>
        /// Limit type that ASTM writes for an outcome whose limit key has no entry; only its name is
        /// used. Its number is not in the repository.
        /// </summary>
        Enabled,
    }

    /// <summary>
    /// 샘플링 모드 목록을 정의한다.
    /// </summary>
    public enum SamplingModes
    {
        Open,

        Closed,

        /// <summary>
        /// The mode that DeviceLayout.Outcomes EnablePackage reads for a set SamplingMode bit.
        /// </summary>
        Discrete,

        /// <summary>
        /// Mode of an outcome measured from the automatic sampler after a scanned ID (MainPage.MeasurePreparation).
        /// </summary>
        Automatic,

        /// <summary>
        /// Mode whose analysis takes the Blood, BloodPlatelet and BloodWBC factors; any other takes
        /// the Sample ones (MainPage).
        /// </summary>
        Blood,

        /// <summary>
        /// QC/calibration mode of a CBC-only run: CBC factors, CBC outcomes (QCCalibration,
        /// QCCalibration.QCList).
        /// </summary>
        CBC,

        /// <summary>
        /// QC/calibration mode of a CBC with differential run: CBC_DIFF factors (QCCalibration,
        /// QCCalibration.QCList).
        /// </summary>
        CBC_DIFF,

        /// <summary>
        /// Mode of the reagent-usage records of a reagent change, counted per day (Reags).
        /// </summary>
        Change,

        /// <summary>
        /// Selected QC mode whose filter picks the last matching outcome (QCCalibration.QCCharts).
        /// </summary>
        Conservative,

        /// <summary>
        /// Mode of the blank outcome of the self-test (MainPage.Selftest).
        /// </summary>
        IP,

        /// <summary>
        /// Selected QC mode with its own outcome filter (QCCalibration.QCCharts).
        /// </summary>
        Intermediate,

        /// <summary>
        /// Selected QC mode: the outcomes of lot 1 (QCCalibration.LeveyJennings).
        /// </summary>
        Lot1,

        /// <summary>
        /// Selected QC mode: the outcomes of lot 2 (QCCalibration.LeveyJennings).
        /// </summary>
        Lot2,

        /// <summary>
        /// Selected QC mode with its own outcome list (QCCalibration.QCList).
        /// </summary>
        MD,

        /// <summary>
        /// Selected mode of the first manual capillary calibration (QCCalibration.ChartData).
        /// </summary>
        ManualCapillaryOne,

        /// <summary>
        /// Selected mode of the second manual capillary calibration (QCCalibration.ChartData).
        /// </summary>
        ManualCapillaryTwo,

        /// <summary>
        /// Mode that takes the NIGHT_IN_SITU_FACTOR factors, any other the DAY_IN_SITU_FACTOR ones
        /// (QCCalibration.CalibrationRun).
        /// </summary>
        NIGHT,

        /// <summary>
        /// Selected mode of patient samples: no QC is applied (QCCalibration.LeveyJennings).
        /// </summary>
        Patient,

        /// <summary>
        /// Mode of the prediluted factor set deleted by Supervision.
        /// </summary>
        Predilute,

        /// <summary>
        /// Mode of the outcomes of the maintenance measurements (Management.CleaningWizard).
        /// </summary>
        PrimaryTube,

        /// <summary>
        /// Mode of the reagent-usage records of a blank, counted per day (Reags).
        /// </summary>
        RowBlank,

        /// <summary>
        /// Mode of the whole-blood factor set deleted by Supervision.
        /// </summary>
        WholeBlood,

        /// <summary>
        /// Mode Charon's Fluidics hands to RawDataReadyEvent with the raw data of a measurement
        /// milestone (Fluidics.OnMilestone). Its number is not in the repository; it takes the next
        /// implicit one.
        /// </summary>
        IDPreAnalysis,

        /// <summary>
        /// Selected QC mode: the outcomes of lot 3 (QCCalibration.LeveyJennings, after Lot1 and Lot2).
        /// </summary>
        Lot3,
    }

    /// <summary>
    /// 컬럼 정의 타입.
    /// </summary>
    public enum ServerLimitSettingColumns
    {
        Blank = 0,
        /// <summary>
        /// These indexes are set one by one and are not contiguous: LT8 is 99, Rat_RUO is 101,
        /// Mouse_RUO is 100 and Camel is 104. They do not match the LimitTypes values either, so
        /// map between the two enums by name and never by casting.
        /// </summary>
        SampleSet_Human = 1,
        SampleSet_Male = 2,
        SampleSet_Female = 3,
        SampleSet_Dog = 4,
        SampleSet_Cat = 5,
        SampleSet_Horse = 6,
        SampleSet_Control = 7,
        SampleSet_LT4 = 8,
        SampleSet_GuineaPig = 9,
        SampleSet_Rabbit = 10,
        SampleSet_LT7 = 11,
        SampleSet_LT8 = 99,
        SampleSet_Foal = 12,
        SampleSet_Rat_RUO = 101,
        SampleSet_Mouse_RUO = 100,
        SampleSet_Camel = 104,

        /// <summary>
        /// The limit columns start at 15. Numbers 18 and 13 to 14 are not assigned.
        /// </summary>
        Parameter = 15,
        PrecisionDecimal = 16,
        Unit = 17,
        /// <summary>
        /// Each limit comes as a pair, with an SI column followed by a Conv column at the next
        /// index.
        /// </summary>
        Low_SI = 19,
        Low_Conv = 20,
        High_SI = 21,
        High_Conv = 22,
        R1_Min_SI = 23,
        R1_Min_Conv = 24,
        R1_Max_SI = 25,
        R1_Max_Conv = 26,
        R2_Min_SI = 27,
        R2_Min_Conv = 28,
        R2_Max_SI = 29,
        R2_Max_Conv = 30,
        R3_Min_SI = 31,
        R3_Min_Conv = 32,
        R3_Max_SI = 33,
        R3_Max_Conv = 34,
        Vide_Min_SI = 35,
        Vide_Min_Conv = 36,
        Vide_Max_SI = 37,
        Vide_Max_Conv = 38,
    }

    /// <summary>
    /// 킨이 입력되는 자판의 종류.
    /// </summary>
    public enum KeyboardTypes
    {
        Type1,

        SmartPhone,

        Azerty,
    }

    /// <summary>
    /// 컬럼 정의 타입.
    /// </summary>
    public enum SoftwareColumns
    {
        /// <summary>
        /// The columns are matched by ordinal, starting with VersionNo at 0.
        /// </summary>
        VersionNo = 0,
        Description,
        CreationDate,
        DownloadedDate,
        ActivatedDate,
        State,
        Type,
        InstalledPath,
        ZipFileName,
        InstallationFileName,
    }


    /// <summary>
    /// 스크린세이버 시간 종류.
    /// </summary>
    public enum ScreensaverTimes
    {
        /// <summary>
        /// The ordinal is not a number of minutes. FiveMinutes is 1 and TenMinutes is 2.
        /// </summary>
        None,

        FiveMinutes,

        TenMinutes,
    }

    /// <summary>
    /// Primary Network Settings Information.
    /// </summary>
    public enum PrimaryNetworkTypes
    {
        Ethernet,

        WiFi,
    }

    /// <summary>
    /// The queue wait types the options page offers (Options.GetExterior, setting QueueWaitType).
    /// Its members are not in the repository; the page's choice list needs at least one.
    /// </summary>
    public enum QueueTypes
    {
    }

    /// <summary>
    /// The serial types the options page offers (Options.GetExterior, next to the ComPort setting).
    /// Its members are not in the repository; the page's choice list needs at least one.
    /// </summary>
    public enum SerialTypes
    {
    }

    /// <summary>
    /// 비정상 상황 판단의 종류.
    /// </summary>
    public enum ErrorTypes
    {
        AirIn,

        LeakageDetect,

        NeedlePosition,

        MeanderA,

        MeanderW,

        Shear_Valve_OriFice_Clog,
    }

    /// <summary>
    /// 초변성
    /// </summary>
    public enum SpecificProteinDenaturatings
    {
        None = 0,

        IV,

        II,

        I,
    }

    /// <summary>
    /// 프린트 아웃 종류.
    /// </summary>
    public enum PrintoutFormats
    {
        Default,

        Format1,

        Format2,
    }

    /// <summary>
    /// 메뉴 양식 종류.
    /// </summary>
    public enum MenuFormats
    {
        [Translate(Strings.MENU_FORMAT1)]
        MenuFormat1,

        [Translate(Strings.MENU_FORMAT2)]
        MenuFormat2,

        /// <summary>
        /// The menu format under which the maintenance groups offer the readiness view
        /// (Management.GetMaintenanceGroups compares the setting with this name); no display text.
        /// </summary>
        AGKAM,
    }



    /// <summary>
    /// 컬럼 정의 타입.
    /// </summary>
    public enum ExportColumns
    {
    }

    /// <summary>
    /// Outcome 상태 종류를 정의한다.
    /// </summary>
    public enum OutComeStates
    {
        /// <summary>
        /// Unknown is 0, so it is the default state.
        /// </summary>
        Unknown,

        Prepared,

        Ready,

        Validated,

        Deleted,

        Ordered,

        /// <summary>
        /// The state of an outcome saved without one (Outcome.Save()).
        /// </summary>
        OK,

        /// <summary>
        /// State of an outcome while its measurement runs (MainPage.MeasurePreparation). Its number is not in the
        /// repository.
        /// </summary>
        Running,

        /// <summary>
        /// State an HL7-ordered result is saved with when it is measured again (Hl7). Its number is
        /// not in the repository.
        /// </summary>
        ReRun,
    }

    /// <summary>
    /// 표 정렬 종류를 정의한다.
    /// </summary>
    public enum PrintoutHeaderAlignments
    {
        Right,

        Center,

        Left,
    }

    /// <summary>
    /// Outcome Type 목록을 정의한다.
    /// </summary>
    public enum OutcomeTypes
    {
        /// <summary>
        /// Vet is 0, so it is the default outcome type.
        /// </summary>
        [Translate(Strings.VET)]
        Vet,

        [Translate(Strings.VALUE_CALIBRATION)]
        Calibration,

        [Translate(Strings.VALUE_QC)]
        QC,

        [Translate(Strings.VALUE_BLANK)]
        Blank,

        [Translate(Strings.VALUE_RECYCLE_BIN)]
        RecycleBin,

        /// <summary>
        /// Type of the blank outcome of the self-test (MainPage.Selftest).
        /// </summary>
        AutomatedTest,

        /// <summary>
        /// Outcome list of verification reports; like Calibration and QC it ignores the sample filter (Execution.ResultList).
        /// </summary>
        VerificationReport,

        /// <summary>
        /// Type of outcomes left out of the USB export and delete (USB).
        /// </summary>
        Initializing,

        /// <summary>
        /// Type of outcomes left out of the USB export and delete (USB).
        /// </summary>
        Versatile,

        /// <summary>
        /// Type of a normal result; its name is compared with the view's type text (Printing.OutcomeBodyGrid).
        /// </summary>
        Normal,

        /// <summary>
        /// Outcome list loaded only while a selection is active (Execution.ListRows).
        /// </summary>
        Milestones,

        /// <summary>
        /// Outcome list loaded only while its own selection is active (Execution.ListRows).
        /// </summary>
        CoreProjects,

        /// <summary>
        /// Outcome list of Execution.ListRows.
        /// </summary>
        Countries,

        /// <summary>
        /// Outcome list of Execution.ListRows.
        /// </summary>
        States,

        /// <summary>
        /// Outcome list paged through a filter, like GANTT (Execution.GroupInfo).
        /// </summary>
        TEXT,

        /// <summary>
        /// Outcome list paged through a filter, like TEXT (Execution.GroupInfo).
        /// </summary>
        GANTT,

        /// <summary>
        /// Outcome list of Execution.GroupInfo.
        /// </summary>
        STYLES,

        /// <summary>
        /// Outcome list of Execution.GroupInfo.
        /// </summary>
        DYNAMICS,

        /// <summary>
        /// Outcome list of Execution.GroupInfo.
        /// </summary>
        CALCULATIONS,
    }

    /// <summary>
    /// ReagentUsage Coefficient 목록을 정의한다.
    /// </summary>
    public enum ReagentUsageCoefficients
    {
        Diluent,
        Cleaner,
        Lyse,
    }


    /// <summary>
    /// 푸린트 아웃의 Header와 Footer의 행 길이에 대한 설정을 갖고 있는 Column 들을 정의한다.
    /// </summary>
    public enum PrintoutSettingRowNumberingColumns
    {
        /// <summary>
        /// Name is at 0, followed by the flash and fixed row and column counts.
        /// </summary>
        Name = 0,

        FlashRowNum,

        FixedRowNum,

        FlashColNum,

        FixedColNum,
    }

    /// <summary>
    /// 푸린트 아웃 Header 에 대한 설정을 갖고 있는 Column 들을 정의한다.
    /// </summary>
    public enum PrintoutSettingHeaderColumns
    {
        /// <summary>
        /// The header and footer column layouts are the same: text, font resource, size and
        /// alignment.
        /// </summary>
        Col1_Text = 0,

        Col2_FontResource,

        Col3_FontSize,

        Col4_FontAlignment,
    }

    /// <summary>
    /// 푸린트 아웃 Footer 에 대한 설정을 갖고 있는 Column 들을 정의한다.
    /// </summary>
    public enum PrintoutSettingFooterColumns
    {
        Col1_Text = 0,

        Col2_FontResource,

        Col3_FontSize,

        Col4_FontAlignment,
    }

    /// <summary>
    /// Network Timeout 목록을 정의한다.
    /// </summary>
    public enum NetworkTimeoutTypes
    {
        /// <summary>
        /// The ordinal is not the number of seconds. Sec_2 is 0 and Sec_30 is 4.
        /// </summary>
        Sec_2,

        Sec_5,

        Sec_10,

        Sec_20,

        /// <summary>
        /// Only this member has a String label, which is "Infinite(30Sec)".
        /// </summary>
        [String("Infinite(30Sec)")]
        Sec_30,
    }

    /// <summary>
    /// QC 예정일을 계산하기 위한 기준값 목록을 정의한다.
    /// </summary>
    public enum CalibrationCalcurateKinds
    {
        Value,

        Date,
    }

    /// <summary>
    /// U-C612 시리얼 포트를 정의한다.
    /// </summary>
    public enum PrinterPorts
    {
        /// <summary>
        /// Numbering starts at 1, so FolderPrinting is 2, LocalPrinting is 3 and NetworkPrinting is
        /// 4. PDFCreator is set apart at 99.
        /// </summary>
        EmailSending = 01,

        FolderPrinting,

        LocalPrinting,

        NetworkPrinting,

        PDFCreator = 99
    }

    /// <summary>
    /// U-C612 프린트 언어를 정의한다.
    /// </summary>
    public enum PrinterLanguages
    {
        PCL5,

        PCL6,

        ZJS,

        /// <summary>
        /// The language under which the printer-port scan prefers the second list of port names
        /// (Printing.Histogram). Its number is not in the repository.
        /// </summary>
        Os216,
    }

    /// <summary>
    /// U-C612 프프린트 Layout 방향을 정의한다.
    /// </summary>
    public enum PrinterOrientations
    {
        Portrait,

        Landscape,
    }

    /// <summary>
    /// U-C612 용지 사이즈을 정의한다.
    /// </summary>
    public enum PrinterPaperSizes
    {
        A4,

        Letter,
    }

    /// <summary>
    /// Recycle Bin 처리 상황의 목록을 정의한다.
    /// </summary>
    public enum RecycleBinStatuses
    {
        // Recycle Bin으로 처리하는 상태
        MoveToRecycleBin,

        // Recycle Bin에서 복구하여 처리하는 상태
        RestoreFromRecycleBin,

        /// <summary>
        /// Recycle-bin change of the analysis outcomes (Execution.LISOrders).
        /// </summary>
        Analysis,

        /// <summary>
        /// Recycle-bin change of the calibration outcomes (Execution.LISOrders).
        /// </summary>
        Calibration,

        /// <summary>
        /// Recycle-bin change of the QC outcomes (Execution.LISOrders).
        /// </summary>
        QualityControl,

        /// <summary>
        /// Recycle-bin change of the CBC outcomes (Execution.LISOrders).
        /// </summary>
        CBCData,

        /// <summary>
        /// Recycle-bin change of one outcome, or of the rebuilt store (Execution.LISOrders).
        /// </summary>
        Full,

        /// <summary>
        /// Recycle-bin change of one outcome with all its data (Execution.LISOrders).
        /// </summary>
        All,
    }

    /// <summary>
    /// 검체 결과 파일의 확장자 목록을 정의한다.
    /// </summary>
    public enum ExportFileExtension
    {
        TXT,

        KML,
    }

    public enum TrayTypes
    {
        Tray,

        Tip,
    }

    public enum NeedleCleaningDetergents
    {
        /// <summary>
        /// Each value is the amount itself, and each one doubles the last, from 200 to 1600.
        /// </summary>
        Detergent_200 = 200,

        Detergent_400 = 400,

        Detergent_800 = 800,

        Detergent_1600 = 1600,
    }

    /// <summary>
    /// 컬럼 정의 타입.
    /// </summary>
    public enum CBCItemColumns
    {
        /// <summary>
        /// For level n, the Data column is at 2 + 3n, Color at 3 + 3n and Enable at 4 + 3n. For
        /// example, level 3 uses 11, 12 and 13.
        /// </summary>
        Schema = 0,
        Parameter,
        Level0_Data,
        Level0_Color,
        Level0_Enable,
        Level1_Data,
        Level1_Color,
        Level1_Enable,
        Level2_Data,
        Level2_Color,
        Level2_Enable,
        Level3_Data,
        Level3_Color,
        Level3_Enable,
        Level4_Data,
        Level4_Color,
        Level4_Enable,
        Level5_Data,
        Level5_Color,
        Level5_Enable,
    }

    /// <summary>
    /// 컬럼 정의 타입.
    /// </summary>
    public enum DifferentialItemColumns
    {
        /// <summary>
        /// This has the same layout as CBCItemColumns, with each level taking three columns
        /// starting at 2.
        /// </summary>
        Schema = 0,
        Parameter,
        Level0_Data,
        Level0_Color,
        Level0_Enable,
        Level1_Data,
        Level1_Color,
        Level1_Enable,
        Level2_Data,
        Level2_Color,
        Level2_Enable,
        Level3_Data,
        Level3_Color,
        Level3_Enable,
        Level4_Data,
        Level4_Color,
        Level4_Enable,
        Level5_Data,
        Level5_Color,
        Level5_Enable,
    }

    /// <summary>
    /// 컬럼 정의 타입.
    /// </summary>
    public enum PLTItemColumns
    {
        /// <summary>
        /// This has the same layout as CBCItemColumns, ending with Level5_Enable at 19.
        /// </summary>
        Schema = 0,
        Parameter,
        Level0_Data,
        Level0_Color,
        Level0_Enable,
        Level1_Data,
        Level1_Color,
        Level1_Enable,
        Level2_Data,
        Level2_Color,
        Level2_Enable,
        Level3_Data,
        Level3_Color,
        Level3_Enable,
        Level4_Data,
        Level4_Color,
        Level4_Enable,
        Level5_Data,
        Level5_Color,
        Level5_Enable,
    }

    /// <summary>
    /// 인쇄 항목들의 나열 양식 정의
    /// </summary>
    public enum PrintoutSchemasWBC
    {
        /// <summary>
        /// These ordinals are printout positions and do not match Parameters. For example, LYM is 1
        /// here but 14 in Parameters, so convert between them by name.
        /// </summary>
        WBC = 0,

        LYM,

        MON,

        NEU,

        EOS,

        BAS,

        LYMP,

        MONP,

        NEUP,

        EOSP,

        BASP,

        /// <summary>
        /// Parameter of the printout of Printing.OutcomeBodyGrid labelled Strings.A_LYMPH_UPPERCASE.
        /// </summary>
        ALYMPH,

        /// <summary>
        /// Parameter of the printout of Printing.OutcomeBodyGrid labelled Strings.ALYMPHPC_UPPERCASE.
        /// </summary>
        ALYMPHPC,

        /// <summary>
        /// Row of the PDF printout (PDF.Format2Layout) labelled Strings.AbnormalLymphocytes.
        /// </summary>
        AbnormalLymphocytes,

        /// <summary>
        /// Row of the PDF printout (PDF.Format2Layout) labelled Strings.AbnormalMonocytes.
        /// </summary>
        AbnormalMonocytes,

        /// <summary>
        /// Parameter of the printout of Printing.OutcomeBodyGrid labelled Strings.BASO_UPPERCASE.
        /// </summary>
        BASO,

        /// <summary>
        /// Row of the PDF printout (PDF.Format2Layout) labelled Strings.Bas.
        /// </summary>
        Bas,

        /// <summary>
        /// Row of the PDF printout (PDF.Format2Layout) labelled Strings.Blasts.
        /// </summary>
        Blasts,

        /// <summary>
        /// Row of the printout of Printing.OutcomeBody, its label a hidden value.
        /// </summary>
        Conductivity,

        /// <summary>
        /// Row of the tester PDF printout (PDF.DefaultLayout) labelled Strings.Id_TesterContainerInfo.
        /// </summary>
        ContainerInfo,

        /// <summary>
        /// Row of the printout of Printing.OutcomeBody, its label a hidden value.
        /// </summary>
        Count,

        /// <summary>
        /// Block of the thermal printout (Printing.OutcomeBodyThermal) labelled Strings.WBCCount.
        /// </summary>
        DESeriesOfLimitsExtendedNoDefined,

        /// <summary>
        /// Block of the thermal printout (Printing.OutcomeBodyThermal) labelled Strings.WBCCount.
        /// </summary>
        DataReducedToLimits,

        /// <summary>
        /// Block of the thermal printout (Printing.OutcomeBodyThermal) labelled Strings.WBCCount.
        /// </summary>
        DataReducedToLimitsNoDefined,

        /// <summary>
        /// Parameter of the printout of Printing.OutcomeBodyGrid labelled Strings.EO_UPPERCASE.
        /// </summary>
        EO,

        /// <summary>
        /// Row of the printout of Printing.OutcomeBody, its label a hidden value.
        /// </summary>
        EXAngle,

        /// <summary>
        /// Row of the printout of Printing.OutcomeBody, its label a hidden value.
        /// </summary>
        EXFluo,

        /// <summary>
        /// Row of the printout of Printing.OutcomeBody, its label a hidden value.
        /// </summary>
        EXPrimary,

        /// <summary>
        /// Row of the PDF printout (PDF.Format2Layout) labelled Strings.Eos.
        /// </summary>
        Eos,

        /// <summary>
        /// Row of the PDF printout (PDF.Format2Layout) labelled Strings.EosAtypical.
        /// </summary>
        Eos_atypical,

        /// <summary>
        /// Parameter of the printout of Printing.OutcomeBodyGrid labelled Strings.IMM_GRAN_UPPERCASE.
        /// </summary>
        IMMGRAN,

        /// <summary>
        /// Row of the PDF printout (PDF.Format2Layout) labelled Strings.Ig.
        /// </summary>
        Ig,

        /// <summary>
        /// Row of the printout of Printing.OutcomeBody, its label a hidden value.
        /// </summary>
        Imped,

        /// <summary>
        /// Parameter of the printout of Printing.OutcomeBodyGrid labelled Strings.LYMPH_UPPERCASE.
        /// </summary>
        LYMPH,

        /// <summary>
        /// Row of the PDF printout (PDF.Format2Layout) labelled Strings.Lym.
        /// </summary>
        Lym,

        /// <summary>
        /// Parameter of the printout of Printing.OutcomeBodyGrid labelled Strings.MONO_UPPERCASE.
        /// </summary>
        MONO,

        /// <summary>
        /// Row of the PDF printout (PDF.Format2Layout) labelled Strings.Mon.
        /// </summary>
        Mon,

        /// <summary>
        /// Parameter of the printout of Printing.OutcomeBodyGrid labelled Strings.NEUT_UPPERCASE.
        /// </summary>
        NEUT,

        /// <summary>
        /// Row of the PDF printout (PDF.Format2Layout) labelled Strings.Neu.
        /// </summary>
        Neu,

        /// <summary>
        /// Row of the printout of Printing.OutcomeBody, its label a hidden value.
        /// </summary>
        None,

        /// <summary>
        /// Row of the PDF printout (PDF.Format2Layout) labelled Strings.Nrbc.
        /// </summary>
        Nrbc,

        /// <summary>
        /// Row of the printout of Printing.OutcomeBody, its label a hidden value.
        /// </summary>
        Opacity,

        /// <summary>
        /// Row of the printout of Printing.OutcomeBody, its label a hidden value.
        /// </summary>
        Percent,

        /// <summary>
        /// Row of the tester PDF printout (PDF.DefaultLayout) labelled Strings.Id_TesterPrepReagBeadDur.
        /// </summary>
        PreparedReagentBeadsDuration,

        /// <summary>
        /// Row of the tester PDF printout (PDF.DefaultLayout) labelled Strings.Id_TesterPrepReagDur.
        /// </summary>
        PreparedReagentDuration,

        /// <summary>
        /// Row of the printout of Printing.OutcomeBody, its label a hidden value.
        /// </summary>
        Relative,

        /// <summary>
        /// Row of the tester PDF printout (PDF.DefaultLayout) labelled Strings.Id_TesterRelease1.
        /// </summary>
        Release1,

        /// <summary>
        /// Row of the tester PDF printout (PDF.DefaultLayout) labelled Strings.Id_TesterRelease2.
        /// </summary>
        Release2,

        /// <summary>
        /// Row of the tester PDF printout (PDF.DefaultLayout) labelled Strings.Id_TesterRelease3.
        /// </summary>
        Release3,

        /// <summary>
        /// Row of the tester PDF printout (PDF.DefaultLayout) labelled Strings.Id_TesterRelease4.
        /// </summary>
        Release4,

        /// <summary>
        /// Row of the tester PDF printout (PDF.DefaultLayout) labelled Strings.Id_TesterReleaseSlimC1h.
        /// </summary>
        ReleaseSlimCh1,

        /// <summary>
        /// Row of the tester PDF printout (PDF.DefaultLayout) labelled Strings.Id_TesterReleaseSlimC2h.
        /// </summary>
        ReleaseSlimCh2,

        /// <summary>
        /// Row of the tester PDF printout (PDF.DefaultLayout) labelled Strings.Id_TesterReleaseSlimC3h.
        /// </summary>
        ReleaseSlimCh3,

        /// <summary>
        /// Row of the tester PDF printout (PDF.DefaultLayout) labelled Strings.Id_TesterReleaseSlimC4h.
        /// </summary>
        ReleaseSlimCh4,

        /// <summary>
        /// Row of the printout of Printing.OutcomeBody, its label a hidden value.
        /// </summary>
        Volume,

        /// <summary>
        /// Block of the thermal printout (Printing.OutcomeBodyThermal) labelled Strings.WBCCount.
        /// </summary>
        WBCCountWithLatexDefined,

        /// <summary>
        /// Block of the thermal printout (Printing.OutcomeBodyThermal) labelled Strings.WBCCount.
        /// </summary>
        WBCCountWithLatexExtended,

        /// <summary>
        /// Block of the thermal printout (Printing.OutcomeBodyThermal) labelled Strings.WBCCount.
        /// </summary>
        WBCCountWithLatexExtendedNoDefined,

        /// <summary>
        /// Block of the thermal printout (Printing.OutcomeBodyThermal) labelled Strings.WBCCount.
        /// </summary>
        WBCCountWithLatexNotDefined,

        /// <summary>
        /// Block of the thermal printout (Printing.OutcomeBodyThermal) labelled Strings.WBCCount.
        /// </summary>
        WBCCountWithoutLatex,

        /// <summary>
        /// Block of the thermal printout (Printing.OutcomeBodyThermal) labelled Strings.WBCCount.
        /// </summary>
        WBCCountWithoutLatexExtended,

        /// <summary>
        /// Section of the PDF printout (PDF.Format1Layout), its label a hidden value.
        /// </summary>
        WBC_ATYPICAL_LYMPHO,

        /// <summary>
        /// Section of the PDF printout (PDF.Format1Layout), its label a hidden value.
        /// </summary>
        WBC_Atypicals,

        /// <summary>
        /// Section of the PDF printout (PDF.Format1Layout), its label a hidden value.
        /// </summary>
        WBC_BLAST_LYMPHO,

        /// <summary>
        /// Section of the PDF printout (PDF.Format1Layout), its label a hidden value.
        /// </summary>
        WBC_Blast,

        /// <summary>
        /// Section of the PDF printout (PDF.Format1Layout), its label a hidden value.
        /// </summary>
        WBC_Blood_Clots,

        /// <summary>
        /// Section of the PDF printout (PDF.Format1Layout), its label a hidden value.
        /// </summary>
        WBC_DC0,

        /// <summary>
        /// Section of the PDF printout (PDF.Format1Layout), its label a hidden value.
        /// </summary>
        WBC_DC1,

        /// <summary>
        /// Section of the PDF printout (PDF.Format1Layout), its label a hidden value.
        /// </summary>
        WBC_DC2,

        /// <summary>
        /// Section of the PDF printout (PDF.Format1Layout), its label a hidden value.
        /// </summary>
        WBC_LeftShift,

        /// <summary>
        /// Section of the PDF printout (PDF.Format1Layout), its label a hidden value.
        /// </summary>
        WBC_Lympholysed,

        /// <summary>
        /// Section of the PDF printout (PDF.Format1Layout), its label a hidden value.
        /// </summary>
        WBC_Normal,

        /// <summary>
        /// Parameter of the printout of Printing.OutcomeBodyGrid labelled Strings.XBL_DB_UPPERCASE.
        /// </summary>
        XBL,

        /// <summary>
        /// Parameter of the printout of Printing.OutcomeBodyGrid labelled Strings.XBM_DM_UPPERCASE.
        /// </summary>
        XBM,
    }

    /// <summary>
    /// 인쇄 항목들의 나열 양식 정의
    /// </summary>
    public enum PrintoutSchemasRBC
    {
        /// <summary>
        /// In this enum RBC to RDWcv match the ordinals in Parameters, 0 to 7.
        /// </summary>
        RBC = 0,

        HGB,

        MCV,

        HCT,

        MCH,

        MCHC,

        RDWsd,

        RDWcv,

        /// <summary>
        /// Row of the PDF printout (PDF.Format2Layout) labelled Strings.Counter.
        /// </summary>
        Counter,

        /// <summary>
        /// Row of the printout of Printing.OutcomeBody, its label a hidden value.
        /// </summary>
        EFA,

        /// <summary>
        /// Row of the printout of Printing.OutcomeBody, its label a hidden value.
        /// </summary>
        EFAA,

        /// <summary>
        /// Row of the PDF printout (PDF.Format2Layout) labelled Strings.Fragments.
        /// </summary>
        Fragments,

        /// <summary>
        /// Parameter of the printout of Printing.OutcomeBodyGrid labelled Strings.H_PLUS_C_UPPERCASE.
        /// </summary>
        HPLUSC,

        /// <summary>
        /// Parameter of the printout of Printing.OutcomeBodyGrid labelled Strings.MPV_UPPERCASE.
        /// </summary>
        MPV,

        /// <summary>
        /// Row of the printout of Printing.OutcomeBody, its label a hidden value.
        /// </summary>
        None,

        /// <summary>
        /// Block of the thermal printout (Printing.OutcomeBodyThermal) labelled Strings.RBCProbeV.
        /// </summary>
        RBCAbnormalProbe,

        /// <summary>
        /// Block of the thermal printout (Printing.OutcomeBodyThermal) labelled Strings.RBCCount.
        /// </summary>
        RBCCount,

        /// <summary>
        /// Row of the PDF printout (PDF.Format2Layout) labelled Strings.RBCElipticity.
        /// </summary>
        RBCElipticity,

        /// <summary>
        /// Block of the thermal printout (Printing.OutcomeBodyThermal) labelled Strings.RBCCount.
        /// </summary>
        RBCExtended,

        /// <summary>
        /// Block of the thermal printout (Printing.OutcomeBodyThermal) labelled Strings.RBCProbeV.
        /// </summary>
        RBCExtendedAbnormalProbe,

        /// <summary>
        /// Block of the thermal printout (Printing.OutcomeBodyThermal) labelled Strings.RBCProbeV.
        /// </summary>
        RBCExtendedProbe,

        /// <summary>
        /// Block of the thermal printout (Printing.OutcomeBodyThermal) labelled Strings.RBCCount.
        /// </summary>
        RBCExtendedWithoutHGB,

        /// <summary>
        /// Block of the thermal printout (Printing.OutcomeBodyThermal) labelled Strings.RBCProbeV.
        /// </summary>
        RBCExtendedWithoutHGBProbe,

        /// <summary>
        /// Row of the PDF printout (PDF.Format2Layout) labelled Strings.RBCInclusionFlag.
        /// </summary>
        RBCInclusionFlag,

        /// <summary>
        /// Row of the PDF printout (PDF.Format2Layout) labelled Strings.RBCInclusions.
        /// </summary>
        RBCInclusions,

        /// <summary>
        /// Row of the PDF printout (PDF.Format2Layout) labelled Strings.RBCMorph.
        /// </summary>
        RBCMorph,

        /// <summary>
        /// Block of the thermal printout (Printing.OutcomeBodyThermal) labelled Strings.RBCProbeV.
        /// </summary>
        RBCNormalProbe,

        /// <summary>
        /// Row of the PDF printout (PDF.Format2Layout) labelled Strings.RBCPolicilies.
        /// </summary>
        RBCPolicilies,

        /// <summary>
        /// Section of the PDF printout (PDF.Format1Layout), its label a hidden value.
        /// </summary>
        RBC_Clumped,

        /// <summary>
        /// Section of the PDF printout (PDF.Format1Layout), its label a hidden value.
        /// </summary>
        RBC_FewSchist,

        /// <summary>
        /// Section of the PDF printout (PDF.Format1Layout), its label a hidden value.
        /// </summary>
        RBC_MarkedAniso,

        /// <summary>
        /// Section of the PDF printout (PDF.Format1Layout), its label a hidden value.
        /// </summary>
        RBC_MarkedHypochromia,

        /// <summary>
        /// Section of the PDF printout (PDF.Format1Layout), its label a hidden value.
        /// </summary>
        RBC_MarkedMacro,

        /// <summary>
        /// Section of the PDF printout (PDF.Format1Layout), its label a hidden value.
        /// </summary>
        RBC_MarkedPoik,

        /// <summary>
        /// Section of the PDF printout (PDF.Format1Layout), its label a hidden value.
        /// </summary>
        RBC_Normal,

        /// <summary>
        /// Section of the PDF printout (PDF.Format1Layout), its label a hidden value.
        /// </summary>
        RBC_OccSchist,

        /// <summary>
        /// Row of the tester PDF printout (PDF.DefaultLayout) labelled Strings.Id_TesterRelease1.
        /// </summary>
        Release1,

        /// <summary>
        /// Row of the tester PDF printout (PDF.DefaultLayout) labelled Strings.Id_TesterRelease2.
        /// </summary>
        Release2,

        /// <summary>
        /// Row of the tester PDF printout (PDF.DefaultLayout) labelled Strings.Id_TesterRelease3.
        /// </summary>
        Release3,

        /// <summary>
        /// Row of the tester PDF printout (PDF.DefaultLayout) labelled Strings.Id_TesterRelease4.
        /// </summary>
        Release4,

        /// <summary>
        /// Row of the tester PDF printout (PDF.DefaultLayout) labelled Strings.Id_TesterReleaseC1h.
        /// </summary>
        ReleaseCh1,

        /// <summary>
        /// Row of the tester PDF printout (PDF.DefaultLayout) labelled Strings.Id_TesterReleaseC2h.
        /// </summary>
        ReleaseCh2,

        /// <summary>
        /// Row of the tester PDF printout (PDF.DefaultLayout) labelled Strings.Id_TesterReleaseC3h.
        /// </summary>
        ReleaseCh3,

        /// <summary>
        /// Row of the tester PDF printout (PDF.DefaultLayout) labelled Strings.Id_TesterReleaseC4h.
        /// </summary>
        ReleaseCh4,

        /// <summary>
        /// Row of the PDF printout (PDF.Format2Layout) labelled Strings.Reticulocytes.
        /// </summary>
        Reticulocytes,
    }

    /// <summary>
    /// 인쇄 항목들의 나열 양식 정의
    /// </summary>
    public enum PrintoutSchemasPLT
    {
        PLT = 0,

        MPV,

        PCT,

        /// <summary>
        /// PDWcv comes before PDWsd here, which is the reverse of their order in Parameters.
        /// </summary>
        PDWcv,

        PDWsd,

        PLCR,

        PLCC,

        /// <summary>
        /// Row of the PDF printout (PDF.Format2Layout) labelled Strings.ActivatedPlt.
        /// </summary>
        ActivatedPlt,

        /// <summary>
        /// Row of the PDF printout (PDF.Format2Layout) labelled Strings.ActivatedPltFraction.
        /// </summary>
        ActivatedPltFraction,

        /// <summary>
        /// Row of the PDF printout (PDF.Format2Layout) labelled Strings.PltBlasts.
        /// </summary>
        Blasts,

        /// <summary>
        /// Row of the PDF printout (PDF.Format2Layout) labelled Strings.LargeImGrCount.
        /// </summary>
        LargeImGrCount,

        /// <summary>
        /// Row of the PDF printout (PDF.Format2Layout) labelled Strings.LargeImGrFraction.
        /// </summary>
        LargeImGrFraction,

        /// <summary>
        /// Row of the printout of Printing.OutcomeBody, its label a hidden value.
        /// </summary>
        Mpv,

        /// <summary>
        /// Row of the printout of Printing.OutcomeBody, its label a hidden value.
        /// </summary>
        None,

        /// <summary>
        /// Parameter of the printout of Printing.OutcomeBodyGrid labelled Strings.PDW_UPPERCASE; Row of the
        /// printout of Printing.OutcomeBody, its label a hidden value.
        /// </summary>
        PDW,

        /// <summary>
        /// Block of the thermal printout (Printing.OutcomeBodyThermal) labelled Strings.PLTProbeD.
        /// </summary>
        PLTAbnormalProbe,

        /// <summary>
        /// Block of the thermal printout (Printing.OutcomeBodyThermal) labelled Strings.PLTCount.
        /// </summary>
        PLTCount,

        /// <summary>
        /// Block of the thermal printout (Printing.OutcomeBodyThermal) labelled Strings.PLTCount.
        /// </summary>
        PLTExtended,

        /// <summary>
        /// Block of the thermal printout (Printing.OutcomeBodyThermal) labelled Strings.PLTProbeD.
        /// </summary>
        PLTExtendedAbnormalProbe,

        /// <summary>
        /// Block of the thermal printout (Printing.OutcomeBodyThermal) labelled Strings.PLTProbeD.
        /// </summary>
        PLTExtendedProbe,

        /// <summary>
        /// Block of the thermal printout (Printing.OutcomeBodyThermal) labelled Strings.PLTCount.
        /// </summary>
        PLTExtendedWithoutMPV,

        /// <summary>
        /// Block of the thermal printout (Printing.OutcomeBodyThermal) labelled Strings.PLTProbeD.
        /// </summary>
        PLTNormalProbe,

        /// <summary>
        /// Section of the PDF printout (PDF.Format1Layout), its label a hidden value.
        /// </summary>
        PLT_Branched,

        /// <summary>
        /// Section of the PDF printout (PDF.Format1Layout), its label a hidden value.
        /// </summary>
        PLT_Clumped,

        /// <summary>
        /// Section of the PDF printout (PDF.Format1Layout), its label a hidden value.
        /// </summary>
        PLT_GiantPlt,

        /// <summary>
        /// Section of the PDF printout (PDF.Format1Layout), its label a hidden value.
        /// </summary>
        PLT_LargePlt,

        /// <summary>
        /// Section of the PDF printout (PDF.Format1Layout), its label a hidden value.
        /// </summary>
        PLT_NoPltEst,

        /// <summary>
        /// Section of the PDF printout (PDF.Format1Layout), its label a hidden value.
        /// </summary>
        PLT_Normal,

        /// <summary>
        /// Section of the PDF printout (PDF.Format1Layout), its label a hidden value.
        /// </summary>
        PLT_Schistocytes,

        /// <summary>
        /// Row of the printout of Printing.OutcomeBody, its label a hidden value.
        /// </summary>
        Pct,

        /// <summary>
        /// Row of the PDF printout (PDF.Format2Layout) labelled Strings.PltClumps.
        /// </summary>
        PltClumps,

        /// <summary>
        /// Row of the PDF printout (PDF.Format2Layout) labelled Strings.Plts.
        /// </summary>
        Plts,

        /// <summary>
        /// Row of the tester PDF printout (PDF.DefaultLayout) labelled Strings.Id_TesterRelease1.
        /// </summary>
        Release1,

        /// <summary>
        /// Row of the tester PDF printout (PDF.DefaultLayout) labelled Strings.Id_TesterRelease1A.
        /// </summary>
        Release1ADA,

        /// <summary>
        /// Row of the tester PDF printout (PDF.DefaultLayout) labelled Strings.Id_TesterRelease2.
        /// </summary>
        Release2,

        /// <summary>
        /// Row of the tester PDF printout (PDF.DefaultLayout) labelled Strings.Id_TesterRelease2A.
        /// </summary>
        Release2ADA,

        /// <summary>
        /// Row of the tester PDF printout (PDF.DefaultLayout) labelled Strings.Id_TesterRelease3.
        /// </summary>
        Release3,

        /// <summary>
        /// Row of the tester PDF printout (PDF.DefaultLayout) labelled Strings.Id_TesterRelease3A.
        /// </summary>
        Release3ADA,

        /// <summary>
        /// Row of the tester PDF printout (PDF.DefaultLayout) labelled Strings.Id_TesterRelease4.
        /// </summary>
        Release4,
    }

    /// <summary>
    /// GraphViewerControl의 Item 종류 목록
    /// </summary>
    public enum TableViewerControlItemTypes
    {
        Text,

        Graph,

        X_Axis,

        Y_Axis,
    }

    /// <summary>
    /// GraphViewerControl의 QC 결과 Highlight Mode
    /// </summary>
    public enum TableViewerControlQCHighlightModes
    {
        Manual,

        Base,
    }

    /// <summary>
    /// SuspandEvent의 Entry 상태
    /// </summary>
    public enum SuspandedEventEntryStatuses
    {
        Normal,

        Unaccepted,

        OverDate
    }

    /// <summary>
    /// SuspandEvent의 Entry Action
    /// </summary>
    public enum EnrtyActions
    {
        Add,

        Delete,

        Change
    }

    /// <summary>
    /// QCResultBoard에 표시되는 Count의 종류 목록
    /// </summary>
    public enum ControlResultBoardCountKinds
    {
        Abnormal,

        Unaccepted,

        OverDate,
    }

    /// <summary>
    /// 출력되는 Info.의 종류 목록
    /// </summary>
    public enum FormatInformations
    {
        /// <summary>
        /// Each value pairs a view (Result, Recycle or History) with an outcome kind. Result_AGING
        /// comes last at 12.
        /// </summary>
        [Translate(Strings.VALUE_RESULT_INFORMATION_SAMPLE)]
        Result_SAMPLE = 0,

        [Translate(Strings.VALUE_RESULT_INFORMATION_CALIB)]
        Result_CALIB,

        [Translate(Strings.VALUE_RESULT_INFORMATION_QC)]
        Result_QC,

        [Translate(Strings.VALUE_RESULT_INFORMATION_BLANK)]
        Result_BLANK,

        [Translate(Strings.VALUE_RECYCLEBIN_SAMPLE)]
        Recycle_SAMPLE,

        [Translate(Strings.VALUE_RECYCLEBIN_CALIB)]
        Recycle_CALIB,

        [Translate(Strings.VALUE_RECYCLEBIN_QC)]
        Recycle_QC,

        [Translate(Strings.VALUE_RECYCLEBIN_BLANK)]
        Recycle_BLANK,

        [Translate(Strings.VALUE_HISTORY_SAMPLE)]
        History_SAMPLE,

        [Translate(Strings.VALUE_HISTORY_CALIB)]
        History_CALIB,

        [Translate(Strings.VALUE_HISTORY_QC)]
        History_QC,

        [Translate(Strings.VALUE_HISTORY_BLANK)]
        History_BLANK,

        [Translate(Strings.VALUE_RESULT_INFORMATION_AGING)]
        Result_AGING
    }

    /// <summary>
    /// 결과의 판단 기준 종류 목록을 정의한다.
    /// </summary>
    public enum LimitEntryStatusKinds
    {
        /// <summary>
        /// Normal has no String code. The abnormal entries carry "A" and the fatal ones carry "F",
        /// and the SI and Conv sets are listed separately.
        /// </summary>
        Normal,

        [Translate(Strings.VALUE_FATAL)] [String("F")]
        Ab_SI_Lower_Fatal,

        [Translate(Strings.VALUE_ABNORMAL)] [String("A")]
        Ab_SI_Lower_Not_Fatal,

        [Translate(Strings.VALUE_ABNORMAL)] [String("A")]
        Ab_SI_Upper_Not_Fatal,

        [Translate(Strings.VALUE_FATAL)] [String("F")]
        Ab_SI_Upper_Fatal,

        [Translate(Strings.VALUE_FATAL)] [String("F")]
        Ab_Conv_Lower_Fatal,

        [Translate(Strings.VALUE_ABNORMAL)] [String("A")]
        Ab_Conv_Lower_Not_Fatal,

        [Translate(Strings.VALUE_ABNORMAL)] [String("A")]
        Ab_Conv_Upper_Not_Fatal,

        [Translate(Strings.VALUE_FATAL)] [String("F")]
        Ab_Conv_Upper_Fatal,
    }

    /// <summary>
    /// ExtraField에 대한 설명
    /// </summary>
    public enum ExtraFields
    {
        // Patient Info.
        [Translate(Strings.VALUE_PATIENT_HISTORY)]
        PatientHistory,

        [Translate(Strings.VALUE_MEDICAL_TREATMENT)]
        MedicalTreatment,

        [Translate(Strings.VALUE_SPECIMEN)]
        Specimen,

        // SampleInfo
        [Translate(Strings.VALUE_DISPOSITION)]
        Disposition,

        // Sample Operators
        [Translate(Strings.VALUE_DILUTION_RATE)]
        DilutionRate,

        [Translate(Strings.VALUE_DILUTENT_LOT_NO)]
        DilutentLotNo,

        [Translate(Strings.VALUE_LYSE_LOT_NO)]
        LyseLotNo,

        // QC
        [Translate(Strings.VALUE_QC_RULE)]
        QCRule,

        [Translate(Strings.VALUE_QC_NEXT_DATE)]
        QCNextDate,

        [Translate(Strings.VALUE_QC_OVER_DATE)]
        QCOverDate,

        // Measured Operator
        DilutionMode,
    }

    /// <summary>
    /// 단축키 등을 블록 설정하기 위한 종류 목록
    /// </summary>
    public enum RestrictInputControlKinds
    {
        Key,

        FunctionalKey,
    }

    /// <summary>
    /// 보여지는 년도의 종류 목록.
    /// </summary>
    public enum DisplayYears
    {
        Gregorian = 0,

        Japanese,
    }

    /// <summary>
    /// 단축키의 종류 목록.
    /// </summary>
    public enum Shortcuts
    {
        [Translate(Strings.VALUE_STANDBY)]
        None,

        [Translate(Strings.VALUE_MEASURE_OPEN)]
        SwitchOnOff,

        [Translate(Strings.VALUE_MEASURE_CLOSED)]
        StandBy, // == Enter

        [Translate(Strings.VALUE_PRINT)]
        MeasureClosed, // == LayoutA

        [Translate(Strings.VALUE_DILONLY)]
        Print, // == LayoutP

        [Translate(Strings.VALUE_MORE)]
        DilOnly, // == F1

        ShowRemainBlood, // == F2

        Close, // == Alt + F4

        [Translate(Strings.VALUE_SEND_RESULT)]
        SendResult,
    }

    /// <summary>
    /// 판단기준의 쌍을 만들어 주는 종류 목록.
    /// </summary>
    public enum RefRangePairing
    {
        /// <summary>
        /// R1 to R3 match the R1 to R3 column groups in ServerLimitSettingColumns.
        /// </summary>
        R1,

        R2,

        R3
    }

    /// <summary>
    /// 컬럼 정의 타입.
    /// </summary>
    public enum NetworkSettingColumns
    {
        Blank,
    }

    /// <summary>
    /// Cleaning이 진행되는 것을 정의한다. Cleaning의 목적에 따라 스텝의 예약, 중지, 시작, 스텝의 진행상황, 그리고 Error등의 이벤트가 발생한다.
    /// </summary>
    public enum PrimingStatus
    {
        /// <summary>
        /// Priming이 된 상태
        /// </summary>
        Primed = 0x0000,

        /// <summary>
        /// Priming이 안된 상태
        /// </summary>
        NotPrimed,

        /// <summary>
        /// Want to cancel the running tasks. To stop the executing tasks.
        /// </summary>
        CancelRequested,

        /// <summary>
        /// Waiting to run the task
        /// </summary>
        Waiting,

        /// <summary>
        /// Completed, Error and Exception follow Waiting, at 4, 5 and 6.
        /// </summary>
        Completed,

        Error,

        Exception,
    }

    /// <summary>
    /// The ordinals go up from User (0) to Factory (2), the same as in LogLevels.
    /// </summary>
    public enum SettingLevels
    {
        User,

        Service,

        Factory,

        /// <summary>
        /// The level a SettingAttribute gets when none is named; its number is not in the
        /// repository, so it follows Factory.
        /// </summary>
        Pod,

        /// <summary>
        /// The level GetSettingAttributeLevel gives a setting without a SettingAttribute; its
        /// number is not in the repository either, so it follows Pod.
        /// </summary>
        Unchangeable,

        /// <summary>
        /// Settings of this level keep the device's own value when a backup is restored (004's
        /// USB restore); its number is not in the repository, so it follows Unchangeable.
        /// </summary>
        Secret,
    }
}
