/*
 * Follows a straight pattern edge by scanning along a fixed direction from positions stepped
 * sideways along its normal, feeding the edge points found into a LineFitter. FitEdge grows one
 * line outward on both sides while new points stay close to the fit. TraceA and TraceB then
 * continue on one side each, tolerating short gaps, and project the last accepted scan position
 * onto the line. FitCorners instead fits two parallel edges at once, from scans with opposite dark
 * flags. FitEdge must run before TraceA, TraceB and GetLine, which use its fitter and positions.
 */
using System;

namespace QCCodeDetectorCompact
{
    internal class EdgeTracer
    {
        private ImageSampler sampler;

        private float tolerance;

        private bool fromDark;

        /// <summary>
        /// Scan positions on the two sides of the start: first steps along +normal, second along
        /// -normal. The third and fourth positions are used only by FitCorners.
        /// </summary>
        private QRCodePoint firstPosition;

        private QRCodePoint secondPosition;

        private QRCodePoint thirdPosition;

        private QRCodePoint fourthPosition;

        private PointF firstEdge;

        private PointF secondEdge;

        /// <summary>
        /// Last positions accepted on each side; the Trace methods project these scan positions,
        /// not the subpixel edges.
        /// </summary>
        private QRCodePoint lastFirstPosition;

        private QRCodePoint lastSecondPosition;

        private GridVector direction;

        private GridVector normal;

        /// <summary>
        /// Absolute distances of the pending edge points from the fitted first line, left by
        /// FitEdge as the starting state for the Trace methods.
        /// </summary>
        private float firstDistance;

        private float secondDistance;

        private LineFitter fitter;

        public EdgeTracer(ImageSampler sampler)
        {
            this.sampler = sampler;
        }

        /// <summary>
        /// The normal (-dy, dx) is the step direction turned a quarter turn. The first two scans,
        /// one normal to either side, seed the line, so the fit starts with two points.
        /// </summary>
        public LineFitter FitEdge(QRCodePoint start, GridVector step, float maxDistance, bool dark)
        {
            tolerance = maxDistance;
            fromDark = dark;
            direction = step;
            normal = new GridVector(-direction.DeltaY, direction.DeltaX);

            firstPosition = sampler.FindPatternEnd(start + normal, direction, dark, out firstEdge);
            secondPosition = sampler.FindPatternEnd(start - normal, direction, dark, out secondEdge);
            lastFirstPosition = firstPosition; lastSecondPosition = secondPosition;
            fitter = new LineFitter();
            fitter.AddBasePoint(firstEdge);
            fitter.AddBasePoint(secondEdge);

            // The next scans, one step further out, become the pending candidates that the loop
            // judges against the seeded line.
            firstPosition = sampler.FindPatternEnd(firstPosition + normal, direction, dark, out firstEdge);
            secondPosition = sampler.FindPatternEnd(secondPosition - normal, direction, dark, out secondEdge);
            
            bool cond = false;
            // Each round accepts the closer of the two pending points if it lies within
            // maxDistance and its scan position is in bounds, then scans one normal further out on
            // that side. If the closer side fails, the loop ends even when the other side would
            // pass, because the other branch needs a distance no larger than the first. Undefined
            // edges score float.MaxValue, so they stop the growth.
            while(!cond)
            {
                firstDistance = fitter.DistanceToFirstLine(firstEdge);
                if (firstDistance < 0) firstDistance = -firstDistance;
                secondDistance = fitter.DistanceToFirstLine(secondEdge);
                if (secondDistance < 0) secondDistance = -secondDistance;
                if (firstDistance <= secondDistance && firstDistance < maxDistance && sampler.IsPointInBounds(firstPosition))
                {
                    fitter.AddBasePoint(firstEdge);
                    lastFirstPosition = firstPosition;
                    firstPosition = sampler.FindPatternEnd(firstPosition + normal, direction, dark, out firstEdge);
                }
                else if (secondDistance <= firstDistance && secondDistance < maxDistance && sampler.IsPointInBounds(secondPosition))
                {
                    fitter.AddBasePoint(secondEdge);
                    lastSecondPosition = secondPosition;
                    secondPosition = sampler.FindPatternEnd(secondPosition - normal, direction, dark, out secondEdge);
                }
                else
                    cond = true;
            }
            return fitter;
        }

        /// <summary>
        /// Keeps walking the first side without adding points to the fitter, so the line stays as
        /// FitEdge left it. The miss budget is round(tolerance), at least 1; after a miss, the next
        /// scan starts from the last accepted position, num+1 normals out. With tolerance 2.4 the
        /// budget is 2: a first miss rescans two normals out, and a second miss ends the walk.
        /// Math.Round rounds halves to even, so 2.5 also gives 2.
        /// </summary>
        public PointF TraceA()
        {
            int num = 0;
            float float_ = tolerance;
            int num2 = (int)Math.Round((double)float_);
            if (num2 == 0)
            {
                num2 = 1;
            }
            while (sampler.IsPointInBounds(firstPosition) && num < num2)
            {
                if (firstDistance < float_)
                {
                    lastFirstPosition = firstPosition;
                    num = 0;
                    firstPosition = sampler.FindPatternEnd(firstPosition + normal, direction, fromDark, out firstEdge);
                }
                else
                {
                    num++;
                    firstPosition = sampler.FindPatternEnd(lastFirstPosition + (num + 1) * normal, direction, fromDark, out firstEdge);
                }
                firstDistance = fitter.DistanceToFirstLine(firstEdge);
                if (firstDistance < 0f)
                {
                    firstDistance = -firstDistance;
                }
            }
            // Projection onto the fitted line turns the last accepted scan position into a point
            // on the edge.
            return fitter.ProjectCorner(lastFirstPosition);
        }

        /// <summary>
        /// Mirror of TraceA on the second side, stepping along -normal.
        /// </summary>
        public PointF TraceB()
        {
            int num = 0;
            float float_ = tolerance;
            int num2 = (int)Math.Round((double)float_);
            if (num2 == 0)
            {
                num2 = 1;
            }
            while (sampler.IsPointInBounds(secondPosition) && num < num2)
            {
                if (secondDistance < float_)
                {
                    lastSecondPosition = secondPosition;
                    num = 0;
                    secondPosition = sampler.FindPatternEnd(secondPosition - normal, direction, fromDark, out secondEdge);
                }
                else
                {
                    num++;
                    secondPosition = sampler.FindPatternEnd(lastSecondPosition - (num + 1) * normal, direction, fromDark, out secondEdge);
                }
                secondDistance = fitter.DistanceToFirstLine(secondEdge);
                if (secondDistance < 0f)
                {
                    secondDistance = -secondDistance;
                }
            }
            return fitter.ProjectCorner(lastSecondPosition);
        }

        /// <summary>
        /// Line through the base points of the last FitEdge.
        /// </summary>
        public HomogeneousLine GetLine()
        {
            return fitter.FirstLine;
        }

        /// <summary>
        /// start is first moved to the end of its own pattern run. Base points come from scans
        /// beside it using the given dark flag; offset points come from scans beside end using
        /// !dark. The fitter's offset, thirdPosition minus firstPosition, shifts the offset points
        /// onto the base edge, so both groups share one direction while keeping separate
        /// intercepts.
        /// </summary>
        public LineFitter FitCorners(QRCodePoint start, QRCodePoint end, GridVector step, float maxDistance, bool dark)
        {
            GridVector stepDirection = step;
            GridVector stepNormal = new GridVector(-stepDirection.DeltaY, stepDirection.DeltaX);

            PointF leftbottomPoint;
            start = this.sampler.FindPatternEnd(start, stepDirection, dark, out leftbottomPoint);
            firstPosition = this.sampler.FindPatternEnd(start + stepNormal, stepDirection, dark, out leftbottomPoint);
            PointF rightbottomPoint;
            secondPosition = this.sampler.FindPatternEnd(start - stepNormal, stepDirection, dark, out rightbottomPoint);
            PointF rightTopPoint;
            thirdPosition = this.sampler.FindPatternEnd(end + stepNormal, stepDirection, !dark, out rightTopPoint);
            PointF righttopPoint;
            fourthPosition = this.sampler.FindPatternEnd(end - stepNormal, stepDirection, !dark, out righttopPoint);
            LineFitter lineFitter = new LineFitter((FloatVector)(thirdPosition - firstPosition));
            lineFitter.AddBasePoint(leftbottomPoint);
            lineFitter.AddBasePoint(rightbottomPoint);
            lineFitter.AddOffsetPoint(rightTopPoint);
            lineFitter.AddOffsetPoint(righttopPoint);

            // Scans one normal further out on each of the four sides become the pending
            // candidates.
            firstPosition = this.sampler.FindPatternEnd(firstPosition + stepNormal, stepDirection, dark, out leftbottomPoint);
            secondPosition = this.sampler.FindPatternEnd(secondPosition - stepNormal, stepDirection, dark, out rightbottomPoint);
            thirdPosition = this.sampler.FindPatternEnd(thirdPosition + stepNormal, stepDirection, !dark, out rightTopPoint);
            fourthPosition = this.sampler.FindPatternEnd(fourthPosition - stepNormal, stepDirection, !dark, out righttopPoint);
            bool cond = false;
            float limit = maxDistance * 2f;
            while (!cond)
            {
                float leftBottom, rightBottom, rightTop, rightTopRight;
                leftBottom = lineFitter.DistanceToFirstLine(leftbottomPoint);
                if (leftBottom < 0f)
                {
                    leftBottom = -leftBottom;
                }
                rightBottom = lineFitter.DistanceToFirstLine(rightbottomPoint);
                if (rightBottom < 0f)
                {
                    rightBottom = -rightBottom;
                }
                rightTop = lineFitter.DistanceToSecondLine(rightTopPoint);
                if (rightTop < 0f)
                {
                    rightTop = -rightTop;
                }
                rightTopRight = lineFitter.DistanceToSecondLine(righttopPoint);
                if (rightTopRight < 0f)
                {
                    rightTopRight = -rightTopRight;
                }
                // Only the smallest of the four distances can be accepted, each measured against
                // its own line. It is accepted if distance - 1 < 2·maxDistance divided by that
                // line's point count, so the bar tightens as points accrue. With maxDistance 3 and
                // 2 base points a base point needs a distance under 4; with 6 base points, under
                // 2. When the smallest fails, the loop ends.
                if (leftBottom <= rightBottom && leftBottom <= rightTop && leftBottom <= rightTopRight && leftBottom - 1f < limit / (float)lineFitter.CountA)
                {
                    lineFitter.AddBasePoint(leftbottomPoint);
                    firstPosition = this.sampler.FindPatternEnd(firstPosition + stepNormal, stepDirection, dark, out leftbottomPoint);
                }
                else if (rightBottom <= leftBottom && rightBottom <= rightTop && rightBottom <= rightTopRight && rightBottom - 1f < limit / (float)lineFitter.CountA)
                {
                    lineFitter.AddBasePoint(rightbottomPoint);
                    secondPosition = this.sampler.FindPatternEnd(secondPosition - stepNormal, stepDirection, dark, out rightbottomPoint);
                }
                else if (rightTop <= leftBottom && rightTop <= rightBottom && rightTop <= rightTopRight && rightTop - 1f < limit / (float)lineFitter.CountB)
                {
                    lineFitter.AddOffsetPoint(rightTopPoint);
                    thirdPosition = this.sampler.FindPatternEnd(thirdPosition + stepNormal, stepDirection, !dark, out rightTopPoint);
                }
                else if (rightTopRight <= leftBottom && rightTopRight <= rightBottom && rightTopRight <= rightTop && rightTopRight - 1f < limit / (float)lineFitter.CountB)
                {
                    lineFitter.AddOffsetPoint(righttopPoint);
                    fourthPosition = this.sampler.FindPatternEnd(fourthPosition - stepNormal, stepDirection, !dark, out righttopPoint);
                }
                else
                {
                    cond = true;
                }
            }
            return lineFitter;
        }
    }

}
