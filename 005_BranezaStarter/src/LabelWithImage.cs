using System.Windows.Forms;

namespace Braneza.Starter
{
	/// <summary>
	/// A label that shows an image behind its text (the Compact Framework's Label has no Image).
	/// </summary>
	public class LabelWithImage : Label
	{
	}
}
