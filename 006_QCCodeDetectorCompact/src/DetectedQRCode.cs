/*
 * Assembles QR code candidates from finder-pattern grids found around a starting grid.
 * FindCandidates builds a search tree in which the root looks for neighbours in four directions
 * and every later node looks only in the two perpendicular ones. L-shaped triples from that tree
 * go to TryAddCandidate. It uses the triangle of their centres to pick the corner grid and the
 * order of the other two. The constructor turns all three grids to common axes, derives module
 * size, outer corners and side length, and sets the four corner points of the base QRCode.
 */
using System.Drawing;
using System.Collections;


namespace QCCodeDetectorCompact
{
    class DetectedQRCode : QRCode
    {
        /// <summary>
        /// One node of the neighbour search. children has a slot for each direction from
        /// GetChildDirections and stays null where no neighbour was found, so a slot index always
        /// identifies its direction.
        /// </summary>
        private class SearchNode
        {
            public QRCodeFinderGrid pattern;
            public GridVector direction;
            public DetectedQRCode.SearchNode[] children;
            public SearchNode(QRCodeFinderGrid nodePattern, GridVector nodeDirection, int childCount)
            {
                this.pattern = nodePattern;
                this.direction = nodeDirection;
                this.children = new DetectedQRCode.SearchNode[childCount];
            }
            /// <summary>
            /// The root, marked by a zero direction, searches Right, Left, Up and Down in that
            /// order. Any other node searches the two perpendicular directions: (dx, dy) gives
            /// (-dy, dx) and (dy, -dx), so Right (1,0) gives Down (0,1) and then Up (0,-1).
            /// </summary>
            public GridVector[] GetChildDirections()
            {
                if (this.direction == new GridVector(0, 0))
                {
                    return DetectedQRCode.AllDirections;
                }
                GridVector[] array = new GridVector[2];
                array[0] = new GridVector(-this.direction.DeltaY, this.direction.DeltaX);
                array[1] = new GridVector(this.direction.DeltaY, -this.direction.DeltaX);
                return array;
            }
        }
        private static GridVector Right = new GridVector(1, 0);
        private static GridVector Left = new GridVector(-1, 0);
        private static GridVector Up = new GridVector(0, -1);
        private static GridVector Down = new GridVector(0, 1);
        private static GridVector[] AllDirections = new GridVector[]
        {
            DetectedQRCode.Right,
            DetectedQRCode.Left,
            DetectedQRCode.Up,
            DetectedQRCode.Down
        };

        public QRCodeFinderGrid firstPattern;
        public QRCodeFinderGrid secondPattern;
        public QRCodeFinderGrid thirdPattern;
        /// <summary>
        /// Module size in pixels along horizontalAxis and verticalAxis, set by Initialize.
        /// </summary>
        public float moduleWidth;
        public float moduleHeight;
        /// <summary>
        /// Distance between the first and third centres.
        /// </summary>
        public float sideLength;
        /// <summary>
        /// Three points set by Initialize, each offset by half a module from a pattern corner.
        /// </summary>
        public PointF[] outerCorners;
        public PointF firstCenter;
        public PointF thirdCenter;
        public PointF secondCenter;
        public FloatVector horizontalAxis;
        public FloatVector verticalAxis;
        public bool isFlipped;
        public float FirstMeanWidth
        {
            get
            {
                return this.firstPattern.meanWidth;
            }
        }
        public float FirstMeanHeight
        {
            get
            {
                return this.firstPattern.meanHeight;
            }
        }
        public float ThirdMeanWidth
        {
            get
            {
                return this.thirdPattern.meanWidth;
            }
        }
        public float ThirdMeanHeight
        {
            get
            {
                return this.thirdPattern.meanHeight;
            }
        }
        public float SecondMeanWidth
        {
            get
            {
                return this.secondPattern.meanWidth;
            }
        }
        public float SecondMeanHeight
        {
            get
            {
                return this.secondPattern.meanHeight;
            }
        }
        public DetectedQRCode(QRCodeFinderGrid first, QRCodeFinderGrid second, QRCodeFinderGrid third)
        {
            this.Initialize(first, second, third);
            // The order matters here: Initialize relabels the corners that SetPatterns reads. The
            // fourth point completes a parallelogram from second's FinderPattern1, using the
            // vector from first's FinderPattern3 to third's FinderPattern4.
            this.SetPatterns(this.secondPattern.FinderPattern1, this.secondPattern.FinderPattern1 + (this.thirdPattern.FinderPattern4 - this.firstPattern.FinderPattern3), this.firstPattern.FinderPattern3, this.thirdPattern.FinderPattern4);
        }
        /// <summary>
        /// The slot counter advances even when a direction yields nothing, which keeps the slots
        /// aligned with the directions. A call made with depth 3 does not expand its children, so
        /// when FindCandidates starts at 1 the tree reaches three levels below the root.
        /// </summary>
        private static void BuildSearchTree(ImageSampler sampler, PatternCandidateSearch lineSearch, PatternCandidateSearch gridSearch, DetectedQRCode.SearchNode node, int depth)
        {
            int num = 0;
            GridVector[] array = node.GetChildDirections();
            for (int i = 0; i < array.Length; i++)
            {
                GridVector direction = array[i];
                QRCodeFinderGrid neighbour = DetectedQRCode.FindNeighbour(sampler, lineSearch, gridSearch, node.pattern, direction);
                if (neighbour != null)
                {
                    if (direction == DetectedQRCode.Up || direction == DetectedQRCode.Down)
                    {
                        // Neighbours found vertically are rotated before they are stored.
                        neighbour.Rotate();
                    }
                    node.children[num] = new DetectedQRCode.SearchNode(neighbour, direction, 2);
                    if (depth < 3)
                    {
                        DetectedQRCode.BuildSearchTree(sampler, lineSearch, gridSearch, node.children[num], depth + 1);
                    }
                }
                num++;
            }
        }
        /// <summary>
        /// The direction picks a stepping line between two corners of origin and the edge on that
        /// side to start from. The search starts at the midpoint of that edge and at its two
        /// quarter points: an edge from (0,0) to (40,0) gives (20,0), (10,0) and (30,0). For each
        /// start, the segments from lineSearch go to ScanForGrid, and the first grid that passes
        /// the size check is returned. Null means no start produced one.
        /// </summary>
        private static QRCodeFinderGrid FindNeighbour(ImageSampler sampler, PatternCandidateSearch lineSearch, PatternCandidateSearch gridSearch, QRCodeFinderGrid origin, GridVector direction)
        {
            LineStepper stepper = null;
            QRCodePoint edgeStart = new QRCodePoint(0, 0);
            QRCodePoint edgeEnd = new QRCodePoint(0, 0);
            if (direction == DetectedQRCode.Right)
            {
                stepper = new LineStepper((QRCodePoint)origin.FinderPattern1, (QRCodePoint)origin.FinderPattern2);
                edgeStart = (QRCodePoint)origin.FinderPattern2;
                edgeEnd = (QRCodePoint)origin.FinderPattern4;
            }
            else
            {
                if (direction == DetectedQRCode.Left)
                {
                    stepper = new LineStepper((QRCodePoint)origin.FinderPattern2, (QRCodePoint)origin.FinderPattern1);
                    edgeStart = (QRCodePoint)origin.FinderPattern1;
                    edgeEnd = (QRCodePoint)origin.FinderPattern3;
                }
                else
                {
                    if (direction == DetectedQRCode.Up)
                    {
                        stepper = new LineStepper((QRCodePoint)origin.FinderPattern1, (QRCodePoint)origin.FinderPattern3);
                        edgeStart = (QRCodePoint)origin.FinderPattern3;
                        edgeEnd = (QRCodePoint)origin.FinderPattern4;
                    }
                    else
                    {
                        if (direction == DetectedQRCode.Down)
                        {
                            stepper = new LineStepper((QRCodePoint)origin.FinderPattern3, (QRCodePoint)origin.FinderPattern1);
                            edgeStart = (QRCodePoint)origin.FinderPattern1;
                            edgeEnd = (QRCodePoint)origin.FinderPattern2;
                        }
                    }
                }
            }
            QRCodePoint[] array = new QRCodePoint[3];
            array[0] = (edgeStart + edgeEnd) / 2;
            array[1] = (edgeStart * 3 + edgeEnd) / 4;
            array[2] = (edgeStart + edgeEnd * 3) / 4;
            QRCodePoint[] array2 = array;
            CornerTransformBuilder transformBuilder = new CornerTransformBuilder();
            QRCodePoint[] array3 = array2;
            for (int i = 0; i < array3.Length; i++)
            {
                QRCodePoint startPoint = array3[i];
                stepper.Reset(startPoint);
                lineSearch.StartAt(stepper, false, -1);
                QRCodeFinderGrid candidate = null;
                while (candidate == null && lineSearch.MoveNext())
                {
                    QRCodePoint segmentStart = lineSearch.StartPoint;
                    QRCodePoint segmentEnd = lineSearch.EndPoint;
                    QRCodeModuleGrid grid = QRCodeModuleGrid.ScanForGrid(sampler, segmentStart, segmentEnd, gridSearch, transformBuilder);
                    if (grid != null)
                    {
                        candidate = (QRCodeFinderGrid)grid;
                        // A grid is rejected only when both its mean width and its mean height
                        // fail IsWithin against origin's, with a tolerance of 20% of origin's
                        // value. After a rejection the search moves on to the next segment.
                        if (candidate != null && !GeometryHelper.IsWithin(origin.meanWidth, candidate.meanWidth, origin.meanWidth * 0.2f) && !GeometryHelper.IsWithin(origin.meanHeight, candidate.meanHeight, origin.meanHeight * 0.2f))
                        {
                            candidate = null;
                        }
                        if (candidate != null)
                        {
                            return candidate;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// The longest side of the centre triangle lies opposite the corner grid, which is passed
        /// first to the constructor. The other two sides must agree within 20%, or nothing is
        /// added. The sign of the cross product decides which remaining grid becomes the second
        /// (vertical) argument and which the third (horizontal). Example: first (10,0), second
        /// (0,10) and third (0,0) give sides 14.1, 10 and 10 and a cross product of 10·10 − (−10)·0
        /// = 100. The code is then built from (third, second, first), with horizontal axis (1,0)
        /// and vertical axis (0,1).
        /// </summary>
        private static void TryAddCandidate(ImageSampler sampler, ArrayList candidates, DetectedQRCode.SearchNode firstNode, DetectedQRCode.SearchNode secondNode, DetectedQRCode.SearchNode thirdNode)
        {
            QRCodeFinderGrid first = new QRCodeFinderGrid(firstNode.pattern);
            QRCodeFinderGrid second = new QRCodeFinderGrid(secondNode.pattern);
            QRCodeFinderGrid third = new QRCodeFinderGrid(thirdNode.pattern);
            PointF firstPoint = first.GetCenter();
            PointF secondPoint = second.GetCenter();
            PointF thirdPoint = third.GetCenter();
            FloatVector firstToSecond = firstPoint - secondPoint;
            FloatVector secondToThird = secondPoint - thirdPoint;
            FloatVector thirdToFirst = thirdPoint - firstPoint;
            float diameter = firstToSecond.Diameter;
            float diameter2 = secondToThird.Diameter;
            float diameter3 = thirdToFirst.Diameter;
            DetectedQRCode candidate = null;
            if (diameter > diameter2 && diameter > diameter3)
            {
                if (GeometryHelper.IsWithin(diameter2, diameter3, diameter2 * 0.2f))
                {
                    float num = firstToSecond.X * secondToThird.Y - firstToSecond.Y * secondToThird.X;
                    if (num > 0f)
                    {
                        candidate = new DetectedQRCode(third, second, first);
                    }
                    else
                    {
                        candidate = new DetectedQRCode(third, first, second);
                    }
                }
            }
            else
            {
                if (diameter2 > diameter && diameter2 > diameter3)
                {
                    if (GeometryHelper.IsWithin(diameter, diameter3, diameter3 * 0.2f))
                    {
                        float num2 = secondToThird.X * thirdToFirst.Y - secondToThird.Y * thirdToFirst.X;
                        if (num2 > 0f)
                        {
                            candidate = new DetectedQRCode(first, third, second);
                        }
                        else
                        {
                            candidate = new DetectedQRCode(first, second, third);
                        }
                    }
                }
                else
                {
                    // Reached when neither of the first two sides is strictly the longest, ties
                    // included, so the third-to-first side is treated as the longest.
                    if (GeometryHelper.IsWithin(diameter2, diameter, diameter * 0.2f))
                    {
                        float num3 = thirdToFirst.X * firstToSecond.Y - thirdToFirst.Y * firstToSecond.X;
                        if (num3 > 0f)
                        {
                            candidate = new DetectedQRCode(second, first, third);
                        }
                        else
                        {
                            candidate = new DetectedQRCode(second, third, first);
                        }
                    }
                }
            }
            if (candidate != null)
            {
                candidates.Add(candidate);
            }
        }
        /// <summary>
        /// Returns an ArrayList of DetectedQRCode, which is empty when no L-shaped triple passes
        /// TryAddCandidate.
        /// </summary>
        public static ArrayList FindCandidates(ImageSampler sampler, PatternCandidateSearch lineSearch, PatternCandidateSearch gridSearch, QRCodeFinderGrid startPattern)
        {
            DetectedQRCode.SearchNode root = new DetectedQRCode.SearchNode(startPattern, new GridVector(0, 0), 4);
            DetectedQRCode.BuildSearchTree(sampler, lineSearch, gridSearch, root, 1);
            ArrayList arrayList = new ArrayList();
            DetectedQRCode.SearchNode class2 = root;
            // L shapes that turn at a child: the root, the child and one of its two perpendicular
            // grandchildren.
            for (int i = 0; i < 4; i++)
            {
                if (class2.children[i] != null)
                {
                    DetectedQRCode.SearchNode class3 = class2.children[i];
                    for (int j = 0; j < 2; j++)
                    {
                        if (class3.children[j] != null)
                        {
                            DetectedQRCode.TryAddCandidate(sampler, arrayList, class2, class3, class3.children[j]);
                        }
                    }
                }
            }
            // L shapes that turn at the root. Slots 0 and 1 are Right and Left and slots 2 and 3
            // are Up and Down, so each pair joins a horizontal neighbour with a vertical one.
            if (class2.children[0] != null)
            {
                if (class2.children[2] != null)
                {
                    DetectedQRCode.TryAddCandidate(sampler, arrayList, class2, class2.children[0], class2.children[2]);
                }
                if (class2.children[3] != null)
                {
                    DetectedQRCode.TryAddCandidate(sampler, arrayList, class2, class2.children[0], class2.children[3]);
                }
            }
            if (class2.children[1] != null)
            {
                if (class2.children[2] != null)
                {
                    DetectedQRCode.TryAddCandidate(sampler, arrayList, class2, class2.children[1], class2.children[2]);
                }
                if (class2.children[3] != null)
                {
                    DetectedQRCode.TryAddCandidate(sampler, arrayList, class2, class2.children[1], class2.children[3]);
                }
            }
            return arrayList;
        }
        /// <summary>
        /// Relabels the pattern's corners to match the code's axes. When widthDirection *
        /// horizontalAxis is within 0.5 of zero, the pattern is rotated first. A negative value
        /// then swaps corner 1 with 2 and 3 with 4 and negates widthDirection. A negative
        /// heightDirection * verticalAxis swaps 1 with 3 and 2 with 4 and negates heightDirection.
        /// </summary>
        private void AlignPattern(QRCodeFinderGrid pattern)
        {
            float num = pattern.widthDirection * this.horizontalAxis;
            if (GeometryHelper.IsWithin(num, 0f, 0.5f))
            {
                pattern.Rotate();
            }
            num = pattern.widthDirection * this.horizontalAxis;
            if (num < 0f)
            {
                pattern.FinderPattern1.Swap(ref pattern.FinderPattern2);
                pattern.FinderPattern3.Swap(ref pattern.FinderPattern4);
                pattern.widthDirection *= -1f;
            }
            float num2 = pattern.heightDirection * this.verticalAxis;
            if (num2 < 0f)
            {
                pattern.FinderPattern1.Swap(ref pattern.FinderPattern3);
                pattern.FinderPattern2.Swap(ref pattern.FinderPattern4);
                pattern.heightDirection *= -1f;
            }
        }
        /// <summary>
        /// The first argument is the corner: horizontalAxis points from its centre to third's, and
        /// verticalAxis points to second's. The patterns must be aligned before their corners are
        /// used below.
        /// </summary>
        private void Initialize(QRCodeFinderGrid first, QRCodeFinderGrid second, QRCodeFinderGrid third)
        {
            this.firstPattern = first;
            this.secondPattern = second;
            this.thirdPattern = third;
            this.firstCenter = first.GetCenter();
            this.thirdCenter = third.GetCenter();
            this.secondCenter = second.GetCenter();
            this.horizontalAxis = (this.thirdCenter - this.firstCenter).Normalized;
            this.verticalAxis = (this.secondCenter - this.firstCenter).Normalized;
            this.AlignPattern(this.firstPattern);
            this.AlignPattern(this.secondPattern);
            this.AlignPattern(this.thirdPattern);
            // Two mean widths are averaged and divided by 7: widths of 70 and 70 give a module
            // width of 10.
            this.moduleWidth = (this.ThirdMeanWidth + this.FirstMeanWidth) / 14f;
            this.moduleHeight = (this.FirstMeanHeight + this.SecondMeanHeight) / 14f;
            // Half a module along each axis. The other two outer corners use this offset turned a
            // quarter turn one way and the other.
            FloatVector offset = this.horizontalAxis * (this.moduleWidth / 2f) + this.verticalAxis * (this.moduleHeight / 2f);
            this.outerCorners = new PointF[3];
            this.outerCorners[0] = first.FinderPattern2 - offset;
            this.outerCorners[1] = third.FinderPattern1 + new FloatVector(offset.Y, -offset.X);
            this.outerCorners[2] = second.FinderPattern4 + new FloatVector(-offset.Y, offset.X);
            this.sideLength = (this.firstCenter - this.thirdCenter).Diameter;
        }
    }
}
