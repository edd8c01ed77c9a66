using System;

namespace Braneza.Charon
{
	/// <summary>
	/// Provides static extentions for Framework types.
	/// </summary>
	static class EnumExtensions
	{
		/// <summary>
		/// Reads the value of the DescriptionAttribute attached to an enum member.
		/// </summary>
		public static int GetDescriptionValue(this Enum e)
		{
			// Any reflection failure, such as a value with no matching named field, falls back to
			// the same default as a missing attribute.
			try
			{
				var list = e.GetType().GetField(e.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
				if (list.Length > 0)
					return ((DescriptionAttribute)list[0]).Value;
				else
					return 24910;
			}
			catch (Exception)
			{
			}
			// Callers cannot tell a real DescriptionAttribute value equal to this default apart
			// from a missing one.
			return 24910;
		}
	}
}
