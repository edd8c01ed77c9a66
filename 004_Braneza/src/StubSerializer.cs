/*
 * Holds eleven static string-to-int dictionaries, each null until assigned; unlike the sealed
 * holder classes around it, this class can be subclassed.
 */
using System.Collections.Generic;

namespace Braneza
{
	internal class StubSerializer
	{
		/// <summary>
		/// Indexing or calling Add on any of these fields before a dictionary is assigned throws
		/// NullReferenceException.
		/// </summary>
		internal static Dictionary<string, int> sessionInitialized;

		internal static Dictionary<string, int> parentTimer;

		internal static Dictionary<string, int> logLength;

		internal static Dictionary<string, int> keywordsDisposed;

		internal static Dictionary<string, int> rootManager;

		internal static Dictionary<string, int> fontInitialized;

		internal static Dictionary<string, int> categorySet;

		internal static Dictionary<string, int> childName;

		internal static Dictionary<string, int> currentId;

		internal static Dictionary<string, int> keywordsInstance;

		internal static Dictionary<string, int> currentValues;
	}
}
