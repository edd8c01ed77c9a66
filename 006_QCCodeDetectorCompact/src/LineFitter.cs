/*
 * Fits a least-squares line to image points from running sums, optionally as two parallel lines at
 * once. Base points enter the sums unchanged; offset points are first shifted back by a fixed
 * offset vector, so both groups share one direction. The separate raw sums of each group give it
 * its own intercept. Adding a point clears the fitted flag, and most getters and both distance
 * methods refit lazily. Callers add points, then measure signed distances to the first or second
 * line, read the lines, or project points onto the line through all points.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace QCCodeDetectorCompact
{
    internal class LineFitter
    {
        /// <summary>
        /// Zero unless the second constructor sets it; subtracted from each offset point before
        /// that point joins the shared sums.
        /// </summary>
        private FloatVector offset;

        /// <summary>
        /// Coefficients of the line normalX·x + normalY·y + intercept = 0 through the mean of all
        /// shifted points; the normal is not unit length.
        /// </summary>
        private float normalX;

        private float normalY;

        private float intercept;

        /// <summary>
        /// Same direction, but through the mean of the base points and the mean of the raw offset
        /// points respectively.
        /// </summary>
        private float firstIntercept;

        private float secondIntercept;

        private float normalLength;

        /// <summary>
        /// (scatterXX, scatterXY) is always a direction along the fitted line. In the y-dominant
        /// branch of Fit, scatterXX holds the xy term and scatterXY the yy term.
        /// </summary>
        private float scatterXX;

        private float scatterXY;

        private float sumX;

        private float sumY;

        private float sumXY;

        private float sumXX;

        private float sumYY;

        private float sumBaseX;

        private float sumOffsetX;

        private float sumBaseY;

        private float sumOffsetY;

        /// <summary>
        /// Bounding box of the points as they entered the sums; its wider axis decides which
        /// coordinate Fit regresses on.
        /// </summary>
        private float minX;

        private float minY;

        private float maxX;

        private float maxY;

        private int count;

        private int baseCount;

        private int offsetCount;

        private bool fitted;

        public float NormalX
        {
            get
            {
                if (!this.fitted)
                {
                    this.Fit();
                }
                return this.normalX;
            }
        }

        public float NormalY
        {
            get
            {
                if (!this.fitted)
                {
                    this.Fit();
                }
                return this.normalY;
            }
        }

        public float Intercept
        {
            get
            {
                if (!this.fitted)
                {
                    this.Fit();
                }
                return this.intercept;
            }
        }

        public float ScatterXX
        {
            get
            {
                if (!this.fitted)
                {
                    this.Fit();
                }
                return this.scatterXX;
            }
        }

        public float ScatterXY
        {
            get
            {
                if (!this.fitted)
                {
                    this.Fit();
                }
                return this.scatterXY;
            }
        }

        public FloatVector ScatterVector
        {
            get
            {
                if (!this.fitted)
                {
                    this.Fit();
                }
                FloatVector vector = new FloatVector(scatterXX, scatterXY);
                return vector;
            }
        }

        /// <summary>
        /// ScatterVector turned a quarter turn, so it is normal to the fitted line; neither vector
        /// is normalized.
        /// </summary>
        public FloatVector PerpendicularVector
        {
            get
            {
                if (!this.fitted)
                {
                    this.Fit();
                }
                FloatVector vector = new FloatVector(-scatterXY, scatterXX);
                return vector;
            }
        }

        /// <summary>
        /// Both counts read the point lists and do not trigger a fit.
        /// </summary>
        public int CountB
        {
            get
            {
                return this.offsetPoints.Count;
            }
        }

        public int CountA
        {
            get
            {
                return this.basePoints.Count;
            }
        }

        /// <summary>
        /// Shares its normal with SecondLine and differs only in intercept.
        /// </summary>
        public HomogeneousLine FirstLine
        {
            get
            {
                if (!this.fitted)
                {
                    this.Fit();
                }
                return new HomogeneousLine(this.normalX, this.normalY, this.firstIntercept);
            }
        }

        public HomogeneousLine SecondLine
        {
            get
            {
                if (!this.fitted)
                {
                    this.Fit();
                }
                return new HomogeneousLine(this.normalX, this.normalY, this.secondIntercept);
            }
        }

        /// <summary>
        /// Used only for the counts; fitting works from the running sums.
        /// </summary>
        private LinkedList<PointF> basePoints = new LinkedList<PointF>();

        private LinkedList<PointF> offsetPoints = new LinkedList<PointF>();

        public LineFitter()
        {
            this.Reset();
        }

        public LineFitter(FloatVector offset)
        {
            this.offset = offset;
            this.Reset();
        }

        private void Reset()
        {
            this.sumOffsetY = (this.sumBaseY = (this.sumOffsetX = (this.sumBaseX = (this.sumYY = (this.sumXX = (this.sumXY = (this.sumY = (this.sumX = 0f))))))));
            // Starting min at MaxValue and max at MinValue lets the first point set both bounds.
            this.minX = (this.minY = float.MaxValue);
            this.maxX = (this.maxY = float.MinValue);
            this.offsetCount = 0;
            this.baseCount = 0;
            this.count = 0;
            this.fitted = false;
        }

        /// <summary>
        /// Raw coordinates go into the offset sums behind secondIntercept; the shifted point goes
        /// into the shared sums and bounds.
        /// </summary>
        public void AddOffsetPoint(PointF point)
        {
            this.sumOffsetX = this.sumOffsetX + point.X;
            this.sumOffsetY = this.sumOffsetY + point.Y;
            this.offsetCount = this.offsetCount + 1;
            this.offsetPoints.AddLast(point);
            point -= this.offset;
            this.sumX = this.sumX + point.X;
            this.sumY = this.sumY + point.Y;
            this.sumXY = this.sumXY + (point.X * point.Y);
            this.sumXX = this.sumXX + (point.X * point.X);
            this.sumYY = this.sumYY + (point.Y * point.Y);
            this.count = this.count + 1;
            this.UpdateBounds(point);
            this.fitted = false;
        }

        public void AddBasePoint(PointF point)
        {
            this.basePoints.AddLast(point);
            this.sumBaseX = this.sumBaseX + point.X;
            this.sumBaseY = this.sumBaseY + point.Y;
            this.baseCount = this.baseCount + 1;
            this.sumX = this.sumX + point.X;
            this.sumY = this.sumY + point.Y;
            this.sumXY = this.sumXY + (point.X * point.Y);
            this.sumXX = this.sumXX + (point.X * point.X);
            this.sumYY = this.sumYY + (point.Y * point.Y);
            this.count = this.count + 1;
            this.UpdateBounds(point);
            this.fitted = false;
        }

        private void UpdateBounds(PointF point)
        {
            if (point.X < this.minX)
            {
                this.minX = point.X;
            }
            if (point.X > this.maxX)
            {
                this.maxX = point.X;
            }
            if (point.Y < this.minY)
            {
                this.minY = point.Y;
            }
            if (point.Y > this.maxY)
            {
                this.maxY = point.Y;
            }
        }

        /// <summary>
        /// When x spreads more, y is regressed on x. scatterXX = n·Σxx − (Σx)² and scatterXY =
        /// n·Σxy − Σx·Σy give the normal (scatterXY, −scatterXX), and the intercept puts the line
        /// through the mean. Example: (0,0), (2,1), (4,2) give scatterXX 24, scatterXY 12, normal
        /// (12, −24) and intercept 0, i.e. y = x/2.
        /// </summary>
        public void Fit()
        {
            if ((double)(this.maxX - this.minX) > (double)(this.maxY - this.minY))
            {
                this.scatterXX = this.sumXX * (float)this.count - this.sumX * this.sumX;
                // A scatter within 1E-05 of zero means the x values barely vary, so the fit falls
                // back to the line x = mean of x with normal (1, 0).
                if (GeometryHelper.IsWithin(this.scatterXX, 0f, 1E-05f))
                {
                    this.normalX = (this.scatterXY = 1f);
                    this.normalY = (this.scatterXX = 0f);
                    this.intercept = -this.sumX / (float)this.count;
                    this.firstIntercept = -this.sumBaseX / (float)this.baseCount;
                    this.secondIntercept = -this.sumOffsetX / (float)this.offsetCount;
                }
                else
                {
                    this.scatterXY = this.sumXY * (float)this.count - this.sumX * this.sumY;
                    this.normalX = this.scatterXY;
                    this.normalY = -this.scatterXX;
                    this.intercept = (this.scatterXX * this.sumY - this.scatterXY * this.sumX) / (float)this.count;
                    // Each group intercept uses that group's sums and count; with no offset points
                    // secondIntercept is not finite, so DistanceToSecondLine needs at least one
                    // offset point.
                    this.firstIntercept = (this.scatterXX * this.sumBaseY - this.scatterXY * this.sumBaseX) / (float)this.baseCount;
                    this.secondIntercept = (this.scatterXX * this.sumOffsetY - this.scatterXY * this.sumOffsetX) / (float)this.offsetCount;
                }
            }
            else
            {
                // Otherwise x is regressed on y the same way. A yy term near zero falls back to
                // the horizontal line y = mean of y.
                this.scatterXY = this.sumYY * (float)this.count - this.sumY * this.sumY;
                if (GeometryHelper.IsWithin(this.scatterXY, 0f, 1E-05f))
                {
                    this.normalX = (this.scatterXY = 0f);
                    this.normalY = (this.scatterXX = 1f);
                    this.intercept = -this.sumY / (float)this.count;
                    this.firstIntercept = -this.sumBaseY / (float)this.baseCount;
                    this.secondIntercept = -this.sumOffsetY / (float)this.offsetCount;
                }
                else
                {
                    this.scatterXX = this.sumXY * (float)this.count - this.sumX * this.sumY;
                    this.normalX = -this.scatterXY;
                    this.normalY = this.scatterXX;
                    this.intercept = (this.scatterXY * this.sumX - this.scatterXX * this.sumY) / (float)this.count;
                    this.firstIntercept = (this.scatterXY * this.sumBaseX - this.scatterXX * this.sumBaseY) / (float)this.baseCount;
                    this.secondIntercept = (this.scatterXY * this.sumOffsetX - this.scatterXX * this.sumOffsetY) / (float)this.offsetCount;
                }
            }
            // Dividing by the normal's length turns the line equation into a true Euclidean
            // distance in the distance methods.
            this.normalLength = (float)Math.Sqrt((double)(this.normalX * this.normalX + this.normalY * this.normalY));
            this.fitted = true;
        }

        /// <summary>
        /// Signed: the sign tells which side of the line the point lies on, so callers take the
        /// absolute value. On the example line y = x/2, the point (2, 2) gives (24 − 48)/√720 ≈
        /// −0.894.
        /// </summary>
        public float DistanceToFirstLine(PointF point)
        {
            float result;
            // Points flagged by IsUndefined get the largest distance, so callers never accept them.
            if (point.IsUndefined)
            {
                result = float.MaxValue;
            }
            else
            {
                if (!this.fitted)
                {
                    this.Fit();
                }
                result = (this.normalX * (float)point.X + this.normalY * (float)point.Y + this.firstIntercept) / this.normalLength;
            }
            return result;
        }

        /// <summary>
        /// Same measure against the parallel line through the offset points' mean.
        /// </summary>
        public float DistanceToSecondLine(PointF point)
        {
            float result;
            if (point.IsUndefined)
            {
                result = float.MaxValue;
            }
            else
            {
                if (!this.fitted)
                {
                    this.Fit();
                }
                result = (this.normalX * (float)point.X + this.normalY * (float)point.Y + this.secondIntercept) / this.normalLength;
            }
            return result;
        }

        public PointF ProjectCorner(QRCodePoint corner)
        {
            return this.ProjectPoint((PointF)corner);
        }

        /// <summary>
        /// Returns the foot of the perpendicular on the line through all points, using intercept
        /// rather than the group intercepts. It reads the stored coefficients without refitting, so
        /// a fit must have happened since the last added point. Dividing by the larger normal
        /// component keeps the divisor away from zero. Example: on y = x/2 with normal (12, −24),
        /// the point (2, 2) maps to x = 1728/720 = 2.4 and y = 1.2.
        /// </summary>
        public PointF ProjectPoint(PointF point)
        {
            float xx = this.normalX * this.normalX;
            float yy = this.normalY * this.normalY;
            float sum = yy + xx;
            float x;
            float y;
            if (xx < yy)
            {
                x = (this.normalY * (this.normalY * (float)point.X - this.normalX * (float)point.Y) - this.normalX * this.intercept) / sum;
                y = (-this.normalX * x - this.intercept) / this.normalY;
            }
            else
            {
                y = (this.normalX * (this.normalX * (float)point.Y - this.normalY * (float)point.X) - this.normalY * this.intercept) / sum;
                x = (-this.normalY * y - this.intercept) / this.normalX;
            }
            return new PointF(x, y);
        }
    }
}
