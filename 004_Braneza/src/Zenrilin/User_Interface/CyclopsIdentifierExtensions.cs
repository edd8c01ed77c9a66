/*
 * Extension methods read the CyclopsIdentifierAttribute instances placed on UIItemIDs and
 * UIItemVariables enum fields through reflection. Each enum gets three lookups: all attributes,
 * the first or a blank default, and the first attribute per UIItemTypes value. Failures are
 * swallowed, so callers receive an empty list or a default attribute rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Braneza.Thalia.Globalization;

namespace Braneza.Zenrilin.User_Interface
{
	public static class CyclopsIdentifierExtensions
	{
		public static List<CyclopsIdentifierAttribute> GetCyclopsIdentifierAttributes(this UIItemIDs str)
		{
			var attributes = new List<CyclopsIdentifierAttribute>();
			try
			{
				// A value with no named field, such as an undefined number, makes GetField return
				// null. The resulting exception is caught, and the list stays empty.
				attributes.AddRange(str.GetType().GetField(str.ToString()).GetCustomAttributes(typeof (CyclopsIdentifierAttribute), false).Cast<CyclopsIdentifierAttribute>());
			}
			catch (Exception)
			{
			}
			return attributes;
		}

		public static CyclopsIdentifierAttribute GetCyclopsIdentifierAttribute(this UIItemIDs str)
		{
			List<CyclopsIdentifierAttribute> attributes = str.GetCyclopsIdentifierAttributes();
			// The fallback is a fresh attribute with an empty address and default enum values, so
			// callers never get null.
			return (attributes.Count > 0 ? attributes[0] : new CyclopsIdentifierAttribute {Address = string.Empty, Translation = default(Strings), Type = default(UIItemTypes)});
		}

		public static List<CyclopsIdentifierAttribute> GetCyclopsIdentifierAttributesByType(this UIItemIDs str)
		{
			var items = new List<CyclopsIdentifierAttribute>();
			try
			{
				Type itemTypesType = typeof (UIItemTypes);
				// For an enum type, the public static members are its named values, listed by name
				// and then parsed back into values.
				itemTypesType.GetMembers(BindingFlags.Static | BindingFlags.Public).ToList<MemberInfo>().Select<MemberInfo, string>(delegate(MemberInfo p)
				{
					return p.Name;
				}).ToList<string>().ForEach(delegate(string t)
				{
					UIItemTypes uiItemType = (UIItemTypes) Enum.Parse(typeof (UIItemTypes), t, true);
					// Only the first attribute of each type is kept, so a field tagged with types
					// X, X, Y yields [first X, Y]. The result follows the declaration order of
					// UIItemTypes, not the attribute order.
					if (str.GetCyclopsIdentifierAttributes().Where<CyclopsIdentifierAttribute>(delegate(CyclopsIdentifierAttribute x)
					{
						return x.Type == uiItemType;
					}).Count<CyclopsIdentifierAttribute>() > 0)
					{
						// Attributes are read again here through a second reflection call rather
						// than reusing the filtered result above.
						items.Add(str.GetCyclopsIdentifierAttributes().Where<CyclopsIdentifierAttribute>(delegate(CyclopsIdentifierAttribute x)
						{
							return x.Type == uiItemType;
						}).ToList<CyclopsIdentifierAttribute>()[0]);
					}
				});
			}
			catch (Exception)
			{
			}
			return items;
		}

		/// <summary>
		/// This overload repeats the UIItemIDs lookup, including its empty-list behaviour, for
		/// UIItemVariables fields.
		/// </summary>
		public static List<CyclopsIdentifierAttribute> GetCyclopsIdentifierAttributes(this UIItemVariables str)
		{
			var attributes = new List<CyclopsIdentifierAttribute>();
			try
			{
				attributes.AddRange(str.GetType().GetField(str.ToString()).GetCustomAttributes(typeof (CyclopsIdentifierAttribute), false).Cast<CyclopsIdentifierAttribute>());
			}
			catch (Exception)
			{
			}
			return attributes;
		}

		public static CyclopsIdentifierAttribute GetCyclopsIdentifierAttribute(this UIItemVariables str)
		{
			List<CyclopsIdentifierAttribute> attributes = str.GetCyclopsIdentifierAttributes();
			// The fallback never returns null, matching the UIItemIDs overload.
			return (attributes.Count > 0 ? attributes[0] : new CyclopsIdentifierAttribute {Address = string.Empty, Translation = default(Strings), Type = default(UIItemTypes)});
		}

		public static List<CyclopsIdentifierAttribute> GetCyclopsIdentifierAttributesByType(this UIItemVariables str)
		{
			var items = new List<CyclopsIdentifierAttribute>();
			try
			{
				Type itemTypesType = typeof (UIItemTypes);
				// This performs the same per-type selection as the UIItemIDs overload. At most one
				// attribute is kept per UIItemTypes value, in enum declaration order.
				itemTypesType.GetMembers(BindingFlags.Static | BindingFlags.Public).ToList<MemberInfo>().Select<MemberInfo, string>(delegate(MemberInfo p)
				{
					return p.Name;
				}).ToList<string>().ForEach(delegate(string type)
				{
					UIItemTypes uiItemType = (UIItemTypes) Enum.Parse(typeof (UIItemTypes), type, true);
					if (str.GetCyclopsIdentifierAttributes().Where<CyclopsIdentifierAttribute>(delegate(CyclopsIdentifierAttribute x)
					{
						return x.Type == uiItemType;
					}).Count<CyclopsIdentifierAttribute>() > 0)
					{
						items.Add(str.GetCyclopsIdentifierAttributes().Where<CyclopsIdentifierAttribute>(delegate(CyclopsIdentifierAttribute x)
						{
							return x.Type == uiItemType;
						}).ToList<CyclopsIdentifierAttribute>()[0]);
					}
				});
			}
			catch (Exception)
			{
			}
			return items;
		}
	}
}
