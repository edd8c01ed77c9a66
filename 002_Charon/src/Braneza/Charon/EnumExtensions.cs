using System;
using Charon;

namespace Braneza.Charon
{
	/// <summary>
	/// Provides static extentions for Framework types.
	/// </summary>
	static class EnumExtensions
	{
		/// <summary>
		/// Reads the value of the FileToken attached to an enum member (the answer length of a
		/// DCentCommands member).
		/// </summary>
		public static int GetDescriptionValue(this Enum e)
		{
			// Any reflection failure, such as a value with no matching named field, falls back to
			// the same default as a missing attribute.
			try
			{
				var list = e.GetType().GetField(e.ToString()).GetCustomAttributes(typeof(FileToken), false);
				if (list.Length > 0)
					return ((FileToken)list[0]).Value;
				else
					return 24910;
			}
			catch (Exception)
			{
			}
			// Callers cannot tell a real FileToken value equal to this default apart
			// from a missing one.
			return 24910;
		}
	}
}
