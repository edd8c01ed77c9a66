/*
 * Defines mode enumerations whose members describe step-by-step procedures through attributes.
 * Translate names a display string, and each Phase gives one step's Order with a Header and a
 * Description, all constants of the Strings class. A member's steps are numbered from 1 upward
 * without gaps. Step N uses the same header in every member: 1 Ok, 2 Stop, 3 Resume, 4 Proceed, 5
 * Done, and 6 and 7 two configuration headers. Some members carry Translate only, and some carry
 * no attributes at all. The file ends with a callback delegate that receives a debubbling state.
 */
using Braneza.Thalia.Globalization;

namespace Braneza.Charon.Pneumatics
{
    /// <summary>
    /// Members have no explicit values, so they number from 0 in declaration order, CleanRBCPath 0
    /// through CleanWBCHardV3 8, and inserting one shifts every later value. The first three
    /// members have two phases, the Hard and HardQL variants five, and the V3 variants seven.
    /// </summary>
    public enum CleanModes
    {
        /// <summary>
        /// The phase 1 description is the same CleanSample string that ERModes.Rinse uses for its
        /// phase 1, so rewording that string changes both procedures.
        /// </summary>
        [Phase(Order = 1, Header = Strings.Dialog_GeneralError_Ok, Description = Strings.ProductMessage_CleanSample)]
        [Phase(Order = 2, Header = Strings.Dialog_GeneralWarning_Stop, Description = Strings.ProductMessage_CleanWait)]
        [Translate(Strings.Enumerators_CleanRBCPath)]
        CleanRBCPath,

        [Phase(Order = 1, Header = Strings.Dialog_GeneralError_Ok, Description = Strings.Product_AttemptSampleClean)]
        [Phase(Order = 2, Header = Strings.Dialog_GeneralWarning_Stop, Description = Strings.ProductMessage_CleanWBCEscape)]
        [Translate(Strings.Enumerators_CleanWBCPathBubbles)]
        CleanWBCPathBubbles,

        [Phase(Order = 1, Header = Strings.Dialog_GeneralError_Ok, Description = Strings.ProductMessage_CleanNeedlePhase1)]
        [Phase(Order = 2, Header = Strings.Dialog_GeneralWarning_Stop, Description = Strings.ProductMessage_CleanNeedlePhase2)]
        [Translate(Strings.Enumerators_CleanNeedle)]
        CleanNeedle,

        /// <summary>
        /// Five phases with Order 1 to 5. Each Description is specific to this member, while each
        /// Header matches the header at the same Order on every other five-phase member.
        /// </summary>
        [Phase(Order = 1, Header = Strings.Dialog_GeneralError_Ok, Description = Strings.ProductMessage_CleanRBCHardPhase1)]
        [Phase(Order = 2, Header = Strings.Dialog_GeneralWarning_Stop, Description = Strings.ProductMessage_CleanRBCHardPhase2)]
        [Phase(Order = 3, Header = Strings.Dialog_GeneralWarning_Resume, Description = Strings.ProductMessage_CleanRBCHardPhase3)]
        [Phase(Order = 4, Header = Strings.Dialog_GeneralSuccess_Proceed, Description = Strings.ProductMessage_CleanRBCHardPhase4)]
        [Phase(Order = 5, Header = Strings.Dialog_GeneralInformation_Done, Description = Strings.ProductMessage_CleanRBCHardPhase5)]
        [Translate(Strings.Enumerators_CleanRBCHard)]
        CleanRBCHard,

        /// <summary>
        /// Translate comes before the Phase attributes here and after them on the other members.
        /// The step sequence is carried by each Phase's Order value, and reflection does not
        /// guarantee the order in which it returns attributes.
        /// </summary>
        [Translate(Strings.Enumerators_CleanWBCHard)]
        [Phase(Order = 1, Header = Strings.Dialog_GeneralError_Ok, Description = Strings.ProductMessage_CleanWBCHardPhase1)]
        [Phase(Order = 2, Header = Strings.Dialog_GeneralWarning_Stop, Description = Strings.ProductMessage_CleanWBCHardPhase2)]
        [Phase(Order = 3, Header = Strings.Dialog_GeneralWarning_Resume, Description = Strings.ProductMessage_CleanWBCHardPhase3)]
        [Phase(Order = 4, Header = Strings.Dialog_GeneralSuccess_Proceed, Description = Strings.ProductMessage_CleanWBCHardPhase4)]
        [Phase(Order = 5, Header = Strings.Dialog_GeneralInformation_Done, Description = Strings.ProductMessage_CleanWBCHardPhase5)]
        CleanWBCHard,

        [Phase(Order = 1, Header = Strings.Dialog_GeneralError_Ok, Description = Strings.ProductMessage_CleanRBCHardQLPhase1)]
        [Phase(Order = 2, Header = Strings.Dialog_GeneralWarning_Stop, Description = Strings.ProductMessage_CleanRBCHardQLPhase2)]
        [Phase(Order = 3, Header = Strings.Dialog_GeneralWarning_Resume, Description = Strings.ProductMessage_CleanRBCHardQLPhase3)]
        [Phase(Order = 4, Header = Strings.Dialog_GeneralSuccess_Proceed, Description = Strings.ProductMessage_CleanRBCHardQLPhase4)]
        [Phase(Order = 5, Header = Strings.Dialog_GeneralInformation_Done, Description = Strings.ProductMessage_CleanRBCHardQLPhase5)]
        [Translate(Strings.Enumerators_CleanRBCHardQL)]
        CleanRBCHardQL,

        [Phase(Order = 1, Header = Strings.Dialog_GeneralError_Ok, Description = Strings.ProductMessage_CleanWBCHardQLPhase1)]
        [Phase(Order = 2, Header = Strings.Dialog_GeneralWarning_Stop, Description = Strings.ProductMessage_CleanWBCHardQLPhase2)]
        [Phase(Order = 3, Header = Strings.Dialog_GeneralWarning_Resume, Description = Strings.ProductMessage_CleanWBCHardQLPhase3)]
        [Phase(Order = 4, Header = Strings.Dialog_GeneralSuccess_Proceed, Description = Strings.ProductMessage_CleanWBCHardQLPhase4)]
        [Phase(Order = 5, Header = Strings.Dialog_GeneralInformation_Done, Description = Strings.ProductMessage_CleanWBCHardQLPhase5)]
        [Translate(Strings.Enumerators_CleanWBCHardQL)]
        CleanWBCHardQL,

        /// <summary>
        /// Phases 6 and 7 take their headers from configuration dialog strings rather than the Ok,
        /// Stop, Resume, Proceed and Done set, for seven steps in all; CleanWBCHardV3 below follows
        /// the same layout.
        /// </summary>
        [Phase(Order = 1, Header = Strings.Dialog_GeneralError_Ok, Description = Strings.ProductMessage_CleanRBCHardV3Phase1)]
        [Phase(Order = 2, Header = Strings.Dialog_GeneralWarning_Stop, Description = Strings.ProductMessage_CleanRBCHardV3Phase2)]
        [Phase(Order = 3, Header = Strings.Dialog_GeneralWarning_Resume, Description = Strings.ProductMessage_CleanRBCHardV3Phase3)]
        [Phase(Order = 4, Header = Strings.Dialog_GeneralSuccess_Proceed, Description = Strings.ProductMessage_CleanRBCHardV3Phase4)]
        [Phase(Order = 5, Header = Strings.Dialog_GeneralInformation_Done, Description = Strings.ProductMessage_CleanRBCHardV3Phase5)]
        [Phase(Order = 6, Header = Strings.Dialog_LaunchFrommerMedia_Configuration, Description = Strings.ProductMessage_CleanRBCHardV3Phase6)]
        [Phase(Order = 7, Header = Strings.Dialog_WindowText_ChangeConfig, Description = Strings.ProductMessage_CleanRBCHardV3Phase7)]
        [Translate(Strings.Enumerators_CleanRBCHardV3)]
        CleanRBCHardV3,

        [Phase(Order = 1, Header = Strings.Dialog_GeneralError_Ok, Description = Strings.ProductMessage_CleanWBCHardV3Phase1)]
        [Phase(Order = 2, Header = Strings.Dialog_GeneralWarning_Stop, Description = Strings.ProductMessage_CleanWBCHardV3Phase2)]
        [Phase(Order = 3, Header = Strings.Dialog_GeneralWarning_Resume, Description = Strings.ProductMessage_CleanWBCHardV3Phase3)]
        [Phase(Order = 4, Header = Strings.Dialog_GeneralSuccess_Proceed, Description = Strings.ProductMessage_CleanWBCHardV3Phase4)]
        [Phase(Order = 5, Header = Strings.Dialog_GeneralInformation_Done, Description = Strings.ProductMessage_CleanWBCHardV3Phase5)]
        [Phase(Order = 6, Header = Strings.Dialog_LaunchFrommerMedia_Configuration, Description = Strings.ProductMessage_CleanWBCHardV3Phase6)]
        [Phase(Order = 7, Header = Strings.Dialog_WindowText_ChangeConfig, Description = Strings.ProductMessage_CleanWBCHardV3Phase7)]
        [Translate(Strings.Enumerators_CleanWBCHardV3)]
        CleanWBCHardV3
    }

    /// <summary>
    /// Values are explicit from 0 to 6, so reordering members keeps their numbers. Open has three
    /// phases, Closed, Rinse and FastBlank have two, and the last three members have none.
    /// </summary>
    public enum ERModes
    {
        [Translate(Strings.Enumerators_Closed)]
        [Phase(Order = 1, Header = Strings.Dialog_GeneralError_Ok, Description = Strings.ProductMessage_EROpenPhase1)]
        [Phase(Order = 2, Header = Strings.Dialog_GeneralWarning_Stop, Description = Strings.ProductMessage_EROpenPhase2)]
        Closed = 0,

        [Translate(Strings.Enumerators_Open)]
        [Phase(Order = 1, Header = Strings.Dialog_GeneralError_Ok, Description = Strings.ProductMessage_EROpenPrepPhase1)]
        [Phase(Order = 2, Header = Strings.Dialog_GeneralWarning_Stop, Description = Strings.ProductMessage_EROpenPrepPhase2)]
        [Phase(Order = 3, Header = Strings.Dialog_GeneralWarning_Resume, Description = Strings.ProductMessage_EROpenPrepPhase3)]
        Open = 1,

        /// <summary>
        /// Shares its phase 1 description with CleanModes.CleanRBCPath, and its phase 2 uses a
        /// ReagentFetch string.
        /// </summary>
        [Translate(Strings.Enumerators_Rinse)]
        [Phase(Order = 1, Header = Strings.Dialog_GeneralError_Ok, Description = Strings.ProductMessage_CleanSample)]
        [Phase(Order = 2, Header = Strings.Dialog_GeneralWarning_Stop, Description = Strings.ProductMessage_ReagentFetchPhase2)]
        Rinse = 2,

        /// <summary>
        /// Carries the same Translate and the same two Phase attributes as DiagnoseModes.FastBlank,
        /// so a wording change has to be made in both places to keep them alike.
        /// </summary>
        [Translate(Strings.Enumerators_FastBlank)]
        [Phase(Order = 1, Header = Strings.Dialog_GeneralError_Ok, Description = Strings.Msg_VALVE_Match)]
        [Phase(Order = 2, Header = Strings.Dialog_GeneralWarning_Stop, Description = Strings.BackgroundCountingVerificationResult_Passed)]
        FastBlank = 3,

        /// <summary>
        /// OpenPrepare and OpenExt carry no Translate or Phase attributes, so an attribute lookup
        /// on either finds none.
        /// </summary>
        OpenPrepare = 4,

        OpenExt = 5,

        /// <summary>
        /// Has a display name but no Phase attributes, so it defines no steps.
        /// </summary>
        [Translate(Strings.Enumerators_WashHead)]
        WashHead = 6,
    }

    /// <summary>
    /// The single member has no explicit value, so FastBlank is 0 here while ERModes.FastBlank is
    /// 3; casting between the two enums by number does not map one FastBlank to the other.
    /// </summary>
    public enum DiagnoseModes
    {
        [Translate(Strings.Enumerators_FastBlank)]
        [Phase(Order = 1, Header = Strings.Dialog_GeneralError_Ok, Description = Strings.Msg_VALVE_Match)]
        [Phase(Order = 2, Header = Strings.Dialog_GeneralWarning_Stop, Description = Strings.BackgroundCountingVerificationResult_Passed)]
        FastBlank,
    }

    /// <summary>
    /// A callback that takes one Fluidics.CleanWBCPathBubblesStates value and returns nothing;
    /// ProcessTable in ToolBox.cs holds a static field of this type.
    /// </summary>
    public delegate void DebubblingDelegate(Fluidics.CleanWBCPathBubblesStates state);
}
