/*
 * Holds a static list of QC-Point-Point-bool Tuples shared by all callers; it is initially null.
 */
using Braneza.Hephaestus.Data;
using System.Collections.Generic;
using System.Drawing;

namespace Braneza
{
	internal sealed class AddinStream
	{
		internal static List<Tuple<QC, Point, Point, bool>> sessionInitialized;
	}
}
