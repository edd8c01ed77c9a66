/*
 * Represents a line as a·x + b·y + c = 0 and finds where two such lines cross. Direction returns
 * the coefficient pair (a, b).
 */
using System;
using System.Drawing;

namespace QCCodeDetectorCompact
{
	internal class HomogeneousLine
	{
		private float coefficientA;
		private float coefficientB;
		private float coefficientC;
		public HomogeneousLine(float a, float b, float c)
		{
			coefficientA = a;
			coefficientB = b;
			coefficientC = c;
		}
		public FloatVector Direction()
		{
			return new FloatVector(coefficientA, coefficientB);
		}
		/// <summary>
		/// Eliminates one variable, chosen by whether |a| or |b| is larger on this line, and then
		/// back-substitutes into this line. For x − y = 0 and x + y − 2 = 0, the second branch
		/// gives a denominator of −2, then x = 1 and y = 1. For parallel lines the denominator is
		/// zero, so float division yields infinity or NaN, not an exception.
		/// </summary>
		public PointF Intersect(HomogeneousLine other)
		{
			float scale;
			scale = ((!(Math.Abs(coefficientA) > Math.Abs(coefficientB))) ? ((!(Math.Abs(coefficientB) > Math.Abs(coefficientC))) ? coefficientC : coefficientB) : ((!(Math.Abs(coefficientA) > Math.Abs(coefficientC))) ? coefficientC : coefficientA));
			if (Math.Abs(coefficientA / scale) > Math.Abs(coefficientB / scale))
			{
				float denominator = (0f - other.coefficientA) * coefficientB + other.coefficientB * coefficientA;
				float y = (other.coefficientA * coefficientC - other.coefficientC * coefficientA) / denominator;
				float x = ((0f - coefficientB) * y - coefficientC) / coefficientA;
				return new PointF(x, y);
			}
			float denominator2 = other.coefficientA * coefficientB - other.coefficientB * coefficientA;
			float x2 = (other.coefficientB * coefficientC - other.coefficientC * coefficientB) / denominator2;
			float y2 = ((0f - coefficientA) * x2 - coefficientC) / coefficientB;
			return new PointF(x2, y2);
		}
	}
}
