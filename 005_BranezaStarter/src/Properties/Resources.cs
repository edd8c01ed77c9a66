using System.Drawing;
using System.IO;
using System.Resources;

namespace Braneza.Starter.Properties
{
	/// <summary>
	/// The launcher's images, embedded from Resources/ (blank placeholders: the art is missing).
	/// </summary>
	internal class Resources
	{
		private static ResourceManager resourceManager;

		internal static ResourceManager ResourceManager
		{
			get { return resourceManager ?? (resourceManager = new ImageResourceManager()); }
		}

		/// <summary>
		/// GetObject gives the embedded image of that name as a Bitmap, or null.
		/// </summary>
		private class ImageResourceManager : ResourceManager
		{
			public override object GetObject(string name)
			{
				// The stream stays open: a Bitmap reads from it for its lifetime.
				Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("Braneza.Starter.Resources." + name);
				return stream == null ? null : new Bitmap(stream);
			}
		}
	}
}
