#region

using System;
using System.Drawing;
using System.Linq;
using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;
using Braneza.Zenrilin.User_Interface;
using O2S.Components.PDF4NET;
using O2S.Components.PDF4NET.Graphics;
using O2S.Components.PDF4NET.Graphics.Fonts;

#endregion

namespace Braneza.Zenrilin.External_Interfaces
{
    #region

    #endregion

    /// <summary>
    ///     Represents a class that provides the ability to save Sessions as PDFs.
    /// </summary>
    public partial class PDF
    {
        #region Methods

        #region Private Static methods

        /// <summary>
        ///     Draws the axes, the labels and the WBC scatter plot of an outcome onto the PDF page.
        /// </summary>
        /// <param name="pdfPage">A <see cref="PDFPage" /> reference that represents the PDF page.</param>
        /// <param name="outcomeView">An <see cref="OutcomeView" /> reference.</param>
        /// <param name="logPosition">A <see cref="RectangleF" /> containing the area of the plot.</param>
        private static void ToggleToolbar(PDFPage pdfPage, OutcomeView outcomeView, RectangleF logPosition)
        {
            var textBrush = new PDFBrush(new PDFRgbColor(Color.Black));
            // The same pen draws both axes and outlines the format 0 cells.
            var lineColor = new PDFPen(new PDFRgbColor(Color.DarkGray), ProcessManager.SearchLine(32488));
            // The font file depends on the language check against the stored setting. Both choices
            // share the same size and style flags.
            var boldFont = new TrueTypeFont(
                EmulatorTable.EnableReference(
                    Settings.Instance[(SettingNames) ProcessManager.PublishConfig(32520)].Value,
                    ((Languages) ProcessManager.PublishConfig(32524)).ToString())
                    ? StreamEditor.SelectIcon(14992)
                    : StreamEditor.SelectIcon(14951),
                ProcessManager.SearchLine(32528),
                ProcessManager.PublishConfig(32536) != 0,
                ProcessManager.PublishConfig(32540) != 0);
            // spacing insets both axes from the left and bottom edges. Every cell position and
            // size below subtracts it, so the image never overlaps the axes.
            var spacing = ProcessManager.PublishConfig(32544);

            // The horizontal axis runs from the inset left edge to the right edge, at the inset
            // bottom.
            pdfPage.Canvas.DrawLine(lineColor,
                logPosition.Left + spacing,
                logPosition.Bottom - spacing,
                logPosition.Right,
                logPosition.Bottom - spacing);
            // The vertical axis runs from the top down to where it meets the horizontal axis.
            pdfPage.Canvas.DrawLine(lineColor,
                logPosition.Left + spacing,
                logPosition.Top,
                logPosition.Left + spacing,
                logPosition.Bottom - spacing);
            // The vertical-axis label sits at the left edge, a fixed fraction of the way down the
            // plot.
            pdfPage.Canvas.DrawText(TranslateExtension.Translate((Strings) ProcessManager.PublishConfig(32548)),
                boldFont,
                null,
                textBrush,
                logPosition.Left,
                logPosition.Top + logPosition.Height / ProcessManager.QuoteProcess(32552),
                ProcessManager.SearchLine(32556),
                (PDFTextAlign) ProcessManager.PublishConfig(32564));
            // The horizontal-axis label sits on the bottom edge, a fixed fraction of the way
            // across the plot.
            pdfPage.Canvas.DrawText(TranslateExtension.Translate((Strings) ProcessManager.PublishConfig(32568)),
                boldFont,
                null,
                textBrush,
                logPosition.Left + logPosition.Width / ProcessManager.QuoteProcess(32572),
                logPosition.Bottom,
                ProcessManager.SearchLine(32576),
                (PDFTextAlign) ProcessManager.PublishConfig(32584));

            // When WBCScatter equals the sessionInitialized sentinel there is no image to decode,
            // and only the axes and labels are drawn.
            if (outcomeView.WBCScatter != BookmarkProvider.sessionInitialized)
            {
                // Decoding works on a value built from a clone of WBCScatter, and scatter is
                // reassigned with Skip(...).ToArray() after each stage, so every stage reads its
                // own data from index 0 of what remains.
                var scatter = ServerType.EnableReference(outcomeView.WBCScatter.Clone());
                // The format byte in the header picks the decoder. 0 uses the per-line table
                // layout, 1 and 2 use the coloured stream, and any other value leaves the plot
                // empty apart from the axes and labels.
                var format = scatter[ProcessManager.PublishConfig(32588)] - ProcessManager.PublishConfig(32592);

                if (format == 0)
                {
                    // colorCount comes from a header byte plus two fixed offsets. In this branch
                    // it only bounds the line count, since every loop below subtracts the same two
                    // values from it.
                    var colorCount = scatter[ProcessManager.PublishConfig(32596)] +
                                     ProcessManager.PublishConfig(32600) +
                                     ProcessManager.PublishConfig(32604);
                    // The table holds one entry per line, and the loop at 98 fills it. The number
                    // of entries must match the loop bound at 98 and the skip at 107, or the
                    // decoder would read table bytes as pixel data or pixel bytes as table
                    // entries.
                    var lineLengths = OutlineSet.EnableReference(colorCount -
                                                                 ProcessManager.PublishConfig(32608) -
                                                                 ProcessManager.PublishConfig(32612));

                    scatter = scatter.Skip(ProcessManager.PublishConfig(32616)).ToArray();

                    // Each entry is assembled from consecutive bytes shifted and added together,
                    // lowest byte first. The loop steps by the group size and divides i by that
                    // size to get the entry index.
                    for (var i = ProcessManager.PublishConfig(32620);
                         i < (colorCount - ProcessManager.PublishConfig(32656) - ProcessManager.PublishConfig(32660)) *
                             ProcessManager.PublishConfig(32664);
                         i += ProcessManager.PublishConfig(32652))
                        lineLengths[i / ProcessManager.PublishConfig(32624)] = scatter[i] +
                            (scatter[i + ProcessManager.PublishConfig(32628)] << ProcessManager.PublishConfig(32632)) +
                            (scatter[i + ProcessManager.PublishConfig(32636)] << ProcessManager.PublishConfig(32640)) +
                            (scatter[i + ProcessManager.PublishConfig(32644)] << ProcessManager.PublishConfig(32648));

                    // This drops exactly the table bytes read above, so the first line's pixel
                    // data starts at index 0.
                    scatter = scatter.Skip((colorCount - ProcessManager.PublishConfig(32668) -
                                            ProcessManager.PublishConfig(32672)) *
                                           ProcessManager.PublishConfig(32676)).ToArray();

                    // Lines are decoded in order, and each one consumes lineLengths[line] bytes. A
                    // wrong length shifts every later line.
                    for (var line = ProcessManager.PublishConfig(32680);
                         line < colorCount - ProcessManager.PublishConfig(32764) - ProcessManager.PublishConfig(32768);
                         line += ProcessManager.PublishConfig(32760))
                    {
                        // length is the running cell position inside the current line and restarts
                        // for every line. x is taken from length modulo the row width and y from
                        // length itself.
                        var length = ProcessManager.PublishConfig(32684);
                        var pixelEnabled = ProcessManager.PublishConfig(32688) != 0;

                        for (var pos = ProcessManager.PublishConfig(32692);
                             pos < lineLengths[line];
                             pos += ProcessManager.PublishConfig(32756))
                        {
                            // The top-bit test splits the bytes. One kind is a skip run whose low
                            // bits advance the position without drawing. The other kind is a
                            // single drawn cell.
                            if (((scatter[pos] & ProcessManager.PublishConfig(32696)) > ProcessManager.PublishConfig(32700)) !=
                                (ProcessManager.PublishConfig(32704) != 0))
                            {
                                length += scatter[pos] & ProcessManager.PublishConfig(32708);
                                // After a skip the next cell is drawn at the position reached,
                                // without the extra step at 130.
                                pixelEnabled = ProcessManager.PublishConfig(32712) != 0;
                            }
                            else
                            {
                                // Two drawn cells in a row must not overlap, so the position
                                // advances by one only when the previous byte also drew a cell.
                                if (pixelEnabled != (ProcessManager.PublishConfig(32716) != 0))
                                    length += ProcessManager.PublishConfig(32720);

                                // Each cell is a small square, outlined with the axis pen and
                                // filled black. Its size is the plot area minus the axis inset,
                                // divided into a fixed grid.
                                pdfPage.Canvas.DrawRectangle(
                                    lineColor,
                                    textBrush,
                                    logPosition.Left + spacing + length % ProcessManager.PublishConfig(32724) *
                                    (logPosition.Width - spacing) / ProcessManager.QuoteProcess(32728),
                                    logPosition.Top + length * (logPosition.Height - spacing) / ProcessManager.QuoteProcess(32732),
                                    (logPosition.Width - spacing) / ProcessManager.QuoteProcess(32736),
                                    (logPosition.Height - spacing) / ProcessManager.QuoteProcess(32740),
                                    ProcessManager.SearchLine(32744));

                                // This records that a cell was just drawn, so a following cell
                                // byte steps forward first.
                                pixelEnabled = ProcessManager.PublishConfig(32752) != 0;
                            }
                        }

                        // The advance uses this line's table entry whether or not the inner loop
                        // reached the end of it, so a short or long entry misaligns every
                        // following line.
                        scatter = scatter.Skip(lineLengths[line]).ToArray();
                    }
                }
                else if (format == 1 || format == 2)
                {
                    // Format 2 draws the same image as format 1 but adds an extra caption at the
                    // bottom-left corner of the plot.
                    if (format == 2)
                        pdfPage.Canvas.DrawText(StreamEditor.SelectIcon(15120),
                            boldFont,
                            null,
                            textBrush,
                            logPosition.Left,
                            logPosition.Bottom,
                            ProcessManager.SearchLine(32772),
                            (PDFTextAlign) ProcessManager.PublishConfig(32780));

                    // dataLength is the size of the encoded stream less its header, and it bounds
                    // the pixel loop at 266.
                    var dataLength = (int) StreamService.EnableReference(scatter) - ProcessManager.PublishConfig(32784);

                    // The header is dropped so pixel bytes start at index 0, matching the loop at
                    // 266.
                    scatter = scatter.Skip(ProcessManager.PublishConfig(32788)).ToArray();

                    var last = ProcessManager.PublishConfig(32792);
                    var pixelEnabled = ProcessManager.PublishConfig(32796) != 0;

                    // There are eight palettes of nine brushes each. The low bits of a cell byte
                    // pick the palette (see the switch at 284), and theColor picks the brush
                    // inside it. Adding a palette means adding both an array here and a case
                    // there.
                    var colors = ActivatorEditor.EnableReference(ProcessManager.PublishConfig(32800));
                    colors[ProcessManager.PublishConfig(32804)] = CreateBrush(ProcessManager.PublishConfig(32808), ProcessManager.PublishConfig(32812), ProcessManager.PublishConfig(32816));
                    colors[ProcessManager.PublishConfig(32820)] = CreateBrush(ProcessManager.PublishConfig(32824), ProcessManager.PublishConfig(32828), ProcessManager.PublishConfig(32832));
                    colors[ProcessManager.PublishConfig(32836)] = CreateBrush(ProcessManager.PublishConfig(32840), ProcessManager.PublishConfig(32844), ProcessManager.PublishConfig(32848));
                    colors[ProcessManager.PublishConfig(32852)] = CreateBrush(ProcessManager.PublishConfig(32856), ProcessManager.PublishConfig(32860), ProcessManager.PublishConfig(32864));
                    colors[ProcessManager.PublishConfig(32868)] = CreateBrush(ProcessManager.PublishConfig(32872), ProcessManager.PublishConfig(32876), ProcessManager.PublishConfig(32880));
                    colors[ProcessManager.PublishConfig(32884)] = CreateBrush(ProcessManager.PublishConfig(32888), ProcessManager.PublishConfig(32892), ProcessManager.PublishConfig(32896));
                    colors[ProcessManager.PublishConfig(32900)] = CreateBrush(ProcessManager.PublishConfig(32904), ProcessManager.PublishConfig(32908), ProcessManager.PublishConfig(32912));
                    colors[ProcessManager.PublishConfig(32916)] = CreateBrush(ProcessManager.PublishConfig(32920), ProcessManager.PublishConfig(32924), ProcessManager.PublishConfig(32928));
                    colors[ProcessManager.PublishConfig(32932)] = CreateBrush(ProcessManager.PublishConfig(32936), ProcessManager.PublishConfig(32940), ProcessManager.PublishConfig(32944));

                    var colors1 = ActivatorEditor.EnableReference(ProcessManager.PublishConfig(32948));
                    colors1[ProcessManager.PublishConfig(32952)] = CreateBrush(ProcessManager.PublishConfig(32956), ProcessManager.PublishConfig(32960), ProcessManager.PublishConfig(32964));
                    colors1[ProcessManager.PublishConfig(32968)] = CreateBrush(ProcessManager.PublishConfig(32972), ProcessManager.PublishConfig(32976), ProcessManager.PublishConfig(32980));
                    colors1[ProcessManager.PublishConfig(32984)] = CreateBrush(ProcessManager.PublishConfig(32988), ProcessManager.PublishConfig(32992), ProcessManager.PublishConfig(32996));
                    colors1[ProcessManager.PublishConfig(33000)] = CreateBrush(ProcessManager.PublishConfig(33004), ProcessManager.PublishConfig(33008), ProcessManager.PublishConfig(33012));
                    colors1[ProcessManager.PublishConfig(33016)] = CreateBrush(ProcessManager.PublishConfig(33020), ProcessManager.PublishConfig(33024), ProcessManager.PublishConfig(33028));
                    colors1[ProcessManager.PublishConfig(33032)] = CreateBrush(ProcessManager.PublishConfig(33036), ProcessManager.PublishConfig(33040), ProcessManager.PublishConfig(33044));
                    colors1[ProcessManager.PublishConfig(33048)] = CreateBrush(ProcessManager.PublishConfig(33052), ProcessManager.PublishConfig(33056), ProcessManager.PublishConfig(33060));
                    colors1[ProcessManager.PublishConfig(33064)] = CreateBrush(ProcessManager.PublishConfig(33068), ProcessManager.PublishConfig(33072), ProcessManager.PublishConfig(33076));
                    colors1[ProcessManager.PublishConfig(33080)] = CreateBrush(ProcessManager.PublishConfig(33084), ProcessManager.PublishConfig(33088), ProcessManager.PublishConfig(33092));

                    var colors2 = ActivatorEditor.EnableReference(ProcessManager.PublishConfig(33096));
                    colors2[ProcessManager.PublishConfig(33100)] = CreateBrush(ProcessManager.PublishConfig(33104), ProcessManager.PublishConfig(33108), ProcessManager.PublishConfig(33112));
                    colors2[ProcessManager.PublishConfig(33116)] = CreateBrush(ProcessManager.PublishConfig(33120), ProcessManager.PublishConfig(33124), ProcessManager.PublishConfig(33128));
                    colors2[ProcessManager.PublishConfig(33132)] = CreateBrush(ProcessManager.PublishConfig(33136), ProcessManager.PublishConfig(33140), ProcessManager.PublishConfig(33144));
                    colors2[ProcessManager.PublishConfig(33148)] = CreateBrush(ProcessManager.PublishConfig(33152), ProcessManager.PublishConfig(33156), ProcessManager.PublishConfig(33160));
                    colors2[ProcessManager.PublishConfig(33164)] = CreateBrush(ProcessManager.PublishConfig(33168), ProcessManager.PublishConfig(33172), ProcessManager.PublishConfig(33176));
                    colors2[ProcessManager.PublishConfig(33180)] = CreateBrush(ProcessManager.PublishConfig(33184), ProcessManager.PublishConfig(33188), ProcessManager.PublishConfig(33192));
                    colors2[ProcessManager.PublishConfig(33196)] = CreateBrush(ProcessManager.PublishConfig(33200), ProcessManager.PublishConfig(33204), ProcessManager.PublishConfig(33208));
                    colors2[ProcessManager.PublishConfig(33212)] = CreateBrush(ProcessManager.PublishConfig(33216), ProcessManager.PublishConfig(33220), ProcessManager.PublishConfig(33224));
                    colors2[ProcessManager.PublishConfig(33228)] = CreateBrush(ProcessManager.PublishConfig(33232), ProcessManager.PublishConfig(33236), ProcessManager.PublishConfig(33240));

                    var colors3 = ActivatorEditor.EnableReference(ProcessManager.PublishConfig(33244));
                    colors3[ProcessManager.PublishConfig(33248)] = CreateBrush(ProcessManager.PublishConfig(33252), ProcessManager.PublishConfig(33256), ProcessManager.PublishConfig(33260));
                    colors3[ProcessManager.PublishConfig(33264)] = CreateBrush(ProcessManager.PublishConfig(33268), ProcessManager.PublishConfig(33272), ProcessManager.PublishConfig(33276));
                    colors3[ProcessManager.PublishConfig(33280)] = CreateBrush(ProcessManager.PublishConfig(33284), ProcessManager.PublishConfig(33288), ProcessManager.PublishConfig(33292));
                    colors3[ProcessManager.PublishConfig(33296)] = CreateBrush(ProcessManager.PublishConfig(33300), ProcessManager.PublishConfig(33304), ProcessManager.PublishConfig(33308));
                    colors3[ProcessManager.PublishConfig(33312)] = CreateBrush(ProcessManager.PublishConfig(33316), ProcessManager.PublishConfig(33320), ProcessManager.PublishConfig(33324));
                    colors3[ProcessManager.PublishConfig(33328)] = CreateBrush(ProcessManager.PublishConfig(33332), ProcessManager.PublishConfig(33336), ProcessManager.PublishConfig(33340));
                    colors3[ProcessManager.PublishConfig(33344)] = CreateBrush(ProcessManager.PublishConfig(33348), ProcessManager.PublishConfig(33352), ProcessManager.PublishConfig(33356));
                    colors3[ProcessManager.PublishConfig(33360)] = CreateBrush(ProcessManager.PublishConfig(33364), ProcessManager.PublishConfig(33368), ProcessManager.PublishConfig(33372));
                    colors3[ProcessManager.PublishConfig(33376)] = CreateBrush(ProcessManager.PublishConfig(33380), ProcessManager.PublishConfig(33384), ProcessManager.PublishConfig(33388));

                    var colors4 = ActivatorEditor.EnableReference(ProcessManager.PublishConfig(33392));
                    colors4[ProcessManager.PublishConfig(33396)] = CreateBrush(ProcessManager.PublishConfig(33400), ProcessManager.PublishConfig(33404), ProcessManager.PublishConfig(33408));
                    colors4[ProcessManager.PublishConfig(33412)] = CreateBrush(ProcessManager.PublishConfig(33416), ProcessManager.PublishConfig(33420), ProcessManager.PublishConfig(33424));
                    colors4[ProcessManager.PublishConfig(33428)] = CreateBrush(ProcessManager.PublishConfig(33432), ProcessManager.PublishConfig(33436), ProcessManager.PublishConfig(33440));
                    colors4[ProcessManager.PublishConfig(33444)] = CreateBrush(ProcessManager.PublishConfig(33448), ProcessManager.PublishConfig(33452), ProcessManager.PublishConfig(33456));
                    colors4[ProcessManager.PublishConfig(33460)] = CreateBrush(ProcessManager.PublishConfig(33464), ProcessManager.PublishConfig(33468), ProcessManager.PublishConfig(33472));
                    colors4[ProcessManager.PublishConfig(33476)] = CreateBrush(ProcessManager.PublishConfig(33480), ProcessManager.PublishConfig(33484), ProcessManager.PublishConfig(33488));
                    colors4[ProcessManager.PublishConfig(33492)] = CreateBrush(ProcessManager.PublishConfig(33496), ProcessManager.PublishConfig(33500), ProcessManager.PublishConfig(33504));
                    colors4[ProcessManager.PublishConfig(33508)] = CreateBrush(ProcessManager.PublishConfig(33512), ProcessManager.PublishConfig(33516), ProcessManager.PublishConfig(33520));
                    colors4[ProcessManager.PublishConfig(33524)] = CreateBrush(ProcessManager.PublishConfig(33528), ProcessManager.PublishConfig(33532), ProcessManager.PublishConfig(33536));

                    var colors5 = ActivatorEditor.EnableReference(ProcessManager.PublishConfig(33540));
                    colors5[ProcessManager.PublishConfig(33544)] = CreateBrush(ProcessManager.PublishConfig(33548), ProcessManager.PublishConfig(33552), ProcessManager.PublishConfig(33556));
                    colors5[ProcessManager.PublishConfig(33560)] = CreateBrush(ProcessManager.PublishConfig(33564), ProcessManager.PublishConfig(33568), ProcessManager.PublishConfig(33572));
                    colors5[ProcessManager.PublishConfig(33576)] = CreateBrush(ProcessManager.PublishConfig(33580), ProcessManager.PublishConfig(33584), ProcessManager.PublishConfig(33588));
                    colors5[ProcessManager.PublishConfig(33592)] = CreateBrush(ProcessManager.PublishConfig(33596), ProcessManager.PublishConfig(33600), ProcessManager.PublishConfig(33604));
                    colors5[ProcessManager.PublishConfig(33608)] = CreateBrush(ProcessManager.PublishConfig(33612), ProcessManager.PublishConfig(33616), ProcessManager.PublishConfig(33620));
                    colors5[ProcessManager.PublishConfig(33624)] = CreateBrush(ProcessManager.PublishConfig(33628), ProcessManager.PublishConfig(33632), ProcessManager.PublishConfig(33636));
                    colors5[ProcessManager.PublishConfig(33640)] = CreateBrush(ProcessManager.PublishConfig(33644), ProcessManager.PublishConfig(33648), ProcessManager.PublishConfig(33652));
                    colors5[ProcessManager.PublishConfig(33656)] = CreateBrush(ProcessManager.PublishConfig(33660), ProcessManager.PublishConfig(33664), ProcessManager.PublishConfig(33668));
                    colors5[ProcessManager.PublishConfig(33672)] = CreateBrush(ProcessManager.PublishConfig(33676), ProcessManager.PublishConfig(33680), ProcessManager.PublishConfig(33684));

                    var colors6 = ActivatorEditor.EnableReference(ProcessManager.PublishConfig(33688));
                    colors6[ProcessManager.PublishConfig(33692)] = CreateBrush(ProcessManager.PublishConfig(33696), ProcessManager.PublishConfig(33700), ProcessManager.PublishConfig(33704));
                    colors6[ProcessManager.PublishConfig(33708)] = CreateBrush(ProcessManager.PublishConfig(33712), ProcessManager.PublishConfig(33716), ProcessManager.PublishConfig(33720));
                    colors6[ProcessManager.PublishConfig(33724)] = CreateBrush(ProcessManager.PublishConfig(33728), ProcessManager.PublishConfig(33732), ProcessManager.PublishConfig(33736));
                    colors6[ProcessManager.PublishConfig(33740)] = CreateBrush(ProcessManager.PublishConfig(33744), ProcessManager.PublishConfig(33748), ProcessManager.PublishConfig(33752));
                    colors6[ProcessManager.PublishConfig(33756)] = CreateBrush(ProcessManager.PublishConfig(33760), ProcessManager.PublishConfig(33764), ProcessManager.PublishConfig(33768));
                    colors6[ProcessManager.PublishConfig(33772)] = CreateBrush(ProcessManager.PublishConfig(33776), ProcessManager.PublishConfig(33780), ProcessManager.PublishConfig(33784));
                    colors6[ProcessManager.PublishConfig(33788)] = CreateBrush(ProcessManager.PublishConfig(33792), ProcessManager.PublishConfig(33796), ProcessManager.PublishConfig(33800));
                    colors6[ProcessManager.PublishConfig(33804)] = CreateBrush(ProcessManager.PublishConfig(33808), ProcessManager.PublishConfig(33812), ProcessManager.PublishConfig(33816));
                    colors6[ProcessManager.PublishConfig(33820)] = CreateBrush(ProcessManager.PublishConfig(33824), ProcessManager.PublishConfig(33828), ProcessManager.PublishConfig(33832));

                    var colors7 = ActivatorEditor.EnableReference(ProcessManager.PublishConfig(33836));
                    colors7[ProcessManager.PublishConfig(33840)] = CreateBrush(ProcessManager.PublishConfig(33844), ProcessManager.PublishConfig(33848), ProcessManager.PublishConfig(33852));
                    colors7[ProcessManager.PublishConfig(33856)] = CreateBrush(ProcessManager.PublishConfig(33860), ProcessManager.PublishConfig(33864), ProcessManager.PublishConfig(33868));
                    colors7[ProcessManager.PublishConfig(33872)] = CreateBrush(ProcessManager.PublishConfig(33876), ProcessManager.PublishConfig(33880), ProcessManager.PublishConfig(33884));
                    colors7[ProcessManager.PublishConfig(33888)] = CreateBrush(ProcessManager.PublishConfig(33892), ProcessManager.PublishConfig(33896), ProcessManager.PublishConfig(33900));
                    colors7[ProcessManager.PublishConfig(33904)] = CreateBrush(ProcessManager.PublishConfig(33908), ProcessManager.PublishConfig(33912), ProcessManager.PublishConfig(33916));
                    colors7[ProcessManager.PublishConfig(33920)] = CreateBrush(ProcessManager.PublishConfig(33924), ProcessManager.PublishConfig(33928), ProcessManager.PublishConfig(33932));
                    colors7[ProcessManager.PublishConfig(33936)] = CreateBrush(ProcessManager.PublishConfig(33940), ProcessManager.PublishConfig(33944), ProcessManager.PublishConfig(33948));
                    colors7[ProcessManager.PublishConfig(33952)] = CreateBrush(ProcessManager.PublishConfig(33956), ProcessManager.PublishConfig(33960), ProcessManager.PublishConfig(33964));
                    colors7[ProcessManager.PublishConfig(33968)] = CreateBrush(ProcessManager.PublishConfig(33972), ProcessManager.PublishConfig(33976), ProcessManager.PublishConfig(33980));

                    // outline carries over between bytes. A case-0 byte keeps the brush chosen by
                    // the previous cell, and until one is chosen nothing is drawn (see 314).
                    var outline = SolutionType.sessionInitialized;
                    // The setting is compared lower-cased. Its result moves the base index into
                    // every palette, so both start values must leave theColor inside the nine
                    // entries.
                    var colorStart = GroupSet.EnableReference(
                        Settings.Instance[(SettingNames) ProcessManager.PublishConfig(33984)].Value.ToLower(),
                        StreamEditor.SelectIcon(885))
                        ? ProcessManager.PublishConfig(33992)
                        : ProcessManager.PublishConfig(33988);
                    // The cell size is fixed for the whole image, so it is computed once instead
                    // of per cell as in format 0.
                    double pixelWidth = (logPosition.Width - spacing) / ProcessManager.QuoteProcess(33996);
                    double pixelHeight = (logPosition.Height - spacing) / ProcessManager.QuoteProcess(34000);

                    for (var i = ProcessManager.PublishConfig(34004); i < dataLength; i += ProcessManager.PublishConfig(34084))
                    {
                        if (((scatter[i] & ProcessManager.PublishConfig(34008)) > ProcessManager.PublishConfig(34012)) !=
                            (ProcessManager.PublishConfig(34016) != 0))
                        {
                            // A skip run adds its masked count to the linear position and clears
                            // the flag, so the next cell is drawn exactly there.
                            last += scatter[i] & ProcessManager.PublishConfig(34020);
                            pixelEnabled = ProcessManager.PublishConfig(34024) != 0;
                        }
                        else
                        {
                            // Consecutive cells step one position forward, the same rule as at
                            // 130.
                            if (pixelEnabled != (ProcessManager.PublishConfig(34028) != 0))
                                last += ProcessManager.PublishConfig(34032);

                            // The high bits of a cell byte carry the shade, and the low bits
                            // (masked at 284) carry the palette.
                            var colorIndex = scatter[i] >> ProcessManager.PublishConfig(34036);
                            // The shade is scaled down and clamped before colorStart is added, so
                            // high shade values cannot index past the clamp limit.
                            var theColor = colorStart + Math.Max(ProcessManager.PublishConfig(34040),
                                Math.Min(ProcessManager.PublishConfig(34044), colorIndex / ProcessManager.PublishConfig(34048))) -
                                ProcessManager.PublishConfig(34052);

                            switch (scatter[i] & ProcessManager.PublishConfig(34056))
                            {
                                case 0:
                                    break;
                                case 1:
                                    outline = colors[theColor];
                                    break;
                                case 2:
                                    outline = colors1[theColor];
                                    break;
                                case 3:
                                    outline = colors2[theColor];
                                    break;
                                case 4:
                                    outline = colors3[theColor];
                                    break;
                                case 5:
                                    outline = colors4[theColor];
                                    break;
                                case 6:
                                    outline = colors5[theColor];
                                    break;
                                case 7:
                                    outline = colors6[theColor];
                                    break;
                                default:
                                    outline = colors7[theColor];
                                    break;
                            }

                            // Cells drawn in this format have a fill and no outline pen, unlike
                            // format 0. They are skipped while no brush has been chosen.
                            if (outline != SolutionType.sessionInitialized)
                                pdfPage.Canvas.DrawRectangle(null,
                                    outline,
                                    logPosition.Left + spacing + last % ProcessManager.PublishConfig(34060) *
                                    (logPosition.Width - spacing) / ProcessManager.QuoteProcess(34064),
                                    logPosition.Top + last * (logPosition.Height - spacing) / ProcessManager.QuoteProcess(34068),
                                    pixelWidth,
                                    pixelHeight,
                                    ProcessManager.SearchLine(34072));

                            // This marks that a cell was drawn for the step rule at 276.
                            pixelEnabled = ProcessManager.PublishConfig(34080) != 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        ///     Creates a solid brush of the given colour.
        /// </summary>
        /// <param name="red">The red component.</param>
        /// <param name="green">The green component.</param>
        /// <param name="blue">The blue component.</param>
        /// <returns>A <see cref="PDFBrush" /> of the colour.</returns>
        private static PDFBrush CreateBrush(int red, int green, int blue)
        {
            // Color.FromArgb with three arguments gives an opaque colour and throws
            // ArgumentException if any component is outside 0 to 255.
            return new PDFBrush(new PDFRgbColor(Color.FromArgb(red, green, blue)));
        }

        #endregion

        #endregion
    }
}
