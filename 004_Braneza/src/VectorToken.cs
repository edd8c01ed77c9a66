/*
 * Holds a static Func that tests a LINClass and returns a bool; it is null by default.
 */
using Braneza.Charon.Pneumatics;
using System;

namespace Braneza
{
	internal sealed class VectorToken
	{
		internal static Func<LINClass, bool> sessionInitialized;
	}
}
