using System;

namespace Braneza.Zenrilin.MainPanels
{
    public static partial class MainPage
    {
        #region Hidden constants of the QR reader

        // The constants with which DeletePane and PrintSolution read and compose reagent and QC
        // codes. The program declares them nowhere and their values are not shown in the code, so
        // they are hidden values: a read throws, and no value is guessed.

        private static InvalidOperationException Hidden(string name)
        {
            return new InvalidOperationException("MainPage." + name + " is a hidden value; it is not in this build.");
        }

        /// <summary>
        /// The number of characters cut from the end of a scanned code.
        /// </summary>
        private static int Offset { get { throw Hidden("Offset"); } }

        /// <summary>
        /// The position of the type character of a scanned code.
        /// </summary>
        private static int IndexHTML { get { throw Hidden("IndexHTML"); } }

        /// <summary>
        /// The first row of a list.
        /// </summary>
        private static int FirstRow { get { throw Hidden("FirstRow"); } }

        /// <summary>
        /// The text of a set boolean setting.
        /// </summary>
        private static string TrueString { get { throw Hidden("TrueString"); } }

        /// <summary>
        /// The number format of a month or year in a composed reagent code.
        /// </summary>
        private static string ImagePrintSize { get { throw Hidden("ImagePrintSize"); } }

        /// <summary>
        /// The years by which a composed reagent code's expiry follows its manufacture.
        /// </summary>
        private static int PrintPack { get { throw Hidden("PrintPack"); } }

        /// <summary>
        /// The registration result after which PrintSolution opens no reagent lot.
        /// </summary>
        private static bool EnableTips { get { throw Hidden("EnableTips"); } }

        /// <summary>
        /// The type characters of the plasma, supplementary plasma and recalibrator reagent codes,
        /// of a QC code and of an assistant QC code (DeletePane's switch).
        /// </summary>
        private static char IDPlasma { get { throw Hidden("IDPlasma"); } }
        private static char IDPlasmaSuppl { get { throw Hidden("IDPlasmaSuppl"); } }
        private static char IDPlamaRecalibrator { get { throw Hidden("IDPlamaRecalibrator"); } }
        private static char IDQC { get { throw Hidden("IDQC"); } }
        private static char IDAsistantQC { get { throw Hidden("IDAsistantQC"); } }

        #endregion
    }

    /// <summary>
    /// The path of the UI's end-of-line message (MainPage.DeletePane). A hidden value: a read
    /// throws.
    /// </summary>
    internal static class Core
    {
        internal static string EOL
        {
            get { throw new InvalidOperationException("Core.EOL is a hidden value; it is not in this build."); }
        }
    }

    /// <summary>
    /// The path of the main page view (MainPage.DeletePane). A hidden value: a read throws.
    /// </summary>
    internal static class View
    {
        internal static string MainPage
        {
            get { throw new InvalidOperationException("View.MainPage is a hidden value; it is not in this build."); }
        }
    }

    /// <summary>
    /// The separator of the fields of a composed reagent code (MainPage.PrintSolution). A hidden
    /// value: a read throws.
    /// </summary>
    internal static class ActionsID
    {
        internal static string QUESTION
        {
            get { throw new InvalidOperationException("ActionsID.QUESTION is a hidden value; it is not in this build."); }
        }
    }

    /// <summary>
    /// The version mark that opens a composed plasma reagent code (MainPage.PrintSolution). A
    /// hidden value: a read throws.
    /// </summary>
    internal static class ReagentVersion
    {
        internal static string PLASMA
        {
            get { throw new InvalidOperationException("ReagentVersion.PLASMA is a hidden value; it is not in this build."); }
        }
    }

    /// <summary>
    /// The state that the processing indicator shows (MainPage.DeletePane).
    /// </summary>
    internal enum CoreStates
    {
        Manipulate
    }

    /// <summary>
    /// The reagent models of a reagent definition; PrintSolution composes codes of SNI only.
    /// </summary>
    internal enum ReagentModel
    {
        SNI
    }
}

namespace Braneza.Zenrilin.MainPanels
{
    /// <summary>
    /// The key an outcome carries when no limit is tied to it (MainPage.MeasurePreparation). The program declares
    /// it nowhere and its value is not shown in the code, so it is a hidden value: a read throws.
    /// </summary>
    internal static class OutcomeController
    {
        internal static int CInvalidKey
        {
            get { throw new InvalidOperationException("OutcomeController.CInvalidKey is a hidden value; it is not in this build."); }
        }
    }
}
