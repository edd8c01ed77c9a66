using Braneza.Thalia.Globalization;

namespace Braneza.Hephaestus.Data
{
    /// <summary>
    /// Every option the settings screen can edit is one member of this enum. The members take
    /// implicit values counting up from None = 0, so inserting, removing or reordering a member
    /// moves the value of every member after it. If the number is ever stored or compared, new
    /// options go at the end only, which is why later variants such as MenuFormatNew and
    /// DateFormatNew sit far from the members they replace.
    /// </summary>
    public enum SettingNames
    {
        /// <summary>
        /// None holds value 0, so a SettingNames field that was never assigned reads as None rather
        /// than as a real option.
        /// </summary>
        [Translate(Strings.NOTRANSLATION)]None,
        [Translate(Strings.DBVersion)]DBVersion,
        /// <summary>
        /// CleanFrequency has no Translate or Setting attribute, so any code that looks up either
        /// attribute on it gets nothing back and must handle that case.
        /// </summary>
        CleanFrequency,
        [Translate(Strings.ShearValveCleanFrequency)]ShearValveCleanFrequency,
        [Translate(Strings.WashingHeadCleanFrequency)]WashingHeadCleanFrequency,
        [Translate(Strings.ProductName)]ProductName,
        [Translate(Strings.ProductVersion)]ProductVersion,
        [Translate(Strings.Manufacturer)]Manufacturer,
        /// <summary>
        /// Attribute order on a member has no effect; Distributor lists Translate before Setting
        /// while most members list Setting first.
        /// </summary>
        [Translate(Strings.Distributor)][Setting(BindingPropertyTypes.Text)]Distributor,
        /// <summary>
        /// The first argument picks the editor binding: IsChecked for a checkbox, Text for a text
        /// field, Selected for a choice list. With no level given, the attribute's default level
        /// applies, which here reads as user-editable; Service and Factory are passed explicitly
        /// where needed.
        /// </summary>
        [Setting(BindingPropertyTypes.IsChecked)][Translate(Strings.AnimationReducedOption)]UseAnimationsExterior,
        /// <summary>
        /// NOTRANSLATION marks options that have no user-facing label of their own, so these
        /// options fall back to whatever the caller shows for that marker.
        /// </summary>
        [Setting(BindingPropertyTypes.IsChecked)][Translate(Strings.NOTRANSLATION)]CloseSubItemsExterior,
        [Setting(BindingPropertyTypes.IsChecked)][Translate(Strings.NOTRANSLATION)]UseSoundsExterior,
        /// <summary>
        /// StandbyTimeFunctionality and ScreensaverTimeFunctionality carry no Setting attribute, so
        /// they are not bound to any editor even though they have a label key.
        /// </summary>
        [Translate(Strings.NOTRANSLATION)]StandbyTimeFunctionality,
        [Translate(Strings.NOTRANSLATION)]ScreensaverTimeFunctionality,
        [Setting(BindingPropertyTypes.Text)][Translate(Strings.PrintoutHeader01)]PrintoutHeaderMiscellaneous,
        /// <summary>
        /// For Selected bindings, SettingType names the type whose values fill the choice list; the
        /// choice list for LanguageExterior comes from Languages.
        /// </summary>
        [Setting(BindingPropertyTypes.Selected, SettingType = typeof(Languages))][Translate(Strings.Language)]LanguageExterior,
        /// <summary>
        /// The unit options UnitRBC through UnitHCT, and UnitPCT further down, all share the Units
        /// type, so one set of choices serves every measured parameter.
        /// </summary>
        [Setting(BindingPropertyTypes.Selected, SettingType = typeof(Units))][Translate(Strings.UnitRbc)]UnitRBC,
        [Setting(BindingPropertyTypes.Selected, SettingType = typeof(Units))][Translate(Strings.UnitWbc)]UnitWBC,
        [Setting(BindingPropertyTypes.Selected, SettingType = typeof(Units))][Translate(Strings.UnitPlt)]UnitPLT,
        [Setting(BindingPropertyTypes.Selected, SettingType = typeof(Units))][Translate(Strings.UnitHgb)]UnitHGB,
        [Setting(BindingPropertyTypes.Selected, SettingType = typeof(Units))][Translate(Strings.UnitMch)]UnitMCH,
        [Setting(BindingPropertyTypes.Selected, SettingType = typeof(Units))][Translate(Strings.UnitHct)]UnitHCT,
        [Setting(BindingPropertyTypes.Text)][Translate(Strings.PrintoutComment01)]Comment1,
        [Setting(BindingPropertyTypes.Text)][Translate(Strings.PrintoutComment02)]Comment2,
        [Setting(BindingPropertyTypes.Text)][Translate(Strings.PrintoutComment03)]Comment3,
        [Setting(BindingPropertyTypes.Text)][Translate(Strings.AccountEmailAddressLABE)]RemoteEmailAddress,
        [Setting(BindingPropertyTypes.Text)][Translate(Strings.AccountEmailAddress)]LocalEmailAddress,
        [Setting(BindingPropertyTypes.Text)][Translate(Strings.AccountEmailPassword)]LocalEmailPassword,
        /// <summary>
        /// IsDemo is a checkbox that only service-level access may change.
        /// </summary>
        [Setting(BindingPropertyTypes.IsChecked, SettingLevels.Service)][Translate(Strings.DemoModeLABE)]IsDemo,
        /// <summary>
        /// IsHycell is a factory-level checkbox with no translated label.
        /// </summary>
        [Setting(BindingPropertyTypes.IsChecked, SettingLevels.Factory)][Translate(Strings.NOTRANSLATION)]IsHycell,
        [Setting(BindingPropertyTypes.Text)][Translate(Strings.ToEmailAddress)]ToEmailAddress,
        [Setting(BindingPropertyTypes.IsChecked)][Translate(Strings.CCEmail)]CCEmail,
        [Setting(BindingPropertyTypes.Text)][Translate(Strings.CleanCycleClosed)]CleanCycleClosed,
        [Setting(BindingPropertyTypes.Text)][Translate(Strings.CleanCycleOpen)]CleanCycleOpen,
        [Setting(BindingPropertyTypes.Text)][Translate(Strings.CleanCycleWashHead)]CleanCycleWashHead,
        [Setting(BindingPropertyTypes.Selected, SettingType = typeof(Backgrounds))][Translate(Strings.SettingsBackground)]Background,
        [Setting(BindingPropertyTypes.Text)][Translate(Strings.CleanCycleRinse)]CleanCycleRinse,
        [Setting(BindingPropertyTypes.Text)][Translate(Strings.LyseVolume)]LyseVolume,
        [Setting(BindingPropertyTypes.Text)][Translate(Strings.SamplingTipTravelTime)]SamplingTipTravelTime,
        [Setting(BindingPropertyTypes.IsChecked, SettingLevels.Service)][Translate(Strings.SettingsWIZARD)]SettingWizard,
        /// <summary>
        /// BindingPropertyTypes.None with a Setting attribute keeps the option in the settings set
        /// while giving it no editor; FluidicsStatus, EnableHWCheck, LastPower, WarmReset and
        /// RecommendedCleaningStatus follow this pattern.
        /// </summary>
        [Setting(BindingPropertyTypes.None)][Translate(Strings.NOTRANSLATION)]FluidicsStatus,
        [Setting(BindingPropertyTypes.IsChecked, SettingLevels.Service)][Translate(Strings.ToggleNI2)]UseReagSensorsKI_Dil2,
        [Setting(BindingPropertyTypes.IsChecked, SettingLevels.Service)][Translate(Strings.ToggleNI1)]UseReagSensorsNI_Dil1,
        [Setting(BindingPropertyTypes.IsChecked, SettingLevels.Service)][Translate(Strings.ToggleLY)]UseReagSensorsLY,
        [Setting(BindingPropertyTypes.Selected, SettingType = typeof(PrintoutHeaderAlignments))][Translate(Strings.PrintoutHeaderAlignment)]PrintoutHeaderAlignment,
        [Setting(BindingPropertyTypes.Selected, SettingType = typeof(SoundVolumes))][Translate(Strings.SoundVolume)]SoundVolume,
        [Setting(BindingPropertyTypes.Selected, SettingType = typeof(QCParameters))][Translate(Strings.QCParameters)]QCParameters,
        [Setting(BindingPropertyTypes.Selected, SettingType = typeof(AutoRinseFrequencies))][Translate(Strings.AutoRinseFrequency)]AutoRinseFrequency,
        [Setting(BindingPropertyTypes.Selected, SettingType = typeof(AutoFastblankFrequencies))][Translate(Strings.AutoFastblankFrequency)]AutoFastblankFrequency,
        [Setting(BindingPropertyTypes.Selected, SettingType = typeof(ClosedCleanFrequencies))][Translate(Strings.ClosedCleanFrequency)]ClosedCleanFrequency,
        [Setting(BindingPropertyTypes.Selected, SettingType = typeof(OpenCleanFrequencies))][Translate(Strings.OpenCleanFrequency)]OpenCleanFrequency,
        [Setting(BindingPropertyTypes.Selected, SettingType = typeof(ClosedCleanCycles))][Translate(Strings.ClosedCleanCycle)]ClosedCleanCycle,
        [Setting(BindingPropertyTypes.Selected, SettingType = typeof(OpenCleanCycles))][Translate(Strings.OpenCleanCycle)]OpenCleanCycle,
        [Setting(BindingPropertyTypes.Selected, SettingType = typeof(DiagnosticalInformationFrequencies))][Translate(Strings.DiagnosticalInfFrequency)]DiagnosticalInfFrequency,
        /// <summary>
        /// DiagnosticalInfEmail and AutoRemoteTimeWindow have a Setting but no Translate attribute,
        /// so label lookup must cope with a missing attribute and not only with NOTRANSLATION.
        /// </summary>
        [Setting(BindingPropertyTypes.Text)]DiagnosticalInfEmail,
        [Setting(BindingPropertyTypes.Text)]AutoRemoteTimeWindow,
        /// <summary>
        /// The seven AutoRemote day checkboxes take labels Day1 to Day7 in order, with Day1 on
        /// Monday; keep that pairing if the members are reordered or relabelled.
        /// </summary>
        [Setting(BindingPropertyTypes.IsChecked, SettingLevels.Service)][Translate(Strings.Day1)]AutoRemoteMon,
        [Setting(BindingPropertyTypes.IsChecked, SettingLevels.Service)][Translate(Strings.Day2)]AutoRemoteTue,
        [Setting(BindingPropertyTypes.IsChecked, SettingLevels.Service)][Translate(Strings.Day3)]AutoRemoteWen,
        [Setting(BindingPropertyTypes.IsChecked, SettingLevels.Service)][Translate(Strings.Day4)]AutoRemoteThu,
        [Setting(BindingPropertyTypes.IsChecked, SettingLevels.Service)][Translate(Strings.Day5)]AutoRemoteFri,
        [Setting(BindingPropertyTypes.IsChecked, SettingLevels.Service)][Translate(Strings.Day6)]AutoRemoteSat,
        [Setting(BindingPropertyTypes.IsChecked, SettingLevels.Service)][Translate(Strings.Day7)]AutoRemoteSun,
        [Setting(BindingPropertyTypes.Text)][Translate(Strings.MachineID)]MachineID,
        /// <summary>
        /// LyseVolumeNew and NewLyseVolumeNew are separate options from LyseVolume and from each
        /// other; each has its own value.
        /// </summary>
        [Setting(BindingPropertyTypes.Text)]LyseVolumeNew,
        [Setting(BindingPropertyTypes.Text)]NewLyseVolumeNew,
        /// <summary>
        /// DateFormat is a free text field, while DateFormatNew further down is a choice list over
        /// DateFormats; the two are separate options.
        /// </summary>
        [Setting(BindingPropertyTypes.Text)]DateFormat,
        [Setting(BindingPropertyTypes.None)][Translate(Strings.NOTRANSLATION)]EnableHWCheck,
        [Setting(BindingPropertyTypes.Text)]HL7IP,
        [Setting(BindingPropertyTypes.Text)]HL7Port,
        [Setting(BindingPropertyTypes.Text)]PrintServerIP,
        [Setting(BindingPropertyTypes.Text)]PrintServerPort,
        /// <summary>
        /// SWVersion, like DBVersion, ProductName and ProductVersion, has a label but no Setting
        /// attribute, so it is not bound to an editor.
        /// </summary>
        [Translate(Strings.SWVersion)]SWVersion,
        [Setting(BindingPropertyTypes.IsChecked)][Translate(Strings.AutoLIS)]AutoLIS,
        [Setting(BindingPropertyTypes.IsChecked)][Translate(Strings.AutoEmail)]AutoEmail,
        [Setting(BindingPropertyTypes.IsChecked)][Translate(Strings.AutoPDF)]AutoPDF,
        [Setting(BindingPropertyTypes.IsChecked, SettingLevels.Factory)][Translate(Strings.SupportPhase)]SupportPhase,
        [Setting(BindingPropertyTypes.IsChecked, SettingLevels.Service)][Translate(Strings.ClearLog_Logs)]ClearLog_Logs,
        [Setting(BindingPropertyTypes.IsChecked, SettingLevels.Service)][Translate(Strings.ClearLog_Factors)]ClearLog_Factors,
        [Setting(BindingPropertyTypes.IsChecked, SettingLevels.Service)][Translate(Strings.ClearLog_Results)]ClearLog_Results,
        [Setting(BindingPropertyTypes.IsChecked, SettingLevels.Service)][Translate(Strings.ClearLog_DefaultSettings)]ClearLog_DefaultSettings,
        [Setting(BindingPropertyTypes.IsChecked)][Translate(Strings.RepeatSID)]RepeatSID,
        [Setting(BindingPropertyTypes.IsChecked)][Translate(Strings.AutoPrintout)]AutoPrint,
        [Setting(BindingPropertyTypes.IsChecked)][Translate(Strings.PrintTechnicalData)]PrintTechnicalData,
        [Setting(BindingPropertyTypes.IsChecked, SettingLevels.Service)][Translate(Strings.CalibrationPassword)]CalibrationPassword,
        /// <summary>
        /// ReagentConsumptionChanged has only a NOTRANSLATION label and no Setting attribute.
        /// </summary>
        [Translate(Strings.NOTRANSLATION)]ReagentConsumptionChanged,
        [Setting(BindingPropertyTypes.Text)]OpenSampling,
        [Setting(BindingPropertyTypes.IsChecked, SettingLevels.Service)][Translate(Strings.ThinSamplingTube)]ThinSamplingTube,
        [Setting(BindingPropertyTypes.IsChecked)][Translate(Strings.PartnerProgramm1)]IsERMode,
        [Setting(BindingPropertyTypes.Text)][Translate(Strings.PrintoutSignatureLine1PDF)]PrintoutSignature1,
        [Setting(BindingPropertyTypes.Text)][Translate(Strings.PrintoutSignatureLine2PDF)]PrintoutSignature2,
        [Setting(BindingPropertyTypes.IsChecked, SettingLevels.Service)][Translate(Strings.ERModeIsAutoIncrementHidden)]ERModeIsAutoIncrementHidden,
        [Setting(BindingPropertyTypes.IsChecked, SettingLevels.Service)][Translate(Strings.ERModeForcedSampleID)]ERModeForcedSampleID,
        [Setting(BindingPropertyTypes.IsChecked, SettingLevels.Service)][Translate(Strings.ERModeIsOpenModeHidden)]ERModeIsOpenModeHidden,
        [Setting(BindingPropertyTypes.IsChecked, SettingLevels.Service)][Translate(Strings.ERModeForcedOperatorID)]ERModeForcedOperatorID,
        [Setting(BindingPropertyTypes.IsChecked, SettingLevels.Service)][Translate(Strings.ERModeProfileHidden)]ERModeProfileHidden,
        [Setting(BindingPropertyTypes.IsChecked, SettingLevels.Service)][Translate(Strings.ERModePreviousSampleIDHidden)]ERModePreviousSampleIDHidden,
        [Setting(BindingPropertyTypes.IsChecked, SettingLevels.Service)][Translate(Strings.ERModeWBCDiffHidden)]ERModeWBCDiffHidden,
        [Setting(BindingPropertyTypes.IsChecked, SettingLevels.Factory)][Translate(Strings.NOTRANSLATION)]IsSpecialMode,
        /// <summary>
        /// HGBOffset is a text field restricted to service level and has no translated label.
        /// </summary>
        [Setting(BindingPropertyTypes.Text, SettingLevels.Service)]HGBOffset,
        [Setting(BindingPropertyTypes.Selected, SettingType = typeof(HL7MessageVersions))][Translate(Strings.HL7MessageVersion)]HL7MessageVersion,
        [Setting(BindingPropertyTypes.IsChecked)][Translate(Strings.ForcePosPrinter)]ForcePOSPrinter,
        [Setting(BindingPropertyTypes.IsChecked)][Translate(Strings.UseStoryboard)]UseStoryboard,
        [Setting(BindingPropertyTypes.IsChecked, SettingLevels.Factory)][Translate(Strings.NewReagentType)]NewReagentType,
        [Setting(BindingPropertyTypes.Text)]RemoteManagementIP,
        [Setting(BindingPropertyTypes.Text)]UsedReagentLimit,
        [Setting(BindingPropertyTypes.Text)][Translate(Strings.AutoShutDown)]AutoShutdownTime,
        [Setting(BindingPropertyTypes.Text)]UsedReagentValue,
        [Setting(BindingPropertyTypes.IsChecked)][Translate(Strings.HL7KeepAlive)]KeepAliveHL7,
        [Setting(BindingPropertyTypes.Text, SettingLevels.Service)]OpenModeSamplingSteps,
        [Setting(BindingPropertyTypes.Text)]RemoteManagementIPForced,
        [Setting(BindingPropertyTypes.Text)]ReagentPackTestCounter,
        [Setting(BindingPropertyTypes.IsChecked)][Translate(Strings.PrintoutHisto1)]PrintoutHistoHidden,
        [Setting(BindingPropertyTypes.Text, SettingLevels.Service)]FastblankRbcLimit,
        [Setting(BindingPropertyTypes.Text, SettingLevels.Service)]FastblankWbcLimit,
        [Setting(BindingPropertyTypes.Text, SettingLevels.Service)]FastblankPltLimit,
        [Setting(BindingPropertyTypes.Text, SettingLevels.Service)]TubeRotationCount,
        [Setting(BindingPropertyTypes.Text, SettingLevels.Service)]HeaterProportionalGain,
        [Setting(BindingPropertyTypes.Text, SettingLevels.Service)]LowAngleCenter,
        [Setting(BindingPropertyTypes.Text, SettingLevels.Service)]HighAngleCenter,
        [Setting(BindingPropertyTypes.Text, SettingLevels.Service)]HeaterTargetTemperature,
        /// <summary>
        /// HeaterTargetTemperatureNew is a separate option from HeaterTargetTemperature; both are
        /// service-level text fields.
        /// </summary>
        [Setting(BindingPropertyTypes.Text, SettingLevels.Service)]HeaterTargetTemperatureNew,
        [Setting(BindingPropertyTypes.Text)]RBCFilter,
        [Setting(BindingPropertyTypes.Text)]Population_LX,
        [Setting(BindingPropertyTypes.Text)]Population_LY,
        [Setting(BindingPropertyTypes.Text)]Population_BX,
        [Setting(BindingPropertyTypes.Text)]Population_BY,
        [Setting(BindingPropertyTypes.Text)]Population_EX,
        [Setting(BindingPropertyTypes.Text)]Population_EY,
        [Setting(BindingPropertyTypes.Text)]Population_LM,
        [Setting(BindingPropertyTypes.Text)]Population_MN,
        [Setting(BindingPropertyTypes.Text)]Population_NE,
        [Setting(BindingPropertyTypes.Text, SettingLevels.Service)]StressRemainingCycle,
        [Setting(BindingPropertyTypes.IsChecked, SettingLevels.Service)][Translate(Strings.StressIsExtraSensitivityActive)]StressIsExtraSensitivityActive,
        [Setting(BindingPropertyTypes.Text)][Translate(Strings.Timeout)]HL7Timeout,
        [Setting(BindingPropertyTypes.None)][Translate(Strings.NOTRANSLATION)]LastPower,
        [Setting(BindingPropertyTypes.None)][Translate(Strings.NOTRANSLATION)]WarmReset,
        [Setting(BindingPropertyTypes.IsChecked, SettingLevels.Service)]StressBlank,
        [Setting(BindingPropertyTypes.IsChecked)][Translate(Strings.ToggleFI)]UseReagSensorsFI,
        [Setting(BindingPropertyTypes.IsChecked)][Translate(Strings.ToggleBI)]UseReagSensorsBI,
        [Setting(BindingPropertyTypes.IsChecked)][Translate(Strings.ToggleRI)]UseReagSensorsRI,
        [Setting(BindingPropertyTypes.IsChecked)][Translate(Strings.ToggleWI)]UseReagSensorsWI,
        [Setting(BindingPropertyTypes.IsChecked)][Translate(Strings.ToggleSI)]UseReagSensorsSI,
        [Setting(BindingPropertyTypes.IsChecked)][Translate(Strings.ToggleLI)]UseReagSensorsLI,
        [Setting(BindingPropertyTypes.IsChecked)]AutoRemoteRawDataSending,
        [Setting(BindingPropertyTypes.Text, SettingLevels.Service)]DurabilityRemainingCycle,
        [Setting(BindingPropertyTypes.IsChecked, SettingLevels.Service)]PiercingTest,
        [Setting(BindingPropertyTypes.IsChecked, SettingLevels.Service)]VDFTest,
        [Setting(BindingPropertyTypes.Text, SettingLevels.Service)]PiercingCycle,
        [Setting(BindingPropertyTypes.Text, SettingLevels.Service)]VDFCycle,
        [Setting(BindingPropertyTypes.IsChecked)][Translate(Strings.AutoIncrement)]MeasurementAutoIncrement,
        /// <summary>
        /// The LYMP, MONP, EOSP, NEO and PLT A/B pairs are factory-level text fields. NEO has only
        /// an _A member.
        /// </summary>
        [Setting(BindingPropertyTypes.Text, SettingLevels.Factory)]LYMP_A,
        [Setting(BindingPropertyTypes.Text, SettingLevels.Factory)]LYMP_B,
        [Setting(BindingPropertyTypes.Text, SettingLevels.Factory)]MONP_A,
        [Setting(BindingPropertyTypes.Text, SettingLevels.Factory)]MONP_B,
        [Setting(BindingPropertyTypes.Text, SettingLevels.Factory)]EOSP_A,
        [Setting(BindingPropertyTypes.Text, SettingLevels.Factory)]EOSP_B,
        [Setting(BindingPropertyTypes.Text, SettingLevels.Factory)]NEO_A,
        [Setting(BindingPropertyTypes.Text, SettingLevels.Factory)]PLT_A,
        [Setting(BindingPropertyTypes.Text, SettingLevels.Factory)]PLT_B,
        [Setting(BindingPropertyTypes.Text, SettingLevels.Service)]HGBWhaleReference,
        [Setting(BindingPropertyTypes.Text, SettingLevels.Factory)]NewReagentStatistics,
        [Setting(BindingPropertyTypes.Text)][Translate(Strings.PrimeCleanerCycles)]PrimeCleanerCycles,
        [Setting(BindingPropertyTypes.Text, SettingLevels.Factory)]StartupInitFrequency,
        [Setting(BindingPropertyTypes.Text, SettingLevels.Service)]BaseLineCompensation,
         /// <summary>
         /// MonochromeScatter and ScatterWeight are both user-level checkboxes.
         /// </summary>
         [Setting(BindingPropertyTypes.IsChecked)][Translate(Strings.MonochromeScatter)]MonochromeScatter,
        [Setting(BindingPropertyTypes.IsChecked)][Translate(Strings.ScatterWeight)]ScatterWeight,
        [Setting(BindingPropertyTypes.IsChecked)][Translate(Strings.ToggleCL1)]UseReagSensorsCleaner,
        [Setting(BindingPropertyTypes.Selected, SettingType = typeof(KeyboardTypes))][Translate(Strings.KeyboardType)]KeyboardType,
        [Setting(BindingPropertyTypes.Text)][Translate(Strings.PrimeCleanerCheckedCycles)]PrimeCleanerCheckedCycles,
        [Setting(BindingPropertyTypes.IsChecked)][Translate(Strings.FIXLymphGraphProcessing)]FixLymProcessing,
        [Setting(BindingPropertyTypes.Selected, SettingType = typeof(EnergySavings))][Translate(Strings.EnergySaving)]EnergySaving,
        [Setting(BindingPropertyTypes.Selected, SettingType = typeof(DisplayEnergySavings))][Translate(Strings.DisplayEnergySaving)]DisplayEnergySaving,
        /// <summary>
        /// The M-prefixed heater and fuzzy members are factory-level and separate from the
        /// unprefixed heater options above. MFuzzyUsed is the checkbox among them; the X/Y pairs
        /// are text fields.
        /// </summary>
        [Setting(BindingPropertyTypes.Text, SettingLevels.Factory)]MHeaterTargetTemperature,
        [Setting(BindingPropertyTypes.Text, SettingLevels.Factory)]MHeaterProportionalGain,
        [Setting(BindingPropertyTypes.Text, SettingLevels.Factory)]MHeaterIntegralGain,
        [Setting(BindingPropertyTypes.Text, SettingLevels.Factory)]MFuzzyX1,
        [Setting(BindingPropertyTypes.Text, SettingLevels.Factory)]MFuzzyY1,
        [Setting(BindingPropertyTypes.Text, SettingLevels.Factory)]MFuzzyX2,
        [Setting(BindingPropertyTypes.Text, SettingLevels.Factory)]MFuzzyY2,
        [Setting(BindingPropertyTypes.Text, SettingLevels.Factory)]MFuzzyX3,
        [Setting(BindingPropertyTypes.Text, SettingLevels.Factory)]MFuzzyY3,
        [Setting(BindingPropertyTypes.IsChecked, SettingLevels.Factory)]MFuzzyUsed,
        [Setting(BindingPropertyTypes.Selected, SettingType = typeof(LISMessageVersions))][Translate(Strings.LISMessageVersion)]LISMessageVersion,
        [Setting(BindingPropertyTypes.IsChecked)][Translate(Strings.ASTMServerActive)]ASTMServerActive,
        [Setting(BindingPropertyTypes.Text)][Translate(Strings.ASTMServerPort)]ASTMServerPort,
        [Setting(BindingPropertyTypes.Text, SettingLevels.Service)]ImpAmpGain,
        /// <summary>
        /// NeedleCleaningCount and NeedleCleaningFrequency pass both a level and SettingType, so
        /// these choice lists are limited to service level.
        /// </summary>
        [Setting(BindingPropertyTypes.Selected, SettingLevels.Service, SettingType = typeof(NeedleCleaningCounts))][Translate(Strings.NeedleCleaningCount)]NeedleCleaningCount,
        [Setting(BindingPropertyTypes.Selected, SettingLevels.Service, SettingType = typeof(NeedleCleaningFrequencies))][Translate(Strings.NeedleCleaningFrequency)]NeedleCleaningFrequency,
        [Setting(BindingPropertyTypes.Text)]NetworkPrinterIP,
        [Setting(BindingPropertyTypes.Text)]NetworkPrinterPort,
        [Setting(BindingPropertyTypes.Selected, SettingType = typeof(PrinterLanguages))][Translate(Strings.NetworkPrinterLanguage)]NetworkPrinterLanguage,
        [Setting(BindingPropertyTypes.Text, SettingLevels.Service)]OptAmpGainLA,
        [Setting(BindingPropertyTypes.Text, SettingLevels.Service)]OptAmpGainHA,
        /// <summary>
        /// MenuFormat and MenuFormatNew both use MenuFormats and the same MenuFormat label key, so
        /// on screen only their position tells them apart.
        /// </summary>
        [Setting(BindingPropertyTypes.Selected, SettingType = typeof(MenuFormats))][Translate(Strings.MenuFormat)]MenuFormat,
        [Setting(BindingPropertyTypes.Selected, SettingType = typeof(DateFormats))][Translate(Strings.DateFormat)]DateFormatNew,
        [Setting(BindingPropertyTypes.Selected, SettingType = typeof(TimeFormats))][Translate(Strings.TimeFormat)]TimeFormat,
        /// <summary>
        /// DefaultSpecies draws its choices from LimitTypes rather than from a type named for
        /// species.
        /// </summary>
        [Setting(BindingPropertyTypes.Selected, SettingType = typeof(LimitTypes))][Translate(Strings.DefaultSpecies)]DefaultSpecies,
        [Setting(BindingPropertyTypes.Text)][Translate(Strings.PltVetCorrection)]PltVetCorrection,
        /// <summary>
        /// The three PrintoutSchema choice lists give no SettingType, so their choices must come
        /// from somewhere other than this attribute; code that reads SettingType for Selected
        /// bindings has to allow it to be absent.
        /// </summary>
        [Setting(BindingPropertyTypes.Selected)][Translate(Strings.PrintoutSchemaWBC)]PrintoutSchemaWBC,
        [Setting(BindingPropertyTypes.Selected)][Translate(Strings.PrintoutSchemaRBC)]PrintoutSchemaRBC,
        [Setting(BindingPropertyTypes.Selected)][Translate(Strings.PrintoutSchemaPLT)]PrintoutSchemaPLT,
        [Setting(BindingPropertyTypes.IsChecked)][Translate(Strings.PrintoutSchemaColor)]PrintoutPDFColor,
        [Setting(BindingPropertyTypes.IsChecked)][Translate(Strings.HideTechnicalFlags)]PrintoutHideTechnicalFlags,
        [Setting(BindingPropertyTypes.IsChecked)][Translate(Strings.ShowSignature1)]PrintoutShowSignature1,
        [Setting(BindingPropertyTypes.IsChecked)][Translate(Strings.ShowSignature2)]PrintoutShowSignature2,
        [Setting(BindingPropertyTypes.Selected, SettingType = typeof(PrintoutFormats))][Translate(Strings.PrintoutSchemaFormat)]PrintoutFormat,
        [Setting(BindingPropertyTypes.Text)][Translate(Strings.EmailServerHost)]EmailServerAddress,
        [Setting(BindingPropertyTypes.Text)][Translate(Strings.PortSMTP)]EmailServerPort,
        [Setting(BindingPropertyTypes.Selected, SettingType = typeof(EmailServerSecurities))][Translate(Strings.EmailServerSecurity)]EmailServerSecurity,
        /// <summary>
        /// The four PrimaryNetwork options share PrimaryNetworkTypes, so remote access, email, LIS
        /// and print each pick their network from the same set of choices.
        /// </summary>
        [Setting(BindingPropertyTypes.Selected, SettingType = typeof(PrimaryNetworkTypes))][Translate(Strings.PrimaryNetworkRemoteLABE)]PrimaryNetworkRemoteAccess,
        [Setting(BindingPropertyTypes.Selected, SettingType = typeof(PrimaryNetworkTypes))][Translate(Strings.PrimaryNetworkEmailLABE)]PrimaryNetworkEmail,
        [Setting(BindingPropertyTypes.Selected, SettingType = typeof(PrimaryNetworkTypes))][Translate(Strings.PrimaryNetworkLISLABE)]PrimaryNetworkLIS,
        [Setting(BindingPropertyTypes.Selected, SettingType = typeof(PrimaryNetworkTypes))][Translate(Strings.PrimaryNetworkPrintLABE)]PrimaryNetworkPrint,
        [Setting(BindingPropertyTypes.Text)][Translate(Strings.PrintoutHeaderOffset)]PrintoutHeaderOffset,
        [Setting(BindingPropertyTypes.None)][Translate(Strings.NOTRANSLATION)]RecommendedCleaningStatus,
        [Setting(BindingPropertyTypes.Selected, SettingType = typeof(Units))][Translate(Strings.UnitPct)]UnitPCT,
        [Setting(BindingPropertyTypes.Selected, SettingType = typeof(LISServerTypes))][Translate(Strings.SendLISMessageTo)]LISServerType,
        /// <summary>
        /// New options belong after MenuFormatNew.
        /// </summary>
        [Setting(BindingPropertyTypes.Selected, SettingType = typeof(MenuFormats))][Translate(Strings.MenuFormat)]MenuFormatNew,
        /// <summary>
        /// Read by upgrade step 22 (DeviceLayout.RemoveSolution) from tSetting; like DBVersion it has
        /// no Setting attribute.
        /// </summary>
        [Translate(Strings.NOTRANSLATION)]TimedUpdate,
        /// <summary>
        /// "True"/"False" switch of the printout, varied by the test printout (PDF.PrintoutTest).
        /// </summary>
        AdjustIntercepts,
        /// <summary>
        /// Analyzer mnemonic; kept on the device when a backup is restored (USB).
        /// </summary>
        AnalyzerMnemonic,
        /// <summary>
        /// Folder the backup is written to; kept on the device when a backup is restored (USB).
        /// </summary>
        BackupPath,
        /// <summary>
        /// Chart type of the printout, one of the LineChartTypes names (PDF.PrintoutTest).
        /// </summary>
        ChartType,
        /// <summary>
        /// Text checked against a pattern and for a marker before printing (Printing.Histogram).
        /// </summary>
        ClinicalMaterialCity,
        /// <summary>
        /// Coefficient file path, read from a backup's settings when it is restored (USB).
        /// </summary>
        CoefFilePath,
        /// <summary>
        /// Serial port, shown on the options page (Options.GetExterior).
        /// </summary>
        ComPort,
        /// <summary>
        /// Computer name, shown on the options page (Options.GetExterior).
        /// </summary>
        ComputerName,
        /// <summary>
        /// Date of the last continuous inspection; kept on the device when a backup is restored
        /// (USB).
        /// </summary>
        ContinuousInspectionLastDate,
        /// <summary>
        /// Database version of the backup and of the device, compared when a backup is restored
        /// (USB).
        /// </summary>
        CurrentDbVersion,
        /// <summary>
        /// Stored identifier of the main control board, overwritten when the board reports another
        /// (Management.MachineIDs).
        /// </summary>
        D5MCBID,
        /// <summary>
        /// Switch: a failed HL7 send gets one reconnect and resend (Hl7).
        /// </summary>
        DISABLED_LIS,
        /// <summary>
        /// Database name, shown on the options page (Options.GetExterior).
        /// </summary>
        DatabaseName,
        /// <summary>
        /// Database password, shown on the options page (Options.GetExterior).
        /// </summary>
        DatabasePassword,
        /// <summary>
        /// Hash of the database password, shown on the options page (Options.GetExterior).
        /// </summary>
        DatabasePasswordHash,
        /// <summary>
        /// Database path, shown on the options page (Options.GetExterior).
        /// </summary>
        DatabasePath,
        /// <summary>
        /// Reagent volume setting charged when the current reagents are used (Reags).
        /// </summary>
        DeviceVolume,
        /// <summary>
        /// "true" leaves out the technical flags and limits block; "false" prints the scatter,
        /// charts and footer (Printing.OutcomeBodyGrid).
        /// </summary>
        ENABLE_INVERSE,
        /// <summary>
        /// Board emulation: StaticData.False runs the real boards, StaticData.EmulatorFiles plays
        /// recorded files (Management.EmulatorReset).
        /// </summary>
        Emulator,
        /// <summary>
        /// The true text logs the bulk, QC, calibration and print actions at Debug level, otherwise
        /// Release (MainPage.QRReader).
        /// </summary>
        EnableLog,
        /// <summary>
        /// Current factory identifier, posted to the QC page after a QC is saved (QCCalibration.LeveyJennings).
        /// </summary>
        FactoryName,
        /// <summary>
        /// Second factory identifier, posted to the QC page after a QC is saved (QCCalibration.LeveyJennings).
        /// </summary>
        FactoryName2,
        /// <summary>
        /// File name, shown on the options page (Options.GetExterior).
        /// </summary>
        FileName,
        /// <summary>
        /// Histogram folder; kept on the device when a backup is restored (USB).
        /// </summary>
        HistogramPath,
        /// <summary>
        /// Text checked against a pattern before printing and parsed as PrinterLanguages
        /// (Printing.Histogram).
        /// </summary>
        IASNumber,
        /// <summary>
        /// "True"/"False" switch of the printout, varied by the test printout (PDF.PrintoutTest).
        /// </summary>
        Intervals,
        /// <summary>
        /// Switch read in ER mode for the sample and operator IDs (MainPage.MeasurePreparation).
        /// </summary>
        IsEnabled,
        /// <summary>
        /// Vendor name sent in the HL7 SFT segment; empty sends the default (Hl7).
        /// </summary>
        LISSoftware,
        /// <summary>
        /// QCParameters name: Target leaves the mean out of the Levey-Jennings outcome properties
        /// (QCCalibration.LeveyJennings).
        /// </summary>
        LJInformation,
        /// <summary>
        /// Date stamp: only tables dated after it are taken (Management.Predicates).
        /// </summary>
        LastAssistantIssueProvider,
        /// <summary>
        /// Date of the last backup, shown after a backup; kept on the device when a backup is
        /// restored (USB).
        /// </summary>
        LastBackupDate,
        /// <summary>
        /// Path of the last backup, shown after a backup; kept on the device when a backup is
        /// restored (USB).
        /// </summary>
        LastBackupPath,
        /// <summary>
        /// Number that replaces the analyzer's constant C12 in the magic numbers of an analysis
        /// (MainPage).
        /// </summary>
        Limit_Constant_12,
        /// <summary>
        /// ID of the outcome proposed to the analysis (MainPage).
        /// </summary>
        Limit_Outcome,
        /// <summary>
        /// Unless it holds the Artefacts_Are_Not_Flagged text, the cluster disable is cleared
        /// (MainPage).
        /// </summary>
        Limit_Results_Artefact_List,
        /// <summary>
        /// Baseline of the analysis, clamped to 2..22 (MainPage).
        /// </summary>
        Limit_Use_Baseline,
        /// <summary>
        /// Log length, shown on the options page (Options.GetExterior).
        /// </summary>
        LogLength,
        /// <summary>
        /// Managers folder; kept on the device when a backup is restored (USB).
        /// </summary>
        ManagersPath,
        /// <summary>
        /// Switch: a PID segment is added to the HL7 message (Hl7).
        /// </summary>
        Manufacturing,
        /// <summary>
        /// "True"/"False" switch of the printout, varied by the test printout (PDF.PrintoutTest).
        /// </summary>
        MinimumAbsorbance,
        /// <summary>
        /// Alignment text read with the header alignment of the printout (Printing.PageParts).
        /// </summary>
        NotePadAlignment,
        /// <summary>
        /// Database version a backup was made from; a backup newer than the device is refused
        /// (USB).
        /// </summary>
        OriginalDbVersion,
        /// <summary>
        /// Switch: the side tables are drawn beside the WBC, RBC and PLT rows of the PDF (PDF.DefaultLayout).
        /// </summary>
        OutcomesDrawAllTables,
        /// <summary>
        /// Switch: the footer (differential levels, original flags, signature lines) is drawn on
        /// the PDF (PDF.DefaultLayout).
        /// </summary>
        OutcomesDrawFooters,
        /// <summary>
        /// Switch of the technical flags line of the PDF (PDF.DefaultLayout).
        /// </summary>
        OutcomesRemoveTechFlags,
        /// <summary>
        /// Pixel value choice of the printout, varied by the test printout (PDF.PrintoutTest).
        /// </summary>
        PixelValues,
        /// <summary>
        /// "True"/"False" switch of the printout, varied by the test printout (PDF.PrintoutTest).
        /// </summary>
        PlateContext,
        /// <summary>
        /// "True"/"False" switch of the printout, varied by the test printout (PDF.PrintoutTest).
        /// </summary>
        PlateVis,
        /// <summary>
        /// "true" sends the printout to the print emulator instead of the printer (Printing.Outcome80mm).
        /// </summary>
        PrintEmulator,
        /// <summary>
        /// Print format folder; kept on the device when a backup is restored (USB).
        /// </summary>
        PrintFormatPath,
        /// <summary>
        /// Switch: the graphs are drawn on the PDF (PDF.Format2Layout).
        /// </summary>
        PrintGraphs,
        /// <summary>
        /// Switch: the limits block is drawn under the flags of the PDF (PDF.Format2Layout).
        /// </summary>
        PrintLimits,
        /// <summary>
        /// Switch: the technical flags line is drawn on the PDF (PDF.Format2Layout).
        /// </summary>
        PrintTechnicalFlags,
        /// <summary>
        /// Printer kind; "sdk" prints the header and footers of the 80 mm printout (Printing.Outcome80mm).
        /// </summary>
        Printer,
        /// <summary>
        /// The translated True text prints the technical errors on the thermal printout
        /// (Printing.OutcomeBodyThermal).
        /// </summary>
        Printout3ErrorDescription,
        /// <summary>
        /// The translated True text prints the statistics on the thermal printout (Printing.OutcomeBodyThermal).
        /// </summary>
        PrintoutShowStatistics,
        /// <summary>
        /// QCParameters name: Standard takes the standard PLT parameters of a QC test, else all
        /// (QCCalibration.QCList).
        /// </summary>
        QCPLTTestParameters,
        /// <summary>
        /// QCParameters name: Standard takes the standard RBC parameters of a QC test, else all
        /// (QCCalibration.QCList).
        /// </summary>
        QCRBCTestParameters,
        /// <summary>
        /// QCParameters name: Standard takes the standard WBC parameters of a QC test, else all
        /// (QCCalibration.QCList).
        /// </summary>
        QCWBCTestParameters,
        /// <summary>
        /// Queue wait type, shown on the options page (Options.GetExterior).
        /// </summary>
        QueueWaitType,
        /// <summary>
        /// Regression mode of the printout, varied by the test printout (PDF.PrintoutTest).
        /// </summary>
        RegressionMode,
        /// <summary>
        /// The translated True text draws both signature rules and texts at the foot of the thermal
        /// printout (Printing.OutcomeBodyThermal).
        /// </summary>
        ReportDiscriminatorField4,
        /// <summary>
        /// Excel report folder; kept on the device when a backup is restored (USB).
        /// </summary>
        ReportPathExcel,
        /// <summary>
        /// Name of the restored backup file; kept on the device when a backup is restored (USB).
        /// </summary>
        RestoreFileName,
        /// <summary>
        /// Start date last used in the result browser; kept on the device when a backup is restored
        /// (USB).
        /// </summary>
        ResultBrowserLastDateFrom,
        /// <summary>
        /// End date last used in the result browser; kept on the device when a backup is restored
        /// (USB).
        /// </summary>
        ResultBrowserLastDateTo,
        /// <summary>
        /// The graphs of the thermal printout are drawn unless it holds the translated False text
        /// (Printing.OutcomeBodyThermal).
        /// </summary>
        ScatterOn,
        /// <summary>
        /// Compared with a Languages name for the QC PDF font (PDF.QCTargetSheet).
        /// </summary>
        SentinelRecord,
        /// <summary>
        /// Name of the table left out when tables are taken (Management.Predicates).
        /// </summary>
        ServerDatabase,
        /// <summary>
        /// Server folder of the export (Export).
        /// </summary>
        ServerFolder,
        /// <summary>
        /// Site mnemonic; kept on the device when a backup is restored (USB).
        /// </summary>
        SiteMnemonic,
        /// <summary>
        /// Style of the printout, varied by the test printout (PDF.PrintoutTest).
        /// </summary>
        Style,
        /// <summary>
        /// TCP buffer size, shown on the options page (Options.GetExterior).
        /// </summary>
        TCPBufferSize,
        /// <summary>
        /// "true" lets the print server connection reconnect (PrintServer).
        /// </summary>
        TRY_RECONNECT,
        /// <summary>
        /// Height of the QC template image, stored after a QC is saved (QCCalibration.LeveyJennings).
        /// </summary>
        TemplateImageHeight,
        /// <summary>
        /// Width of the QC template image, stored after a QC is saved (QCCalibration.LeveyJennings).
        /// </summary>
        TemplateImageWidth,
        /// <summary>
        /// Reagent test state, reset after a lot is opened (Reags).
        /// </summary>
        TestState,
        /// <summary>
        /// USB folder of the export (Export).
        /// </summary>
        USBFolder,
        /// <summary>
        /// Configuration folder, shown on the about page and in the system information
        /// (Supervision).
        /// </summary>
        UTPConfigDirectory,
        /// <summary>
        /// "1" or not picks the level of two log entries (MainPage.UnitCharacteristics).
        /// </summary>
        Ugly_Girl,
        /// <summary>
        /// Decimal places of the units, shown on the options page (Options.GetExterior).
        /// </summary>
        UnitDecimalPlace,
        /// <summary>
        /// Unit of force, shown on the options page (Options.GetExterior).
        /// </summary>
        UnitForce,
        /// <summary>
        /// Unit of numbers, shown on the options page (Options.GetExterior).
        /// </summary>
        UnitNumber,
        /// <summary>
        /// Unit of pressure, shown on the options page (Options.GetExterior).
        /// </summary>
        UnitPressure,
        /// <summary>
        /// Unit of temperature, shown on the options page (Options.GetExterior).
        /// </summary>
        UnitTemperature,
        /// <summary>
        /// Unit of time, shown on the options page (Options.GetExterior).
        /// </summary>
        UnitTime,
        /// <summary>
        /// User name put into the support package's mail and file name (Supervision).
        /// </summary>
        Username,
        /// <summary>
        /// "True"/"False" switch of the printout, varied by the test printout (PDF.PrintoutTest).
        /// </summary>
        Values,
        /// <summary>
        /// Switch: the calibration log entries are written at WARNING level, otherwise INFORMATION
        /// (QCCalibration.CalibrationRun).
        /// </summary>
        isLogCalibrationActive
    }
}
