/*
 * Declares a callback delegate that takes a single Exception and returns nothing.
 */
using System;

namespace Braneza
{
	internal delegate void EmulatorManager(Exception exc);
}
