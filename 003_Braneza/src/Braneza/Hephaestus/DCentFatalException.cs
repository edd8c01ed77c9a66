/*
 * Exception whose Message text comes from an application settings lookup, carrying a settable
 * DCentError string.
 */
namespace Braneza.Hephaestus
{
	public class DCentFatalException : BaseException
	{
		public DCentFatalException ()
		{
		}
		public override string Message
		{
			get
			{
				return BranezaCoreApplication.GetSettingsValue(1088);
			}
		}
		public string DCentError
		{
			get;
			set;
		}
	}
}
