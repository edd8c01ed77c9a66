namespace Zenrilin
{
	/// <summary>
	/// The failures of a print-server job. PrintServer throws them as exception messages and
	/// tells them apart by this text, so each value must stay distinct.
	/// </summary>
	public static class PrintJobStatuses
	{
		public const string SERVER_IS_NOT_FOUND="SERVER_IS_NOT_FOUND";
		public const string CANNOT_PARSE_PORT="CANNOT_PARSE_PORT";
		public const string IP_INCORRECT="IP_INCORRECT";
		public const string PACKAGE_WAS_NOT_ACCEPTED="PACKAGE_WAS_NOT_ACCEPTED";
		public const string FIRST_PACKAGE_WAS_NOT_ACCEPTED="FIRST_PACKAGE_WAS_NOT_ACCEPTED";
		public const string LAST_PACKAGE_WAS_NOT_ACCEPTED="LAST_PACKAGE_WAS_NOT_ACCEPTED";
	}
}
