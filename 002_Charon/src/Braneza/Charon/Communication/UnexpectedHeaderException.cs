/*
 * Exception that carries the header byte that was not expected. The one-argument form puts the
 * byte in decimal into the message, e.g. "Unexpected header byte: 255".
 */
using System;

namespace Braneza.Charon.Communication
{
	public class UnexpectedHeaderException : Exception
	{
		public byte UnexpectedByte;

		public UnexpectedHeaderException(byte unexpected, string message)
			: base(message)
		{
			this.UnexpectedByte = unexpected;
		}

		public UnexpectedHeaderException(byte unexpected)
			: this(unexpected, string.Format("Unexpected header byte: {0}", unexpected))
		{
		}
	}
}
