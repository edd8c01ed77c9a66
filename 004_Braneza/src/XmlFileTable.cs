/*
 * Returns the runtime type handle of UIItemVariables; each call yields the same handle.
 */
using Braneza.Zenrilin.User_Interface;
using System;
using System.Runtime.CompilerServices;

namespace Braneza
{
	internal sealed class XmlFileTable
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			return typeof(UIItemVariables).TypeHandle;
		}
	}
}
