/*
 * Holds a static EventHandler for Ionic.Zip SaveProgressEventArgs; it is null until a handler is
 * assigned.
 */
using Ionic.Zip;
using System;

namespace Braneza
{
	internal sealed class NodeEventArgs
	{
		internal static EventHandler<SaveProgressEventArgs> sessionInitialized;
	}
}
