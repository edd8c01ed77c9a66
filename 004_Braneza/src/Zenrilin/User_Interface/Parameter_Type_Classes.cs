using System;
using System.Drawing.Imaging;



namespace Braneza.Zenrilin.User_Interface
{
    #region Update MBA enums

    /// <summary>
    /// Kinds of value a UI item can carry; CyclopsIdentifier attributes pair one of these with an
    /// address, so renaming or reordering members changes what existing attributes mean.
    /// </summary>
    public enum UIItemTypes
    {
        Text,
        Content,
        ContentText,

        Header,
        Unit,

        Values,
        Labels,

        IsEnabled,

        SelectedPath,

        Visible,

        Button,
        GroupHeader,
        GroupType,
        GroupUnits,

        SelectedItem,

        EditText,
        IsChecked,

        WChar,
        Percent,

        /// <summary>
        /// Display range bounds travel as separate low and high items, so each end can be set
        /// alone.
        /// </summary>
        DisplayRangeLow,
        DisplayRangeHigh,

        // Named by the callers in MainPanels; appended so the attributes above keep their values.
        Excite,
        G_Chart,
        G_Label,
        Infomation,
        Move,
        Sample,
        TextBox,
        UI_CHECK_ITEM,
        UI_ITEM_LABEL
    }

    /// <summary>
    /// Variables the interface can update, each tagged with the addresses and parameters it feeds.
    /// </summary>
    public enum UIItemVariables
    {
        /// <summary>
        /// Each attribute binds this one variable to a separate view, so a single Unit value
        /// reaches every histogram and zoom view on the results, emergency-results and calibration
        /// screens. All use Parameter P2 and type Text; a new screen needs its own attribute here
        /// or it will not get the unit.
        /// </summary>
        [CyclopsIdentifier(Type = UIItemTypes.Text, Address = "/Execution/Results/ResultsPLTSection/Histogram", Parameter="P2")]
        [CyclopsIdentifier(Type = UIItemTypes.Text, Address = "/Execution/Results/ResultsPLTSection/ZoomInHisto", Parameter="P2")]
        [CyclopsIdentifier(Type = UIItemTypes.Text, Address = "/Execution/Results/ResultsRBCSection/Histogram", Parameter="P2")]
        [CyclopsIdentifier(Type = UIItemTypes.Text, Address = "/Execution/Results/ResultsRBCSection/ZoomInHisto", Parameter="P2")]
        [CyclopsIdentifier(Type = UIItemTypes.Text, Address = "/Execution/Results/ResultsWBCSection/Histogram", Parameter="P2")]
        [CyclopsIdentifier(Type = UIItemTypes.Text, Address = "/Execution/Results/ResultsWBCSection/ZoomInHisto", Parameter="P2")]
        [CyclopsIdentifier(Type = UIItemTypes.Text, Address = "/ERMode/ERResults/ResultsPLTSection/Histogram", Parameter="P2")]
        [CyclopsIdentifier(Type = UIItemTypes.Text, Address = "/ERMode/ERResults/ResultsPLTSection/ZoomInHisto", Parameter="P2")]
        [CyclopsIdentifier(Type = UIItemTypes.Text, Address = "/ERMode/ERResults/ResultsRBCSection/Histogram", Parameter="P2")]
        [CyclopsIdentifier(Type = UIItemTypes.Text, Address = "/ERMode/ERResults/ResultsRBCSection/ZoomInHisto", Parameter="P2")]
        [CyclopsIdentifier(Type = UIItemTypes.Text, Address = "/ERMode/ERResults/ResultsWBCSection/Histogram", Parameter="P2")]
        [CyclopsIdentifier(Type = UIItemTypes.Text, Address = "/ERMode/ERResults/ResultsWBCSection/ZoomInHisto", Parameter="P2")]
        [CyclopsIdentifier(Type = UIItemTypes.Text, Address = "/QCCalibration/Calibration/CalibrationPLTSection/Histogram", Parameter="P2")]
        [CyclopsIdentifier(Type = UIItemTypes.Text, Address = "/QCCalibration/Calibration/CalibrationPLTSection/ZoomInHisto", Parameter="P2")]
        [CyclopsIdentifier(Type = UIItemTypes.Text, Address = "/QCCalibration/Calibration/CalibrationRBCSection/Histogram", Parameter="P2")]
        [CyclopsIdentifier(Type = UIItemTypes.Text, Address = "/QCCalibration/Calibration/CalibrationRBCSection/ZoomInHisto", Parameter="P2")]
        [CyclopsIdentifier(Type = UIItemTypes.Text, Address = "/QCCalibration/Calibration/CalibrationWBCSection/Histogram", Parameter="P2")]
        [CyclopsIdentifier(Type = UIItemTypes.Text, Address = "/QCCalibration/Calibration/CalibrationWBCSection/ZoomInHisto", Parameter="P2")]
        Unit
    }

    #endregion
}
