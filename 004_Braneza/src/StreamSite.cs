/*
 * Shares one static XmlSchema across all callers; the field starts null.
 */
using System.Xml.Schema;

namespace Braneza
{
	internal sealed class StreamSite
	{
		internal static XmlSchema sessionInitialized;
	}
}
