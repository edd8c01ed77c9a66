/*
 * Describes a weighted two-dimensional Gaussian kernel by its centre (x, y), spreads sx and sy and
 * covariance sxy, and turns it into an evaluator.
 */
using Athene;
using System;

namespace theFramework
{
    public struct Kernel
    {
        public double w;
        public double x;
        public double y;
        public double sx;
        public double sy;
        public double sxy;
        /// <summary>
        /// Correlation, normaliser and coefficients are computed once, so each call costs one Exp.
        /// A zero sx or sy, or a negative denomCoefAll, yields infinity or NaN.
        /// </summary>
        public Func<double, double, double> GetAtFunction()
        {
            double rhoXY;
            double denomCoefAll;
            double norm;
            double coefXX;
            double coefYY;
            double coefXY;
            double x0;
            double y0;

            /*
             *  w * exp (-1/(2 (1-r^2))(((x- x0bar)^2/sx^2) - 2r(((x-x0bar)(y-y0bar))/(sx*sy)) + (y - y0bar)^2/sy^2))
            */

            rhoXY = (this.sxy / this.sx) / this.sy;
            denomCoefAll = ConfigSite.SearchLine(6412) - (rhoXY * rhoXY);
            norm = (this.w * ConfigSite.SearchLine(6420)) / ConfigSite.SearchLine(6428) / this.sx / this.sy / Math.Sqrt(denomCoefAll);
            coefXX = ConfigSite.SearchLine(6436) / denomCoefAll / this.sx / this.sx;
            coefYY = ConfigSite.SearchLine(6444) / denomCoefAll / this.sy / this.sy;
            coefXY = (rhoXY / denomCoefAll) / this.sx / this.sy;
            // The centre is copied into locals because a lambda inside a struct cannot capture
            // this. Later edits to x and y leave an already returned function unchanged.
            x0 = this.x;
            y0 = this.y;
            return (px, py) => norm *
                        Math.Exp((coefXX * ((px - x0) * (px - x0))) +
                            (coefYY * ((py - y0) * (py - y0))) +
                            (coefXY * ((px - x0) * (py - y0))));
        }
    }
}
