using System.Text;

namespace QCCodeDetectorCompact
{
	/// <summary>
	/// Base of the two-dimensional decoders: Decode keeps the image in CustomImageInstance and lets
	/// the subclass search it.
	/// </summary>
	public abstract class BarcodeDecoderBase
	{
		private Encoding textEncoding = Encoding.GetEncoding(28591);

		/// <summary>
		/// The image being decoded; set by Decode before DecodeBarcode runs.
		/// </summary>
		protected CustomImage CustomImageInstance;

		/// <summary>
		/// Encoding for byte-mode text. Defaults to ISO-8859-1, the QR code standard's default
		/// character set.
		/// </summary>
		public Encoding TextEncoding
		{
			get
			{
				return textEncoding;
			}
			set
			{
				textEncoding = value;
			}
		}

		/// <summary>
		/// Returns the symbols found in the image; an empty array when there are none.
		/// </summary>
		public FoundBarcode[] Decode(CustomImage image)
		{
			CustomImageInstance = image;
			return DecodeBarcode();
		}

		protected abstract FoundBarcode[] DecodeBarcode();
	}
}
