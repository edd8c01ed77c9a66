namespace Braneza.Zenrilin.External_Interfaces
{
    #region Directives
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Braneza.Hephaestus;
    using Braneza.Hephaestus.Data;
    using Braneza.Zenrilin.User_Interface;
    using Braneza.Hermes.Print;
    using Braneza.Thalia.Globalization;
    #endregion

    #region Printing Class
    /// <summary>
    /// A collection of static methods for all printing related operations. This includes
    /// both thermal printing from thin clients and report generation from a server.
    /// </summary>
    public partial class Printing : IDisposable
    {
        #region Single Build Solution

        /// <summary>
        /// Renders one result as a single bitmap the full printer width and logLength dots tall;
        /// the caller owns and must dispose the returned bitmap. Rows are counted in "line" units
        /// and turned into pixels as line * NewLine, so logLength must cover every row drawn or
        /// later rows fall off the bottom.
        /// </summary>
        internal static Bitmap BatchBuildSolution(PCLPrinter thermalPrinter,
            OutcomeView outcome, int logLength)
        {
            // The bitmap, both fonts and the brush are never disposed here. Only the pen and
            // graphics are released in the finally blocks below.
            Bitmap bitmap = new Bitmap
                (thermalPrinter.DotsPerLine, logLength, NeuSpeak
                .windowsWidth);
            Font labelFont = new Font(DGrids.fileName, DGrids.fontSize,
                BooleanNode.generationNumber);
            Font valueFont = new Font(DGrids.fileName, DGrids
                .someData, DGrids.rowData);
            SolidBrush brush = new SolidBrush(Color.Black);
            // Half the full printer width, not the body width; it is used only to split the footer
            // into two halves.
            int halfWidth = thermalPrinter.DotsPerLine / 2;
            Graphics graphics = Graphics.FromImage
                (bitmap);
            try
            {
                graphics.Clear(Color.White);
                // A width this small produces the thinnest line the printer can render, one dot
                // wide.
                Pen pen = new Pen(Color.Black, 0.001f);
                try
                {
                    // A result counts as a control only when its Type text exactly equals the
                    // Controls enum name; only controls look up a QC record.
                    bool isControl =
                        outcome.Type == OutcomeTypes.QC.ToString();

                    // QCKey must convert to an int that is valid for QCs.Instance. For
                    // non-controls qc stays null and is never dereferenced, because the QC line
                    // below is drawn under the same test.
                    QC qc = isControl ? QCs
                        .Instance[Convert.ToInt32
                        (outcome.QCKey)] : null;
                    // Drawing starts four rows down, leaving blank space above the sample ID at
                    // the top of the receipt.
                    int line = 4;
                    graphics
                        .DrawString(Strings.SampleID.Translate() + ": " +
                        outcome.SampleID,
                        valueFont,
                        brush,
                        0, line * NewLine);
                    // The date is centred over the body width on the same row as the sample ID,
                    // which is drawn left-aligned at x = 0.
                    graphics.DrawString(outcome
                        .Date, labelFont,
                        brush,
                        new Rectangle(0,
                        line * NewLine,
                        thermalPrinter
                        .BodyDotsPerLine,
                        NewLine),
                        new StringFormat()
                        {
                            Alignment =
                                StringAlignment.Center
                        });
                    line += 1;
                    // Type is parsed back into OutcomeTypes ignoring case. A Type that is not a
                    // member name throws, which aborts the whole printout.
                    graphics.DrawString(Strings.LotID.Translate() + ": " +
                        TranslateExtension.GetTranslateAttribute(
                        (OutcomeTypes)Enum.Parse(typeof(OutcomeTypes),
                        outcome.Type, true)).Translate() +
                        "XYZ" + outcome.LimitName, labelFont,
                        brush,
                        0,
                        line * NewLine);
                    line += 1;
                    // The QC row is added even when nothing is drawn on it, so the layout below
                    // stays at the same height for control and non-control results.
                    if (isControl)
                        graphics.DrawString(Strings.QCID.Translate() +
                            ": "
                            + qc
                            .FactoryID, labelFont,
                            brush,
                            new Rectangle(
                                0,
                                line *
                                NewLine,
                                thermalPrinter.BodyDotsPerLine,
                                NewLine),
                            new StringFormat()
                            {
                                Alignment =
                                    StringAlignment.Center
                            });
                    line += 1;

                    // All three comment rows are printed together if any one of them is non-empty,
                    // so empty comments still show their labels. A null comment throws on Length.
                    if (outcome.Comment1.Length != 0 ||
                        outcome.Comment2.Length != 0 ||
                        outcome.Comment3.Length != 0)
                    {
                        graphics.DrawString(Settings.Instance[
                            SettingNames.Comment1]
                            .Value.Trim() + ": ", labelFont,
                            brush,
                            QuoteServer.FirstLane * 2, line *
                            NewLine);
                        // The value is placed after the measured label width so it follows the
                        // label directly. The measurement uses valueFont while the label itself is
                        // drawn in labelFont, so the gap depends on how those two fonts differ.
                        graphics.DrawString(outcome.Comment1,
                            valueFont,
                            brush, 10 * 5 +
                            graphics.MeasureString(
                                Settings.Instance[
                                SettingNames.Comment1]
                                .Value.Trim() + ": ", valueFont)
                            .Width,
                            line * NewLine);
                        line += 1;
                        graphics.DrawString(Settings.Instance[
                          SettingNames.Comment2]
                          .Value.Trim() + ": ", labelFont,
                          brush, 10 * 5,
                          line * NewLine);
                        graphics.DrawString(outcome.Comment2,
                          valueFont, brush,
                          10 * 5 +
                          graphics.MeasureString
                          (Settings.Instance[
                            SettingNames.Comment2]
                            .Value.Trim() + ": ",
                          valueFont)
                          .Width, line * NewLine);
                        line += 1;
                        graphics.DrawString(Settings.Instance[
                          SettingNames.Comment3]
                          .Value.Trim() + ": ", labelFont, brush,
                          10 * 5,
                          line * NewLine);
                        graphics.DrawString(outcome.Comment3,
                          valueFont, brush,
                          10 * 5 +
                          graphics.MeasureString
                          (Settings.Instance[
                            SettingNames.Comment3]
                            .Value.Trim() + ": ", valueFont)
                          .Width, line * NewLine);
                        line += 1;
                    }

                    // This rule separates the header from the result sections. Its row is not
                    // advanced, so the first section starts on the same row as the rule.
                    graphics.DrawLine(pen, 10 * 5, line * NewLine,
                        thermalPrinter.BodyDotsPerLine,
                        line * NewLine);

                    int initialY = line;
                    // The schema setting is a "#"-separated list of entries, drawn in the order
                    // they appear, each moving the WBC column down by two or four rows.
                    string[] wbcSchema = Settings.Instance[
                        SettingNames.PrintoutSchemaWBC]
                        .Value.Split("#".ToCharArray());
                    foreach (string schemaEntry in wbcSchema)
                    {
                        string[] schemaParts = schemaEntry.Split("|".ToCharArray());
                        // Each schema entry has the form "Name|True"; only entries whose flag
                        // equals bool.TrueString ("True", compared case-sensitively) are drawn. An
                        // entry without a "|" throws IndexOutOfRangeException here, and an unknown
                        // name throws in Enum.Parse.
                        if (schemaParts[1] == bool.TrueString)
                        {

                            // The name is parsed ignoring case, so the stored name must match a
                            // PrintoutSchemasWBC member apart from letter case. Extended and
                            // limit-based layouts take four rows; the plain count layouts take
                            // two.
                            switch ((PrintoutSchemasWBC)Enum.Parse
                            (typeof(PrintoutSchemasWBC),
                            schemaParts[0], true))
                            {
                                // The WBC column starts at x = 1 and is 2/5 of the body width
                                // wide, leaving room for RBC at 2/5 and PLT at 4/5.
                                case PrintoutSchemasWBC.WBCCountWithLatexDefined:
                                    ToggleToolbar(graphics,
                                        Strings.WBCCount,
                                        outcome, 1, line * NewLine, true,
                                        thermalPrinter.BodyDotsPerLine * 2 / 5);
                                    line += 2;
                                    break;
                                case PrintoutSchemasWBC.WBCCountWithLatexNotDefined:
                                    ToggleToolbar(graphics,
                                        Strings.WBCCount,
                                        outcome, 1, line * NewLine, false,
                                        thermalPrinter.BodyDotsPerLine * 2 / 5);
                                    line += 2;
                                    break;
                                case PrintoutSchemasWBC.WBCCountWithoutLatex:
                                    ToggleToolbar(graphics,
                                        Strings.WBCCount,
                                        outcome,
                                        1, line * NewLine, true,
                                        thermalPrinter.BodyDotsPerLine * 2 / 5);
                                    line += 2;
                                    break;
                                case PrintoutSchemasWBC.WBCCountWithLatexExtended:
                                    ToggleToolbar(graphics,
                                        Strings.WBCCount,
                                        outcome, 1, line * NewLine, false,
                                        thermalPrinter.BodyDotsPerLine * 2 / 5);
                                    line += 4;
                                    break;
                                case PrintoutSchemasWBC.WBCCountWithLatexExtendedNoDefined:
                                    ToggleToolbar(graphics,
                                        Strings.WBCCount,
                                        outcome, 1, line * NewLine, false,
                                        thermalPrinter.BodyDotsPerLine * 2 / 5);
                                    line += 4;
                                    break;
                                case PrintoutSchemasWBC.WBCCountWithoutLatexExtended:
                                    ToggleToolbar(graphics,
                                        Strings.WBCCount,
                                        outcome, 1,
                                        line * NewLine, true,
                                        thermalPrinter.BodyDotsPerLine * 2 / 5);
                                    line += 4;
                                    break;
                                case PrintoutSchemasWBC.DataReducedToLimits:
                                    ToggleToolbar(graphics,
                                        Strings.WBCCount,
                                        outcome, 1, line * NewLine, true,
                                        thermalPrinter.BodyDotsPerLine * 2 / 5);
                                    line += 4;
                                    break;
                                case PrintoutSchemasWBC.DataReducedToLimitsNoDefined:
                                    ToggleToolbar(graphics,
                                        Strings.WBCCount,
                                        outcome, 1, line * NewLine, false,
                                        thermalPrinter.BodyDotsPerLine * 2 / 5);
                                    line += 4;
                                    break;
                                case PrintoutSchemasWBC.DESeriesOfLimitsExtendedNoDefined:
                                    ToggleToolbar(graphics,
                                        Strings.WBCCount,
                                        outcome, 1, line * NewLine, false,
                                        thermalPrinter.BodyDotsPerLine * 2 / 5);
                                    line += 4;
                                    break;
                            }

                        }
                    }

                    // The WBC row reached is kept before line is reset, so the RBC column can
                    // restart at the same top row beside it.
                    int wbcLines = line;
                    line = initialY;
                    string[] rbcSchema = Settings.Instance[
                        SettingNames.PrintoutSchemaRBC]
                        .Value.Split("#".ToCharArray());
                    foreach (string schemaEntry in rbcSchema)
                    {
                        string[] schemaParts = schemaEntry.Split("|".ToCharArray());
                        if (schemaParts[1] == bool.TrueString)
                        {

                            switch ((PrintoutSchemasRBC)Enum.Parse
                            (typeof(PrintoutSchemasRBC),
                            schemaParts[0], true))
                            {
                                // The RBC column sits at 2/5 of the body width with the same 2/5
                                // width, directly right of the WBC column.
                                case PrintoutSchemasRBC.RBCCount:
                                    ToggleToolbar(graphics,
                                        Strings.RBCCount,
                                        outcome,
                                        thermalPrinter.BodyDotsPerLine * 2 / 5,
                                        line * NewLine, true,
                                        thermalPrinter.BodyDotsPerLine * 2 / 5);
                                    line += 2;
                                    break;
                                case PrintoutSchemasRBC.RBCNormalProbe:
                                    ToggleToolbar(graphics,
                                        Strings.RBCProbeV,
                                        outcome, thermalPrinter.BodyDotsPerLine * 2 / 5,
                                        line * NewLine, false,
                                        thermalPrinter.BodyDotsPerLine * 2 / 5);
                                    line += 2;
                                    break;
                                case PrintoutSchemasRBC.RBCAbnormalProbe:
                                    ToggleToolbar(graphics,
                                        Strings.RBCProbeV,
                                        outcome, thermalPrinter.BodyDotsPerLine * 2 / 5,
                                        line * NewLine, true,
                                        thermalPrinter.BodyDotsPerLine * 2 / 5);
                                    line += 2;
                                    break;
                                case PrintoutSchemasRBC.RBCExtended:
                                    ToggleToolbar(graphics,
                                        Strings.RBCCount,
                                        outcome,
                                        thermalPrinter.BodyDotsPerLine * 2 / 5, line * NewLine,
                                        false,
                                        thermalPrinter.BodyDotsPerLine * 2 / 5);
                                    line += 4;
                                    break;
                                case PrintoutSchemasRBC.RBCExtendedProbe:
                                    ToggleToolbar(graphics,
                                        Strings.RBCProbeV,
                                        outcome, thermalPrinter.BodyDotsPerLine * 2 / 5,
                                        line * NewLine, false,
                                        thermalPrinter.BodyDotsPerLine * 2 / 5);
                                    line += 4;
                                    break;
                                case PrintoutSchemasRBC.RBCExtendedAbnormalProbe:
                                    ToggleToolbar(graphics,
                                        Strings.RBCProbeV,
                                        outcome, thermalPrinter.BodyDotsPerLine * 2 / 5,
                                        line * NewLine, true,
                                        thermalPrinter.BodyDotsPerLine * 2 / 5);
                                    line += 4;
                                    break;
                                case PrintoutSchemasRBC.RBCExtendedWithoutHGB:
                                    ToggleToolbar(graphics,
                                        Strings.RBCCount,
                                        outcome,
                                        thermalPrinter.BodyDotsPerLine * 2 / 5, line * NewLine,
                                        false,
                                        thermalPrinter.BodyDotsPerLine * 2 / 5);
                                    line += 4;
                                    break;
                                case PrintoutSchemasRBC.RBCExtendedWithoutHGBProbe:
                                    ToggleToolbar(graphics,
                                        Strings.RBCProbeV,
                                        outcome, thermalPrinter.BodyDotsPerLine * 2 / 5,
                                        line * NewLine, false,
                                        thermalPrinter.BodyDotsPerLine * 2 / 5);
                                    line += 4;
                                    break;
                            }

                        }
                    }

                    // Same as for WBC: the RBC end row is kept and line is reset so the PLT column
                    // starts level with the other two.
                    int rbcLines = line;
                    line = initialY;
                    string[] pltSchema = Settings.Instance[
                        SettingNames.PrintoutSchemaPLT]
                        .Value.Split("#".ToCharArray());
                    foreach (string schemaEntry in pltSchema)
                    {
                        string[] schemaParts = schemaEntry.Split("|".ToCharArray());
                        if (schemaParts[1] == bool.TrueString)
                        {

                            switch ((PrintoutSchemasPLT)Enum.Parse
                            (typeof(PrintoutSchemasPLT),
                            schemaParts[0], true))
                            {
                                // The PLT column starts at 4/5 of the body width and takes only
                                // the last 1/5. With a body of 500 dots it runs from 400 to 500.
                                case PrintoutSchemasPLT.PLTCount:
                                    ToggleToolbar(graphics,
                                        Strings.PLTCount,
                                        outcome,
                                        thermalPrinter.BodyDotsPerLine * 4 / 5,
                                        line * NewLine, true,
                                        thermalPrinter.BodyDotsPerLine * 1 / 5);
                                    line += 2;
                                    break;
                                case PrintoutSchemasPLT.PLTExtended:
                                    ToggleToolbar(graphics,
                                        Strings.PLTCount,
                                        outcome,
                                        thermalPrinter.BodyDotsPerLine * 4 / 5,
                                        line * NewLine, false,
                                        thermalPrinter.BodyDotsPerLine * 1 / 5);
                                    line += 4;
                                    break;
                                case PrintoutSchemasPLT.PLTNormalProbe:
                                    ToggleToolbar(graphics,
                                        Strings.PLTProbeD,
                                        outcome,
                                        thermalPrinter.BodyDotsPerLine * 4 / 5,
                                        line * NewLine, false,
                                        thermalPrinter.BodyDotsPerLine * 1 / 5);
                                    line += 2;
                                    break;
                                case PrintoutSchemasPLT.PLTAbnormalProbe:
                                    ToggleToolbar(graphics,
                                        Strings.PLTProbeD,
                                        outcome,
                                        thermalPrinter.BodyDotsPerLine * 4 / 5,
                                        line * NewLine, true,
                                        thermalPrinter.BodyDotsPerLine * 1 / 5);
                                    line += 2;
                                    break;
                                case PrintoutSchemasPLT.PLTExtendedProbe:
                                    ToggleToolbar(graphics,
                                        Strings.PLTProbeD,
                                        outcome,
                                        thermalPrinter.BodyDotsPerLine * 4 / 5,
                                        line * NewLine, false,
                                        thermalPrinter.BodyDotsPerLine * 1 / 5);
                                    line += 4;
                                    break;
                                case PrintoutSchemasPLT.PLTExtendedAbnormalProbe:
                                    ToggleToolbar(graphics,
                                        Strings.PLTProbeD,
                                        outcome,
                                        thermalPrinter.BodyDotsPerLine * 4 / 5,
                                        line * NewLine, true,
                                        thermalPrinter.BodyDotsPerLine * 1 / 5);
                                    line += 4;
                                    break;
                                case PrintoutSchemasPLT.PLTExtendedWithoutMPV:
                                    ToggleToolbar(graphics,
                                        Strings.PLTCount,
                                        outcome,
                                        thermalPrinter.BodyDotsPerLine * 4 / 5,
                                        line * NewLine, false,
                                        thermalPrinter.BodyDotsPerLine * 1 / 5);
                                    line += 4;
                                    break;
                            }

                        }
                    }
                    // The WBC, RBC and PLT columns all start at initialY and each advances its own
                    // counter; continuing from the tallest column keeps the scatter and flags from
                    // overlapping any section. For example, WBC ending at 12, RBC at 10 and PLT at
                    // 14 continues at 14.
                    line = Math.Max(Math.Max(line, wbcLines), rbcLines);
                    // The graphs are drawn unless the setting equals the translated "False" text,
                    // ignoring case, so an empty or unknown value still draws them.
                    if (Settings.Instance[
                        SettingNames.ScatterOn]
                        .Value.ToLower() !=
                        Strings.False.ToString().ToLower())
                    {
                        // The scatter is 2/5 of the body wide and 3/5 high. Each graph bitmap is
                        // disposed as soon as it has been copied onto the receipt.
                        using (Bitmap scatterGraph =
                            GenerateScatter(outcome,
                            thermalPrinter.BodyDotsPerLine
                            * 2 / 5,
                            thermalPrinter.BodyDotsPerLine
                            * 3 / 5))
                            graphics.DrawImage(scatterGraph,
                                QuoteServer.FirstLane * 2, line * NewLine);
                        // Both histograms are drawn at the same x, and the RBC/PLT histogram is
                        // placed directly below the WBC/DC one.
                        using (Bitmap wbcDcHistogram =
                            SelectServer
                            (outcome, NetworkService.WbcDc,
                                thermalPrinter.BodyDotsPerLine * 2 / 5,
                                7 * NewLine))
                            graphics
                                .DrawImage(wbcDcHistogram,
                                    thermalPrinter.BodyDotsPerLine * 3 / 5,
                                    line * NewLine);
                        using (Bitmap rbcPltHistogram =
                            SelectServer
                            (outcome, NetworkService.RbcPlt,
                                thermalPrinter.BodyDotsPerLine * 2 / 5,
                                7 * NewLine))
                            graphics
                                .DrawImage(rbcPltHistogram,
                                    thermalPrinter.BodyDotsPerLine * 3 / 5,
                                    (line + 7) * NewLine);
                    }

                    // This must use the same ScatterOn test as the drawing block above, so the
                    // space reserved matches what was drawn. With graphs on, it reserves the
                    // scatter height, BodyDotsPerLine*2/5 dots converted to rows, plus
                    // QuoteServer.FourthLane. With graphs off, it reserves QuoteServer.F30
                    // instead.
                    line += Settings.Instance[
                            SettingNames.ScatterOn]
                            .Value.ToLower() !=
                            Strings.False.ToString().ToLower()
                        ? thermalPrinter.BodyDotsPerLine * 2 / 5 / NewLine +
                          QuoteServer.FourthLane
                        : QuoteServer.F30;

                    // The flag block is skipped only when all three flag strings are empty. Any of
                    // them being null would throw here.
                    if (outcome.WBCFlags.Length != 0 ||
                        outcome.RBCFlags.Length != 0 ||
                        outcome.PLTFlags.Length != 0)
                    {
                        // This estimates one printed row per 50 characters plus one. A
                        // 120-character flag string gets 120/50 + 1 = 3 rows, and an empty string
                        // still gets one.
                        int wbcFlagsLinesCount =
                            outcome.WBCFlags.Length /
                            50 + 1;
                        OpenMethod(graphics,
                            outcome.WBCFlags,
                            QuoteServer.FirstLane * 2,
                            line *
                            NewLine, thermalPrinter.BodyDotsPerLine *
                            2 /
                            5,
                            NewLine * wbcFlagsLinesCount);

                        int rbcFlagsLinesCount =
                            outcome.RBCFlags.Length /
                            50 + 1;
                        OpenMethod(graphics,
                            outcome.RBCFlags,
                            thermalPrinter.BodyDotsPerLine *
                            2 / 5,
                            line *
                            NewLine,
                            thermalPrinter.BodyDotsPerLine *
                            2 /
                            5,
                            NewLine * rbcFlagsLinesCount);

                        int pltFlagsLinesCount =
                            outcome.PLTFlags.Length /
                            50 + 1;
                        OpenMethod(graphics,
                            outcome.PLTFlags,
                            thermalPrinter.BodyDotsPerLine *
                            4 / 5,
                            line *
                            NewLine,
                            thermalPrinter.BodyDotsPerLine *
                            1 / 5,
                            NewLine * pltFlagsLinesCount);

                        // The flags of the three columns are printed side by side, so the tallest
                        // one decides how far the next content moves down.
                        line +=
                            Math.Max(
                                Math.Max(wbcFlagsLinesCount,
                                    rbcFlagsLinesCount),
                                pltFlagsLinesCount);


                    }

                    graphics.DrawLine(pen, 10 * 5,
                        line * NewLine,
                        thermalPrinter.BodyDotsPerLine,
                        line * NewLine);


                    // The interpretation is given ten rows no matter how long it is. Longer text
                    // can run into what follows.
                    if (outcome.Interpretted.Length != 0)
                    {
                        OpenMethod(graphics,
                            outcome.Interpretted,
                            QuoteServer.FirstLane * 2,
                            line * NewLine,
                            thermalPrinter.BodyDotsPerLine,
                            NewLine);
                        line += 10;
                    }
                    //--- kad nema greske nece se printovati
                    if (outcome.TechnicalFlags.Length > 0 &&
                        Settings.Instance[SettingNames.Printout3ErrorDescription]
                        .Value.ToLower() == Strings.True.ToString().ToLower())
                    {
                        // Technical errors are printed only when they exist and the
                        // Printout3ErrorDescription setting equals the translated "True" text,
                        // ignoring case. The block always uses five rows.
                        OpenMethod(graphics,
                            (Strings.Errors.Translate() + ": " +
                             outcome.TechnicalFlags),
                            QuoteServer.FirstLane * 2, line * NewLine,
                            thermalPrinter.BodyDotsPerLine, NewLine);
                        line += 5;
                    }
                    //--- END

                    if (Settings.Instance[SettingNames.PrintoutShowStatistics]
                        .Value.ToLower().Equals(Strings.True.ToString().ToLower()))
                    {
                        // This font is created for every statistics printout and is never disposed
                        // in this method.
                        Font statisticsFont = new Font(DGrids.fileName, DGrids.evalSize5,
                            BooleanNode.generationNumber);
                        // The statistics are drawn as a single unbounded string at the left
                        // margin, so a long line is cut off at the edge of the bitmap rather than
                        // wrapped.
                        graphics.DrawString(
                            Strings.StatisticsWBCDCLevel0.Translate() +
                            " (" + outcome.WBCDCLevel0Min +
                            " - " + outcome.WBCDCLevel0Max + ") " +
                            Strings.StatisticsWBCDCLevel1.Translate() +
                            " (" + outcome.WBCDCLevel1Min +
                            " - " + outcome.WBCDCLevel1Max + ") " +
                            Strings.StatisticsWBCDCLevel2.Translate() +
                            " (" + outcome.WBCDCLevel2Min +
                            " - " + outcome.WBCDCLevel2Max + ") " +
                            Strings.StatisticsRBCProbe.Translate() +
                            " (" + outcome.RBCProbeVMin +
                            " - " + outcome.RBCProbeVMax + ") " +
                            Strings.StatisticsHGB.Translate() +
                            " (" + outcome.HGBGreenMin +
                            " - " + outcome.HGBGreenMax + ")",
                            statisticsFont, brush, QuoteServer.FirstLane * 2, line * NewLine);
                        line += 4;

                        //--- Print out WBCFlagsOriginal, RBCFlagsOriginal, PLTFlagsOriginal, TechnicalFlagsOriginal
                        graphics.DrawString(
                            Strings.WBCflags.Translate() + ": " +
                            outcome.WBCFlagsOriginal + "; " +
                            Strings.RBCflags.Translate() + ": " +
                            outcome.RBCFlagsOriginal + "; " +
                            Strings.PLTflags.Translate() + ": " +
                            outcome.PLTFlagsOriginal + "; " +
                            Strings.Errors.Translate() + ": " +
                            outcome.TechnicalFlagsOriginal,
                            statisticsFont, brush,
                            QuoteServer.FirstLane * 2, line * NewLine);
                        line += 5;
                    }

                    //--- On/Off Padding
                    if (Settings.Instance[SettingNames.ReportDiscriminatorField4]
                        .Value.ToLower() == Strings.True.ToString().ToLower())
                    {
                        // The footer is anchored to the bottom row of the bitmap, not to the
                        // current line, so it lands at logLength minus one row even when the
                        // content above ends higher or runs past it.
                        graphics.DrawLine(pen, 0, bitmap.Height - NewLine,
                            halfWidth - 10, bitmap.Height - NewLine);
                        graphics.DrawString(
                            Settings.Instance[
                                SettingNames.PrintoutSignature1]
                                .Value, labelFont,
                            brush,
                            new Rectangle(
                                0, bitmap.Height - NewLine,
                                halfWidth - 10,
                                NewLine),
                            new StringFormat()
                            {
                                Alignment =
                                    StringAlignment.Near
                            });
                    }

                    if (Settings.Instance[SettingNames.ReportDiscriminatorField4]
                        .Value.ToLower() == Strings.True.ToString().ToLower())
                    {
                        // The second footer half begins where the first ends, at halfWidth - 10,
                        // and its text is right-aligned. Both halves are controlled by the same
                        // ReportDiscriminatorField4 switch.
                        graphics.DrawLine(pen, halfWidth - 10,
                            bitmap.Height - NewLine,
                            thermalPrinter.DotsPerLine - 10,
                            bitmap.Height - NewLine);
                        graphics.DrawString(
                            Settings.Instance[
                                SettingNames.PrintoutSignature2]
                                .Value, labelFont,
                            brush,
                            new Rectangle(halfWidth - 10,
                                bitmap.Height - NewLine,
                                halfWidth - 10,
                                NewLine),
                            new StringFormat()
                            {
                                Alignment =
                                    StringAlignment.Far
                            });
                    }
                }
                finally
                {
                    // The pen is released even if any drawing step throws. The graphics object is
                    // released by the outer finally.
                    if (null != pen) pen.Dispose();
                }
            }
            finally
            {
                if (null != graphics) graphics.Dispose();
            }
            // The receipt is returned only if every step succeeded. If something throws, the
            // bitmap is not returned and is left for the garbage collector.
            return bitmap;
        }
        #endregion
    }
    #endregion
}
