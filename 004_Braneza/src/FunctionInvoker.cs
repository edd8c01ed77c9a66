/*
 * Declares a five-member enum with implicit values 0 to 4; sessionInitialized, at 0, is the
 * default value.
 */
namespace Braneza
{
	internal enum FunctionInvoker
	{
		sessionInitialized,
		parentTimer,
		logLength,
		keywordsDisposed,
		rootManager
	}
}
