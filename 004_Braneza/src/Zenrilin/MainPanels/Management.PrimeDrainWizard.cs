using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Braneza.Zenrilin.User_Interface;
using Braneza.Hephaestus.Data;

using Braneza.Charon.Pneumatics;
using Braneza.Thalia.Globalization;

namespace Braneza.Zenrilin.MainPanels
{
    /// <summary>
    /// Provides a home for methods that work with the <see cref="Management"/> main panel
    /// within the <see cref="MainPage"/>.
    /// </summary>
    public static partial class Management
    {
        #region Methods

        #region Save
        /// <summary>
        /// Reads the prime/drain mode and phase from session text, runs the matching fluidics step
        /// for that phase, and posts the wizard view twice: once as "starting" before any action,
        /// and once afterwards with the outcome. If either the mode line or the phase line is
        /// missing or empty, it returns before posting anything.
        /// </summary>
        internal static void SaveMenu(string sessionInitialized)
        {
            string userData = sessionInitialized;

            PrimeDrainModes maintenanceMode;
            // SingleOrDefault throws if more than one line starts with this key, so the session
            // text must hold it at most once. The value is taken from two characters past the
            // first colon, which assumes a "key: value" layout with exactly one space after the
            // colon.
            string modeSelected = userData.Split(new char[] { '\n' }).SingleOrDefault(delegate(string entry) { return (entry.StartsWith("Maintenances - Prime and Drain Sub View")); });
            if (String.IsNullOrEmpty(modeSelected))
                return;
            else
                maintenanceMode = (PrimeDrainModes)Enum.Parse(typeof(PrimeDrainModes), modeSelected.Substring(modeSelected.IndexOf(":") + 2),true);

            int phase;
            // Split does not change the string, so this reassignment only restores the same text
            // for the second lookup.
            userData = sessionInitialized;
            string phaseSelected = userData.Split(new char[] { '\n' }).SingleOrDefault(delegate(string entry) { return (entry.StartsWith("Common - Current Phase")); });
            if (String.IsNullOrEmpty(phaseSelected))
                return;
            else
                phase = int.Parse(phaseSelected.Substring(phaseSelected.IndexOf(":") + 2));

            StringBuilder messageNet = new StringBuilder(Strings.PostMessage.ToString());
            // The first post always uses the Starting sub-mode, whatever the phase, so the screen
            // shows the step as starting before any fluidics call runs.
            MaintenanceWizardView maintenanceWizardView = new MaintenanceWizardView(ManageMaintenanceModes(maintenanceMode.GetType().GetField(maintenanceMode.ToString()),(int)PrimeDrainSubModes.Starting));
            maintenanceWizardView.Header = TranslateExtension.Translate(maintenanceMode.GetTranslateAttribute());
            maintenanceWizardView.MaintenanceMode = MaintenanceModes.PrimeDrain.ToString();
            maintenanceWizardView.MaintenanceSubMode = Convert.ToInt32(maintenanceMode).ToString();
            maintenanceWizardView.ProcessingPhase = phase.ToString();
            CyclopsInterface.PostMessage<MaintenanceWizardView>(messageNet, maintenanceWizardView);

            FluidicsInParameter fluidicsInParameter = new FluidicsInParameter();
            fluidicsInParameter.IsService = true;
            FluidicsOutParameter fluidicsOutParameter;
            // Stays false for every phase that no case matches. That makes the closing post fall
            // back to Starting with the phase unchanged.
            bool executable = false;
            // The six mode branches share one pattern and differ only in which FluidicsFunctions
            // value they use. Drain and FlushAllChambers both use Drain, and only PurgeSystem sets
            // VAR00 before its run.
            switch(maintenanceMode)  
            {
                case PrimeDrainModes.DrainFluid:
                switch(phase)
                {
                    // This phase only checks whether the function can run. It rewrites the phase
                    // for the closing post and never starts the fluidics.
                    case (int)MaintenanceEndStates.RequirementNotFulfilled:
                        if(MainPage.IsExecutable(FluidicsFunctions.Drain))
                            phase = (int)MaintenanceEndStates.OperationIntegrityMalfunction;
                        else
                            phase = (int)MaintenanceEndStates.IntegrityNotFulfilled;
                        // Forced to false so the closing post shows Starting with the rewritten
                        // phase, not a Running state.
                        executable = false;
                    break;

                    case (int)MaintenanceEndStates.OperationIntegrityMalfunction:
                        // The extra true argument is the only difference from the run in the
                        // combined-phase case, which also logs and hints on failure. A false
                        // result here is reported only through the closing post.
                        executable = MainPage.ManageFluidics(FluidicsFunctions.Drain, fluidicsInParameter, out fluidicsOutParameter,true);
                    break;

                    // Matches the numeric sum of the two enum values, not a flag test. This case
                    // only catches a phase whose value equals exactly that sum.
                    case (int)MaintenanceEndStates.Finished + (int)MaintenanceEndStates.ContainerMissing:
                        // An IntegrityMalfunction entry is saved before the run is attempted, so
                        // it is written even when the run then succeeds.
                        Logs.Instance.Save(new Log() { Type = LogTypes.IntegrityMalfunction, DataToTranslate = Strings.IntegrityMalfunction, Level = LogLevels.Hardware }); 
                        // The assignment inside the condition keeps the run's result in executable
                        // for the closing post, while the block below handles failure.
                        if (!(executable = MainPage.ManageFluidics(FluidicsFunctions.Drain, fluidicsInParameter, out fluidicsOutParameter)))
                        {
                            // The log type name is looked up by mode name in the globalization
                            // stream and then parsed into LogTypes. A name that is not in the enum
                            // makes Enum.Parse throw, and the hint after it is then never sent.
                            Logs.Instance.Save(new Log() { Type = (LogTypes)Enum.Parse(typeof(LogTypes),StreamEditor.Read(Strings.EnumGlobalization,PrimeDrainModes.DrainFluid.ToString(),Strings.MalFunction),true), Level = LogLevels.Hardware }); 
                            MainPage.SendHint(new HintView() { Type = HintType.Error, Header = LogTypes.IntegrityMalfunction, DataToTranslate = Strings.HintDescriptions, Data = TranslateExtension.Translate(maintenanceMode.GetTranslateAttribute()), IsTechnocratic = false });
                        }
                    break;
                }
                break;

                case PrimeDrainModes.FlushAllChambers:
                switch (phase)
                {
                    case (int)MaintenanceEndStates.RequirementNotFulfilled:
                        if (MainPage.IsExecutable(FluidicsFunctions.Drain))
                            phase = (int)MaintenanceEndStates.OperationIntegrityMalfunction;
                        else
                            phase = (int)MaintenanceEndStates.IntegrityNotFulfilled;
                        executable = false;
                    break;

                    case (int)MaintenanceEndStates.OperationIntegrityMalfunction:
                        executable = MainPage.ManageFluidics(FluidicsFunctions.Drain, fluidicsInParameter, out fluidicsOutParameter, true);
                    break;

                    case ((int)MaintenanceEndStates.Finished + (int)MaintenanceEndStates.ContainerMissing):
                        Logs.Instance.Save(new Log() { Type = LogTypes.IntegrityMalfunction, DataToTranslate = Strings.IntegrityMalfunction, Level = LogLevels.Hardware }); 
                        if (!(executable = MainPage.ManageFluidics(FluidicsFunctions.Drain, fluidicsInParameter, out fluidicsOutParameter)))
                        {
                            Logs.Instance.Save(new Log() { Type = (LogTypes)Enum.Parse(typeof(LogTypes), StreamEditor.Read(Strings.EnumGlobalization, PrimeDrainModes.FlushAllChambers.ToString(), Strings.MalFunction), true), Level = LogLevels.Hardware });
                            MainPage.SendHint(new HintView() { Type = HintType.Error, Header = LogTypes.IntegrityMalfunction, DataToTranslate = Strings.HintDescriptions, Data = TranslateExtension.Translate(maintenanceMode.GetTranslateAttribute()), IsTechnocratic = false });
                        }
                    break;
                }
                break;

                case PrimeDrainModes.PrimeReference:
                switch (phase)
                {
                    case (int)MaintenanceEndStates.RequirementNotFulfilled:
                        if (MainPage.IsExecutable(FluidicsFunctions.PrimeReference))
                            phase = (int)MaintenanceEndStates.OperationIntegrityMalfunction;
                        else
                            phase = (int)MaintenanceEndStates.IntegrityNotFulfilled;
                        executable = false;
                    break;

                    case (int)MaintenanceEndStates.OperationIntegrityMalfunction:
                        executable = MainPage.ManageFluidics(FluidicsFunctions.PrimeReference, fluidicsInParameter, out fluidicsOutParameter, true);
                    break;

                    case ((int)MaintenanceEndStates.Finished + (int)MaintenanceEndStates.ContainerMissing):
                        Logs.Instance.Save(new Log() { Type = LogTypes.IntegrityMalfunction, DataToTranslate = Strings.IntegrityMalfunction, Level = LogLevels.Hardware }); 
                        if (!(executable = MainPage.ManageFluidics(FluidicsFunctions.PrimeReference, fluidicsInParameter, out fluidicsOutParameter)))
                        {
                            Logs.Instance.Save(new Log() { Type = (LogTypes)Enum.Parse(typeof(LogTypes), StreamEditor.Read(Strings.EnumGlobalization, PrimeDrainModes.PrimeReference.ToString(), Strings.MalFunction), true), Level = LogLevels.Hardware });
                            MainPage.SendHint(new HintView() { Type = HintType.Error, Header = LogTypes.IntegrityMalfunction, DataToTranslate = Strings.HintDescriptions, Data = TranslateExtension.Translate(maintenanceMode.GetTranslateAttribute()), IsTechnocratic = false });
                        }
                    break;
                }
                break;

                case PrimeDrainModes.PrimeApply:
                switch (phase)
                {
                    case (int)MaintenanceEndStates.RequirementNotFulfilled:
                        if (MainPage.IsExecutable(FluidicsFunctions.PrimeApply))
                            phase = (int)MaintenanceEndStates.OperationIntegrityMalfunction;
                        else
                            phase = (int)MaintenanceEndStates.IntegrityNotFulfilled;
                        executable = false;
                    break;

                    case (int)MaintenanceEndStates.OperationIntegrityMalfunction:
                        executable = MainPage.ManageFluidics(FluidicsFunctions.PrimeApply, fluidicsInParameter, out fluidicsOutParameter, true);
                    break;

                    case ((int)MaintenanceEndStates.Finished + (int)MaintenanceEndStates.ContainerMissing):
                        Logs.Instance.Save(new Log() { Type = LogTypes.IntegrityMalfunction, DataToTranslate = Strings.IntegrityMalfunction, Level = LogLevels.Hardware }); 
                        if (!(executable = MainPage.ManageFluidics(FluidicsFunctions.PrimeApply, fluidicsInParameter, out fluidicsOutParameter)))
                        {
                            Logs.Instance.Save(new Log() { Type = (LogTypes)Enum.Parse(typeof(LogTypes), StreamEditor.Read(Strings.EnumGlobalization, PrimeDrainModes.PrimeApply.ToString(), Strings.MalFunction), true), Level = LogLevels.Hardware });
                            MainPage.SendHint(new HintView() { Type = HintType.Error, Header = LogTypes.IntegrityMalfunction, DataToTranslate = Strings.HintDescriptions, Data = TranslateExtension.Translate(maintenanceMode.GetTranslateAttribute()), IsTechnocratic = false });
                        }
                    break;
                }
                break;

                case PrimeDrainModes.WasteRemoval:
                switch (phase)
                {
                    case (int)MaintenanceEndStates.RequirementNotFulfilled:
                        if (MainPage.IsExecutable(FluidicsFunctions.RemoveWaste))
                            phase = (int)MaintenanceEndStates.OperationIntegrityMalfunction;
                        else
                            phase = (int)MaintenanceEndStates.IntegrityNotFulfilled;
                        executable = false;
                    break;

                    case (int)MaintenanceEndStates.OperationIntegrityMalfunction:
                        executable = MainPage.ManageFluidics(FluidicsFunctions.RemoveWaste, fluidicsInParameter, out fluidicsOutParameter, true);
                    break;

                    case ((int)MaintenanceEndStates.Finished + (int)MaintenanceEndStates.ContainerMissing):
                        Logs.Instance.Save(new Log() { Type = LogTypes.IntegrityMalfunction, DataToTranslate = Strings.IntegrityMalfunction, Level = LogLevels.Hardware }); 
                        if (!(executable = MainPage.ManageFluidics(FluidicsFunctions.RemoveWaste, fluidicsInParameter, out fluidicsOutParameter)))
                        {
                            Logs.Instance.Save(new Log() { Type = (LogTypes)Enum.Parse(typeof(LogTypes), StreamEditor.Read(Strings.EnumGlobalization, PrimeDrainModes.WasteRemoval.ToString(), Strings.MalFunction), true), Level = LogLevels.Hardware });
                            MainPage.SendHint(new HintView() { Type = HintType.Error, Header = LogTypes.IntegrityMalfunction, DataToTranslate = Strings.HintDescriptions, Data = TranslateExtension.Translate(maintenanceMode.GetTranslateAttribute()), IsTechnocratic = false });
                        }
                    break;
                }
                break;

                case PrimeDrainModes.PurgeSystem:
                switch (phase)
                {
                    case (int)MaintenanceEndStates.RequirementNotFulfilled:
                        if (MainPage.IsExecutable(FluidicsFunctions.PurgeSystem))
                            phase = (int)MaintenanceEndStates.OperationIntegrityMalfunction;
                        else
                            phase = (int)MaintenanceEndStates.IntegrityNotFulfilled;
                        executable = false;
                    break;

                    case (int)MaintenanceEndStates.OperationIntegrityMalfunction:
                        executable = MainPage.ManageFluidics(FluidicsFunctions.PurgeSystem, fluidicsInParameter, out fluidicsOutParameter, true);
                    break;

                    case ((int)MaintenanceEndStates.Finished + (int)MaintenanceEndStates.ContainerMissing):
                        Logs.Instance.Save(new Log() { Type = LogTypes.IntegrityMalfunction, DataToTranslate = Strings.IntegrityMalfunction, Level = LogLevels.Hardware }); 
                        // Only PurgeSystem picks a processor for the run that logs and hints on
                        // failure. The parameter object is fresh on each call, so this value does
                        // not carry over to other branches.
                        fluidicsInParameter.VAR00 = (byte)Processors.Reference;
                        if (!(executable = MainPage.ManageFluidics(FluidicsFunctions.PurgeSystem, fluidicsInParameter, out fluidicsOutParameter)))
                        {
                            Logs.Instance.Save(new Log() { Type = (LogTypes)Enum.Parse(typeof(LogTypes), StreamEditor.Read(Strings.EnumGlobalization, PrimeDrainModes.PurgeSystem.ToString(), Strings.MalFunction), true), Level = LogLevels.Hardware });
                            MainPage.SendHint(new HintView() { Type = HintType.Error, Header = LogTypes.IntegrityMalfunction, DataToTranslate = Strings.HintDescriptions, Data = TranslateExtension.Translate(maintenanceMode.GetTranslateAttribute()), IsTechnocratic = false });
                        }
                    break;
                }

                break;
            }

            // A new builder is needed here because the earlier one was already handed to
            // PostMessage.
            messageNet = new StringBuilder(Strings.PostMessage.ToString());
            // On success the sub-mode is the phase plus Running, so with the Running value written
            // as R, phase 3 gives 3 + R. On failure, or in a check-only phase, it is Starting.
            maintenanceWizardView = new MaintenanceWizardView(ManageMaintenanceModes(maintenanceMode.GetType().GetField(maintenanceMode.ToString()), executable ? phase + (int)PrimeDrainSubModes.Running : (int)PrimeDrainSubModes.Starting));
            maintenanceWizardView.Header = TranslateExtension.Translate(maintenanceMode.GetTranslateAttribute());
            maintenanceWizardView.MaintenanceMode = MaintenanceModes.PrimeDrain.ToString();
            maintenanceWizardView.MaintenanceSubMode = Convert.ToInt32(maintenanceMode).ToString();
            // Posts the phase as it stands after the switch, which is the rewritten value for the
            // check-only phase.
            maintenanceWizardView.ProcessingPhase = phase.ToString();
            CyclopsInterface.PostMessage<MaintenanceWizardView>(messageNet, maintenanceWizardView);
        }
        #endregion

        #endregion
    }
}
