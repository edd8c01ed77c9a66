namespace Braneza.Zenrilin.External_Interfaces
{
	/// <summary>
	/// Values run 0 to 2 in declaration order.
	/// </summary>
	public enum PDFMode
	{
		Page,
		List,
		Calibration
	}

	/// <summary>
	/// UNKNOWN sits at 3, between the PCL and network values. Inserting a member before it
	/// renumbers every stored mode that follows.
	/// </summary>
	public enum PrintMode
	{
		ESCPOS_THERMAL_58,
		ESCPOS_THERMAL_80,
		PCL_5,
		UNKNOWN,
		PRINTSERVER,
		PCL_6,
		NETWORKPRINTER,
		ZJSPRINTER,
		// The modes Printing.FreeWindow gives the printers it finds.
		Os200Printer,
		Os216Printer,
		Basic,
		RawInterpreterMode,
		Pdf,
		Os200,
		Os214
	}
}
