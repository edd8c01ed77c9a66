/*
 * Maps module coordinates to image points and samples dark or light values into a bit matrix.
 * ToImagePoint applies one fixed pair of steps from cornerB. InterpolatePoint starts at cornerA
 * and blends the row steps of the A–B and C–D sides by column, so rows can fan out between those
 * two sides. SampleBlock and SampleBlockInterpolated copy a rectangle of modules through either
 * mapping.
 */
using System.Drawing;

namespace QCCodeDetectorCompact
{
    internal class PerspectiveGrid
    {
        private int columns;

        private int rows;

        /// <summary>
        /// In the four-corner constructor, A–B and C–D are the sides stepped by rows, and A–C is
        /// the side stepped by columns.
        /// </summary>
        private PointF cornerA;

        private PointF cornerC;

        private PointF cornerB;

        private PointF cornerD;

        private FloatVector firstStep;

        private FloatVector secondStep;

        private FloatVector crossStep;

        private float crossLength;

        private float firstLength;

        private float secondLength;

        private bool centerModules;

        public PerspectiveGrid(int columns, int rows, PointF cornerA, PointF cornerB, PointF cornerC, PointF cornerD, bool centerModules)
        {
            this.columns = columns;
            this.rows = rows;
            this.cornerA = cornerA;
            this.cornerB = cornerB;
            this.cornerC = cornerC;
            this.cornerD = cornerD;
            FloatVector firstSide = cornerB - cornerA;
            this.firstLength = firstSide.Diameter;
            // Normalized is scaled by the side length over rows, so each step spans one row of
            // that side; zero rows or columns yields infinite steps.
            this.firstStep = firstSide.Normalized * ((float)this.firstLength / rows);
            FloatVector secondSide = cornerD - cornerC;
            this.secondLength = secondSide.Diameter;
            this.secondStep = secondSide.Normalized * ((float)this.secondLength / rows);
            FloatVector crossSide = cornerC - cornerA;
            this.crossLength = crossSide.Diameter;
            // crossStep spans one column along A to C and is used by both mappings.
            this.crossStep = crossSide.Normalized * ((float)this.crossLength / columns);
            this.centerModules = centerModules;
        }

        /// <summary>
        /// Sets only what ToImagePoint and ToImagePointF read; InterpolatePoint needs the fields
        /// set by the four-corner constructor.
        /// </summary>
        public PerspectiveGrid(PointF origin, FloatVector crossStep, FloatVector firstStep)
        {
            this.cornerB = origin;
            this.firstStep = firstStep;
            this.crossStep = crossStep;
        }

        /// <summary>
        /// Example: with origin (10,10), crossStep (2,0) and firstStep (0,2), module (3,1) maps to
        /// (16,12).
        /// </summary>
        public PointF ToImagePoint(int x, int y)
        {
            PointF result = default(PointF);
            result = this.cornerB + this.firstStep * (float)y + this.crossStep * (float)x;
            return result;
        }

        public PointF ToImagePointF(float x, float y)
        {
            PointF result = default(PointF);
            result = this.cornerB + this.firstStep * y + this.crossStep * x;
            return result;
        }

        /// <summary>
        /// The blend ratio uses the column centre, (x + 0.5)/columns, whether or not centerModules
        /// is set; with 4 columns, column 0 takes 0.875 of firstStep and 0.125 of secondStep.
        /// centerModules adds half a module to both coordinates, so the point lands mid-module.
        /// </summary>
        public PointF InterpolatePoint(int x, int y)
        {
            float ratio = ((float)x + 0.5f) / (float)this.columns;
            FloatVector step = this.firstStep * (1f - ratio) + this.secondStep * ratio;
            PointF result = default(PointF);
            result = this.cornerA + this.crossStep * (x + (!this.centerModules ? 0f : 0.5f));
            step = step * (y + (!this.centerModules ? 0f : 0.5f));
            return result + step;
        }

        /// <summary>
        /// Fractional variant with no half-module shift, so the ratio is x/columns.
        /// </summary>
        public PointF InterpolatePointF(float x, float y)
        {
            float ratio = x / (float)this.columns;
            FloatVector step = this.firstStep * (1f - ratio) + this.secondStep * ratio;
            PointF result = default(PointF);
            result = this.cornerA + this.crossStep * x;
            step = step * y;
            return result + step;
        }

        /// <summary>
        /// bits is indexed row first, bits[y][x], and must cover height rows and width columns from
        /// target. Source coordinates are truncated to int before stepping.
        /// </summary>
        public void SampleBlock(ImageSampler sampler, bool[][] bits, QRCodePoint source, QRCodePoint target, int width, int height)
        {
            int cnt_i;
            int cnt_j;
            bool dark;
            for (cnt_i = 0; cnt_i < height; cnt_i = cnt_i + 1)
            {
                for (cnt_j = 0; cnt_j < width; cnt_j = cnt_j + 1)
                {
                    PointF point = this.ToImagePoint((int)source.X + cnt_j, (int)source.Y + cnt_i);
                    dark = sampler.IsDarkSample(point);
                    bits[(int)target.Y + cnt_i][(int)target.X + cnt_j] = dark;
                }
            }
        }

        public void SampleBlockInterpolated(ImageSampler sampler, bool[][] bits, QRCodePoint source, QRCodePoint target, int width, int height)
        {
            int cnt_i;
            int cnt_j;
            bool dark;
            for (cnt_i = 0; cnt_i < height; cnt_i = cnt_i + 1)
            {
                for (cnt_j = 0; cnt_j < width; cnt_j = cnt_j + 1)
                {
                    PointF point = this.InterpolatePoint((int)source.X + cnt_j, (int)source.Y + cnt_i);
                    dark = sampler.IsDarkSample(point);
                    bits[(int)target.Y + cnt_i][(int)target.X + cnt_j] = dark;
                }
            }
        }
    }
}
