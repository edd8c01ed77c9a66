/*
 * Names the limit profiles the program chooses between, with fixed values from 100 to 125 in steps
 * of one. Configuration attributes on many members attach per-profile settings as named arguments.
 * Because attributes are metadata, these settings matter only where code reads them back from the
 * enum field through reflection. Members without an attribute carry no settings of their own.
 */
namespace theFramework
{
	public enum LimitTypes
	{
		/// <summary>
		/// Each member has an explicit value, so reordering members keeps every number unchanged.
		/// </summary>
		Blank = 100,
		Human = 101,
		Male = 102,
		Female = 103,

		/// <summary>
		/// Only Disables and AbnormalLimitHigh are given here, so every other setting keeps the
		/// attribute type's own default.
		/// </summary>
		[Configuration(Disables = 0x1000000, AbnormalLimitHigh = 95)]
        NeoNatal = 104,
		Capillary = 105,
		/// <summary>
		/// Named argument order is free, so compare profiles by name, not position.
		/// AbnormalLimitLow 80 with AbnormalLimitHigh 88 recurs for Guinea_Pig, Rabbit, Rat_RUO and
		/// Camel.
		/// </summary>
		[Configuration(___BASELINE=0, _LY=25, _LX=45, __MX=22, __LX=15, __NX=65, __EY=110, __EXV=-10, __UX=80, _EY=100, _EX=100, __MY=107, __LY=60, __RX=10, __NY=120, __EYV=0, __UY=250, __EX=108, __RY=20, _NET=140, Disables=0x400000, _NE=100, __NXV=-10, AbnormalLimitHigh=88, __MXV=-1, __NYV=0, _MN=0, __LXV=0, __MYV=-5, _BY=80, _BX=40, _LM=90, _NEY=100, __LYV=-3, ___STEPS=5, AbnormalLimitLow=80)]
        Dog = 106,
		/// <summary>
		/// Unlike Dog, Cat sets no AbnormalLimit pair but adds RBCFilter 37.
		/// </summary>
		[Configuration(___BASELINE=0, _LY=30, _LX=30, __MX=10, __LX=10, __NX=55, RBCFilter=37, __EY=132, __EXV=-10, __UX=80, _EY=100, _EX=100, __MY=102, __LY=50, __RX=30, __NY=145, __EYV=0, __UY=250, __EX=130, __RY=40, _NET=140, Disables=0x400000, _NE=100, __NXV=-10, __MXV=0, __NYV=-10, _MN=0, __MYV=-10, _BY=65, _BX=35, __UXV=0, _LM=90, __RXV=0, __LYV=-5, ___STEPS=6, _NEY=100, __UYV=0, __RYV=-3)]
		Cat = 107,
		/// <summary>
		/// Identical to Foal's attribute; each copy must be edited separately to keep them
		/// matching.
		/// </summary>
		[Configuration(_LY=30, _LX=30, __MX=9, __LX=15, __NX=85, __EY=120, __EXV=0, __UX=100, __UYV=0, _EY=100, _EX=100, __MY=105, __LY=32, __RX=10, __NY=115, __EYV=10, __UY=10, __EX=150, __RY=10, ___TresholdHigh=130, _NET=140, Disables=0x600000, _NE=100, __NXV=-10, _BY=65, __MXV=0, __NYV=0, ___TresholdLPlt=110, ___TresholdRPlt=170, _MN=0, __MYV=0, ___VirtualAreaLimit=51, _BX=35, __UXV=0, _LM=90, __RXV=0, ___BASELINE=0, ___STEPS=3, _NEY=100, ___TresholdLowSignal=3, __RYV=0)]
		Horse = 108,

		/// <summary>
		/// Applying Configuration twice compiles only because the attribute type allows multiple
		/// use. The two copies differ by Preferred, false here and true on the next line, so
		/// selecting by Preferred does not depend on the order reflection returns them.
		/// </summary>
		[Configuration(__EY=120, WBCLinearity=160, __MX=28, Disables=0x400020, __NX=85, __NY=140, __EX=240, __MXV=0, Preferred=false, __MYV=0, __NYV=0, __MY=128, __NXV=-1)]
        [Configuration(__NYV=0, __EX=200, _LM=95, _NET=140, __NX=75, WBCLinearity=160, Preferred=true, __MX=20, __MXV=0, __NXV=-1, _MN=0, _BY=75, _BX=32, __EY=120, _LY=28, _LX=20,_NEY=100, _EY=100, _EX=100, __MY=100, Disables=0x600020, __NY=135, _NE=110, __MYV=0)]
        Control = 109,
		/// <summary>
		/// LT4, like LT5 to LT8 below, carries no Configuration attribute.
		/// </summary>
		LT4 = 110,

        /// <summary>
        /// Disables is zero here, as for Rabbit, Rat_RUO and Camel, whereas the species above set
        /// it nonzero.
        /// </summary>
        [Configuration(___BASELINE = 0, _LY = 25, _LX = 45, __MX = 18, __LX = 15, __NX = 60,__EY = 120, __EXV = -10, __UX = 80, _EY = 100, _EX = 100, __MY = 130, __LY = 60, __RX = 10, __NY = 130, __EYV = 0, __UY = 400, __EX = 120, __RY = 20, _NET = 140, Disables = 0x0000000, _NE = 100, __NXV = -10, AbnormalLimitHigh = 88, __MXV = -1, __NYV = 0, _MN = 0, __LXV = 0, __MYV = -5, _BY = 80, _BX = 40, _LM = 90, _NEY = 100, __LYV = -3, ___STEPS = 7, AbnormalLimitLow = 80)]
        Guinea_Pig = 111,
        [Configuration(___BASELINE = 0, _LY = 25, _LX = 20, __MX = 15, __LX = 10, __NX = 90, RBCFilter=25,__EY = 120, __EXV = -10, __UX = 80, _EY = 100, _EX = 100, __MY = 132, __LY = 60, __RX = 10, __NY = 120, __EYV = 0, __UY = 400, __EX = 150, __RY = 20, _NET = 140, Disables = 0x0000000, _NE = 100, __NXV = -10, AbnormalLimitHigh = 88, __MXV = -1, __NYV = 0, _MN = 0, __LXV = 0, __MYV = -5, _BY = 90, _BX = 25, _LM = 100, _NEY = 100, __LYV = 0, ___STEPS = 6, AbnormalLimitLow = 80)]
		Rabbit = 112,
		
        LT5 = 113,
        LT6 = 114,
        LT7 = 115,
        LT8 = 116,

		/// <summary>
		/// Same settings as Horse.
		/// </summary>
		[Configuration(_LY=30, _LX=30, __MX=9, __LX=15, __NX=85, __EY=120, __EXV=0, __UX=100, __UYV=0, _EY=100, _EX=100, __MY=105, __LY=32, __RX=10, __NY=115, __EYV=10, __UY=10, __EX=150, __RY=10, ___TresholdHigh=130, _NET=140, Disables=0x600000, _NE=100, __NXV=-10, _BY=65, __MXV=0, __NYV=0, ___TresholdLPlt=110, ___TresholdRPlt=170, _MN=0, __MYV=0, ___VirtualAreaLimit=51, _BX=35, __UXV=0, _LM=90, __RXV=0, ___BASELINE=0, ___STEPS=3, _NEY=100, ___TresholdLowSignal=3, __RYV=0)]
        Foal = 117,

        [Configuration(___BASELINE = 0, _LY = 40, _LX = 15, __MX = 7, __LX = 15, __NX = 95,__EY = 142, __EXV = -10, __UX = 200, _EY = 100, _EX = 100, __MY = 115, __LY = 25, __RX = 5, __NY = 180, __EYV = 0, __UY = 10, __EX = 135, __RY = 10, _NET = 140, Disables = 0x0000000, _NE = 100, __NXV = -10, AbnormalLimitHigh = 88, __MXV = -1, __NYV = 0, _MN = 0, __LXV = 0, __MYV = -5, _BY = 90, _BX = 25, _LM = 105, _NEY = 100, __LYV = -3, ___STEPS = 5, AbnormalLimitLow = 80)]
        Rat_RUO = 118,
		
		/// <summary>
		/// Mouse_RUO has no attribute, unlike Rat_RUO above.
		/// </summary>
		Mouse_RUO = 119,
        [Configuration(___BASELINE = 0, _LY = 25, _LX = 45, __MX = 15, __LX = 15, __NX = 60, RBCFilter = 30,__EY = 110, __EXV = -8, __UX = 80, _EY = 100, _EX = 100, __MY = 112, __LY = 60, __RX = 10, __NY = 120, __EYV = 0, __UY = 400, __EX = 108, __RY = 20, _NET = 140, Disables = 0x0000000, _NE = 100, __NXV = -10, AbnormalLimitHigh = 88, __MXV = -1, __NYV = 0, _MN = 0, __LXV = 0, __MYV = -3, _BY = 80, _BX = 40, _LM = 90, _NEY = 100, __LYV = -3, ___STEPS = 3, AbnormalLimitLow = 80)]
        Camel = 120,
        /// <summary>
        /// __Multiple stands for a measurement of several profiles; the four after it are the
        /// profiles for which the analysis takes the limit constant 12 (004 MainPage).
        /// </summary>
        __Multiple = 121,
        /// <summary>
        /// These four take values 122 to 125; PLT_30K ends the enum, so the next free value is 126.
        /// </summary>
        RBC_10K = 122,
        HGB_50K = 123,
        WBC_10K = 124,
        PLT_30K = 125
    }
}
