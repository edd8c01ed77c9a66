using System;
using System.Collections;
using System.Collections.Generic;

namespace QCCodeDetectorCompact
{
    public class QRDecoder : BarcodeDecoderBase
    {
        private int Width, Height;
        private ImageSampler sampler;
        private LinkedList<QRCode> FoundQCS, ShapesQC;
        private RunPatternFinder hFinder;
        private RunPatternFinder vFinder;
        private PatternCandidateSearch hCandidates, vCandidates;
        private LinkedList<ScanLineBase> hArcs, hBlocks;

        override protected FoundBarcode[] DecodeBarcode()
        {
            Width = CustomImageInstance.Width;
            Height = CustomImageInstance.Height;
            return StartDecode();
        }

        private FoundBarcode[] StartDecode()
        {
            sampler = new ImageSampler(CustomImageInstance);
            // The vertical finder shares the horizontal finder's cache, and both candidate
            // searches use that cache too, so it has to be built first.
            hFinder = new RunPatternFinder(QRCodeFinderGrid.FinderRatios, true, 2);
            vFinder = new RunPatternFinder(QRCodeFinderGrid.FinderRatios, true, 2, hFinder.Cache);
            hCandidates = new PatternCandidateSearch(CustomImageInstance, QRCodeFinderGrid.FinderRatios[0], true, 2, hFinder.Cache);
            vCandidates = new PatternCandidateSearch(CustomImageInstance, QRCodeFinderGrid.FinderRatios[0], true, 2, hFinder.Cache);
            FoundQCS = new LinkedList<QRCode>();
            ShapesQC = new LinkedList<QRCode>();
            hArcs = new LinkedList<ScanLineBase>();

            int y = 0;
            // Every second row is scanned, through the whole height of the image; the scan
            // stops at the first row that yields a symbol, so at most the symbols found while that
            // row's finished arcs are processed are returned.
            while (y < Height && FoundQCS.Count == 0)
            {
                DecodeRow(y, CustomImageInstance.InitRow(y));
                y += 2;
            }

            var arr = new ArrayList();
            foreach (var qc in FoundQCS)
            {
                var fb = new FoundBarcode();
                fb.symbology = SymbologyType.QRCode;
                string text = "";
                if (qc.Alignments != null)
                {
                    foreach (SymbologyProvider segment in qc.Alignments)
                        text += segment.ToString();
                }
                fb.value = text;
                fb.confidence = qc.confidence;
                arr.Add(fb);
            }
            return (FoundBarcode[]) arr.ToArray(typeof (FoundBarcode));
        }

        //Row processing functions
        private void DecodeRow(int rowIndex, BitmapRow bitmapRow)
        {
            hFinder.FindFirstBlock(bitmapRow);
            //horizontal blocks and them joining in arcs
            while (hFinder.NextMatch() != -1)
            {
                //get the postion in the image of the arc we found
                var outerPoint = new QRCodePoint(hFinder.FirstRunStart, rowIndex);
                var innerPoint = new QRCodePoint(hFinder.EndPosition, rowIndex);
                var tmp = new ScanLineBase(outerPoint.X, innerPoint.X, rowIndex);
                //if the arc is the extension of an existing arc, the existing one is extended
                var existing = hArcs.Find(tmp);
                if (existing != null)
                {
                    // A run matched twice on the same row is not added again, so an arc grows by
                    // at most one entry per row.
                    if (existing.Value.LastRow != rowIndex) //must have been found on a previous row
                    {
                        var arc = (ScanLineSegment)existing.Value;
                        arc.Extend(outerPoint.X, innerPoint.X, rowIndex);
                    }
                    continue;
                }

                //otherwise, we create a new arc
                var newArc = new ScanLineSegment(0, outerPoint.X, innerPoint.X, rowIndex);
                hArcs.AddLast(newArc);
            }
            // Arcs that did not continue on this row are taken out of the list and decoded; arcs
            // still growing stay for the next rows.
            hBlocks = ScanLineBase.TakeFinished(hArcs, rowIndex);
            foreach (ScanLineSegment arc in hBlocks)
            {
                DecodeArc(arc);
            }
        }

        private bool DecodeArc(ScanLineSegment segment)
        {
            QRCodePoint begin, end;
            segment.GetMiddleEdges(out begin, out end);
            QRCodePoint center = (begin + end) / 2;
            //skip the arc if an already found QC contains its center
            foreach (QRCode existing in FoundQCS) //..check all already found QCs
            {
                if (existing.Contains(center))
                    return false;
            }

            var transformBuilder = new CornerTransformBuilder();
            QRCodePoint alignmentStart, alignmentEnd;
            if (QRCodeModuleGrid.TryFindAlignmentPoint(sampler, begin, end, center, vFinder, transformBuilder, out alignmentStart, out alignmentEnd))
            {
                sampler.MeasureThreshold(begin, end);
                var finderGrid = (QRCodeFinderGrid)QRCodeModuleGrid.FindGridFromSides(sampler, begin, end, center, hCandidates, vCandidates, transformBuilder);
                if (finderGrid != null)
                {
                    ShapesQC.AddFirst(finderGrid);
                    ArrayList candidates = DetectedQRCode.FindCandidates(sampler, hCandidates, vCandidates, finderGrid);
                    QRCode best = null;
                    // When no full QR candidate is built from the finder grid, it is read as a
                    // Micro QR symbol, which has a single finder pattern.
                    if (candidates != null && candidates.Count > 0)
                    {
                        foreach (DetectedQRCode candidate in candidates)
                        {
                            QRVersionInfo version = SampleSymbol(candidate);
                            QRCode decoded = DecodeSymbol(version, candidate);
                            // Among several candidates the one with the highest confidence wins; a
                            // candidate that fails to decode is skipped.
                            if (decoded != null && (best == null || best.confidence < decoded.confidence))
                                best = decoded;
                        }
                    }
                    else
                    {
                        QRVersionInfo version = ReadMicroVersion(sampler, finderGrid);
                        best = DecodeSymbol(version, finderGrid);
                    }
                    if (best != null)
                    {
                        FoundQCS.AddFirst(best);
                        ShapesQC.AddFirst(best);
                    }
                }
            }
            // Always false; the result is carried in FoundQCS and ShapesQC.
            return false;
        }

        //Reads the timing patterns of a micro QR code to find its version
        private QRVersionInfo ReadMicroVersion(ImageSampler imageSampler, QRCodeFinderGrid finderGrid)
        {
            bool[][] cells = new bool[1][];
            cells[0] = new bool[2];
            // One module step along each axis is the finder pattern's mean size divided by 7,
            // because a finder pattern is 7 modules wide.
            var grid = new PerspectiveGrid(finderGrid.GetCenter(),
                finderGrid.widthDirection * finderGrid.meanWidth / 7f,
                finderGrid.heightDirection * finderGrid.meanHeight / 7f);

            int horizontalCount = 0;
            while (horizontalCount < 5)
            {
                try
                {
                    // Each step samples a pair of cells on the timing row next to the finder,
                    // starting 4 modules from its center; the count goes up only while the pair
                    // reads as not set then set.
                    grid.SampleBlock(imageSampler, cells, new QRCodePoint(4 + 2 * horizontalCount, -3), new QRCodePoint(0, 0), 2, 1);
                    if (cells[0][0] || !cells[0][1])
                        break;
                }
                catch (Exception)
                {
                    break;
                }
                horizontalCount++;
            }

            cells = new bool[2][];
            cells[0] = new bool[1];
            cells[1] = new bool[1];
            int verticalCount = 0;
            while (verticalCount < 5)
            {
                try
                {
                    grid.SampleBlock(imageSampler, cells, new QRCodePoint(-3, 4 + 2 * verticalCount), new QRCodePoint(0, 0), 1, 2);
                    if (cells[0][0] || !cells[1][0])
                        break;
                }
                catch (Exception)
                {
                    break;
                }
                verticalCount++;
            }

            // The shorter of the two timing runs decides, so a run cut short by noise on one side
            // gives the smaller version.
            int timingLength = Math.Min(horizontalCount, verticalCount);
            if (timingLength >= 2 && timingLength <= 5)
            {
                // Micro versions are numbered 41 to 44 here, so a count of 2 gives 41 and a count
                // of 5 gives 44.
                var version = new QRVersionInfo(39 + timingLength);
                int rows = version.Modules.Length;
                int columns = rows > 0 ? version.Modules[0].Length : 0;
                // The sample starts at (-3, -3) from the finder center, the symbol's top-left
                // module.
                grid.SampleBlock(imageSampler, version.Modules, new QRCodePoint(-3, -3), new QRCodePoint(0, 0), columns, rows);
                return version;
            }
            return null;
        }

        //Estimates the version of the symbol and samples all its modules
        private QRVersionInfo SampleSymbol(DetectedQRCode code)
        {
            // Side length in modules is 4 * version + 17; measured between finder centers it is 6
            // modules less, hence the subtraction of 10. For example 39 modules / 1.5 width = 26,
            // (26 - 10) / 4 = 4.
            int estimatedVersion = (int)Math.Round((double)((code.sideLength / code.moduleWidth - 10f) / 4f));
            if (estimatedVersion < 1)
                return null;

            QRVersionInfo version;
            if (estimatedVersion < 7)
            {
                version = new QRVersionInfo(estimatedVersion);
            }
            else
            {
                // From version 7 up, the version is read from the symbol's version information
                // instead of being trusted from the size estimate.
                int decodedVersion = QRCodeTables.DecodeVersion(sampler, code);
                if (decodedVersion < 0)
                    decodedVersion = estimatedVersion == 7 ? 6 : estimatedVersion;
                if (decodedVersion > 40)
                    return null;
                version = new QRVersionInfo(decodedVersion);
            }

            // Finder centers sit 3.5 modules in from each edge, so they are Dimension - 7 modules
            // apart.
            code.moduleWidth = (code.firstCenter - code.thirdCenter).Diameter / (version.Dimension - 7);
            code.moduleHeight = (code.firstCenter - code.secondCenter).Diameter / (version.Dimension - 7);
            if (version.AlignmentPositions == null)
                return null;

            int alignmentCount = version.AlignmentPositions.Length;
            FloatVector firstX = code.firstPattern.widthDirection * code.firstPattern.meanWidth / 7f;
            FloatVector firstY = code.firstPattern.heightDirection * code.firstPattern.meanHeight / 7f;
            FloatVector secondX = code.secondPattern.widthDirection * code.secondPattern.meanWidth / 7f;
            FloatVector secondY = code.secondPattern.heightDirection * code.secondPattern.meanHeight / 7f;
            FloatVector thirdX = code.thirdPattern.widthDirection * code.thirdPattern.meanWidth / 7f;
            FloatVector thirdY = code.thirdPattern.heightDirection * code.thirdPattern.meanHeight / 7f;

            // Without alignment patterns the fourth corner is taken as a parallelogram completion
            // of the other three and the whole symbol is sampled in one grid.
            if (alignmentCount == 0)
            {
                PointF topLeft = code.firstCenter - firstX * 3.5f - firstY * 3.5f;
                PointF bottomLeft = code.secondCenter - secondX * 3.5f + secondY * 3.5f;
                PointF topRight = code.thirdCenter + thirdX * 3.5f - thirdY * 3.5f;
                PointF bottomRight = bottomLeft + (topRight - topLeft);
                var grid = new PerspectiveGrid(version.Dimension, version.Dimension, topLeft, bottomLeft, topRight, bottomRight, true);
                grid.SampleBlockInterpolated(sampler, version.Modules, new QRCodePoint(0, 0), new QRCodePoint(0, 0), version.Dimension, version.Dimension);
                return version;
            }

            //corners of the areas between the alignment patterns
            int nodeCount = alignmentCount + 2;
            PointF[][] nodes = new PointF[nodeCount][];
            for (int row = 0; row < nodeCount; row++)
            {
                nodes[row] = new PointF[nodeCount];
                for (int column = 0; column < nodeCount; column++)
                    nodes[row][column] = PointF.Undefined;
            }

            // Node (1, 1) lies 2.5 modules past the top-left finder center on both axes.
            nodes[0][0] = code.firstCenter - firstX * 3.5f - firstY * 3.5f;
            nodes[0][1] = code.firstCenter + firstX * 2.5f - firstY * 3.5f;
            nodes[1][0] = code.firstCenter - firstX * 3.5f + firstY * 2.5f;
            nodes[1][1] = code.firstCenter + firstX * 2.5f + firstY * 2.5f;
            nodes[0][nodeCount - 1] = code.thirdCenter + thirdX * 3.5f - thirdY * 3.5f;
            nodes[1][nodeCount - 1] = code.thirdCenter + thirdX * 3.5f + thirdY * 2.5f;
            nodes[nodeCount - 1][0] = code.secondCenter - secondX * 3.5f + secondY * 3.5f;
            nodes[nodeCount - 1][1] = code.secondCenter + secondX * 2.5f + secondY * 3.5f;

            int lastGap = version.Dimension - version.AlignmentPositions[alignmentCount - 1];
            // When the last alignment position is at most 11 modules from the far edge, the nodes
            // before the far edge are placed from the top-right and bottom-left finder patterns.
            if (lastGap <= 11)
            {
                float offset = lastGap - 3.5f;
                nodes[0][nodeCount - 2] = code.thirdCenter - thirdX * offset - thirdY * 3.5f;
                nodes[1][nodeCount - 2] = code.thirdCenter - thirdX * offset + thirdY * 2.5f;
                nodes[nodeCount - 2][0] = code.secondCenter - secondX * 3.5f - secondY * offset;
                nodes[nodeCount - 2][1] = code.secondCenter + secondX * 2.5f - secondY * offset;
            }

            //top edge, weighted between both upper finder patterns
            for (int index = 1; index < alignmentCount - 1; index++)
            {
                PointF fromStart = nodes[0][0] + firstX * (float)version.AlignmentPositions[index];
                PointF fromEnd = nodes[0][nodeCount - 1] - thirdX * (float)(version.Dimension - 1 - version.AlignmentPositions[index]);
                // Each estimate is weighted by the square of its closeness to its own finder
                // pattern, so the nearer finder dominates.
                float endWeight = (float)version.AlignmentPositions[index] / (float)(version.Dimension - 1);
                float startWeight = 1f - endWeight;
                endWeight *= endWeight;
                startWeight *= startWeight;
                nodes[0][1 + index] = (fromStart * startWeight + fromEnd * endWeight) / (startWeight + endWeight);
            }

            //left edge, weighted between both left finder patterns
            for (int index = 1; index < alignmentCount - 1; index++)
            {
                PointF fromStart = nodes[0][0] + firstY * (float)version.AlignmentPositions[index];
                PointF fromEnd = nodes[nodeCount - 1][0] - secondY * (float)(version.Dimension - 1 - version.AlignmentPositions[index]);
                float endWeight = (float)version.AlignmentPositions[index] / (float)(version.Dimension - 1);
                float startWeight = 1f - endWeight;
                endWeight *= endWeight;
                startWeight *= startWeight;
                nodes[1 + index][0] = (fromStart * startWeight + fromEnd * endWeight) / (startWeight + endWeight);
            }

            int previousRow = 0;
            for (int row = 1; row < nodeCount; row++)
            {
                int rowEnd = row <= alignmentCount ? version.AlignmentPositions[row - 1] : version.Dimension;
                int previousColumn = 0;
                for (int column = 1; column < nodeCount; column++)
                {
                    int columnEnd = column <= alignmentCount ? version.AlignmentPositions[column - 1] : version.Dimension;
                    if (nodes[row][column].IsUndefined)
                    {
                        // An unknown node is first placed by carrying the shape of the cell above
                        // it across to this column.
                        PointF located = nodes[row][column] = nodes[row][column - 1] + (nodes[row - 1][column] - nodes[row - 1][column - 1]);
                        // Nodes on the last row or column lie on the symbol edge, not on an
                        // alignment pattern, so no search is made there.
                        if (column != nodeCount - 1 && row != nodeCount - 1)
                        {
                            PointF predicted = located;
                            float searchSize = code.moduleWidth * 3f;
                            QRCodePoint[] shifts = new QRCodePoint[]
                            {
                                new QRCodePoint(0, 0),
                                new QRCodePoint(1, 0),
                                new QRCodePoint(-1, 0),
                                new QRCodePoint(0, 1),
                                new QRCodePoint(0, -1)
                            };
                            // The predicted point is tried as is and then shifted one module in
                            // each direction; the first shift that finds a pattern wins.
                            foreach (QRCodePoint shift in shifts)
                            {
                                if (TryLocateAlignment(code, predicted, shift, searchSize, out located))
                                {
                                    // A correction found on the first row or column is also
                                    // applied to the matching edge node so the edge cells follow
                                    // the located pattern.
                                    if (row == 1)
                                        nodes[0][column] += located - predicted;
                                    if (column == 1)
                                        nodes[row][0] += located - predicted;
                                    nodes[row][column] = located;
                                    break;
                                }
                            }
                        }
                    }
                    var cellGrid = new PerspectiveGrid(columnEnd - previousColumn, rowEnd - previousRow,
                        nodes[row - 1][column - 1], nodes[row][column - 1], nodes[row - 1][column], nodes[row][column], true);
                    cellGrid.SampleBlockInterpolated(sampler, version.Modules, new QRCodePoint(0, 0),
                        new QRCodePoint(previousColumn, previousRow), columnEnd - previousColumn, rowEnd - previousRow);
                    previousColumn = columnEnd;
                }
                previousRow = rowEnd;
            }
            return version;
        }

        //Looks for an alignment pattern near the predicted position
        private bool TryLocateAlignment(DetectedQRCode code, PointF predicted, QRCodePoint shift, float searchSize, out PointF located)
        {
            PointF probe = predicted + code.horizontalAxis * (code.moduleWidth * (0.5f + shift.X)) + code.verticalAxis * (code.moduleHeight * (0.5f + shift.Y));
            QRCodePoint pixel = new QRCodePoint((int)Math.Floor((double)probe.X), (int)Math.Floor((double)probe.Y));
            // For example a search size of 12 pixels gives a tolerance of 12 / 3 / 2 rounded,
            // minus 1, which is 1.
            int tolerance = (int)Math.Round((double)(searchSize / 3f / 2f)) - 1;
            if (tolerance < 0)
                tolerance = 0;

            PointF top = sampler.FindTransition((PointF)pixel, -code.verticalAxis, tolerance);
            PointF bottom = sampler.FindTransition((PointF)pixel, code.verticalAxis, tolerance);
            PointF left = sampler.FindTransition((PointF)pixel, -code.horizontalAxis, tolerance);
            PointF right = sampler.FindTransition((PointF)pixel, code.horizontalAxis, tolerance);
            float width = (left - right).Diameter;
            float height = (top - bottom).Diameter;

            // A pattern is accepted when it is about square (within 30 percent) and about as wide
            // as the search size (within 20 percent).
            if (!GeometryHelper.IsWithin(width / height, 1f, 0.3f) || !GeometryHelper.IsWithin(width / searchSize, 1f, 0.2f))
            {
                // If the shape is off, the shorter extent is measured again through a point one
                // sixth of the way along the longer one.
                if (width > height)
                {
                    probe = left * 0.8333333f + right * 0.16666667f;
                    pixel = new QRCodePoint((int)Math.Floor((double)probe.X), (int)Math.Floor((double)probe.Y));
                    top = sampler.FindTransition((PointF)pixel, -code.verticalAxis, tolerance);
                    bottom = sampler.FindTransition((PointF)pixel, code.verticalAxis, tolerance);
                    height = (top - bottom).Diameter;
                }
                else
                {
                    probe = top * 0.8333333f + bottom * 0.16666667f;
                    pixel = new QRCodePoint((int)Math.Floor((double)probe.X), (int)Math.Floor((double)probe.Y));
                    left = sampler.FindTransition((PointF)pixel, -code.horizontalAxis, tolerance);
                    right = sampler.FindTransition((PointF)pixel, code.horizontalAxis, tolerance);
                    width = (left - right).Diameter;
                }
            }

            if (GeometryHelper.IsWithin(width / height, 1f, 0.3f) && GeometryHelper.IsWithin(width / searchSize, 1f, 0.2f))
            {
                FloatVector vertical = bottom - top;
                probe = new PointF(0.5f + pixel.X, 0.5f + pixel.Y);
                FloatVector horizontal = right - left;
                float topDistance = (probe - top).Diameter;
                float bottomDistance = (probe - bottom).Diameter;
                // The ratio places the probe row between the top and bottom transitions so the
                // result follows the slope of the pattern.
                float ratio = topDistance / (topDistance + bottomDistance);
                PointF start = left - vertical * ratio;
                located = start + vertical / 3f + horizontal / 3f;
                return true;
            }
            located = PointF.Undefined;
            return false;
        }

        private QRCode DecodeSymbol(QRVersionInfo version, QRCode code)
        {
            if (version != null)
            {
                float confidence = 1f;
                BitArray bits = ReadDataBits(version, out confidence);
                if (bits != null)
                {
                    SymbologyProvider[] segments = ParseSegments(version, bits);
                    if (segments != null)
                    {
                        foreach (SymbologyProvider segment in segments)
                        {
                            var textSegment = segment as EncodedTextSegment;
                            if (textSegment != null)
                                textSegment.Encoding = TextEncoding;
                        }
                        code.Alignments = segments;
                        code.confidence = confidence;
                        return code;
                    }
                }
            }
            return null;
        }

        //Splits the codewords into blocks, corrects errors and returns the data bits
        private BitArray ReadDataBits(QRVersionInfo version, out float confidence)
        {
            confidence = 1f;
            if (!version.ReadFormatInfo())
                return null;

            version.ReadCodewords();
            int[][] layout = version.GetBlockLayout();
            int blockCount = layout.Length;
            int[][] blocks = new int[blockCount][];
            for (int index = 0; index < blockCount; index++)
                blocks[index] = new int[layout[index][0] + layout[index][1]];

            int[] filled = new int[blockCount];
            int block = 0;
            int completed = 0;
            int codeword = 0;
            // Codewords are dealt out to the blocks in turn; a block that already holds its data
            // codewords is skipped while data codewords are still being dealt.
            while (codeword < version.CodewordCount && completed < blockCount)
            {
                if (filled[block] >= layout[block][0] && codeword < version.DataCodewords)
                {
                    completed++;
                }
                else
                {
                    if (filled[block] < blocks[block].Length)
                        blocks[block][filled[block]] = version.CodewordBits[codeword];
                    filled[block]++;
                    codeword++;
                }
                block = (block + 1) % blockCount;
            }
            // If every block in the layout is skipped at once, no codeword can be placed and the
            // layout does not match the symbol.
            if (completed >= blockCount)
                throw new Exception("ERROR: wrong QR parameters table");

            float total = 0f;
            for (int index = 0; index < blockCount; index++)
            {
                // Each block is corrected over GF(256) with the field polynomial 285; the symbol's
                // confidence is the mean confidence of its blocks.
                var decoder = new ReedSolomonDecoder(blocks[index], layout[index][1], 8, 285, 0);
                float blockConfidence;
                decoder.Decode(out blockConfidence);
                total += blockConfidence;
                blocks[index] = decoder.Codeword;
            }
            confidence = total / blockCount;

            BitArray bits = new BitArray(version.DataCodewords * 8);
            int position = 0;
            for (int index = 0; index < blockCount; index++)
            {
                for (int data = 0; data < layout[index][0]; data++)
                {
                    for (int bit = 7; bit >= 0; bit--)
                        bits[position++] = (blocks[index][data] & 1 << bit) != 0;
                }
            }
            // In M1 and M3 symbols the last data codeword holds only 4 bits, so the trailing 4
            // bits are dropped.
            if (version.VersionNumber == 41 || version.VersionNumber == 43)
                bits.Length -= 4;
            return bits;
        }

        private SymbologyProvider[] ParseSegments(QRVersionInfo version, BitArray bits)
        {
            ArrayList segments = new ArrayList();
            int position = 0;
            // M1 symbols carry a single numeric segment with no mode indicator.
            if (version.VersionNumber == 41)
            {
                SymbologyProvider single = ModeDecoders.DecodeM1(41, bits, ref position);
                return single != null ? new SymbologyProvider[] { single } : null;
            }

            int modeBits;
            Hashtable decoders;
            // The mode indicator has 1, 2 or 3 bits in M2, M3 and M4 and 4 bits in standard
            // symbols.
            switch (version.VersionNumber)
            {
                case 42:
                    modeBits = 1;
                    decoders = ModeDecoders.M2Decoders;
                    break;
                case 43:
                    modeBits = 2;
                    decoders = ModeDecoders.M3Decoders;
                    break;
                case 44:
                    modeBits = 3;
                    decoders = ModeDecoders.M4Decoders;
                    break;
                default:
                    modeBits = 4;
                    decoders = ModeDecoders.StandardDecoders;
                    break;
            }

            while (position < bits.Length && !QRCodeTables.IsPaddingZero(bits, position, version.VersionNumber))
            {
                int mode = QRCodeTables.ReadBits(bits, ref position, modeBits);
                // An unknown mode is skipped and reading goes on from the bits that follow it.
                if (decoders.ContainsKey(mode))
                {
                    var factory = (SegmentFactory)decoders[mode];
                    SymbologyProvider segment = factory(version.VersionNumber, bits, ref position);
                    if (segment != null)
                        segments.Add(segment);
                }
            }
            var result = new SymbologyProvider[segments.Count];
            segments.CopyTo(result);
            return result;
        }
    }
}
