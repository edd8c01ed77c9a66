/*
 * Casts an object to a DeploymentAttribute array, throwing InvalidCastException for any other
 * type, while null passes through as null.
 */
using System;
using System.Security.AccessControl;
using Braneza.Thalia.CYSAFEN;

namespace Thalia
{
	sealed class SelectionLayout
	{
		internal static DeploymentAttribute[] ReplaceBuilder(Object value)
		{
			return (DeploymentAttribute[])value;
		}
	}
}
