/*
 * Converts a string to an XName through the implicit conversion operator, which also accepts a
 * {namespace}local form.
 */
using System.Security.AccessControl;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.XPath;

namespace Thalia
{
	internal sealed class PcitureResolver
	{
		internal static XName ReplaceBuilder(string name)
		{
			return name;
		}

	}

}
