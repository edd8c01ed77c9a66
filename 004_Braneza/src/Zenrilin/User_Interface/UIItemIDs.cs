namespace Braneza.Zenrilin.User_Interface
{
    using Braneza.Thalia.Globalization;

    /// <summary>
    /// User-interface identifiers list.
    /// </summary>
    public enum UIItemIDs
    {
        #region The region for headers of the settings wizard
        /// <summary>
        /// Address: /MenuSupervision
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/MenuSupervision",
            Translation = Strings.Supervision)]
        SupervisionHeader,

        /// <summary>
        /// Address: /MenuSupervision
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/MenuSupervision",
            Translation = Strings.History)]
        SubmenuHistoryHeader,

        /// <summary>
        /// Address: /MenuSupervision
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/MenuSupervision",
            Translation = Strings.About)]
        SubmenuAboutHeader,

        /// <summary>
        /// Address: /MenuOptions
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/MenuOptions",
            Translation = Strings.Options)]
        OptionsHeader,

        /// <summary>
        /// Address: /MenuOptions
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/MenuOptions",
            Translation = Strings.Functionality)]
        SubmenuFunctionalityHeader,

        /// <summary>
        /// Address: /MenuOptions
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/MenuOptions",
            Translation = Strings.Exterior)]
        SubmenuExteriorHeader,

        /// <summary>
        /// Address: /MenuReagents
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/MenuReagents",
            Translation = Strings.Reagents)]
        ReagentsHeader,

        /// <summary>
        /// Address: /MenuReagents
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/MenuReagents",
            Translation = Strings.Pack)]
        SubmenuReagentPackHeader,

        /// <summary>
        /// Address: /MenuReagents
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/MenuReagents",
            Translation = Strings.Bulk)]
        SubmenuReagentBulkHeader,

        /// <summary>
        /// Address: /MenuManagement
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/MenuManagementCYSAFEN11",
            Translation = Strings.MaintenanceUpperCase)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/MenuManagement",
            Translation = Strings.Management)]
        ManagementHeader,

        /// <summary>
        /// Address: /MenuManagement
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/MenuManagement",
            Translation = Strings.MaintenanceUpperCase)]
        SubmenuMaintenanceHeader,

        /// <summary>
        /// Address: /MenuManagement
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/MenuManagement",
            Translation = Strings.Service)]
        SubmenuServiceHeader,

        /// <summary>
        /// Address: /MenuExecution
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/MenuExecutionCYSAFEN11",
            Translation = Strings.SamplingTitle)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/MenuExecution",
            Translation = Strings.Execution)]
        ExecutionHeader,

        /// <summary>
        /// Address: /MenuExecution
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/MenuExecution",
            Translation = Strings.SamplingTitle)]
        SubmenuSamplingHeader,

        /// <summary>
        /// Address: /MenuExecution
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/MenuExecution",
            Translation = Strings.Results)]
        SubmenuResultsHeader,

        /// <summary>
        /// Address: /MenuSettingsCYSAFEN11
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/MenuSettingsCYSAFEN11",
            Translation = Strings.Controls)]
        HeaderText,

        /// <summary>
        /// Address: /MenuResultsCYSAFEN11
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/MenuResultsCYSAFEN11",
            Translation = Strings.Results)]
        ResultsHeader,
        #endregion

        #region The region for generic headers / titles
        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Functionality",
            TranslationList = new[] 
                                  {
                                      Strings.ValueDateTime,
                                      Strings.Fax,
                                      Strings.Bottom,
                                      Strings.PrintoutFormat,
                                      Strings.Delete,
                                      Strings.QcWizard, 
                                      Strings.Profiles,
                                      Strings.LIS,
                                      Strings.PowerManagement
                                  },

            TranslationListSeparator = "$")]
        /// <summary>
        /// Address: Reagents/ReagentPack
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Reagents/ReagentPack",
            TranslationList = new[] 
                                  {
                                      Strings.Table,
                                      Strings.Chart
                                  },
            TranslationListSeparator = "$")]
        /// <summary>
        /// Address: Supervision/History
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Supervision/History",
            TranslationList = new[] 
                                  {
                                      Strings.Active,
                                      Strings.ShowAll
                                  },

            TranslationListSeparator = "$")]
        /// <summary>
        /// Address: WifiSetting
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/WifiSetting",
            TranslationList = new[] 
                                  {
                                      Strings.Wifi, 
                                      Strings.Rename
                                  },

            TranslationListSeparator = "$")]
        /// <summary>
        /// Address: Reagents/ReagentBulk
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Reagents/ReagentBulk",
            TranslationList = new[] 
                                  {
                                      Strings.Layout,
                                      Strings.BulkTable,
                                      Strings.BulkChart
                                  },
            TranslationListSeparator = "$")]
        /// <summary>
        /// Address: Exterior / Sound
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Exterior",
            TranslationList = new[] 
                                  {
                                      Strings.Off,
                                      Strings.On,
                                      Strings.Softkeys
                                  },
            TranslationListSeparator = "$")]
        /// <summary>
        /// Address: HoldItemsAbout/Product Information List
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Supervision/About",
            TranslationList = new[] 
                                  {
                                      Strings.ProductInformation, 
                                      Strings.Version, 
                                      Strings.AnalyzerConnections,
                                      Strings.UpdateVersion
                                  },
            TranslationListSeparator = "$")]
        /// <summary>
        /// Address: HoldItemsMaintMaintenance
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Management/Maintenance",
            TranslationList = new[] 
                                  {
                                      Strings.Allowance, 
                                      Strings.Reminder,  
                                      Strings.Maintenance
                                  },
            TranslationListSeparator = "$")]
        /// <summary>
        /// Address: HoldItemsHuSample class HoldItemsHuSample HoldItemsHuSampForce
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Sampling/HumanSampling",
            TranslationList = new[] 
                                  {
                                      Strings.Sampling, 
                                      Strings.SamplingTitle, 
                                      Strings.Predilution, 
                                      Strings.PredilutionHyphen
                                  },
            TranslationListSeparator = "$")]
        /// <summary>
        /// Address: /Execution/Sampling/Calibration
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Sampling/Calibration",
            TranslationList = new[] 
                                  {
                                      Strings.Sampling, 
                                      Strings.Calibrator, 
                                      Strings.Manual
                                  },
            TranslationListSeparator = "$")]
        /// <summary>
        /// Address: /Execution/Sampling
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Sampling",
            TranslationList = new[] 
                                  {
                                      Strings.Sampling, 
                                      Strings.UnitSampling, 
                                      Strings.UnitSampling
                                  },
            TranslationListSeparator = "$")]
        /// <summary>
        /// Address: /Execution/Sampling/FastBlank
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Sampling/FastBlank",
            TranslationList = new[] 
                                  {
                                      Strings.Sampling, 
                                      Strings.FastBlank
                                  },
            TranslationListSeparator = "$")]
        /// <summary>
        /// Address: /Execution/Results
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Results",
            TranslationList = new[] 
                                  {
                                      Strings.Sampling, 
                                      Strings.Column, 
                                      Strings.Row, 
                                      Strings.Comments,
                                      Strings.Technicals,
                                  },
            TranslationListSeparator = "$")]
        /// <summary>
        /// Address: /SettingWizard/TouchWizardListItem
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/SettingWizard/TouchWizardListItem",
            TranslationList = new[] 
                                  {
                                      Strings.PleaseSelect, 
                                      Strings.ItemSelected
                                  },
            TranslationListSeparator = "$")]
        /// <summary>
        /// Address: /Execution/Sampling/QC
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Sampling/QC",
            TranslationList = new[] 
                                  {
                                      Strings.Sampling, 
                                      Strings.LATEX,
                                      Strings.PreviousMeasurement,
                                      Strings.QCLower,
                                  },
            TranslationListSeparator = "$")]
        #endregion

        #region Fields for About-Menu
        /// <summary>
        /// Address: /Supervision/About
        /// </summary>
        slidingPanel,

        /// <summary>
        /// Address: /Supervision/About
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Supervision/About",
            Translation = Strings.ProductName)]
        AboutProductName,

        /// <summary>
        /// Address: /Supervision/About
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Supervision/About",
            Translation = Strings.ProductVersion)]
        AboutProductVersion,

        /// <summary>
        /// Address: /Supervision/About
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Supervision/About",
            Translation = Strings.SoftwareVersion)]
        AboutSoftwareVersion,

        /// <summary>
        /// Address: /Supervision/About
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Supervision/About",
            Translation = Strings.Manufacturer)]
        AboutManufacturer,

        /// <summary>
        /// Address: /Supervision/About
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Supervision/About",
            Translation = Strings.Distributor)]
        AboutDistributor,

        /// <summary>
        /// Address: /Supervision/About
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Supervision/About",
            Translation = Strings.ProductID)]
        AboutProductID,

        /// <summary>
        /// Address: /Supervision/About
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Supervision/About",
            Translation = Strings.SettingWizard)]
        AboutSettingWizard,

        /// <summary>
        /// Address: /Supervision/About
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/Supervision/About",
            Translation = Strings.Start)]
        ButtonSettingWizard,
        
        /// <summary>
        /// Address: /Supervision/About
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Supervision/About",
            Translation = Strings.CheckForUpdates)]
        ButtonVersionRefreshContent,

        /// <summary>
        /// Address: /Supervision/About
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Supervision/About",
            Translation = Strings.AvailableSWUpgrade)]
        AvailableSWUpgrade,

        /// <summary>
        /// Address: /Supervision/About
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Supervision/About",
            Translation = Strings.Internet)]
        InternetText,

        /// <summary>
        /// Address: /Supervision/About
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Supervision/About",
            Translation = Strings.FlashDisc)]
        FlashDiscText,

        /// <summary>
        /// Address: /Supervision/About
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Supervision/About",
            Translation = Strings.Diagnostics)]
        Diagnostics,

        /// <summary>
        /// Address: /Supervision/About
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Supervision/About",
            Translation = Strings.Internet)]
        InternetDiagnosticsText,

        /// <summary>
        /// Address: /Supervision/About
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Supervision/About",
            Translation = Strings.FlashDisc)]
        SaveDiagnosticsText,

        /// <summary>
        /// Address: /Supervision
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Supervision",
            Translation = Strings.History)]
        SupervisionSubMenuHistoryText,

        /// <summary>
        /// Address: /Supervision
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Supervision",
            Translation = Strings.About)]
        SupervisionSubMenuAboutText,

        /// <summary>
        /// Address: Options/Exterior/HoldItemsUnitWBC
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Exterior",
            TranslationList = new Strings[] 
                                  {
                                      Strings.Highs10Third,
                                      Strings.Gigal
                                  },
            TranslationListSeparator = "$")]
        RadioBoxUnitWBC,

        /// <summary>
        /// Address: Options/Exterior/HoldItemsUnitRBC
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Exterior",
            TranslationList = new Strings[] 
                                  {
                                      Strings.MillionParMuL,
                                      Strings.ThousandParMuL
                                  },
            TranslationListSeparator = "$")]
        RadioBoxUnitRBC,

        /// <summary>
        /// Address: Options/Exterior/HoldItemsUnitPLT
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Exterior",
            TranslationList = new Strings[] 
                                  {
                                      Strings.Highs10Third,
                                      Strings.Gigal
                                  },
            TranslationListSeparator = "$")]
        RadioBoxUnitPLT,

        /// <summary>
        /// Address: Options/Exterior/HoldItemsUnitHGB
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Exterior",
            TranslationList = new Strings[] 
                                  {
                                      Strings.gPerdl,
                                      Strings.gPerL,
                                      Strings.mmolPerl
                                  },
            TranslationListSeparator = "$")]
        RadioBoxUnitHGB,

        /// <summary>
        /// Address: Options/Exterior/HoldItemsUnitHCT
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Exterior",
            TranslationList = new Strings[] 
                                  {
                                      Strings.Percentage,
                                      Strings.Ratio
                                  },
            TranslationListSeparator = "$")]
        RadioBoxUnitHCT,

        /// <summary>
        /// Address: Options/Exterior/HoldItemsUnitPCT
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Exterior",
            TranslationList = new Strings[] 
                                  {
                                      Strings.Percentage,
                                      Strings.Ratio
                                  },
            TranslationListSeparator = "$")]
        RadioBoxUnitPCT,

        /// <summary>
        /// Address: Options/Exterior/HoldItemsLanguages
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Exterior",
            TranslationList = new Strings[] 
                                  {
                                      Strings.English,
                                      Strings.Deutsch,
                                      Strings.Francais,
                                      Strings.Custom_Language,
                                      Strings.CzechLanguage,
                                      Strings.DutchLanguage,
                                      Strings.ItalianLanguage,
                                      Strings.PolishLanguage,
                                      Strings.RussianLanguage,
                                      Strings.SpanishLanguage,
                                      Strings.TurkishLanguage,
                                      Strings.PortugueseLanguage,
                                      Strings.JapaneseLanguage,
                                      Strings.ChineseLanguage,
                                      Strings.AdditionalLanguage
                                  },
            TranslationListSeparator = "$")]
        RadioBoxLanguage,

        /// <summary>
        /// Address: /Options/Exterior/HoldItemsGeneric
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Exterior/HoldItemsGeneric",
            Translation = Strings.LoadWallpaper)]
        LoadCustomWallpaperContent,

        /// <summary>
        /// Address: /Options/Exterior/HoldItemsWallpaper
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Exterior",
            TranslationList = new Strings[] 
                                  {
                                      Strings.Custom,
                                      Strings.None,
                                      Strings.Image2
                                  },
            TranslationListSeparator = "$")]
        RadioBoxWallpaper,

        /// <summary>
        /// Address: /Options/Exterior/HoldItemsSound
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Exterior",
            TranslationList = new Strings[] 
                                  {
                                      Strings.Mute,
                                      Strings.Oops,
                                      Strings.USA
                                  },
            TranslationListSeparator = "$")]
        RadioBoxSound,

        /// <summary>
        /// Address: /Options/Exterior 
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.ContentText,
            Address = "/Options/Exterior", 
            Translation = Strings.UseAnimations)]
        UseAnimations_Exterior,

        /// <summary>
        /// Address: /Options/Exterior 
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.ContentText,
            Address = "/Options/Exterior", 
            Translation = Strings.UseStoryboard)]
        UseStoryboard_Exterior,

        /// <summary>
        /// Address: /Options/Exterior 
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Exterior",
            Translation = Strings.Wallpaper)]
        ExteriorWallpaper,

        /// <summary>
        /// Address: /Options/Exterior 
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Exterior",
            Translation = Strings.Sound)]
        ExteriorSound,

        /// <summary>
        /// Address: /Options/Exterior 
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Exterior",
            Translation = Strings.Language)]
        ExteriorLanguages,

        /// <summary>
        /// Address: /Options/Exterior 
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Exterior",
            Translation = Strings.UnitWhite)]
        ExteriorUnitWBC,

        /// <summary>
        /// Address: /Options/Exterior 
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Exterior",
            Translation = Strings.UnitRed)]
        ExteriorUnitRBC,

        /// <summary>
        /// Address: /Options/Exterior 
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Exterior",
            Translation = Strings.UnitPlatelet)]
        ExteriorUnitPLT,

        /// <summary>
        /// Address: /Options/Exterior 
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Exterior",
            Translation = Strings.UnitBloodHemo)]
        ExteriorUnitHGB,

        /// <summary>
        /// Address: /Options/Exterior 
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Exterior",
            Translation = Strings.UnitHematocrit)]
        ExteriorUnitHCT,

        /// <summary>
        /// Address: /Options/Exterior 
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Exterior",
            Translation = Strings.UnitPDW)]
        ExteriorUnitPCT,

        /// <summary>
        /// Address: Options/Functionality/PrintoutHeaderAlignment
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Functionality",
            TranslationList = new Strings[] 
                                  {
                                      Strings.Left, 
                                      Strings.Center, 
                                      Strings.Right
                                  },
            TranslationListSeparator = "$")]
        PrintoutHeaderAlignment,

        /// <summary>
        /// Address: Options/Functionality/RadioBoxQCParameters
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Functionality",
            TranslationList = new Strings[] 
                                  {
                                      Strings.BasicParameters, 
                                      Strings.All
                                  },
            TranslationListSeparator = "$")]
        RadioBoxQCParameters,

        /// <summary>
        /// Address: Options/Functionality/QCParameters
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Functionality",
            Translation = Strings.QCParameters)]
        QCParameters,

        /// <summary>
        /// Address: /Management/Service
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Management/Service",
            TranslationList = new Strings[] 
                                  {
                                      Strings.ActivateRinseAfterAllAnalyses, 
                                      Strings.ActivateRinseAfterFirstAnalysis, 
                                      Strings.Deactivate
                                  },
            TranslationListSeparator = "$")]
        RadioBoxAutoRinse,

        /// <summary>
        /// Address: /Management/Service
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Management/Service",
            TranslationList = new Strings[] 
                                  {
                                      Strings.NotActive, 
                                      Strings.OpenMode, 
                                      Strings.AutoStandby, 
                                      Strings.FullMode
                                  },
            TranslationListSeparator = "$")]
        RadioBoxAutoFastBlank,

        /// <summary>
        /// Address: /Management/Service
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Management/Service",
            TranslationList = new Strings[] 
                                  {
                                      Strings.Every100thRunStr, 
                                      Strings.Every500thRunStr, 
                                      Strings.Every1000thRunStr
                                  },
            TranslationListSeparator = "$")]
        RadioBoxClosedCleaningCount,

        /// <summary>
        /// Address: /Management/Service
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Management/Service",
            TranslationList = new Strings[] 
                                  {
                                      Strings.Always, 
                                      Strings.EveryRun, 
                                      Strings.EveryFifthRunStr
                                  },
            TranslationListSeparator = "$")]
        RadioBoxClosedCleaningFrequency,

        /// <summary>
        /// Address: /Management/Service
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Management/Service",
            TranslationList = new Strings[] 
                                  {
                                      Strings.Every8thRunStr, 
                                      Strings.Every24thRunStr, 
                                      Strings.Every200thRunStr
                                  },
            TranslationListSeparator = "$")]
        RadioBoxOpenCleaningCount,

        /// <summary>
        /// Address: /Management/Service
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Management/Service",
            TranslationList = new Strings[] 
                                  {
                                      Strings.AlwaysOpen, 
                                      Strings.EveryRunOpen, 
                                      Strings.EveryThirdRunStr
                                  },
            TranslationListSeparator = "$")]
        RadioBoxOpenCleaningFrequency,

        /// <summary>
        /// Address: /Management/Service
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Management/Service",
            TranslationList = new Strings[] 
                                  {
                                      Strings.Every5th, 
                                      Strings.Every30th, 
                                      Strings.Every100th, 
                                      Strings.Every500th
                                  },
            TranslationListSeparator = "$")]
        RadioBoxDiagnosticalFrequency,

        /// <summary>
        /// Address: Options/Functionality/DateTimeControl
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Functionality/DateTimeControl",
            Translation = Strings.Time)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/SettingWizard/DateWizard/DateTimeControl",
            Translation = Strings.Time)]
        DateTimeHeader,

        /// <summary>
        /// Address: Options/Functionality/DateTimeControl
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/SettingWizard/DateWizard/DateTimeControl",
            Translation = Strings.Ok)]
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/Options/Functionality/DateTimeControl",
            Translation = Strings.Ok)]
        [CyclopsIdentifier(Type = UIItemTypes.Button,
                            Address = "/EthernetSetting",
                            Translation = Strings.Apply)]
        DoneButton,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Functionality",
            Translation = Strings.Remote)]
        RemoteEmailAddressText,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Functionality",
            Translation = Strings.LocalAddress)]
        LocalEmailAddressText,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Functionality",
            Translation = Strings.LocalPassword)]
        LocalEmailPasswordText,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Functionality",
            Translation = Strings.Test)]
        TestEmailText,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/Options/Functionality",
            Translation = Strings.Send)]
        TestEmail,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Functionality",
            Translation = Strings.ResultsPrintout)]
        PrintoutHeader,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Functionality",
            Translation = Strings.ActiveSignature1)]
        PrintoutSignature1Name,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Functionality",
            Translation = Strings.ActiveSignature2)]
        PrintoutSignature2Name,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Functionality",
            Translation = Strings.TestHeaderAlignment)]
        PrintoutAlignmentHeader,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.ContentText,
            Address = "/Options/Functionality",
            Translation = Strings.AutoPrint)]
        UseAutoPrint_Functionality,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.ContentText,
            Address = "/Options/Functionality",
            Translation = Strings.AutoEmail)]
        UseAutoEmail_Functionality,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.ContentText,
            Address = "/Options/Functionality",
            Translation = Strings.AutoPDF)]
        UseAutoPDF_Functionality,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.ContentText,
            Address = "/Options/Functionality",
            Translation = Strings.PrintTechnicalData)]
        PrintTechnicalData,

        /// <summary>
        /// Address: Options/Functionality/Row1
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Functionality",
            Translation = Strings.FaxCommentsHeader)]
        Comment1,

        /// <summary>
        /// Address: Options/Functionality/Row2
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Functionality",
            Translation = Strings.PrintCommentsHeader)]
        Comment2,

        /// <summary>
        /// Address: Options/Functionality/Row3
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Functionality",
            Translation = Strings.InfoCommentsHeader)]
        Comment3,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Functionality",
            Translation = Strings.NameWBC)]
        NormalRangeRowWBC,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Functionality",
            Translation = Strings.Lymphocytes)]
        NormalRangeRowLYM,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Functionality",
            Translation = Strings.NameLymphocytes)]
        NormalRangeRowLYMP,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Functionality",
            Translation = Strings.Monocytes)]
        NormalRangeRowMON,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Functionality",
            Translation = Strings.NameMonocytes)]
        NormalRangeRowMONP,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Functionality",
            Translation = Strings.Neutrophils)]
        NormalRangeRowNEU,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Functionality",
            Translation = Strings.NameNeutrophils)]
        NormalRangeRowNEUP,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Functionality",
            Translation = Strings.Eosinophils)]
        NormalRangeRowEOS,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Functionality",
            Translation = Strings.NameEosinophils)]
        NormalRangeRowEOSP,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Functionality",
            Translation = Strings.Basophils)]
        NormalRangeRowBAS,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Functionality",
            Translation = Strings.NameBasophils)]
        NormalRangeRowBASP,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Functionality",
            Translation = Strings.NameRBC)]
        NormalRangeRowRBC,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Functionality",
            Translation = Strings.NameHemoglobin)]
        NormalRangeRowHGB,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Functionality",
            Translation = Strings.MCV)]
        NormalRangeRowMCV,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Functionality",
            Translation = Strings.NameHematocrit)]
        NormalRangeRowHCT,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Functionality",
            Translation = Strings.NameMCH)]
        NormalRangeRowMCH,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Functionality",
            Translation = Strings.NameMCHC)]
        NormalRangeRowMCHC,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Functionality",
            Translation = Strings.NameRDWsd)]
        NormalRangeRowRDWsd,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Functionality",
            Translation = Strings.NameRDWcv)]
        NormalRangeRowRDWcv,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Functionality",
            Translation = Strings.NamePlatelets)]
        NormalRangeRowPLT,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Functionality",
            Translation = Strings.NameMPV)]
        NormalRangeRowMPV,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Functionality",
            Translation = Strings.NamePCT)]
        NormalRangeRowPCT,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Functionality",
            Translation = Strings.NamePDWsd)]
        NormalRangeRowPDWsd,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Functionality",
            Translation = Strings.NamePDWcv)]
        NormalRangeRowPDWcv,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Functionality",
            Translation = Strings.NamePLCR)]
        NormalRangeRowPLCR,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Functionality",
            Translation = Strings.NamePLCC)]
        NormalRangeRowPLCC,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Functionality",
            Translation = Strings.Reset)]
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Sampling/QC",
            Translation = Strings.Reset)]
        ResetButtonContent,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Functionality",
            Translation = Strings.Accept)]
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Sampling/QC",
            Translation = Strings.Accept)]
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Results/CommentEditor",
            Translation = Strings.Accept)]
        AcceptButtonContent,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Functionality/HoldItemsTable",
            Translation = Strings.Save)]
        SaveProfileButtonContent,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Functionality/HoldItemsTable",
            Translation = Strings.LoadProfile)]
        LoadProfileButtonContent,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Functionality",
            Translation = Strings.HL7IP)]
        HL7IPText,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Functionality",
            Translation = Strings.HL7Port)]
        HL7PortText,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Functionality",
            Translation = Strings.HL7Timeout)]
        HL7TimeoutText,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.ContentText,
            Address = "/Options/Functionality",
            Translation = Strings.AutoLIS)]
        UseAutoLIS_Functionality,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.ContentText,
            Address = "/Options/Functionality",
            Translation = Strings.RepeatSID)]
        RepeatSID,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Functionality",
            Translation = Strings.RemoteManagementIP)]
        RemoteManagementIPText,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Functionality",
            Translation = Strings.UsedReagentLimit)]
        UsedReagentLimitText,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.ContentText,
            Address = "/Options/Functionality",
            Translation = Strings.KeepAliveHL7)]
        KeepAliveHL7,

        /// <summary>
        /// Address: /
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/",
            Translation = Strings.UsedReagentValue)]
        UsedReagentValueText,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Functionality/HoldItemsNetwork",
            TranslationList = new Strings[] 
                                  {
                                      Strings.Enabled, 
                                      Strings.Disabled
                                  },
            TranslationListSeparator = "$")]
        RadioBoxPrimaryNetworkRemoteAccess,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Functionality/HoldItemsNetwork",
            TranslationList = new Strings[] 
                                  {
                                      Strings.Enabled, 
                                      Strings.Disabled
                                  },
            TranslationListSeparator = "$")]
        RadioBoxPrimaryNetworkLIS,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Functionality/HoldItemsNetwork",
            TranslationList = new Strings[] 
                                  {
                                      Strings.Enabled, 
                                      Strings.Disabled
                                  },
            TranslationListSeparator = "$")]
        RadioBoxPrimaryNetworkEmail,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Functionality/HoldItemsNetwork",
            TranslationList = new Strings[] 
                                  {
                                      Strings.Enabled, 
                                      Strings.Disabled
                                  },
            TranslationListSeparator = "$")]
        RadioBoxPrimaryNetworkPrint,
        #endregion

        #region Fields for various Menu Items
        /// <summary>
        /// Address: /Options
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options",
            Translation = Strings.Exterior)]
        OptionsSubMenuExteriorText,

        /// <summary>
        /// Address: /Options
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options",
            Translation = Strings.Functionality)]
        OptionsSubMenuFunctionalityText,

        /// <summary>
        /// Address: /MenuGroups
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/MenuGroups",
            Translation = Strings.Functionality)]
        SubMenuFunctionalityText,

        /// <summary>
        /// Address: /MenuGroups
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/MenuGroups",
            Translation = Strings.Exterior)]
        SubMenuExteriorText,

        /// <summary>
       /// Address: /MenuGroups
       /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/MenuGroups",
            Translation = Strings.About)]
        SubMenuAboutText,

        /// <summary>
        /// Address: /MenuGroups
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/MenuGroups",
            Translation = Strings.History)]
        SubMenuHistoryText,

        /// <summary>
        /// Address: /MenuGroups
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/MenuGroups",
            Translation = Strings.Service)]
        SubMenuServiceText,

        /// <summary>
        /// Address: /
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/",
            Translation = Strings.StandardShortcuts)]
        StaticShortcuts,

        /// <summary>
        /// Address: /
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/",
            Translation = Strings.Help)]
        HelpButtonContent,

        /// <summary>
        /// Address: /
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/",
            Translation = Strings.Read)]
        ReadButtonContent,

        /// <summary>
        /// Address: /
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/",
            Translation = Strings.Load)]
        LoadButtonContent,

        /// <summary>
        /// Address: /
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/",
            Translation = Strings.Wash)]
        WashButtonContent,

        /// <summary>
        /// Address: /
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/",
            Translation = Strings.Shutdown)]
        ShutdownButtonContent,

        /// <summary>
        /// Address: /
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/",
            Translation = Strings.StandardReagents)]
        FluidicsShortcuts,

        /// <summary>
        /// Address: /
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/",
            Translation = Strings.DynamicAnalyzerStatus)]
        DynamicShortcuts,

        /// <summary>
        /// Address: /
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/",
            Translation = Strings.None)]
        DynamicItemsNone,

        /// <summary>
        /// Address: /EthernetSetting
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
                            Address = "/EthernetSetting",
                            Translation = Strings.Home)]
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/",
            Translation = Strings.Home)]
        [CyclopsIdentifier(Type = UIItemTypes.Header,
                            Address = "/WifiSetting",
                            Translation = Strings.Home)]
        HomeButtonContent,

        /// <summary>
        /// Address: /
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/",
            Translation = Strings.ServiceMode)]
        AdminModeButtonContent,

        /// <summary>
        /// Address: /
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/",
            Translation = Strings.ERStandBy)]
        ERModeButtonContent,

        /// <summary>
        /// Address: /Reagents
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Reagents",
            Translation = Strings.Bulk)]
        ReagentsSubMenuBulkText,

        /// <summary>
        /// Address: /Reagents
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Reagents",
            Translation = Strings.Pack)]
        ReagentsSubMenuPackText,

        /// <summary>
        /// Address: /Results/verticalScrollbar
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text, 
        Address = "/Execution/Results/verticalScrollbar",
            Translation = Strings.ResultList)]
        [CyclopsIdentifier(Type = UIItemTypes.Text, 
        Address = "/Supervision/History/verticalScrollbar", 
            Translation = Strings.ResultList)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
          Address = "/Execution/Results/verticalScrollbarDetails",
            Translation = Strings.ResultList)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
           Address = "/Reagents/ReagentPack/ChartScrollbar",
            Translation = Strings.ResultList)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
           Address = "/Reagents/ReagentBulk/verticalScrollbarList",
            Translation = Strings.ResultList)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
           Address = "/Reagents/ReagentBulk/ChartScrollbar",
            Translation = Strings.ResultList)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
          Address = "/Execution/Results/verticalScrollbarTechnicals",
            Translation = Strings.ResultList)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
          Address = "/Options/Functionality/verticalScrollbarProfiles",
            Translation = Strings.ResultList)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
          Address = "/Execution/Results/verticalScrollbarGroup",
            Translation = Strings.ResultList)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
          Address = "/Reagents/ReagentPack/verticalScrollbar",
            Translation = Strings.ResultList)]
        IndexerHeader,

        /// <summary>
        /// Address: /Reagents/ReagentBulk
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Reagents/ReagentBulk",
            Translation = Strings.ActiveSingleMultiple)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Reagents/ReagentPack",
            Translation = Strings.ActiveSingleMultiple)]
        ActivatedText,

        /// <summary>
        /// Address: /Reagents/ReagentBulk
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Reagents/ReagentPack",
            Translation = Strings.InstalledInChargingUnit)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Reagents/ReagentBulk",
            Translation = Strings.InstalledInChargingUnit)]
        InstalledText,

        /// <summary>
        /// Address: /Reagents/ReagentBulk
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Reagents/ReagentPack",
            Translation = Strings.ExpirationDate)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Reagents/ReagentBulk",
            Translation = Strings.ExpirationDate)]
        ExpiresText,

        /// <summary>
        /// Address: /Reagents/ReagentBulk
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Reagents/ReagentPack",
            Translation = Strings.LotNumber)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Reagents/ReagentBulk",
            Translation = Strings.LotNumber)]
        LOTText,

        /// <summary>
        /// Address: /Reagents/ReagentBulk
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Reagents/ReagentPack",
            Translation = Strings.Diluent)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Reagents/ReagentBulk",
            Translation = Strings.Diluent)]
        DetText,

        /// <summary>
        /// Address: /Reagents/ReagentBulk
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Reagents/ReagentPack",
            Translation = Strings.SystemRinse)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Reagents/ReagentBulk",
            Translation = Strings.SystemRinse)]
        SysText,

        /// <summary>
        /// Address: /Reagents/ReagentBulk
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Reagents/ReagentPack",
            Translation = Strings.Lysing)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Reagents/ReagentBulk",
            Translation = Strings.Lysing)]
        LysText,

        /// <summary>
        /// Address: /Reagents/ReagentBulk
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Reagents/ReagentPack",
            Translation = Strings.SingleSimplexChannels)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Reagents/ReagentBulk",
            Translation = Strings.SingleSimplexChannels)]
        SNText,

        /// <summary>
        /// Address: /Reagents/ReagentBulk
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Reagents/ReagentPack",
            Translation = Strings.OpenStability)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Reagents/ReagentBulk",
            Translation = Strings.OpenStability)]
        OpenStability,

        /// <summary>
        /// Address: /Reagents/ReagentBulk
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Reagents/ReagentPack",
            Translation = Strings.SamplesRun)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Reagents/ReagentBulk",
            Translation = Strings.SamplesRun)]
        SamplesRunText,

        /// <summary>
        /// Address: /HoldItemsReagSensors
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/HoldItemsReagSensors",
            Translation = Strings.Specimen)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Reagents/ReagentPack",
            Translation = Strings.Specimen)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Reagents/ReagentBulk",
            Translation = Strings.Specimen)]
        SpecimenText,

        /// <summary>
        /// Address: /Reagents/ReagentBulk
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Reagents/ReagentPack",
            Translation = Strings.FastBlankRuns)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Reagents/ReagentBulk",
            Translation = Strings.FastBlankRuns)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/HoldItemsReagSensors",
            Translation = Strings.FastBlankRuns)]
        FastBlankText,

        /// <summary>
        /// Address: /HoldItemsReagSensors
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/HoldItemsReagSensors",
            Translation = Strings.Calibration)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Reagents/ReagentPack",
            Translation = Strings.Calibration)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Reagents/ReagentBulk",
            Translation = Strings.Calibration)]
        CalibrationText,

        /// <summary>
        /// Address: /Reagents/ReagentBulk
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Reagents/ReagentBulk",
            Translation = Strings.QC)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/HoldItemsReagSensors",
            Translation = Strings.QC)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Reagents/ReagentPack",
            Translation = Strings.QC)]
        QCRunText,

        /// <summary>
        /// Address: /Reagents/ReagentBulk/HoldItemsBulkDetails
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Reagents/ReagentBulk/HoldItemsBulkDetails",
            Translation = Strings.Activate)]
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Reagents/ReagentPack/HoldItemsReagentPackDetails",
            Translation = Strings.Activate)]
        ActivateButtonContent,

        /// <summary>
        /// Address: /Execution/Results/HoldItemsTable
        /// Execution/Sampling/QC/HoldItemsQCSelect, HoldItemsRadarAndLine
        /// Execution/Sampling/HumanSampling/HoldItemsLISOrder
        /// Reagents/ReagentPack/HoldItemsReagentPackDetails, Reagents/ReagentBulk/HoldItemsBulkDetails
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header, Address = "/Execution/Results/HoldItemsTable", Translation = Strings.Clear)]
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Sampling/QC/HoldItemsQCSelect",
            Translation = Strings.Drop_All)]
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Sampling/QC/HoldItemsRadarAndLine",
            Translation = Strings.Drop_All)]
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Reagents/ReagentBulk/HoldItemsBulkDetails",
            Translation = Strings.Drop)]
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Sampling/HumanSampling/HoldItemsLISOrder",
            Translation = Strings.DropOrder)]
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Reagents/ReagentPack/HoldItemsReagentPackDetails",
            Translation = Strings.Drop)]
        DropButtonContent,

        /// <summary>
        /// Address: /Execution/Sampling/Type
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.GroupType, 
            Translation = Strings.WholeBlood, 
            Address = "/Execution/Sampling")]
        [CyclopsIdentifier(Type = UIItemTypes.GroupHeader, 
            Translation = Strings.Type, 
            Address = "/Execution/Sampling")]
        TypeItem_0,

        /// <summary>
        /// Address: /Execution/Sampling/Type
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.GroupType, 
            Translation = Strings.Capillary, 
            Address = "/Execution/Sampling")]
        [CyclopsIdentifier(Type = UIItemTypes.GroupHeader, 
            Translation = Strings.Type, 
            Address = "/Execution/Sampling")]
        TypeItem_1,

        /// <summary>
        /// Address: /Execution/Sampling/Type
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.GroupHeader, 
            Translation = Strings.Type, 
            Address = "/Execution/Sampling")]
        [CyclopsIdentifier(Type = UIItemTypes.GroupType, 
            Translation = Strings.Control, 
            Address = "/Execution/Sampling")]
        TypeItem_2,

        /// <summary>
        /// Address: /Execution/Sampling/Type
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.GroupHeader, 
            Translation = Strings.Type, 
            Address = "/Execution/Sampling")]
        [CyclopsIdentifier(Type = UIItemTypes.GroupType, 
            Translation = Strings.FastBlank, 
            Address = "/Execution/Sampling")]
        TypeItem_3,

        /// <summary>
        /// Address: /Execution/Sampling/Type
        /// </summary>
        TypeItem_4,

        /// <summary>
        /// Address: /Execution/Sampling/HumanSampling
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/HumanSampling",
            Translation = Strings.ValueSampleID)]
        SamplingSampleID,

        /// <summary>
        /// Address: /Execution/Sampling/HumanSampling
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/HumanSampling",
            Translation = Strings.AutoIncrement)]
        SamplingAutoIncrement,

        /// <summary>
        /// Address: /Execution/Sampling/QC, FastBlank, Calibration or HumanSampling
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Sampling/QC",
            Translation = Strings.ButtonMeasurement)]
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Sampling/FastBlank",
            Translation = Strings.ButtonMeasurement)]
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Sampling/Calibration",
            Translation = Strings.ButtonMeasurement)]
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Sampling/HumanSampling",
            Translation = Strings.ButtonMeasurement)]
        ButtonMeasurementContent,

        /// <summary>
        /// Address: /Execution/Sampling/HumanSampling
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
         Address = "/Execution/Sampling/HumanSampling",
            Translation = Strings.NormalRange)]
        SamplingNormalRange,

        /// <summary>
        /// Address: Execution/Sampling/QC/SamplingTipHandler
        /// Execution/Sampling/Calibration/CalibrationSamplingTipHandlerManual
        /// Execution/Sampling/HumanSampling/SamplingTipHandler
        /// Execution/Sampling/Calibration/SamplingTipHandler
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
           Address = "/Execution/Sampling/QC/SamplingTipHandler",
            Translation = Strings.Header)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
           Address = "/Execution/Sampling/Calibration/CalibrationSamplingTipHandlerManual",
            Translation = Strings.Header)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/HumanSampling/SamplingTipHandler",
            Translation = Strings.Header)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/Calibration/SamplingTipHandler",
            Translation = Strings.Header)]
        Header,

        /// <summary>
        /// Address: /Execution/Sampling/HumanSampling/SamplingTipHandler
        /// Execution/Sampling/Calibration/SamplingTipHandler
        /// Execution/Sampling/QC/SamplingTipHandler
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/HumanSampling/SamplingTipHandler",
            Translation = Strings.Mixing)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/QC/SamplingTipHandler",
            Translation = Strings.Mixing)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/Calibration/SamplingTipHandler",
            Translation = Strings.Mixing)]
        Mixing,

        /// <summary>
        /// Address: /Execution/Sampling/Calibration/
        /// /Execution/Sampling/HumanSampling,
        /// /Execution/Sampling/FastBlank/
        /// /Execution/Sampling/QC
        /// /Management/Maintenance/MaintenanceWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Sampling/Calibration",
            Translation = Strings.ButtonInit)]
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Sampling/HumanSampling",
            Translation = Strings.ButtonInit)]
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Sampling/QC",
            Translation = Strings.ButtonInit)]
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Sampling/FastBlank",
            Translation = Strings.ButtonInit)]
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Management/Maintenance/MaintenanceWizard",
            Translation = Strings.ButtonInit)]
        ButtonInitContent,

        /// <summary>
        /// /Execution/Sampling/HumanSampling
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/HumanSampling",
            Translation = Strings.InformationUnsuccessfulMessage)]
        UnsuccessfulMeasurementText,

        /// <summary>
        /// Address: Execution/Sampling/HumanSampling
        /// Execution/Sampling/FastBlank/LastResult
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
           Address = "/Execution/Sampling/HumanSampling",
            Translation = Strings.Reuse)]
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/Execution/Sampling/FastBlank/LastResult",
            Translation = Strings.Reuse)]
        ReuseSampleIDButton,

        /// <summary>
        /// Address: Execution/Sampling/HumanSampling/LastResult
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
         Address = "/Execution/Sampling/HumanSampling/LastResult",
            Translation = Strings.Reuse)]
        ReuseSampleIDButtonContent,

        /// <summary>
        /// Address: /Execution/Sampling/HumanSampling
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/HumanSampling",
            Translation = Strings.CurrentMeasurement)]
        CurrentMeasurementText,

        /// <summary>
        /// Address: Execution/Sampling/HumanSampling/LastResult
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/HumanSampling/LastResult",
            Translation = Strings.Last)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/QC/LastResult",
            Translation = Strings.Last)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/FastBlank/LastResult",
            Translation = Strings.Last)]

        LastResultText,

        /// <summary>
        /// Address: /Execution/Sampling/FastBlank/LastResult
        ///          Execution/Sampling/HumanSampling/LastResult
        ///          /Execution/Sampling/QC/LastResult
        ///          /Execution/Sampling/QC
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/HumanSampling/LastResult",
            Translation = Strings.NameWBC)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/QC/LastResult", 
            Translation = Strings.NameWBC)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/QC",
            Translation = Strings.NameWBC)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/FastBlank/LastResult",
            Translation = Strings.NameWBC)]
        WBCName,

        /// <summary>
        /// Address: /Execution/Sampling/FastBlank/LastResult
        ///          Execution/Sampling/HumanSampling/LastResult
        ///          /Execution/Sampling/QC/LastResult
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/FastBlank/LastResult",
            Translation = Strings.NameLymphocytes)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/QC/LastResult",
            Translation = Strings.NameLymphocytes)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/HumanSampling/LastResult",
            Translation = Strings.NameLymphocytes)]
        LYMPName,

        /// <summary>
        /// Address: /Execution/Sampling/FastBlank/LastResult
        ///          Execution/Sampling/HumanSampling/LastResult
        ///          /Execution/Sampling/QC/LastResult
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/FastBlank/LastResult",
            Translation = Strings.NameMonocytes)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/QC/LastResult",
            Translation = Strings.NameMonocytes)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/HumanSampling/LastResult",
            Translation = Strings.NameMonocytes)]
        MONPName,

        /// <summary>
        /// Address: /Execution/Sampling/FastBlank/LastResult
        ///          Execution/Sampling/HumanSampling/LastResult
        ///          /Execution/Sampling/QC/LastResult
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/HumanSampling/LastResult",
            Translation = Strings.NameNeutrophils)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/QC/LastResult",
            Translation = Strings.NameNeutrophils)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/FastBlank/LastResult",
            Translation = Strings.NameNeutrophils)]
        NEUPName,

        /// <summary>
        /// Address: /Execution/Sampling/FastBlank/LastResult
        ///          Execution/Sampling/HumanSampling/LastResult
        ///          /Execution/Sampling/QC/LastResult
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/QC/LastResult",
            Translation = Strings.NameEosinophils)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/HumanSampling/LastResult",
            Translation = Strings.NameEosinophils)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/FastBlank/LastResult",
            Translation = Strings.NameEosinophils)]
        EOSPName,

        /// <summary>
        /// Address: /Execution/Sampling/FastBlank/LastResult
        ///          Execution/Sampling/HumanSampling/LastResult
        ///          /Execution/Sampling/QC/LastResult
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/QC/LastResult",
            Translation = Strings.NameBasophils)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/HumanSampling/LastResult",
            Translation = Strings.NameBasophils)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/FastBlank/LastResult",
            Translation = Strings.NameBasophils)]
        BASPName,

        /// <summary>
        /// Address: /Execution/Sampling/FastBlank/LastResult
        ///          Execution/Sampling/HumanSampling/LastResult
        ///          /Execution/Sampling/QC/LastResult
        ///          /Execution/Sampling/QC/
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/FastBlank/LastResult",
            Translation = Strings.NameRBC)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/HumanSampling/LastResult",
            Translation = Strings.NameRBC)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/QC/LastResult",
            Translation = Strings.NameRBC)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/QC",
            Translation = Strings.NameRBC)]
        RBCName,

        /// <summary>
        /// Address: /Execution/Sampling/FastBlank/LastResult
        ///          Execution/Sampling/HumanSampling/LastResult,
        ///          /Execution/Sampling/QC/LastResult
        ///          /Execution/Sampling/QC/
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/FastBlank/LastResult",
            Translation = Strings.NameHemoglobin)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/HumanSampling/LastResult",
            Translation = Strings.NameHemoglobin)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/QC/LastResult",
            Translation = Strings.NameHemoglobin)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/QC",
            Translation = Strings.NameHemoglobin)]
        HGBName,

        /// <summary>
        /// Address: /Execution/Sampling/FastBlank/LastResult
        ///          Execution/Sampling/HumanSampling/LastResult
        ///          /Execution/Sampling/QC/LastResult
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/FastBlank/LastResult",
            Translation = Strings.MCV)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/HumanSampling/LastResult",
            Translation = Strings.MCV)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/QC",
            Translation = Strings.MCV)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/QC/LastResult",
            Translation = Strings.MCV)]
        MCVName,

        /// <summary>
        /// Address: /Execution/Sampling/FastBlank/LastResult
        ///          Execution/Sampling/HumanSampling/LastResult
        ///          /Execution/Sampling/QC/LastResult
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/FastBlank/LastResult",
            Translation = Strings.NameHematocrit)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/HumanSampling/LastResult",
             Translation = Strings.NameHematocrit)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/QC/LastResult",
             Translation = Strings.NameHematocrit)]
        HCTName,

        /// <summary>
        /// Address: /Execution/Sampling/FastBlank/LastResult
        ///          Execution/Sampling/HumanSampling/LastResult
        ///          /Execution/Sampling/QC/LastResult
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/FastBlank/LastResult",
             Translation = Strings.NamePlatelets)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/QC/LastResult",
             Translation = Strings.NamePlatelets)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/QC",
             Translation = Strings.NamePlatelets)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/HumanSampling/LastResult",
             Translation = Strings.NamePlatelets)]
        PLTName,

        /// <summary>
        /// Address: /Execution/Sampling/FastBlank/LastResult
        ///          Execution/Sampling/HumanSampling/LastResult
        ///          /Execution/Sampling/QC/LastResult
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/HumanSampling/LastResult",
             Translation = Strings.NameMPV)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/QC/LastResult",
             Translation = Strings.NameMPV)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/FastBlank/LastResult",
             Translation = Strings.NameMPV)]
        MPVName,

        /// <summary>
        /// Address: /Execution/Sampling/FastBlank/LastResult/RBCHisto
        ///          Execution/Sampling/HumanSampling/LastResult/RBCHisto
        ///          /Execution/Sampling/QC/LastResult/RBCHisto
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/FastBlank/LastResult/RBCHisto",
            Translation = Strings.RBCFemtoliter)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/HumanSampling/LastResult/RBCHisto",
            Translation = Strings.RBCFemtoliter)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/QC/LastResult/RBCHisto",
            Translation = Strings.RBCFemtoliter)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/HumanSampling/LastResult/RBCHistoZoom",
            Translation = Strings.RBCFemtoliter)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/QC/LastResult/RBCHistoZoom",
            Translation = Strings.RBCFemtoliter)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/FastBlank/LastResult/RBCHistoZoom",
            Translation = Strings.RBCFemtoliter)]
        Unit,

        /// <summary>
        /// Address: /Execution/Sampling/Calibration
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Sampling/Calibration",
            Translation = Strings.NameWBC)]
        CalibrationFactorWBC,

        /// <summary>
        /// Address: /Execution/Sampling/Calibration
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Sampling/Calibration",
            Translation = Strings.NameRBC)]
        CalibrationFactorRBC,

        /// <summary>
        /// Address: /Execution/Sampling/Calibration
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Sampling/Calibration",
            Translation = Strings.NameHemoglobin)]
        CalibrationFactorHGB,

        /// <summary>
        /// Address: /Execution/Sampling/Calibration
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Sampling/Calibration",
            Translation = Strings.MCV)]
        CalibrationFactorMCV,

        /// <summary>
        /// Address: /Execution/Sampling/Calibration
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Sampling/Calibration",
            Translation = Strings.NameRDWcv)]
        CalibrationFactorRDW,

        /// <summary>
        /// Address: /Execution/Sampling/Calibration
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Sampling/Calibration",
            Translation = Strings.NamePlatelets)]
        CalibrationFactorPLT,

        /// <summary>
        /// Address: /Execution/Sampling/Calibration
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Sampling/Calibration",
            Translation = Strings.NameMPV)]
        CalibrationFactorMPV,

        /// <summary>
        /// Address: /Execution/Sampling/Calibration
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/Calibration",
            Translation = Strings.ManualMode)]
        CalibrationManualMode,

        /// <summary>
        /// Address: /Execution/Sampling/Calibration
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/Calibration",
            Translation = Strings.ModeSelect)]
        CalibrationModeText,

        /// <summary>
        /// Address: Execution/Sampling/Calibration
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Sampling/Calibration",
            Translation = Strings.Reset)]
        ButtonResetManualContent,

        /// <summary>
        /// Address: Execution/Sampling/Calibration
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Sampling/Calibration",
            Translation = Strings.Accept)]
        ButtonAcceptManualContent,

        /// <summary>
        /// Address: /Execution/Sampling/QC
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/QC",
            Translation = Strings.LotNumber)]
        TBLot,

        /// <summary>
        /// Address: /Execution/Sampling/QC
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/QC",
            Translation = Strings.ExpirationDate)]
        TBExpDate,

        /// <summary>
        /// Address: /Execution/Sampling/QC
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Sampling/QC",
            Translation = Strings.NameWBC)]
        QCTargetRowWBC,

        /// <summary>
        /// Address: /Execution/Sampling/QC
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Sampling/QC",
            Translation = Strings.NameLymphocytes)]
        QCTargetRowLYMP,

        /// <summary>
        /// Address: /Execution/Sampling/QC
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Sampling/QC",
            Translation = Strings.NameMonocytes)]
        QCTargetRowMONP,

        /// <summary>
        /// Address: /Execution/Sampling/QC
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Sampling/QC",
            Translation = Strings.NameNeutrophils)]
        QCTargetRowNEUP,

        /// <summary>
        /// Address: /Execution/Sampling/QC
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Sampling/QC",
            Translation = Strings.NameEosinophils)]
        QCTargetRowEOSP,

        /// <summary>
        /// Address: /Execution/Sampling/QC
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Sampling/QC",
            Translation = Strings.NameBasophils)]
        QCTargetRowBASP,

        /// <summary>
        /// Address: /Execution/Sampling/QC
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Sampling/QC",
            Translation = Strings.NameRBC)]
        QCTargetRowRBC,

        /// <summary>
        /// Address: /Execution/Sampling/QC
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Sampling/QC",
            Translation = Strings.NameHemoglobin)]
        QCTargetRowHGB,

        /// <summary>
        /// Address: /Execution/Sampling/QC
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Sampling/QC",
            Translation = Strings.MCV)]
        QCTargetRowMCV,

        /// <summary>
        /// Address: /Execution/Sampling/QC
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Sampling/QC",
            Translation = Strings.NamePlatelets)]
        QCTargetRowPLT,

        /// <summary>
        /// Address: /Execution/Sampling/QC
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Sampling/QC",
            Translation = Strings.NameMPV)]
        QCTargetRowMPV,

        /// <summary>
        /// Address: /Execution/Sampling/QC
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/QC",
            Translation = Strings.Target)]
        TBTarget,

        /// <summary>
        /// Address: /Execution/Sampling/QC
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/QC",
            Translation = Strings.Delta)]
        TBDelta,

        /// <summary>
        /// Address: /Execution/Sampling/QC
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/QC",
            Translation = Strings.LotNumber)]
        TBAddNewLot,

        /// <summary>
        /// Address: /Execution/Sampling/QC
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/QC",
            Translation = Strings.LotNumber)]
        LotTitle2,

        /// <summary>
        /// Address: /Execution/Sampling/QC
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/QC",
            Translation = Strings.RunsTitle)]
        MeasCountTitle,

        /// <summary>
        /// Address: /Execution/Sampling/QC
        ///          /ProgressViewer
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.ContentText,
            Address = "/Execution/Sampling/QC",
            Translation = Strings.Open)]
        [CyclopsIdentifier(Type = UIItemTypes.ContentText,
            Address = "/ProgressViewer",
            Translation = Strings.ProgressViewerCheckbox)]
        CheckboxShowOpen,

        /// <summary>
        /// Address: /Execution/Sampling/QC
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.ContentText,
            Address = "/Execution/Sampling/QC",
            Translation = Strings.Closed)]
        CheckboxShowClosed,

        /// <summary>
        /// Address: /Execution/Sampling/QC/HoldItemsRadarAndLine
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Sampling/QC/HoldItemsRadarAndLine",
            Translation = Strings.DropRun)]
        DropButtonContentRadarAndLine,

        /// <summary>
        /// Address: /Execution/Sampling/QC/HoldItemsRadarAndLine
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Sampling/QC/HoldItemsRadarAndLine",
            Translation = Strings.RunFlagged)]
        DropFlaggedButtonContentRadarAndLine,
        #endregion

        #region The group texts of main menu
        /// <summary>
        /// Address: /Management
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Management",
            Translation = Strings.MaintenanceUpperCase)]
        ManagementSubMenuMaintenanceText,

        /// <summary>
        /// Address: /Management
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Management",
            Translation = Strings.Service)]
        ManagementSubMenuServiceText,

        /// <summary>
        /// Address: /Execution
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution",
            Translation = Strings.Results)]
        ExecutionSubMenuResultsText,

        /// <summary>
        /// Address: /Execution
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution",
            Translation = Strings.SamplingTitle)]
        ExecutionSubMenuSamplingText,
        #endregion
        
        #region The group texts of Results
        /// <summary>
        /// Address: /Execution/Results
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/GroupItem_3",
            Translation = Strings.StringDate)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/GroupItem_8",
            Translation = Strings.StringDate)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/GroupItem_2",
            Translation = Strings.StringDate)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/GroupItem_0",
            Translation = Strings.StringDate)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/GroupItem_7",
            Translation = Strings.StringDate)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/GroupItem_6",
            Translation = Strings.StringDate)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/GroupItem_5",
            Translation = Strings.StringDate)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/GroupItem_1",
            Translation = Strings.StringDate)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/GroupItem_4",
            Translation = Strings.StringDate)]
        GroupDate,

        /// <summary>
        /// Address: /Execution/Results
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/GroupItem_7",
            Translation = Strings.StringUnit)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/GroupItem_2",
            Translation = Strings.StringUnit)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/GroupItem_3",
            Translation = Strings.StringUnit)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/GroupItem_8",
            Translation = Strings.StringUnit)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/GroupItem_1",
            Translation = Strings.StringUnit)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/GroupItem_5",
            Translation = Strings.StringUnit)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/GroupItem_0",
            Translation = Strings.StringUnit)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/GroupItem_4",
            Translation = Strings.StringUnit)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/GroupItem_6",
            Translation = Strings.StringUnit)]
        GroupUnit,

        /// <summary>
        /// Address: /Execution/Results
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results",
            Translation = Strings.NameWBC)]
        InfoHeaderLeft,

        /// <summary>
        /// Address: /Execution/Results
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results",
            Translation = Strings.NameRBC)]
        InfoHeaderMiddle,

        /// <summary>
        /// Address: /Execution/Results
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results",
            Translation = Strings.NameHemoglobin)]
        InfoHeaderMiddle2,

        /// <summary>
        /// Address: /Execution/Results
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results",
            Translation = Strings.NamePlatelets)]
        InfoHeaderRight,

        /// <summary>
        /// Address: /Execution/Results
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Results",
            Translation = Strings.RBCLongTitel)]
        RBCProbeV,

        /// <summary>
        /// Address: /Execution/Results
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Results",
            Translation = Strings.HGBGreenTitle)]
        HGBGreen,

        /// <summary>
        /// Address: /Execution/Results
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Results",
            Translation = Strings.HGBGreenBaseTitel)]
        HGBGreenBase,

        /// <summary>
        /// Address: /Execution/Results
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Results",
            Translation = Strings.HGBWithoutBlank)]
        HGBDetail,

        /// <summary>
        /// Address: /Execution/Results
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/HGBGreen",
            Translation = Strings.MinText)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/HGBDetail",
            Translation = Strings.MinText)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/RBCProbeV",
            Translation = Strings.MinText)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/WBCProbeV",
            Translation = Strings.MinText)]
        MinText,

        /// <summary>
        /// Address: /Execution/Results
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/WBCProbeV", Translation = Strings.MaxText)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/HGBGreen", Translation = Strings.MaxText)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/HGBDetail", Translation = Strings.MaxText)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/RBCProbeV", Translation = Strings.MaxText)]
        MaxText,

        /// <summary>
        /// Address: /Execution/Results
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/WBCProbeV",
            Translation = Strings.Mean)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/HGBGreen",
            Translation = Strings.Mean)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/HGBDetail",
            Translation = Strings.Mean)]
        [CyclopsIdentifier(Type = UIItemTypes.Text, 
            Address = "/Execution/Results/RBCProbeV", 
            Translation = Strings.Mean)]
        MeanText,

        /// <summary>
        /// Address: /Execution/Results/HoldItemsTable
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Results/HoldItemsTable",
            Translation = Strings.LIS)]
        LISButtonContent,

        /// <summary>
        /// Address: /Execution/Results/HoldItemsTable
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Results/HoldItemsTable",
            Translation = Strings.TSF)]
        TSFButtonContent,

        /// <summary>
        /// Address: /Execution/Results/HoldItemsTable
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Results/HoldItemsTable",
            Translation = Strings.PDF)]
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Sampling/QC/HoldItemsRadarAndLine",
            Translation = Strings.PDF)]
        PDFButtonContent,

        /// <summary>
        /// Address: /Execution/Results/HoldItemsTable
        /// Supervision/About/HoldItemsAbout
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Results/HoldItemsTable",
            Translation = Strings.Print)]
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Sampling/QC/HoldItemsRadarAndLine",
            Translation = Strings.Print)]
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Supervision/About/HoldItemsAbout",
            Translation = Strings.Print)]
        PrintButtonContent,

        /// <summary>
        /// Address: /Execution/Results/HoldItemsTable
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Results/HoldItemsTable",
            Translation = Strings.Fax)]
        EmailButtonContent,

        /// <summary>
        /// Address: /Execution/Results/HoldItemsTable
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Results/HoldItemsTable",
            Translation = Strings.Identical)]
        SameDayButtonContent,

        /// <summary>
        /// Address: /Execution/Results/HoldItemsTable
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Results/HoldItemsTable",
            Translation = Strings.Selection)]
        SelectionStartButtonContent,

        /// <summary>
        /// Address: /Execution/Results/HoldItemsTable
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Results/HoldItemsTable",
            Translation = Strings.Measurements)]
        CVButtonContent,

        /// <summary>
        /// Address: /Execution/Results/HoldItemsTable
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Results/HoldItemsTable",
            Translation = Strings.SameSampleID)]
        SameSampleIDButtonContent,

        /// <summary>
        /// Address: /Execution/Results/HoldItemsTable
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Results/HoldItemsTable",
            Translation = Strings.Raw)]
        RawButtonContent,

        /// <summary>
        /// Address: /Execution/Results/HoldItemsTable
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Results/HoldItemsTable",
            Translation = Strings.Calibrate)]
        CalibrateButtonContent,

        /// <summary>
        /// Address: /Execution/Results/HoldItemsTable
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Results/HoldItemsTable",
            Translation = Strings.CalculateOptAmp)]
        CalculateOptAmpContent,

        /// <summary>
        /// Address: /Execution/Results/HoldItemsTable
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Results/HoldItemsTable",
            Translation = Strings.ShowHideGrid)]
        JumpButtonContent,

        /// <summary>
        /// Address: /Execution/Results/HoldItemsTable
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Results/HoldItemsTable",
            Translation = Strings.CalculateImpAmp)]
        CalculateImpAmpContent,

        /// <summary>
        /// Address: /Execution/Results/HoldItemsTable
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/HoldItemsTable",
            Translation = Strings.EmailPropertiesHeader)]
        EmailProperties,

        /// <summary>
        /// Address: /Execution/Results/HoldItemsTable
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/HoldItemsTable",
            Translation = Strings.DestinationHeader)]
        ToEmailAddressText,

        /// <summary>
        /// Address: /Execution/Results/HoldItemsTable
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/HoldItemsTable",
            Translation = Strings.CcEmailHeader)]
        CcEmailAddressText,

        /// <summary>
        /// Address: /Execution/Results
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results",
            Translation = Strings.ResultsOf)]
        ResultsOf,

        /// <summary>
        /// Address: /Execution/Results/ResultsDataHeader
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results",
            Translation = Strings.ValueSampleID)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/ResultsDataHeader",
            Translation = Strings.ValueSampleID)]
        DataHeaderSampleID,

        /// <summary>
        /// Address: /Execution/Results/ResultsDataHeader
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results",
            Translation = Strings.ValueDateTime)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/ResultsDataHeader",
            Translation = Strings.ValueDateTime)]
        DataHeaderDateTime,

        /// <summary>
        /// Address: /Execution/Results/ResultsDataHeader
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/ResultsDataHeader",
            Translation = Strings.Type)]
        DataHeaderType,

        /// <summary>
        /// Address: /Execution/Results/ResultsDataHeader
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/ResultsDataHeader",
            Translation = Strings.ValueFlags)]
        DataHeaderFlags,

        /// <summary>
        /// Address: /Execution/Results/ResultsDataHeader
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/ResultsDataHeader",
            Translation = Strings.NormalRange)]
        ProfileTitle,

        /// <summary>
        /// Address: /Execution/Results/ResultsWBCSection5part
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/ResultsWBCSection5part",
            Translation = Strings.NameWBC)]
        WBC_Name,

        /// <summary>
        /// Address: /Execution/Results/ResultsWBCSection5part
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/ResultsWBCSection5part",
            Translation = Strings.Lymphocytes)]
        LYM_abs_Name,

        /// <summary>
        /// Address: /Execution/Results/ResultsWBCSection5part
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/ResultsWBCSection5part",
            Translation = Strings.Monocytes)]
        MON_abs_Name,

        /// <summary>
        /// Address: /Execution/Results/ResultsWBCSection5part
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/ResultsWBCSection5part",
            Translation = Strings.Neutrophils)]
        NEU_abs_Name,

        /// <summary>
        /// Address: /Execution/Results/ResultsWBCSection5part
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/ResultsWBCSection5part",
            Translation = Strings.Eosinophils)]
        EOS_abs_Name,

        /// <summary>
        /// Address: /Execution/Results/ResultsWBCSection5part
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/ResultsWBCSection5part",
            Translation = Strings.Basophils)]
        BAS_abs_Name,

        /// <summary>
        /// Address: /Execution/Results/ResultsWBCSection5part
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/ResultsWBCSection5part",
            Translation = Strings.Information)]
        WBCSectionInformation,

        /// <summary>
        /// Address: /Execution/Results/ResultsRBCSection
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/ResultsRBCSection",
            Translation = Strings.NameRBC)]
        RBC_Name,

        /// <summary>
        /// Address: /Execution/Results/ResultsRBCSection
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/ResultsRBCSection",
            Translation = Strings.NameHemoglobin)]
        HGB_Name,

        /// <summary>
        /// Address: /Execution/Results/ResultsRBCSection
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/ResultsRBCSection",
            Translation = Strings.MCV)]
        MCV_Name,

        /// <summary>
        /// Address: /Execution/Results/ResultsRBCSection
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/ResultsRBCSection",
            Translation = Strings.NameHematocrit)]
        HCT_Name,

        /// <summary>
        /// Address: /Execution/Results/ResultsRBCSection
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/ResultsRBCSection",
            Translation = Strings.NameMCH)]
        MCH_Name,

        /// <summary>
        /// Address: /Execution/Results/ResultsRBCSection
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/ResultsRBCSection",
            Translation = Strings.NameMCHC)]
        MCHC_Name,

        /// <summary>
        /// Address: /Execution/Results/ResultsRBCSection
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/ResultsRBCSection",
            Translation = Strings.NameRDWsd)]
        RDWSD_Name,

        /// <summary>
        /// Address: /Execution/Results/ResultsRBCSection
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/ResultsRBCSection",
            Translation = Strings.NameRDWcv)]
        RDWCV_Name,

        /// <summary>
        /// Address: /Execution/Results/ResultsRBCSection
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/ResultsRBCSection",
            Translation = Strings.NameHemoglobin)]
        HGB_Name1,

        /// <summary>
        /// Address: /Execution/Results/ResultsRBCSection
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/ResultsRBCSection",
            Translation = Strings.MCV)]
        MCV_Name1,

        /// <summary>
        /// Address: /Execution/Results/ResultsRBCSection
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/ResultsRBCSection",
            Translation = Strings.NameHematocrit)]
        HCT_Name1,

        /// <summary>
        /// Address: /Execution/Results/ResultsRBCSection
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/ResultsRBCSection",
            Translation = Strings.NameMCH)]
        MCH_Name1,

        /// <summary>
        /// Address: /Execution/Results/ResultsRBCSection
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/ResultsRBCSection",
            Translation = Strings.NameMCHC)]
        MCHC_Name1,

        /// <summary>
        /// Address: /Execution/Results/ResultsRBCSection
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/ResultsRBCSection",
            Translation = Strings.NameRDWsd)]
        RDWSD_Name1,

        /// <summary>
        /// Address: /Execution/Results/ResultsRBCSection
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/ResultsRBCSection",
            Translation = Strings.NameRDWcv)]
        RDWCV_Name1,

        /// <summary>
        /// Address: /Execution/Results/ResultsRBCSection
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/ResultsRBCSection",
            Translation = Strings.Information)]
        RBCSectionInformation,

        /// <summary>
        /// Address: /Execution/Results/ResultsPLTSection
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/ResultsPLTSection",
            Translation = Strings.NamePlatelets)]
        PLT_Name,

        /// <summary>
        /// Address: /Execution/Results/ResultsPLTSection
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/ResultsPLTSection",
            Translation = Strings.NameMPV)]
        MPV_Name,

        /// <summary>
        /// Address: /Execution/Results/ResultsPLTSection
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/ResultsPLTSection",
            Translation = Strings.NamePCT)]
        PCT_Name,

        /// <summary>
        /// Address: /Execution/Results/ResultsPLTSection
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/ResultsPLTSection",
            Translation = Strings.NamePDWsd)]
        PDWSD_Name,

        /// <summary>
        /// Address: /Execution/Results/ResultsPLTSection
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/ResultsPLTSection",
            Translation = Strings.NamePDWcv)]
        PDWCV_Name,

        /// <summary>
        /// Address: /Execution/Results/ResultsPLTSection
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/ResultsPLTSection",
            Translation = Strings.NamePLCR)]
        PLCR_Name,

        /// <summary>
        /// Address: /Execution/Results/ResultsPLTSection
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/ResultsPLTSection",
            Translation = Strings.NamePLCC)]
        PLCC_Name,

        /// <summary>
        /// Address: /Execution/Results/ResultsPLTSection
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/ResultsPLTSection",
            Translation = Strings.NameMPV)]
        MPV_Name1,

        /// <summary>
        /// Address: /Execution/Results/ResultsPLTSection
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/ResultsPLTSection",
            Translation = Strings.NamePCT)]
        PCT_Name1,

        /// <summary>
        /// Address: /Execution/Results/ResultsPLTSection
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/ResultsPLTSection",
            Translation = Strings.NamePDWsd)]
        PDWSD_Name1,

        /// <summary>
        /// Address: /Execution/Results/ResultsPLTSection
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/ResultsPLTSection",
            Translation = Strings.NamePDWcv)]
        PDWCV_Name1,

        /// <summary>
        /// Address: /Execution/Results/ResultsPLTSection
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/ResultsPLTSection",
            Translation = Strings.Information)]
        PLTSectionInformation,

        /// <summary>
        /// Address: /Execution/Results
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results",
            Translation = Strings.Information)]
        InterpretationInformation,

        /// <summary>
        /// Address: /Execution/Sampling/Calibration
        ///          /Management/Service/PasswordBox
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/Calibration",
            Translation = Strings.Password)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Management/Service/PasswordBox",
            Translation = Strings.Password)]
        PasswordHeader,

        /// <summary>
        /// Address: /Execution/Sampling/Calibration
        ///          /Management/Service/PasswordBox
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Management/Service/PasswordBox",
            Translation = Strings.PasswordInfo)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/Calibration",
            Translation = Strings.PasswordInfo)]
        PasswordInfo,

        /// <summary>
        /// Address: /SettingWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/SettingWizard",
            Translation = Strings.SkipAll)]
        SkipAllButton,

        /// <summary>
        /// Address: /SettingWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/SettingWizard",
            Translation = Strings.SkipThisPart)]
        SkipButton,

        /// <summary>
        /// Address: /SettingWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/SettingWizard",
            Translation = Strings.SettingWizard)]
        SettingWizardHeader,

        /// <summary>
        /// Address: /SettingWizard/WizardFinish
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/SettingWizard/WizardFinish",
            Translation = Strings.Ok)]
        ReadyButton,

        /// <summary>
        /// Address: /SettingWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/SettingWizard/TouchWizardUpScroll",
            Translation = Strings.TouchWizardUp)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/SettingWizard/TouchWizardCheckbox",
            Translation = Strings.TouchWizardCheckbox)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/SettingWizard/TouchWizardEditbox",
            Translation = Strings.TouchWizardEditbox)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/SettingWizard/TouchWizardLeftScroll",
            Translation = Strings.TouchWizardLeftScroll)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/SettingWizard/TouchWizardRightScroll",
            Translation = Strings.TouchWizardRightScroll)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/SettingWizard/TouchWizardDownScroll",
            Translation = Strings.TouchWizardDown)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/SettingWizard/TouchWizardListItem",
            Translation = Strings.TouchWizardListItem)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/SettingWizard/TouchWizardPlusMinus",
            Translation = Strings.TouchWizardPlusMinus)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/SettingWizard/WizardFinish",
            Translation = Strings.WizardFinish)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/SettingWizard/DateWizard",
            Translation = Strings.DateWizard)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/SettingWizard/TouchWizardHold",
            Translation = Strings.TouchWizardHold)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/SettingWizard/TouchWizardSelect",
            Translation = Strings.TouchSelect)]
        Instruction,

        /// <summary>
        /// Address: /SettingWizard/TouchWizardPlusMinus
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/SettingWizard/TouchWizardPlusMinus",
            Translation = Strings.M1)]
        PlusMinus1,

        /// <summary>
        /// Address: /SettingWizard/TouchWizardPlusMinus
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/SettingWizard/TouchWizardPlusMinus",
            Translation = Strings.K50)]
        PlusMinus2,

        /// <summary>
        /// Address: /SettingWizard/TouchWizardPlusMinus
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/SettingWizard/TouchWizardPlusMinus",
            Translation = Strings.Percent)]
        PlusMinus3,

        /// <summary>
        /// Address: /SettingWizard/TouchWizardListItem
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.GroupUnits,
            Address = "/SettingWizard/TouchWizardListItem", 
            Translation = Strings.Marker)]
        [CyclopsIdentifier(Type = UIItemTypes.GroupType,
            Address = "/SettingWizard/TouchWizardListItem", 
            Translation = Strings.M1)]
        ListItem1,

        /// <summary>
        /// Address: /SettingWizard/TouchWizardListItem
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.GroupUnits,
            Address = "/SettingWizard/TouchWizardListItem", 
            Translation = Strings.Marker)]
        [CyclopsIdentifier(Type = UIItemTypes.GroupType,
            Address = "/SettingWizard/TouchWizardListItem", 
            Translation = Strings.K50)]
        ListItem2,

        /// <summary>
        /// Address: /SettingWizard/TouchWizardListItem
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.GroupUnits,
            Address = "/SettingWizard/TouchWizardListItem", 
            Translation = Strings.Marker)]
        [CyclopsIdentifier(Type = UIItemTypes.GroupType,
            Address = "/SettingWizard/TouchWizardListItem", 
            Translation = Strings.Percent)]
        ListItem3,

        /// <summary>
        /// Address: /SettingWizard/TouchWizardListItem
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/SettingWizard/TouchWizardListItem",
            Translation = Strings.TouchArea2Text)]
       TouchArea2Text,

        /// <summary>
        /// Address: /SettingWizard/TouchWizardListItem
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/SettingWizard/TouchWizardListItem",
            Translation = Strings.ItemSelected)]
        SelectedItemHeader,

        /// <summary>
        /// Address: /
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/",
            Translation = Strings.Standby)]
        StandbyHeader,

        /// <summary>
        /// Address: /Fluidics
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/Fluidics",
            Translation = Strings.Ok)]
        CloseButton,

        /// <summary>
        /// Address: /WifiSetting
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/WifiSetting",
            Translation = Strings.NetWorkName)]
        NameTitleTxt,

        /// <summary>
        /// Address: /WifiSetting
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/WifiSetting",
            Translation = Strings.NetWorkType)]
        TypeTitleTxt,

        /// <summary>
        /// Address: /WifiSetting
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/WifiSetting",
            Translation = Strings.NetWorkSecurityType)]
        SecurityTypeTitleTxt,

        /// <summary>
        /// Address: /WifiSetting
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/WifiSetting",
            Translation = Strings.NetWorkEncryptionType)]
        EncryptionTypeTitleTxt,

        /// <summary>
        /// Address: /WifiSetting
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/WifiSetting",
            Translation = Strings.NetWorkSecurityKey)]
        InputSecurityKeyTitleTxt,

        /// <summary>
        /// Address: /WifiSetting
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/WifiSetting",
            Translation = Strings.AddNewJoinTxt)]
        AddNewNetWorkJoinBtn,

        /// <summary>
        /// Address: /WifiSetting
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/WifiSetting",
            Translation = Strings.DHCP)]
        DHCPTxt,

        /// <summary>
        /// Address: /WifiSetting
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/WifiSetting",
            Translation = Strings.DHCPIPAddress)]
        DHCPIPAddressTitleTxt,

        /// <summary>
        /// Address: /WifiSetting
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/WifiSetting",
            Translation = Strings.DHCPSubnetMask)]
        DHCPSubnetMaskTitleTxt,

        /// <summary>
        /// Address: /WifiSetting
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/WifiSetting",
            Translation = Strings.DHCPRouter)]
        DHCPRouterTitleTxt,

        /// <summary>
        /// Address: /WifiSetting
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/WifiSetting",
            Translation = Strings.DHCPDNS)]
        DHCPDNSTitleTxt,

        /// <summary>
        /// Address: /EthernetSetting
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/EthernetSetting",
            Translation = Strings.NetWorkSelect)]
        EthernetText,

        /// <summary>
        /// Address: /EthernetSetting
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.ContentText,
            Address = "/EthernetSetting",
            Translation = Strings.DHCP)]
        DHCP,

        /// <summary>
        /// Address: /EthernetSetting
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/EthernetSetting",
            Translation = Strings.DHCPIPAddress)]
        EthernetIPText,

        /// <summary>
        /// Address: /EthernetSetting
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/EthernetSetting",
            Translation = Strings.DHCPSubnetMask)]
        EthernetSubnetText,

        /// <summary>
        /// Address: /EthernetSetting
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/EthernetSetting",
            Translation = Strings.Gateway)]
        EthernetGatewayText,

        /// <summary>
        /// Address: /EthernetSetting
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/EthernetSetting",
            Translation = Strings.ApplyHeader)]
        AppliedSettings,

        /// <summary>
        /// Address: /EthernetSetting
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.ContentText,
            Address = "/EthernetSetting",
            Translation = Strings.DHCP)]
        DHCPApplied,

        /// <summary>
        /// Address: /EthernetSetting
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/EthernetSetting",
            Translation = Strings.DHCPIPAddress)]
        EthernetIPAppliedText,

        /// <summary>
        /// Address: /EthernetSetting
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/EthernetSetting",
            Translation = Strings.DHCPSubnetMask)]
        EthernetSubnetAppliedText,

        /// <summary>
        /// Address: /EthernetSetting
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/EthernetSetting",
            Translation = Strings.Gateway)]
        EthernetGatewayAppliedText,
        
        #endregion

        #region new items September 09 & October 07

        /// <summary>
        /// Address: Options/Functionality/MessageVersions
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Functionality",
            TranslationList = new[] 
                                  {
                                      Strings.HL7Message_2_5_1,
                                      Strings.HL7Message_2_7_1,
                                      Strings.HL7Message_2_8_1,
                                  },
            TranslationListSeparator = "$")]
        RadioBoxHL7MessageVersions,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Functionality",
            Translation = Strings.HL7MessageVersion)]
        HL7MessageVersion,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.ContentText,
            Address = "/Options/Functionality",
            Translation = Strings.ForcePOSPrinter)]
        ForcePOSPrinter,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.ContentText,
            Address = "/Options/Functionality",
            Translation = Strings.PrintoutHiddenHisto)]
        PrintoutHiddenHisto, 

        /// <summary>
        /// Address: /Supervision/About
        /// Diagnostics
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Supervision/About",
            Translation = Strings.RemoteManagement)]
        AboutRemoteManagement,

        /// <summary>
        /// Address: /Supervision/About
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/Supervision/About",
            Translation = Strings.Start)]
        ButtonRemoteManagement,

        /// <summary>
        /// Address: /
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/",
            Translation = Strings.UsedReagent)]
        UsedReagentButtonContent,

        /// <summary>
        /// Address: /HoldItemsReagSensors
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/HoldItemsReagSensors",
            Translation = Strings.ReagentsSensorsUsability)]
        TextReagSensorsUsability,

        /// <summary>
        /// Address: /HoldItemsReagSensors
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/HoldItemsReagSensors",
            Translation = Strings.ReagentsSensorsStatistics)]
        TextReagStatistics,

        /// <summary>
        /// Address: /HoldItemsReagSensors
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/HoldItemsReagSensors",
            Translation = Strings.ReagentsSensorsRemainMeasCount)]
        RemainingMeasurementCount,

        /// <summary>
        /// Address: /HoldItemsReagSensors
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/HoldItemsReagSensors",
            Translation = Strings.ReagentsSensorsExecutedMeasCount)]
        ExecutedMeasurementCount,

        /// <summary>
        /// Address: /HoldItemsReagSensors
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/HoldItemsReagSensors",
            Translation = Strings.UsedReagentValue)]
        RemainingReagentVolume,

        /// <summary>
        /// Address: /HoldItemsReagSensors
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/HoldItemsReagSensors",
            Translation = Strings.ReagentsSensorsexpectedUsageStr)]
        ExpectedReagentReplacement,

        /// <summary>
        /// Address: /Execution/Results
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Results",
            Translation = Strings.DC_60)]
        WBCDCLevel0,

        /// <summary>
        /// Address: /Execution/Results
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Results",
            Translation = Strings.DC_65)]
        WBCDCLevel1,

        /// <summary>
        /// Address: /Execution/Results
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Results",
            Translation = Strings.DC_70)]
        WBCDCLevel2,

        /// <summary>
        /// Address:/ProgressViewer
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/ProgressViewer",
            Translation = Strings.TakeAwhileBreathAnalysis)]
        TakeAwhileGridValue,

        /// <summary>
        /// Address: /Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Functionality",
            Translation = Strings.RotorCleanerPrime)]
        PrimeCleanerCyclesText,

        /// <summary>
        /// Address: /WashHeadCleanWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/WashHeadCleanWizard",
            Translation = Strings.HeadCleanWizardHeader)]
        WashHeadCleanWizardHeader,

        /// <summary>
        /// Address: /WashHeadCleanWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/WashHeadCleanWizard",
            Translation = Strings.HeadCleanWizard1)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/ReagentReplacementWizard",
            Translation = Strings.HeadCleanWizard1)]
        Step1,

        /// <summary>
        /// Address: /WashHeadCleanWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/WashHeadCleanWizard",
            Translation = Strings.HeadCleanWizardStep1)]
        WashHeadCleanWizardStep1,

        /// <summary>
        /// Address: /WashHeadCleanWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/WashHeadCleanWizard",
            Translation = Strings.Start)]
        WashHeadCleanWizardButton1,

        /// <summary>
        /// Address: /WashHeadCleanWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/ReagentReplacementWizard",
            Translation = Strings.HeadCleanWizard2)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/WashHeadCleanWizard",
            Translation = Strings.HeadCleanWizard2)]
        Step2,

        /// <summary>
        /// Address: /WashHeadCleanWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/WashHeadCleanWizard",
            Translation = Strings.HeadCleanWizardStep2)]
        WashHeadCleanWizardStep2,

        /// <summary>
        /// Address: /ReagentReplacementWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/ReagentReplacementWizard",
            Translation = Strings.HeadCleanWizard3)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/WashHeadCleanWizard",
            Translation = Strings.HeadCleanWizard3)]
        Step3,

        /// <summary>
        /// Address: /WashHeadCleanWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/WashHeadCleanWizard",
            Translation = Strings.HeadCleanWizardStep3)]
        WashHeadCleanWizardStep3,

        /// <summary>
        /// Address: /WashHeadCleanWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/WashHeadCleanWizard",
            Translation = Strings.Done)]
        WashHeadCleanWizardButton2,

        /// <summary>
        /// Address: /
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/",
            Translation = Strings.HeadClean)]
        WashHeadCleanButtonContent,

        /// <summary>
        /// Address: /Execution/Results/ZoomScatter
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Results/ZoomScatter",
            Translation = Strings.MonochromeScatter)]
        MonochromeScatterText,

        /// <summary>
        /// Address: /Execution/Results/ZoomScatter
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text, 
            Address = "/Execution/Results/ZoomScatter", 
            Translation = Strings.ScatterPlotLog)]
        ScatterWeightText,

        /// <summary>
        /// Address: /HoldItemsLIS
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/HoldItemsLIS",
            Translation = Strings.Send)]
        LISSendButtonContent,

        /// <summary>
        /// Address: /HoldItemsLIS
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/HoldItemsLIS",
            Translation = Strings.Cancel)]
        LISCancelButtonContent,

        /// <summary>
        /// Address: /HoldItemsLIS
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/HoldItemsLIS",
            Translation = Strings.Pending)]
        LISToSendCountText,

        /// <summary>
        /// Address: /
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/",
            Translation = Strings.Supervision)]
        MenuSupervisionHeader_CYSAFEN3,

        /// <summary>
        /// Address: /
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/",
            Translation = Strings.Options)]
        MenuOptionsHeader_CYSAFEN3,

        /// <summary>
        /// Address: /
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/",
            Translation = Strings.Reagents)]
        MenuReagentsHeader_CYSAFEN3,

        /// <summary>
        /// Address: /
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/",
            Translation = Strings.Management)]
        MenuManagementHeader_CYSAFEN3,

        /// <summary>
        /// Address: /
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/",
            Translation = Strings.Execution)]
        MenuExecutionHeader_CYSAFEN3,

        /// <summary>
        /// Address: /Execution/Results/HoldItemsTechnical
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Results/HoldItemsTechnical",
            Translation = Strings.SetHGBReferenceStr)]
        SetHGBReferenceButtonContent,

        /// <summary>
        /// Address: /Execution/Results/HoldItemsTechnical
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Results/HoldItemsTechnical",
            Translation = Strings.ClearHGBReferenceStr)]
        ClearHGBReferenceButtonContent,

        /// <summary>
        /// Address: /Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Functionality",
            Translation = Strings.RotorCleanerPrimeChecked)]
        PrimeCleanerCheckedCyclesText,

        /// <summary>
        /// Address: /Execution/Results/HoldItemsTechnical
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Results/HoldItemsTechnical",
            Translation = Strings.SetImproperWBCDCReferenceStr)]
        SetImproperWBCDCReferenceButtonContent,

        /// <summary>
        /// Address: /Execution/Results/HoldItemsTechnical
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Results/HoldItemsTechnical",
            Translation = Strings.ClearImproperWBCDCReferenceStr)]
        ClearImproperWBCDCReferenceButtonContent,

        /// <summary>
        /// Address: /Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Functionality",
            Translation = Strings.ASTMServerPortText)]
        ASTMServerPortText,

        /// <summary>
        /// Address: /Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.ContentText,
            Address = "/Options/Functionality",
            Translation = Strings.ASTMServerActive)]
        ASTMServerActive,

        /// <summary>
        /// Address: /SelftestWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/SelftestWizard/SelftestWizardItem14",
            Translation = Strings.SelftestText40)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/SelftestWizard/SelftestWizardItem18",
            Translation = Strings.SelftestText44)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/SelftestWizard/SelftestWizardItem19",
            Translation = Strings.SelftestText45)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/SelftestWizard/SelftestWizardItem16",
            Translation = Strings.SelftestText42)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/SelftestWizard/SelftestWizardItem17",
            Translation = Strings.SelftestText43)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/SelftestWizard/SelftestWizardItem11",
            Translation = Strings.SelftestText37)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/SelftestWizard/SelftestWizardItem06",
            Translation = Strings.SelftestText32)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/SelftestWizard/SelftestWizardItem01",
            Translation = Strings.SelftestText27)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/SelftestWizard/SelftestWizardItem02",
            Translation = Strings.SelftestText28)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/SelftestWizard/SelftestWizardItem07",
            Translation = Strings.SelftestText33)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/SelftestWizard/SelftestWizardItem08",
            Translation = Strings.SelftestText34)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/SelftestWizard/SelftestWizardItem09",
            Translation = Strings.SelftestText35)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/SelftestWizard/SelftestWizardItem05",
            Translation = Strings.SelftestText31)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/SelftestWizard/SelftestWizardItem04",
            Translation = Strings.SelftestText30)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/SelftestWizard/SelftestWizardItem10",
            Translation = Strings.SelftestText36)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/SelftestWizard/SelftestWizardItem13",
            Translation = Strings.SelftestText39)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/SelftestWizard/SelftestWizardItem15",
            Translation = Strings.SelftestText41)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/SelftestWizard/SelftestWizardItem03",
            Translation = Strings.SelftestText29)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/SelftestWizard/SelftestWizardItem12",
            Translation = Strings.SelftestText38)]
        SelftestText,

        /// <summary>
        /// Address: /Options/Exterior
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Exterior",
            Translation = Strings.MenuFormat)]
        ExteriorMenuFormat,

        /// <summary>
        /// Address: /Options/Exterior
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Exterior",
            Translation = Strings.KeyboardType)]
        KeyboardTypeText,

        /// <summary>
        /// Address: /Options/Exterior
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Exterior",
            TranslationList = new Strings[] {
                Strings.QWERTY,
                Strings.QWERTZ,
                Strings.AZERTY }, 
            TranslationListSeparator = "$")]
        KeyboardTypeExterior,

        /// <summary>
        /// Address: /Options/Exterior
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Exterior",
            TranslationList = new Strings[] 
                                  {
                                      Strings.CYSAFEN2,
                                      Strings.CYSAFEN3
                                  },
            TranslationListSeparator = "$")]
        RadioBoxMenuFormats,

        /// <summary>
        /// Address: /Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Functionality",
            Translation = Strings.AutoShutdownTime)]
        AutoShutdownTimeText,

        /// <summary>
        /// Address: /Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Functionality",
            Translation = Strings.PowerManagement)]
        EnergySavingText,

        /// <summary>
        /// Address: /Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Functionality",
            Translation = Strings.PowerManagementDisplay)]
        EnergySavingDisplayText,

        /// <summary>
        /// Address: /Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Functionality",
            TranslationList = new Strings[] 
                                  {
                                      Strings.None, 
                                      Strings.Automatic,
                                      Strings.Full,
                                  },
            TranslationListSeparator = "$")]
        RadioBoxEnergySaving,

        /// <summary>
        /// Address: /Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Functionality",
            TranslationList = new Strings[] 
                                  {
                                      Strings.DisplayOff, 
                                      Strings.DisplayAutomatic,
                                      Strings.DisplayOn,
                                  },
            TranslationListSeparator = "$")]
        RadioBoxEnergySavingDisplay,

        /// <summary>
        /// Address: /Supervision/About
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Supervision/About",
            Translation = Strings.SelftestWizardHeader)]
        AboutSelftestWizard,

        /// <summary>
        /// Address: /Supervision/About
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/Supervision/About",
            Translation = Strings.Start)]
        ButtonSelftestWizard,

        /// <summary>
        /// Address: /SelftestWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/SelftestWizard",
            Translation = Strings.SelftestHeader1)]
        SelftestHeader1,

        /// <summary>
        /// Address: /SelftestWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/SelftestWizard",
            Translation = Strings.SelftestHeader2)]
        SelftestHeader2,

        /// <summary>
        /// Address: /SelftestWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/SelftestWizard",
            Translation = Strings.SelftestHeader3)]
        SelftestHeader3,

        /// <summary>
        /// Address: /SelftestWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/SelftestWizard",
            Translation = Strings.SelftestHeader4)]
        SelftestHeader4,

        /// <summary>
        /// Address: /SelftestWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/SelftestWizard",
            Translation = Strings.Start)]
        ButtonStart,

        /// <summary>
        /// Address: /SelftestWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/SelftestWizard",
            Translation = Strings.SelftestAbort)]
        ButtonAbort,

        /// <summary>
        /// Address: /SelftestWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/SelftestWizard",
            Translation = Strings.SelftestExit)]
        ButtonExit,

        /// <summary>
        /// Address: /SelftestWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/SelftestWizard/SelftestWizardLEDDisplay",
            Translation = Strings.SelftestLEDText)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/SelftestWizard/SelftestWizardValves",
            Translation = Strings.SelftestValveText)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/SelftestWizard/SelftestWizardTouchSpeaker",
            Translation = Strings.SelftestTouchSpeakerText)]
        WizardInfo,

        /// <summary>
        /// Address: /SelftestWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/SelftestWizard/SelftestWizardTouchSpeaker",
            Translation = Strings.SelftestText18)]
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/SelftestWizard/SelftestWizardValves",
            Translation = Strings.SelftestText18)]
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/SelftestWizard/SelftestWizardLEDDisplay",
            Translation = Strings.SelftestText18)]
        ButtonPassed,

        /// <summary>
        /// Address: /SelftestWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/SelftestWizard/SelftestWizardTouchSpeaker",
            Translation = Strings.SelftestText19)]
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/SelftestWizard/SelftestWizardValves",
            Translation = Strings.SelftestText19)]
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/SelftestWizard/SelftestWizardLEDDisplay",
            Translation = Strings.SelftestText19)]
        ButtonFailed,

        /// <summary>
        /// Address: /ProgressViewer
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/ProgressViewer",
            Translation = Strings.ProgressViewerHeader2)]
        ConfirmValue,

        /// <summary>
        /// Address: /ProgressViewer
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/ProgressViewer",
            Translation = Strings.Yes)]
        YesButton,

        /// <summary>
        /// Address: /ProgressViewer
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/ProgressViewer",
            Translation = Strings.No)]
        NoButton,

        /// <summary>
        /// Address: /Options/Functionality
        /// Address: /SettingWizard/DateWizard/DateTimeControl
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Functionality",
            Translation = Strings.FunctionalityDateFormat)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/SettingWizard/DateWizard/DateTimeControl",
            Translation = Strings.FunctionalityDateFormat)]
        FunctionalityDateFormat,

        /// <summary>
        /// Address: /Options/Functionality
        /// Address: /SettingWizard/DateWizard/DateTimeControl
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Functionality",
            Translation = Strings.FunctionalityTimeFormat)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/SettingWizard/DateWizard/DateTimeControl",
            Translation = Strings.FunctionalityTimeFormat)]
        FunctionalityTimeFormat,

        /// <summary>
        /// Address: /Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Functionality",
            Translation = Strings.TextNetworkPrinterIP)]
        NetworkPrinterIPText,

        /// <summary>
        /// Address: /Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Functionality",
            Translation = Strings.TextNetworkPrinterPort)]
        NetworkPrinterPortText,

        /// <summary>
        /// Address: /Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Functionality",
            Translation = Strings.TextNetworkPrinterLanguages)]
        NetworkPrinterLanguages,

        /// <summary>
        /// Address: /Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Functionality",
            Translation = Strings.TestPrinter)]
        TestNetworkPrinter,

        /// <summary>
        /// Address: /Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/Options/Functionality",
            Translation = Strings.Print)]
        TestNetworkPrinterButton,

        /// <summary>
        /// Address: /Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Functionality",
            Translation = Strings.DefaultSpecies)]
        DefaultSpecies,

        /// <summary>
        /// Address: /Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Functionality",
            TranslationList = new Strings[] 
                                  {
                                      Strings.Human,
                                      Strings.Dog,
                                      Strings.Cat,
                                  },
            TranslationListSeparator = "$")]
        RadioBoxDefaultSpecies,

        /// <summary>
        /// Address: /Execution/Sampling/FastBlank/
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Sampling/FastBlank",
            TranslationList = new Strings[] 
                                  {
                                      Strings.Check,
                                      Strings.Two,
                                      Strings.Four,
                                  },
            TranslationListSeparator = "$")]
        RadioBoxFastBlankCycles,

        /// <summary>
        /// Address: /Execution/Sampling/FastBlank/
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Execution/Sampling/FastBlank",
            Translation = Strings.FastBlankCycles)]
        TextFastBlankCycles,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Functionality",
            Translation = Strings.TestHeaderOffset)]
        PrintoutHeaderOffset,

        /// <summary>
        /// Address: /Management/Service
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Management/Service",
            TranslationList = new Strings[] 
                                  {
                                      Strings.Every100thRunOpenStr, 
                                      Strings.Every500thRunOpenStr, 
                                  },
            TranslationListSeparator = "$")]
        RadioBoxNeedleCleaningCount,

        /// <summary>
        /// Address: /Management/Service
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Management/Service",
            TranslationList = new Strings[] 
                                  {
                                      Strings.ActivateCleanAfterAllRunsStr, 
                                      Strings.ActivateCleanAfterFirstRunStr, 
                                  },
            TranslationListSeparator = "$")]
        RadioBoxNeedleCleaningFrequency,
        
        /// <summary>
        /// Address: /Supervision/About
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Supervision/About",
            Translation = Strings.DatabaseSize)]
        AboutDatabaseSize,

        /// <summary>
        /// Address: /Supervision/About
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Supervision/About",
            Translation = Strings.DatabaseSizeAllowable)]
        AboutAllowableDatabaseSize,

        /// <summary>
        /// Address: /Supervision/About
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Supervision/About",
            Translation = Strings.DatabaseRecordAll)]
        AboutDatabaseRecordAll,
        
        /// <summary>
        /// Address: /Supervision/About
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Supervision/About",
            Translation = Strings.DatabaseRecordOlderOneYear)]
        AboutDatabaseRecordOlderOneYear,
        
        /// <summary>
        /// Address: /Supervision/About
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Supervision/About",
            Translation = Strings.DatabaseRecordOlderEightMonths)]
        AboutDatabaseRecordOlderEightMonths,
        
        /// <summary>
        /// Address: /Supervision/About
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Supervision/About",
            Translation = Strings.DatabaseRecordOlderFourMonths)]
        AboutDatabaseRecordOlderFourMonths,
        
        /// <summary>
        /// Address: /Supervision/About
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Supervision/About",
            Translation = Strings.DatabaseRecordOlderOneMonth)]
        AboutDatabaseRecordOlderOneMonth,
        
        /// <summary>
        /// Address: /Supervision/About
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Supervision/About",
            Translation = Strings.DatabaseRecordRecycleBin)]
        AboutDatabaseRecordRecycleBin,

        /// <summary>
        /// Address: /Supervision/About
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/Supervision/About",
            Translation = Strings.Clear)]
        ButtonRecordAll,

        /// <summary>
        /// Address: /Supervision/About
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/Supervision/About",
            Translation = Strings.Clear)]
        ButtonRecordOlderOneYear,
        
        /// <summary>
        /// Address: /Supervision/About
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/Supervision/About",
            Translation = Strings.Clear)]
        ButtonRecordOlderEightMonths,
        
        /// <summary>
        /// Address: /Supervision/About
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/Supervision/About",
            Translation = Strings.Clear)]
        ButtonRecordOlderFourMonths,
        
        /// <summary>
        /// Address: /Supervision/About
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/Supervision/About",
            Translation = Strings.Clear)]
        ButtonRecordOlderOneMonth,
        
        /// <summary>
        /// Address: /Supervision/About
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/Supervision/About",
            Translation = Strings.Clear)]
        ButtonRecordRecycleBin,

        /// <summary>
        /// Address: /Supervision/About
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.ContentText,
            Address = "/Supervision/About",
            Translation = Strings.CheckboxSaveTSF)]
        CheckboxSaveTSF,

        /// <summary>
        /// Address: /Supervision/About
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.ContentText,
            Address = "/Supervision/About",
            Translation = Strings.CheckboxSavePDF)]
        CheckboxSavePDF,

        /// <summary>
        /// Address: /WashHeadCleanWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/WashHeadCleanWizard",
            Translation = Strings.WashHeadContinueWarning)]
        Warning,

        /// <summary>
        /// Address: /WashHeadCleanWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/WashHeadCleanWizard",
            Translation = Strings.HeadCleanWizardWarning)]
        WashHeadCleanWizardWarning,

        /// <summary>
        /// Address: /Execution/Sampling/HumanSampling
        ///          Execution/Results
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/Execution/Sampling/HumanSampling",
            Translation = Strings.ButtonSelectAll)]
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/Execution/Results",
            Translation = Strings.ButtonSelectAll)]
        ButtonSelectAll,

        /// <summary>
        /// Address: /Execution/Sampling/HumanSampling
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/Execution/Sampling/HumanSampling",
            Translation = Strings.Clear)]
        ButtonDelete,

        /// <summary>
        /// Address: /HoldItemsReagSensors
        ///          /Reagents/ReagentPack
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/HoldItemsReagSensors",
            Translation = Strings.CurrentReagentPackSamples)]
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Reagents/ReagentPack",
            Translation = Strings.CurrentReagentPackSamples)]
        StressText,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Functionality",
            Translation = Strings.SMTPServerIP)]
        SMTPServerText,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Functionality",
            Translation = Strings.SMTPServerPort)]
        SMTPPortText,

        /// <summary>
        /// Address: /Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Functionality",
            Translation = Strings.ReceiverMessageVersion)]
        ReceiverMessageVersion,

        /// <summary>
        /// Address: /Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Functionality",
            TranslationList = new Strings[] 
                                  {
                                      Strings.HL7ReceiverMessage_2_5_1,
                                      Strings.HL7Message_2_4_1,
                                  },
            TranslationListSeparator = "$")]
        RadioBoxReceiverMessageVersions,

        /// <summary>
        /// Address: Execution/Results/HoldItemsRestore
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Results/HoldItemsRestore",
            Translation = Strings.ButtonDelete)]
        DeleteButtonContent,

        /// <summary>
        /// Address: Execution/Results/HoldItemsRestore
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Results/HoldItemsRestore",
            Translation = Strings.ButtonRestore)]
        RestoreButtonContent,

        /// <summary>
        /// Address: /Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Functionality",
            Translation = Strings.TextPrintServerIP)]
        PrintServerIPText,

        /// <summary>
        /// Address: /Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Functionality",
            Translation = Strings.TextPrintServerPort)]
        PrintServerPortText,

        /// <summary>
        /// Address: /Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Functionality",
            Translation = Strings.TestPrinter)]
        TestPrintServer,

        /// <summary>
        /// Address: /Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/Options/Functionality",
            Translation = Strings.Print)]
        TestPrintServerButton,

        /// <summary>
        /// Address: /Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.ContentText,
            Address = "/Options/Functionality",
            Translation = Strings.POFColorPrintout)]
        POFColorPrintout,

        /// <summary>
        /// Address: /Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.ContentText,
            Address = "/Options/Functionality",
            Translation = Strings.PrintoutHiddenHisto)]
        POFHideHistograms,

        /// <summary>
        /// Address: /Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.ContentText,
            Address = "/Options/Functionality",
            Translation = Strings.POFHideTechnicalFlags)]
        POFHideTechnicalFlags,

        /// <summary>
        /// Address: /Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.ContentText,
            Address = "/Options/Functionality",
            Translation = Strings.POFSignature1)]
        POFSignature1,

        /// <summary>
        /// Address: /Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.ContentText,
            Address = "/Options/Functionality",
            Translation = Strings.POFSignature2)]
        POFSignature2,

        /// <summary>
        /// Address: /Management/Maintenance/MaintenanceWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/Management/Maintenance/MaintenanceWizard/Phase3",
            Translation = Strings.Start)]
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/Management/Maintenance/MaintenanceWizard/Phase2",
            Translation = Strings.Start)]
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/Management/Maintenance/MaintenanceWizard/Phase6",
            Translation = Strings.Start)]
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/Management/Maintenance/MaintenanceWizard/Phase5",
            Translation = Strings.Start)]
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/Management/Maintenance/MaintenanceWizard/Phase4",
            Translation = Strings.Start)]
        Start,

        /// <summary>
        /// Address: Options/Functionality
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Functionality",
            TranslationList = new Strings[] 
                                  {
                                      Strings.HL7,
                                      Strings.XN20Protocol,
                                      Strings.XN30Protocol
                                  },
            TranslationListSeparator = "$")]
        RadioBoxNetworkPrinterLanguages,

        /// <summary>
        /// Address: /Execution/Results/ResultsDataHeader
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Results/ResultsDataHeader",
            Translation = Strings.ButtonEditContent)]
        EditButtonContent,
        
        /// <summary>
        /// Address: /Hint
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/Hint",
            Translation = Strings.ButtonAction)]
        ButtonAction,

        /// <summary>
        /// Address: /ProgressViewer
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/ProgressViewer",
            Translation = Strings.InputValue)]
        InputValue,

        /// <summary>
        /// Address: /ProgressViewer
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/ProgressViewer",
            Translation = Strings.ButtonOk)]
        OKButton,
       
        /// <summary>
        /// Address: /ProgressViewer
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/ProgressViewer",
            Translation = Strings.ButtonCancel)]
        ButtonProgressCancel,

        /// <summary>
        /// Address: /Execution/Results/CommentEditor
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Execution/Results/CommentEditor",
            Translation = Strings.ButtonCancel)]
        CancelButtonContent,

        /// <summary>
        /// Address: /
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/",
            Translation = Strings.HideRecommendedCleaning)]
        HideRecommendedCleaningButtonContent,

        /// <summary>
        /// Address: / 
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/",
            Translation = Strings.ReagentReplacementWizeardCaption)]
        ReagentReplacementWizardButtonContent,

        /// <summary>
        /// Address: Options/Functionality/HoldItemsTable
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Options/Functionality/HoldItemsTable",
            Translation = Strings.DefaultProfileButityContent)]
        DefaultProfileButtonContent,

        /// <summary>
        /// Address: Reagents/ReagentPack/HoldItemsReagentPackDetails
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Header,
            Address = "/Reagents/ReagentPack/HoldItemsReagentPackDetails",
            Translation = Strings.ButtonSearch)]
        SearchButtonContent,

        /// <summary>
        /// Address: Reagents/ReagentPack/HoldItemsReagentPackDetails
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Reagents/ReagentPack/HoldItemsReagentPackDetails",
            Translation = Strings.ManualQRText)]
        ManualQRText,
       
        /// <summary>
        /// Address: /Supervision/About
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Supervision/About",
            Translation = Strings.TestWizardHeader)]
        AboutTestWizard,

        /// <summary>
        /// Address: /Supervision/About
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/Supervision/About",
            Translation = Strings.Start)]
        ButtonTestWizard,

        /// <summary>
        /// Address: /SelftestWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/SelftestWizard",
            Translation = Strings.SelftestReload)]
        ButtonLoadLast,

        /// <summary>
        /// Address: /ReagentReplacementWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/ReagentReplacementWizard",
            Translation = Strings.ReagentReplacementWizard)]
        ReagentReplacementWizardHeader,

        /// <summary>
        /// Address: /ReagentReplacementWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/ReagentReplacementWizard",
            Translation = Strings.Information)]
        StepInit,

        /// <summary>
        /// Address: /ReagentReplacementWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/ReagentReplacementWizard",
            Translation = Strings.ReagentReplacementWizardInit)]
        ReagentReplacementWizardStepInit,

        /// <summary>
        /// Address: /ReagentReplacementWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/ReagentReplacementWizard",
            Translation = Strings.Start)]
        ReagentReplacementWizardButtonInit,

        /// <summary>
        /// Address: /ReagentReplacementWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/ReagentReplacementWizard",
            Translation = Strings.ReagentReplacementWizardStep1)]
        ReagentReplacementWizardStep1,

        /// <summary>
        /// Address: /ReagentReplacementWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/ReagentReplacementWizard",
            Translation = Strings.Next)]
        ReagentReplacementWizardButton1,

        /// <summary>
        /// Address: /ReagentReplacementWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/ReagentReplacementWizard",
            Translation = Strings.ReagentReplacementWizardStep2)]
        ReagentReplacementWizardStep2,

        /// <summary>
        /// Address: /ReagentReplacementWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/ReagentReplacementWizard",
            Translation = Strings.Next)]
        ReagentReplacementWizardButton2,

        /// <summary>
        /// Address: /ReagentReplacementWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/ReagentReplacementWizard",
            Translation = Strings.ReagentReplacementWizardStep3)]
        ReagentReplacementWizardStep3,

        /// <summary>
        /// Address: /ReagentReplacementWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/ReagentReplacementWizard",
            Translation = Strings.Next)]
        ReagentReplacementWizardButton3,

        /// <summary>
        /// Address: /ReagentReplacementWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/ReagentReplacementWizard",
            Translation = Strings.RRW_Step4)]
        Step4,

        /// <summary>
        /// Address: /ReagentReplacementWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/ReagentReplacementWizard",
            Translation = Strings.ReagentReplacementWizardStep4)]
        ReagentReplacementWizardStep4,

        /// <summary>
        /// Address: /ReagentReplacementWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/ReagentReplacementWizard",
            Translation = Strings.Next)]
        ReagentReplacementWizardButton4,
        
        /// <summary>
        /// Address: /ReagentReplacementWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/ReagentReplacementWizard",
            Translation = Strings.RRW_Step5)]
        Step5,

        /// <summary>
        /// Address: /ReagentReplacementWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/ReagentReplacementWizard",
            Translation = Strings.ReagentReplacementWizardStep5)]
        ReagentReplacementWizardStep5,

        /// <summary>
        /// Address: /ReagentReplacementWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/ReagentReplacementWizard",
            Translation = Strings.Next)]
        ReagentReplacementWizardButton5,

        /// <summary>
        /// Address: /ReagentReplacementWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/ReagentReplacementWizard",
            Translation = Strings.RRW_Step6)]
        Step6,

        /// <summary>
        /// Address: /ReagentReplacementWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/ReagentReplacementWizard",
            Translation = Strings.ReagentReplacementWizardStep6)]
        ReagentReplacementWizardStep6,

        /// <summary>
        /// Address: /ReagentReplacementWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/ReagentReplacementWizard",
            Translation = Strings.Next)]
        ReagentReplacementWizardButton6,
        
        /// <summary>
        /// Address: /ReagentReplacementWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/ReagentReplacementWizard",
            Translation = Strings.RRW_Step7)]
        Step7,
        
        /// <summary>
        /// Address: /ReagentReplacementWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/ReagentReplacementWizard",
            Translation = Strings.ReagentReplacementWizardStep7)]
        ReagentReplacementWizardStep7,

        /// <summary>
        /// Address: /ReagentReplacementWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/ReagentReplacementWizard",
            Translation = Strings.Next)]
        ReagentReplacementWizardButton7,
        
        /// <summary>
        /// Address: /ReagentReplacementWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/ReagentReplacementWizard",
            Translation = Strings.RRW_Step8)]
        Step8,
        
        /// <summary>
        /// Address: /ReagentReplacementWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/ReagentReplacementWizard",
            Translation = Strings.ReagentReplacementWizardStep8)]
        ReagentReplacementWizardStep8,

        /// <summary>
        /// Address: /ReagentReplacementWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/ReagentReplacementWizard",
            Translation = Strings.Next)]
        ReagentReplacementWizardButton8,

        /// <summary>
        /// Address: /ReagentReplacementWizard
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Button,
            Address = "/ReagentReplacementWizard",
            Translation = Strings.ButtonCancel)]
        ReagentReplacementWizardButtonCancel,

        /// <summary>
        /// Address: /Supervision/About
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Supervision/About",
            Translation = Strings.MessageLanguageFileVersionMismatch)]
        AboutLanguageVersion,
        
        /// <summary>
        /// Address: /Supervision/About
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Supervision/About",
            Translation = Strings.MigratingMessage)]
        Migrating,
        
        /// <summary>
        /// Address: /Supervision/About
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Supervision/About",
            Translation = Strings.MigrateTextToUSB)]
        MigratingTextToUSB,

        /// <summary>
        /// Address: /Supervision/About
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Supervision/About",
            Translation = Strings.MigrateTextFromUSB)]
        MigratingTextFromUSB,

        /// <summary>
        /// Address: /Options/Functionality/HoldItemsNetwork
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Functionality/HoldItemsNetwork",
            Translation = Strings.PrimaryNetworkEmail)]
        PrimaryNetworkEmail,

        /// <summary>
        /// Address: /Options/Functionality/HoldItemsNetwork
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Functionality/HoldItemsNetwork",
            Translation = Strings.PrimaryNetworkLIS)]
        PrimaryNetworkLIS,

        /// <summary>
        /// Address: /Options/Functionality/HoldItemsNetwork
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text,
            Address = "/Options/Functionality/HoldItemsNetwork",
            Translation = Strings.PrimaryNetworkPrint)]
        PrimaryNetworkPrint,

        #endregion
    }
}
