/*
 * Attaches UI item metadata to enum fields, and one field may carry several instances.
 */
using System;
using Braneza.Thalia.Globalization;

namespace Braneza.Zenrilin.User_Interface
{
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public sealed class CyclopsIdentifierAttribute : Attribute
	{
		/// <summary>
		/// Every property starts non-null, with empty strings and an empty array, so readers need
		/// no null checks for values an attribute leaves unset.
		/// </summary>
		public CyclopsIdentifierAttribute()
		{
			Address = string.Empty;
			Type = default(UIItemTypes);
			Translation = default(Strings);
			Parameter = string.Empty;
			TranslationList = new Strings[0];
			TranslationListSeparator = string.Empty;
		}

		public string Address { get; set; }

		public UIItemTypes Type { get; set; }

		public Strings Translation { get; set; }

		public string Parameter { get; set; }

		public Strings[] TranslationList { get; set; }

		public string TranslationListSeparator { get; set; }
	}
}
