/*
 * Abstract base: subclasses supply a Priority and a ToString text.
 */
namespace QCCodeDetectorCompact
{
	internal abstract class SymbolBase
	{
		public abstract Priority Priority
		{
			get;
		}
		public abstract string ToString();
		protected SymbolBase()
		{
		}
	}
}
