/*
 * Returns the runtime type handle of HistoryGroupView; each call yields the same handle.
 */
using Braneza.Zenrilin.User_Interface;
using System;
using System.Runtime.CompilerServices;

namespace Braneza
{
	internal sealed class WindowManager
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			return typeof(HistoryGroupView).TypeHandle;
		}
	}
}
