/*
 * Declares three enums numbered from zero in declaration order; an unset TestState reads as
 * Invalid.
 */
namespace Braneza.Zenrilin.MainPanels
{
	public enum MaintenanceModes
	{
		PrimeDrain,
		Clean,
		Diagnose,
		General,
		ER
	}

	public enum ResolveConditionStates
	{
		HWInit,
		DiluentPrime,
		LysePrime,
		CleanerPrime,
		StartUp,
		WashNeedle,
		Blank,
		InjectorOnTop
	}

	public enum TestState
	{
		Invalid,
		Running,
		Passed,
		Failed,
		Ended
	}
}
