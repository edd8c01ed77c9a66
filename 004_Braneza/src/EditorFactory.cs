/*
 * Holds a static enumerator over XmlElement items shared by callers; it is null by default.
 */
using System.Collections.Generic;
using System.Xml;

namespace Braneza
{
	internal sealed class EditorFactory
	{
		internal static IEnumerator<XmlElement> sessionInitialized;
	}
}
