using System;
using System.Linq;
using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;
using Braneza.Zenrilin.User_Interface;

namespace Braneza.Zenrilin.MainPanels
{
	public static partial class QCCalibration
	{
		/// <summary>
		/// Parses a reference-material record of '\r'-separated lines, each "values|key" with
		/// values split on '@'. A blank or already stored factory ID sends an error hint and
		/// returns before anything is saved or posted.
		/// </summary>
		internal static void CheckReference(string data)
		{
			var qc = new QC();
			// Only '\r' is split on, so a '\n' in "\r\n" input stays at the start of the next
			// line; keys are compared exactly, so such a line matches no case and is skipped.
			var lines = data.Split('\r');

			var ugs = MainPage.GetCurrentUnitCharacteristics();

			foreach (var line in lines)
			{
				// Every line, including a trailing empty one, must contain a '|', or splits[1]
				// throws IndexOutOfRangeException.
				var splits = line.Split('|');
				var values = splits[0].Split('@');

				switch (splits[1])
				{
					// General
					case "QCGeneralFactoryID":
						qc.FactoryID = values[0].Trim();
						if (string.IsNullOrEmpty(values[0].Trim()))
						{
							var h = new HintView();
							h.Type = HintType.Error;
							h.Header = LogTypes.Data;
							h.DataToTranslate = Strings.INVALIDQCFACTORYID;
							MainPage.SendHint(h);
							return;
						}

						// SingleOrDefault throws InvalidOperationException if two stored items
						// already share this ID, rather than returning one of them.
						if (QCs.Instance.GetItems().SingleOrDefault(x => x.FactoryID == values[0].Trim()) != null)
						{
							var h = new HintView();
							h.Type = HintType.Error;
							h.Header = LogTypes.Data;
							h.DataToTranslate = Strings.EXISTINGQCFACTORYID;
							MainPage.SendHint(h);
							return;
						}
						break;

					// Expects year@month@day in that order; an invalid date throws from the
					// DateTime constructor.
					case "QCGeneralExpirationDate":
						qc.Expiration = new DateTime(int.Parse(values[0]), int.Parse(values[1]),
													 int.Parse(values[2]));
						break;

					// Data Values
					case "QCValuesT0":
						// Invariant culture makes '.' the decimal separator whatever the device
						// locale, so "1.5" parses as 1.5 everywhere.
						qc.T0 = double.Parse(values[0], System.Globalization.CultureInfo.InvariantCulture);
						qc.D0 = double.Parse(values[1], System.Globalization.CultureInfo.InvariantCulture);
						break;

					case "QCValuesT2":
						qc.T2 = double.Parse(values[0], System.Globalization.CultureInfo.InvariantCulture);
						qc.D2 = double.Parse(values[1], System.Globalization.CultureInfo.InvariantCulture);
						break;

					case "QCValuesT1":
						// T1 and D1 alone are divided by ugs[13].ChangeRatio, e.g. 10 with a ratio
						// of 2 is stored as 5; the other targets are stored as read.
						qc.T1 = double.Parse(values[0], System.Globalization.CultureInfo.InvariantCulture) / ugs[13].ChangeRatio;
						qc.D1 = double.Parse(values[1], System.Globalization.CultureInfo.InvariantCulture) / ugs[13].ChangeRatio;
						break;

					case "QCValuesT8":
						qc.T8 = double.Parse(values[0], System.Globalization.CultureInfo.InvariantCulture);
						qc.D8 = double.Parse(values[1], System.Globalization.CultureInfo.InvariantCulture);
						break;

					case "QCValuesT9":
						qc.T9 = double.Parse(values[0], System.Globalization.CultureInfo.InvariantCulture);
						qc.D9 = double.Parse(values[1], System.Globalization.CultureInfo.InvariantCulture);
						break;
					
					case "QCValuesT13":
						qc.T13 = double.Parse(values[0], System.Globalization.CultureInfo.InvariantCulture);
						qc.D13 = double.Parse(values[1], System.Globalization.CultureInfo.InvariantCulture);
						break;
	
					case "QCValuesT15":
						qc.T15 = double.Parse(values[0], System.Globalization.CultureInfo.InvariantCulture);
						qc.D15 = double.Parse(values[1], System.Globalization.CultureInfo.InvariantCulture);
						break;

					case "QCValuesT17":
						qc.T17 = double.Parse(values[0], System.Globalization.CultureInfo.InvariantCulture);
						qc.D17 = double.Parse(values[1], System.Globalization.CultureInfo.InvariantCulture);
						break;

					case "QCValuesT19":
						qc.T19 = double.Parse(values[0], System.Globalization.CultureInfo.InvariantCulture);
						qc.D19 = double.Parse(values[1], System.Globalization.CultureInfo.InvariantCulture);
						break;

					case "QCValuesT23":
						qc.T23 = double.Parse(values[0], System.Globalization.CultureInfo.InvariantCulture);
						qc.D23 = double.Parse(values[1], System.Globalization.CultureInfo.InvariantCulture);
						break;

					case "QCValuesT25":
						qc.T25 = double.Parse(values[0], System.Globalization.CultureInfo.InvariantCulture);
						qc.D25 = double.Parse(values[1], System.Globalization.CultureInfo.InvariantCulture);
						break;
				}
			}

			// Saves whatever fields were read, so a record with no QCGeneralFactoryID line is
			// stored with the QC's default FactoryID.
			QCs.Instance.Save(qc);
			SelectedQCID = qc.FactoryID;

			// Display updated QC target view...
			CyclopsInterface.PostMessage(new System.Text.StringBuilder("QCTargetView"), OrderMemory(qc.FactoryID));

			// Update the UIData...
			CyclopsInterface.PostMessage(new System.Text.StringBuilder("UIData"),
													   new UIData
													   {
														   ID = UIDataIDs.UI_RIGHT_MOVEUP,
														   DataMain = Strings.STRING_EMPTY.ToString()
													   });

			CyclopsInterface.PostMessage(new System.Text.StringBuilder("QCTargetView"),
													   new UIData
													   {
														   ID = UIDataIDs.UI_RIGHT_UPDATE_CHECK,
														   DataMain = Strings.STRING_MAIN_MENU_SELECT_QC.ToString(),
														   DataSub = UIItemTypes.UI_CHECK_ITEM.ToString(),
														   DataDetail = SelectedQCID == string.Empty ? Strings.IMAGE_CHECKED.ToString() : Strings.STRING_EMPTY.ToString()
													   });

			CyclopsInterface.PostMessage(new System.Text.StringBuilder("QCTargetView"),
													   GetCurrentQCRadarAndLineCharts());

			CyclopsInterface.PostMessage(new System.Text.StringBuilder("UIData"),
													   new UIData
													   {
														   ID = UIDataIDs.UI_LEFT_UPDATE_CHECK,
														   DataMain = Strings.STRING_MAIN_MENU_QC_PRINTER.ToString(),
														   DataSub = UIItemTypes.UI_CHECK_ITEM.ToString(),
														   DataDetail = (SelectedQCPath == Strings.STRING_NONE.ToString()) ? Strings.IMAGE_CHECKED.ToString() : Strings.STRING_EMPTY.ToString()
													   });
		}

		/// <summary>
		/// An empty ID yields a view of a new QC expiring twelve months from now; any other ID must
		/// match exactly one stored item, or Single throws.
		/// </summary>
		internal static QCTargetView OrderMemory(string factoryId)
		{
			return factoryId != string.Empty
						 ? new QCTargetView(QCs.Instance.GetItems().Single(x => x.FactoryID == factoryId))
						 : new QCTargetView(new QC { Expiration = DateTime.Now.AddMonths(12) });
		}
	}
}
