using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Xml.Serialization;
using Braneza.Thalia.Globalization;
namespace Braneza.Hephaestus.Data
{
	/// <summary>
	/// The numeric values may be stored or compared as integers, so keep existing numbers when
	/// adding members.
	/// </summary>
	public enum Alignments { 
		Left = 0, 
		Center = 1, 
		Right = 2
	};
	/// <summary>
	/// The number in each name is the interval in hours, not the stored value. For example,
	/// Frequency_12 is stored as 2.
	/// </summary>
	public enum AutoFastblankFrequencies { 
		/// <summary>
		/// Off
		/// </summary>
		Frequency_0 = 0, 
		/// <summary>
		/// 8 Hours
		/// </summary>
		Frequency_8 = 1, 
		/// <summary>
		/// 12 Hours
		/// </summary>
		Frequency_12 = 2, 
		/// <summary>
		/// 24 Hours
		/// </summary>
		Frequency_24 = 3
	};
	/// <summary>
	/// Here too the stored value is an index, not the hour count. Frequency_24 is stored as 2.
	/// </summary>
	public enum AutoRinseFrequencies { 
		/// <summary>
		/// Off
		/// </summary>
		Frequency_0 = 0,
		/// <summary>
		/// 12 hours
		/// </summary>
		Frequency_12 = 1,
		/// <summary>
		/// 24 hours
		/// </summary>
		Frequency_24 = 2
	};
	public enum Backgrounds { 
		Default = 0, 
		None = 1, 
		Custom = 2
	}
	public enum BindingPropertyTypes { 
		IsChecked = 0, 
		Text = 1, 
		Selected = 2, 
		None = 3,

		/// <summary>
		/// Binding of a setting shown as a read-only entry on the options page (Options.ExteriorPage). Number not in
		/// the repository: the next free one.
		/// </summary>
		Resource = 4,

		/// <summary>
		/// Binding of a value posted to the QC page (QCCalibration.LeveyJennings). Number not in the repository: the
		/// next free one.
		/// </summary>
		Value = 5,
	};
	/// <summary>
	/// Each value equals its cycle count, so a cast to int gives the count directly. For example,
	/// Cycle_50 gives 50.
	/// </summary>
	public enum ClosedCleanCycles { 
		/// <summary>
		/// 20
		/// </summary>
		Cycle_20 = 20, 
		/// <summary>
		/// 50
		/// </summary>
		Cycle_50 = 50, 
		/// <summary>
		/// 100
		/// </summary>
		Cycle_100 = 100
	};
	/// <summary>
	/// Each value equals its sample count. Frequency_7 casts to 7.
	/// </summary>
	public enum ClosedCleanFrequencies { 
		/// <summary>
		/// 1 Sample
		/// </summary>
		Frequency_1 = 1, 
		/// <summary>
		/// 3 Samples
		/// </summary>
		Frequency_3 = 3, 
		/// <summary>
		/// 7 Samples
		/// </summary>
		Frequency_7 = 7
	};
	/// <summary>
	/// NoNeed is 0, so an uninitialised value reads as "nothing was done" rather than as success or
	/// error. The upgrade steps name the same results AlreadyUpgraded and ConditionNotMet
	/// (NoNeed), Failure and FailCannotUpgrade (Error).
	/// </summary>
	public enum DatabaseUpdateResults { 
		NoNeed = 0, 
		Success = 1, 
		Error = 2,
		AlreadyUpgraded = NoNeed,
		ConditionNotMet = NoNeed,
		Failure = Error,
		FailCannotUpgrade = Error
	}
	/// <summary>
	/// Format of the date
	/// </summary>
	public enum DateFormats { 
		/// <summary>
		/// Year/Month/Day
		/// </summary>
		[Translate(Strings.YearMonthDayDateFormat)]
		YMD = 0, 
		/// <summary>
		/// Month/Day/Year
		/// </summary>
		[Translate(Strings.MonthDayYearDateFormat)]
		MDY = 1
	};
	/// <summary>
	/// The stored value is an index, while the number in the name gives the period in days.
	/// Frequency_30 is stored as 3.
	/// </summary>
	public enum DiagnosticalInformationFrequencies { 
		/// <summary>
		/// Off
		/// </summary>
		Frequency_0 = 0, 
		/// <summary>
		/// Every sample
		/// </summary>
		Frequency_1 = 1, 
		/// <summary>
		/// Weekly
		/// </summary>
		Frequency_7 = 2, 
		/// <summary>
		/// Monthly
		/// </summary>
		Frequency_30 = 3
	};
	/// <summary>
	/// Each value is the timeout in minutes. Minutes60 casts to 60, which is one hour.
	/// </summary>
	public enum DisplayEnergySavings { 
		/// <summary>
		/// 5 minutes
		/// </summary>
		Minutes5 = 5, 
		/// <summary>
		/// 15 minutes
		/// </summary>
		Minutes15 = 15, 
		/// <summary>
		/// 1 hour
		/// </summary>
		Minutes60 = 60
	};
	public enum EmailServerSecurities { 
		/// <summary>
		/// SSL
		/// </summary>
		SSL = 0, 
		/// <summary>
		/// STARTTLS
		/// </summary>
		STARTTLS = 1
	};
	public enum EnergySavings { 
		/// <summary>
		/// Off
		/// </summary>
		None = 0, 
		/// <summary>
		/// Display
		/// </summary>
		Display = 1
	};
	/// <summary>
	/// The first three members are the open levels and the last three the closed ones, in the order
	/// factory, service, user, so the closed level sits three above its open counterpart.
	/// </summary>
	public enum FactorLevels { 
		FactoryOpen = 0, 
		ServiceOpen = 1, 
		UserOpen = 2, 
		FactoryClosed = 3, 
		ServiceClosed = 4, 
		UserClosed = 5,

		/// <summary>
		/// Factors of the Blood sampling mode (MainPage). Number not in the repository: the next free
		/// one.
		/// </summary>
		Blood = 6,

		/// <summary>
		/// Platelet factors of the Blood sampling mode (MainPage). Number not in the repository: the next
		/// free one.
		/// </summary>
		BloodPlatelet = 7,

		/// <summary>
		/// WBC factors of the Blood sampling mode (MainPage). Number not in the repository: the next free
		/// one.
		/// </summary>
		BloodWBC = 8,

		/// <summary>
		/// Factors of the other sampling modes (MainPage). Number not in the repository: the next free
		/// one.
		/// </summary>
		Sample = 9,

		/// <summary>
		/// Platelet factors of the other sampling modes (MainPage). Number not in the repository: the
		/// next free one.
		/// </summary>
		SamplePlatelet = 10,

		/// <summary>
		/// WBC factors of the other sampling modes (MainPage). Number not in the repository: the next
		/// free one.
		/// </summary>
		SampleWBC = 11,

		/// <summary>
		/// Initial factors of a CBC calibration (QCCalibration). Number not in the repository: the next
		/// free one.
		/// </summary>
		CBC = 12,

		/// <summary>
		/// Initial factors of a CBC with differential calibration (QCCalibration). Number not in the
		/// repository: the next free one.
		/// </summary>
		CBC_DIFF = 13,

		/// <summary>
		/// Initial factors of a calibration in a mode other than CBC (QCCalibration). Number not in the
		/// repository: the next free one.
		/// </summary>
		DIFF = 14,

		/// <summary>
		/// Day in-situ factors (QCCalibration.CalibrationRun). Number not in the repository: the next free one.
		/// </summary>
		DAY_IN_SITU_FACTOR = 15,

		/// <summary>
		/// Night in-situ factors (QCCalibration.CalibrationRun). Number not in the repository: the next free one.
		/// </summary>
		NIGHT_IN_SITU_FACTOR = 16,

		/// <summary>
		/// Base factor set (Management.EmulatorReset). Number not in the repository: the next free one.
		/// </summary>
		Base = 17,

		/// <summary>
		/// Cell factor set (Management.EmulatorReset). Number not in the repository: the next free one.
		/// </summary>
		Cell = 18,

		/// <summary>
		/// EL factor set (Management.EmulatorReset). Number not in the repository: the next free one.
		/// </summary>
		EL = 19,

		/// <summary>
		/// EM factor set; its name also heads the EM log entries (Management.EmulatorReset). Number not in the
		/// repository: the next free one.
		/// </summary>
		EM = 20,

		/// <summary>
		/// EF2 factor set saved by Management.EmulatorReset. Number not in the repository: the next free one.
		/// </summary>
		EF2 = 21,

		/// <summary>
		/// EF3 factor set saved by Management.EmulatorReset. Number not in the repository: the next free one.
		/// </summary>
		EF3 = 22,

		/// <summary>
		/// EF4 factor set (Management.EmulatorReset). Number not in the repository: the next free one.
		/// </summary>
		EF4 = 23,

		/// <summary>
		/// PL factor set (Management.EmulatorReset). Number not in the repository: the next free one.
		/// </summary>
		PL = 24,

		/// <summary>
		/// AF factor set saved by Management.EmulatorReset. Number not in the repository: the next free one.
		/// </summary>
		AF = 25,

		/// <summary>
		/// Manually entered factor set saved by Management.EmulatorReset. Number not in the repository: the next free
		/// one.
		/// </summary>
		Manual = 26,

		/// <summary>
		/// Target CU factors (QCCalibration.CalibrationHistory). Number not in the repository: the next free one.
		/// </summary>
		LevelTargetCU = 27,

		/// <summary>
		/// Target CF factors (QCCalibration.CalibrationHistory). Number not in the repository: the next free one.
		/// </summary>
		LevelTargetCF = 28,

		/// <summary>
		/// PU CV factors, listed with LevelPUMean (QCCalibration.CalibrationHistory). Number not in the repository: the
		/// next free one.
		/// </summary>
		LevelPUCV = 29,

		/// <summary>
		/// PU mean factors (QCCalibration.CalibrationHistory). Number not in the repository: the next free one.
		/// </summary>
		LevelPUMean = 30,

		/// <summary>
		/// PF mean factors (QCCalibration.CalibrationHistory). Number not in the repository: the next free one.
		/// </summary>
		LevelPFMean = 31,

		/// <summary>
		/// OF mean factors (QCCalibration.CalibrationHistory). Number not in the repository: the next free one.
		/// </summary>
		LevelOFMean = 32,

		/// <summary>
		/// OF entry factors (QCCalibration.CalibrationHistory). Number not in the repository: the next free one.
		/// </summary>
		LevelOFEntry = 33,
	};
	public enum FlagsPLT
	{
		/// <summary>
		/// Platelet clumps
		/// </summary>
		C,
		/// <summary>
		/// Members of another version's flag alphabet that 004's OutcomeView and OutcomeQCView
		/// read; the analysis of this version writes none of them.
		/// </summary>
		INDEX,
		Okay
	}
	/// <summary>
	/// These members have no explicit numbers, so each one's value is its position: x is 0 and c is
	/// 14. Inserting or reordering members changes the value of every member after it.
	/// </summary>
	public enum FlagsRBC
	{
		/// <summary>
		/// Nucleated Red Blood Cell, too many counted
		/// </summary>
		x,    
		/// <summary>
		/// Nucleated Red Blood Cell, calculated from the histogram
		/// </summary>
		n, 
		/// <summary>
		/// Clumping (Agglutination)
		/// </summary>
		g, 
		/// <summary>
		/// Anisomyocytosis
		/// </summary>
		a,	
		/// <summary>
		/// MCV abnormality
		/// </summary>
		v,	
		/// <summary>
		/// High HGB
		/// </summary>
		H,    
		/// <summary>
		/// Low HGB
		/// </summary>
		h, 
		/// <summary>
		/// Rouleaux
		/// </summary>
		r,	
		/// <summary>
		/// Extraneous particles
		/// </summary>
		e,
		/// <summary>
		/// MCV count
		/// </summary>
		R,
		/// <summary>
		/// Smearing did not happen
		/// </summary>
		s,
		/// <summary>
		/// UW36 line (line 36) boundaries abnormal
		/// </summary>
		l,
		/// <summary>
		/// PLT enters into the RBC histogram
		/// </summary>
		b, 
		/// <summary>
		/// The formation of ghost cell (Ghost)
		/// </summary>
		f, 
		/// <summary>
		/// Ferrodemeticum
		/// </summary>
		c,
		/// <summary>
		/// Members of another version's flag alphabet that 004's OutcomeView reads; the analysis of
		/// this version writes none of them.
		/// </summary>
		A, B, C, D, E, F, G, I, J, K, L, M, N, O
	}
	/// <summary>
	/// Values are explicit, so reordering the members keeps their numbers. Keep each letter tied to
	/// its current value.
	/// </summary>
	public enum FlagsTechnical
	{
		B = 0,
		/// <summary>
		/// New retest results were obtained from sampling tube
		/// </summary>
		K = 1,
		m = 2,
		/// <summary>
		/// Pre-dilution test results
		/// </summary>
		P = 3,
		O = 4,
		/// <summary>
		/// Members of another version's flag alphabet that 004's OutcomeView reads; the analysis of
		/// this version writes none of them.
		/// </summary>
		RBC = 5,
		MAINTENANCE = 6,
		BLOOD_SAMPLE = 7,
		QC = 8,
		PRECLEAN = 9
	}
	/// <summary>
	/// As with FlagsRBC, values are implicit positions: u is 0 and Q is 14. Append new flags at the
	/// end to keep stored values stable.
	/// </summary>
	public enum FlagsWBC
	{
		/// <summary>
		/// Insufficient blood sample
		/// </summary>
		u, 
		/// <summary>
		/// Alarm for scatter diagram.
		/// </summary>
		U,
		/// <summary>
		/// Value of WBC/BASO histogram boundaries movement above the border switching threshold (+1 is threshold) and below – 16 channels
		/// </summary>
		Z,
		/// <summary>
		/// Nucleated Red Blood Cell, includes nRBC in the WBC count
		/// </summary>
		N,
		/// <summary>
		/// Granulocyte distribution abnormality in the leukocyte distribution histogram 
		/// </summary>
		G, 
		/// <summary>
		/// General Alarm for leukocyte distribution 
		/// </summary>
		A, 
		/// <summary>
		/// Blast Alarm for leukocyte distribution 
		/// </summary>
		V,
		/// <summary>
		/// Value of WBC/BASO histogram boundaries movement below the border switching threshold (-1 is threshold) and above in 16 channels
		/// </summary>
		L,
		/// <summary>
		/// Monocyte distribution Alarm for leukocyte distribution 
		/// </summary>
		Y,
		/// <summary>
		/// Granulo Lympho and Monocyte extrapolation Alarm for leukocyte distribution
		/// </summary>
		W, 
		/// <summary>
		/// Lympho and Mono are merged Alarm for leukocyte distribution 
		/// </summary>
		D,
		/// <summary>
		/// Other Alarm for leukocyte distribution 
		/// </summary>
		E,
		/// <summary>
		/// Immature granulocyte counted as segment
		/// </summary>
		S,
		/// <summary>
		/// Suspicious degradation of lymphocytes
		/// </summary>
		T, 
		/// <summary>
		/// BLAST Alarm for WNC scattergram
		/// </summary>
		Q,
		/// <summary>
		/// Members of another version's flag alphabet that 004's OutcomeView and OutcomeQCView
		/// read; the analysis of this version writes none of them.
		/// </summary>
		B, C, F, H, I, J, K, M, O,
		INDEX,
		NRBC,
		AbN,
		Blast
	}
	public enum GenderTypes { 
		/// <summary>
		/// Blank
		/// </summary>
		Unspecified = 0, 
		/// <summary>
		/// Male
		/// </summary>
		Male = 1, 
		/// <summary>
		/// Female
		/// </summary>
		Female = 2
	};
	/// <summary>
	/// Version of the HL7 Protocol
	/// </summary>
	public enum HL7MessageVersions { 
		/// <summary>
		/// Version 1.0.30
		/// </summary>
		[Translate(Strings.HL7_1_0_30)]Version_1_0_30 = 0
	};
	/// <summary>
	/// Every stored entity exposes a unique ID and a Date of last update.
	/// </summary>
	public interface IDBTable
	{
		/// <summary>
		/// Unique database identifier for the object (ID type column)
		/// </summary>
		int ID { get; set; }
		/// <summary>
		/// <para>Last update date and time</para>
		/// <para>Automatically set and any update by the DBController object</para>
		/// </summary>
		DateTime Date { get; set; }
	}
	/// <summary>
	/// The comparer decides ordering for the members being compared. The result follows the usual
	/// sign convention: negative, zero or positive.
	/// </summary>
	public interface IStructuralComparable
	{
		/// <summary>
		/// Compares the current object with another object using the given comparer.
		/// </summary>
		int CompareTo(object other, System.Collections.IComparer comparer);
	}
}
