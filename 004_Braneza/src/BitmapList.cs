/*
 * Shares a static Action that takes a PropertyInfo; it is null until a delegate is assigned.
 */
using System;
using System.Reflection;

namespace Braneza
{
	internal sealed class BitmapList
	{
		internal static Action<PropertyInfo> sessionInitialized;
	}
}
