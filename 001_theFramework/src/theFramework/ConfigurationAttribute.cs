/*
 * Holds one set of integer and floating-point tuning values as an attribute that can also be
 * copied. The parameterless constructor fills the values by reading Athene.ConfigSite once per
 * key, using PublishConfig for the int values and SearchLine for the two doubles. Named arguments
 * on an attribute usage, or later setter calls, then overwrite single values. Preferred and
 * Application are the only properties the constructor leaves at their defaults. Clone gives a
 * caller a copy it can change without touching the instance it came from.
 */
using System;
namespace theFramework
{
    /// <summary>
    /// AllowMultiple lets one target carry several of these attributes, so a caller reading them
    /// back gets an array and must choose among them. Each usage constructs its own instance.
    /// Because reflection builds a new attribute object for every GetCustomAttributes call, every
    /// such call runs the constructor and all of its configuration reads again.
    /// </summary>
    [AttributeUsage(System.AttributeTargets.All, AllowMultiple = true)]
    public class ConfigurationAttribute : Attribute, ICloneable
    {
        /// <summary>
        /// These are the backing fields for the properties below. Each one holds either the value
        /// the constructor read or whatever a named argument or setter wrote afterwards. mPreferred
        /// is never filled from configuration, so it stays false unless something sets it.
        /// </summary>
        bool mPreferred;
        int mHGBTemp;
        int mWBCTemp;
        int mDisables;
        int mWBCLinearity;
        int mAbnormalLimitLow;
        int mAbnormalLimitHigh;
        int mRBCLinearity;
        int mLowAngleSpotSize;
        int mLowAngleWBCWindowSize;
        int mAssortedPltWidth;
        int mAssortedPltHeight;
        int mAssortedPltOffsetX;
        int mAssortedPltOffsetY;
        int mDiffStartSlice;
        int mDiffEndSlice;
        int mRBCStartSlice;
        int mRBCEndSlice;
        int mHGBOffset;
        int mRBCFilter;
        int mNeuAngleTreshold;
        int mNeuAngleTresholdNew;
        int mImproperDC_LA_Ref;
        int mImproperDC_HA_Ref;
        /// <summary>
        /// These are the only two floating-point values. They are filled through SearchLine rather
        /// than PublishConfig, so their source can carry fractions that the int reads cannot.
        /// </summary>
        double mHighAngleFactor;
        double mLowAngleFactor;
        /// <summary>
        /// The short-named fields below are plain int storage, each paired one to one with a
        /// property of the same name without the leading m.
        /// </summary>
        int m_LX;
        int m_LY;
        int m_BX;
        int m_BY;
        int m_EX;
        int m_EY;
        int m_LM;
        int m_MN;
        int m_NE;
        int m_NET;
        int m_NEY;
        int m__AX;
        int m__AY;
        int m__AXV;
        int m__AYV;
        int m__LX;
        int m__LY;
        int m__LXV;
        int m__LYV;
        int m__MX;
        int m__MY;
        int m__MXV;
        int m__MYV;
        int m__NX;
        int m__NY;
        int m__NXV;
        int m__NYV;
        int m__EX;
        int m__EY;
        int m__EXV;
        int m__EYV;
        int m__RX;
        int m__RY;
        int m__RXV;
        int m__RYV;
        int m__UX;
        int m__UY;
        int m__UXV;
        int m__UYV;
        int m___STEPS;
        int m___STEPSEO;
        int m___BASELINE;
        int m___TresholdLowSignal;
        int m___TresholdHigh;
        int m___TresholdLowRbc;
        int m___TresholdLowPlt;
        int m___TresholdLPlt;
        int m___TresholdRPlt;
        int m___VirtualAreaLimit;
        int mPltClumpAngle;
        /// <summary>
        /// The constructor has no parameters, so a usage such as [Configuration(HGBTemp = 5)] first
        /// runs every read below and then applies HGBTemp = 5 on top, leaving all the other values
        /// as configured. Assignments go through the public setters rather than the fields. Any
        /// logic later added to a setter therefore also runs during construction.
        /// </summary>
        public ConfigurationAttribute()
        {
            // Reads run in ascending key order, not in property declaration order. Each int key is
            // 4 above the previous one, and each SearchLine read is followed by a step of 8. When
            // a read is inserted or moved, check that it neither reuses a neighbour's key nor
            // shifts the ones after it.
            HGBOffset = Athene.ConfigSite.PublishConfig(22108);
            Disables = Athene.ConfigSite.PublishConfig(22112);
            HGBTemp = Athene.ConfigSite.PublishConfig(22116);
            WBCTemp = Athene.ConfigSite.PublishConfig(22120);
            LowAngleSpotSize = Athene.ConfigSite.PublishConfig(22124);
            LowAngleWBCWindowSize = Athene.ConfigSite.PublishConfig(22128);
            AssortedPltWidth = Athene.ConfigSite.PublishConfig(22132);
            AssortedPltHeight = Athene.ConfigSite.PublishConfig(22136);
            AssortedPltOffsetX = Athene.ConfigSite.PublishConfig(22140);
            AssortedPltOffsetY = Athene.ConfigSite.PublishConfig(22144);
            DiffStartSlice = Athene.ConfigSite.PublishConfig(22148);
            DiffEndSlice = Athene.ConfigSite.PublishConfig(22152);
            RBCStartSlice = Athene.ConfigSite.PublishConfig(22156);
            RBCEndSlice = Athene.ConfigSite.PublishConfig(22160);
            RBCFilter = Athene.ConfigSite.PublishConfig(22164);
            NeuAngleTreshold = Athene.ConfigSite.PublishConfig(22168);
            NeuAngleTresholdNew = Athene.ConfigSite.PublishConfig(22172);
            ImproperDC_HA_Ref = Athene.ConfigSite.PublishConfig(22176);
            ImproperDC_LA_Ref = Athene.ConfigSite.PublishConfig(22180);
            // SearchLine feeds the double properties. HighAngleFactor reads 22184 and
            // LowAngleFactor reads 22192, and the next int read resumes at 22200.
            HighAngleFactor = Athene.ConfigSite.SearchLine(22184);
            LowAngleFactor = Athene.ConfigSite.SearchLine(22192);
            WBCLinearity = Athene.ConfigSite.PublishConfig(22200);
            RBCLinearity = Athene.ConfigSite.PublishConfig(22204);
            AbnormalLimitLow = Athene.ConfigSite.PublishConfig(22208);
            AbnormalLimitHigh = Athene.ConfigSite.PublishConfig(22212);
            // The step here is 8, from 22212 to 22220, so no property reads key 22216.
            ___STEPS = Athene.ConfigSite.PublishConfig(22220);
            ___STEPSEO = Athene.ConfigSite.PublishConfig(22224);
            ___BASELINE = Athene.ConfigSite.PublishConfig(22228);
            ___TresholdLowSignal = Athene.ConfigSite.PublishConfig(22232);
            ___TresholdHigh = Athene.ConfigSite.PublishConfig(22236);
            ___TresholdLowRbc = Athene.ConfigSite.PublishConfig(22240);
            ___TresholdLowPlt = Athene.ConfigSite.PublishConfig(22244);
            ___TresholdLPlt = Athene.ConfigSite.PublishConfig(22248);
            ___TresholdRPlt = Athene.ConfigSite.PublishConfig(22252);
            ___VirtualAreaLimit = Athene.ConfigSite.PublishConfig(22256);
            PltClumpAngle = Athene.ConfigSite.PublishConfig(22260);
            // In this block the single-underscore values are read in alphabetical order (_BX
            // first, _LX in the middle). The fields and properties declare them starting with _LX,
            // so order in one place says nothing about order in the other.
            _BX = Athene.ConfigSite.PublishConfig(22264);
            _BY = Athene.ConfigSite.PublishConfig(22268);
            _EX = Athene.ConfigSite.PublishConfig(22272);
            _EY = Athene.ConfigSite.PublishConfig(22276);
            _LM = Athene.ConfigSite.PublishConfig(22280);
            _LX = Athene.ConfigSite.PublishConfig(22284);
            _LY = Athene.ConfigSite.PublishConfig(22288);
            _MN = Athene.ConfigSite.PublishConfig(22292);
            _NE = Athene.ConfigSite.PublishConfig(22296);
            _NET = Athene.ConfigSite.PublishConfig(22300);
            _NEY = Athene.ConfigSite.PublishConfig(22304);
            // Each double-underscore group is read as X, XV, Y, YV in that sequence, and the
            // groups go A, E, L, M, N, R, U. The declarations instead use the order X, Y, XV, YV
            // with groups A, L, M, N, E, R, U.
            __AX = Athene.ConfigSite.PublishConfig(22308);
            __AXV = Athene.ConfigSite.PublishConfig(22312);
            __AY = Athene.ConfigSite.PublishConfig(22316);
            __AYV = Athene.ConfigSite.PublishConfig(22320);
            __EX = Athene.ConfigSite.PublishConfig(22324);
            __EXV = Athene.ConfigSite.PublishConfig(22328);
            __EY = Athene.ConfigSite.PublishConfig(22332);
            __EYV = Athene.ConfigSite.PublishConfig(22336);
            __LX = Athene.ConfigSite.PublishConfig(22340);
            __LXV = Athene.ConfigSite.PublishConfig(22344);
            __LY = Athene.ConfigSite.PublishConfig(22348);
            __LYV = Athene.ConfigSite.PublishConfig(22352);
            __MX = Athene.ConfigSite.PublishConfig(22356);
            __MXV = Athene.ConfigSite.PublishConfig(22360);
            __MY = Athene.ConfigSite.PublishConfig(22364);
            __MYV = Athene.ConfigSite.PublishConfig(22368);
            __NX = Athene.ConfigSite.PublishConfig(22372);
            __NXV = Athene.ConfigSite.PublishConfig(22376);
            __NY = Athene.ConfigSite.PublishConfig(22380);
            __NYV = Athene.ConfigSite.PublishConfig(22384);
            __RX = Athene.ConfigSite.PublishConfig(22388);
            __RXV = Athene.ConfigSite.PublishConfig(22392);
            __RY = Athene.ConfigSite.PublishConfig(22396);
            __RYV = Athene.ConfigSite.PublishConfig(22400);
            __UX = Athene.ConfigSite.PublishConfig(22404);
            __UXV = Athene.ConfigSite.PublishConfig(22408);
            __UY = Athene.ConfigSite.PublishConfig(22412);
            __UYV = Athene.ConfigSite.PublishConfig(22416);
        }
        /// <summary>
        /// The application a profile's attribute is for; the analysis takes the attribute with 0,
        /// which is every attribute that names none.
        /// </summary>
        public int Application { get; set; }
        /// <summary>
        /// Preferred is not read from configuration, so every new instance starts with false. Only
        /// a named argument on the attribute usage, or a setter call after construction, makes it
        /// true.
        /// </summary>
        public bool Preferred
        {
            get { return mPreferred; }
            set { mPreferred = value; }
        }
        /// <summary>
        /// Like every int property here, this is a bare get and set with no range check, so
        /// negative, zero and out-of-range values are stored as given. Any limits must be enforced
        /// by whoever consumes the value.
        /// </summary>
        public int HGBTemp
        {
            get { return mHGBTemp; }
            set { mHGBTemp = value; }
        }
        public int WBCTemp
        {
            get { return mWBCTemp; }
            set { mWBCTemp = value; }
        }
        public int Disables
        {
            get { return mDisables; }
            set { mDisables = value; }
        }
        public int WBCLinearity
        {
            get { return mWBCLinearity; }
            set { mWBCLinearity = value; }
        }
        public int AbnormalLimitLow
        {
            get { return mAbnormalLimitLow; }
            set { mAbnormalLimitLow = value; }
        }
        public int AbnormalLimitHigh
        {
            get { return mAbnormalLimitHigh; }
            set { mAbnormalLimitHigh = value; }
        }
        public int RBCLinearity
        {
            get { return mRBCLinearity; }
            set { mRBCLinearity = value; }
        }
        public int LowAngleSpotSize
        {
            get { return mLowAngleSpotSize; }
            set { mLowAngleSpotSize = value; }
        }
        public int LowAngleWBCWindowSize
        {
            get { return mLowAngleWBCWindowSize; }
            set { mLowAngleWBCWindowSize = value; }
        }
        public int AssortedPltWidth
        {
            get { return mAssortedPltWidth; }
            set { mAssortedPltWidth = value; }
        }
        public int AssortedPltHeight
        {
            get { return mAssortedPltHeight; }
            set { mAssortedPltHeight = value; }
        }
        public int AssortedPltOffsetX
        {
            get { return mAssortedPltOffsetX; }
            set { mAssortedPltOffsetX = value; }
        }
        public int AssortedPltOffsetY
        {
            get { return mAssortedPltOffsetY; }
            set { mAssortedPltOffsetY = value; }
        }
        public int DiffStartSlice
        {
            get { return mDiffStartSlice; }
            set { mDiffStartSlice = value; }
        }
        public int DiffEndSlice
        {
            get { return mDiffEndSlice; }
            set { mDiffEndSlice = value; }
        }
        public int RBCStartSlice
        {
            get { return mRBCStartSlice; }
            set { mRBCStartSlice = value; }
        }
        public int RBCEndSlice
        {
            get { return mRBCEndSlice; }
            set { mRBCEndSlice = value; }
        }
        /// <summary>
        /// HGBOffset is declared late but is the first value the constructor reads, at key 22108.
        /// </summary>
        public int HGBOffset
        {
            get { return mHGBOffset; }
            set { mHGBOffset = value; }
        }
        public int RBCFilter
        {
            get { return mRBCFilter; }
            set { mRBCFilter = value; }
        }
        public int NeuAngleTreshold
        {
            get { return mNeuAngleTreshold; }
            set { mNeuAngleTreshold = value; }
        }
        public int NeuAngleTresholdNew
        {
            get { return mNeuAngleTresholdNew; }
            set { mNeuAngleTresholdNew = value; }
        }
        public int ImproperDC_LA_Ref
        {
            get { return mImproperDC_LA_Ref; }
            set { mImproperDC_LA_Ref = value; }
        }
        public int ImproperDC_HA_Ref
        {
            get { return mImproperDC_HA_Ref; }
            set { mImproperDC_HA_Ref = value; }
        }
        /// <summary>
        /// No rounding or clamping is applied on set. A value assigned through a setter after
        /// construction replaces the configured factor for this instance only, and copies already
        /// made by Clone are unaffected.
        /// </summary>
        public double HighAngleFactor
        {
            get { return mHighAngleFactor; }
            set { mHighAngleFactor = value; }
        }
        public double LowAngleFactor
        {
            get { return mLowAngleFactor; }
            set { mLowAngleFactor = value; }
        }
        /// <summary>
        /// These properties expose the short-named fields directly. A named argument on the usage,
        /// such as _LX = 3, overrides the configured value in the same way as for the longer names.
        /// </summary>
        public int _LX
        {
            get { return m_LX; }
            set { m_LX = value; }
        }
        public int _LY
        {
            get { return m_LY; }
            set { m_LY = value; }
        }
        public int _BX
        {
            get { return m_BX; }
            set { m_BX = value; }
        }
        public int _BY
        {
            get { return m_BY; }
            set { m_BY = value; }
        }
        public int _EX
        {
            get { return m_EX; }
            set { m_EX = value; }
        }
        public int _EY
        {
            get { return m_EY; }
            set { m_EY = value; }
        }
        public int _LM
        {
            get { return m_LM; }
            set { m_LM = value; }
        }
        public int _MN
        {
            get { return m_MN; }
            set { m_MN = value; }
        }
        public int _NE
        {
            get { return m_NE; }
            set { m_NE = value; }
        }
        public int _NET
        {
            get { return m_NET; }
            set { m_NET = value; }
        }
        public int _NEY
        {
            get { return m_NEY; }
            set { m_NEY = value; }
        }
        /// <summary>
        /// The double-underscore properties come in sets of four per letter: an X and a Y value,
        /// each with a V variant. All four in a set are filled independently, so changing one
        /// leaves its partners as read.
        /// </summary>
        public int __AX
        {
            get { return m__AX; }
            set { m__AX = value; }
        }
        public int __AY
        {
            get { return m__AY; }
            set { m__AY = value; }
        }
        public int __AXV
        {
            get { return m__AXV; }
            set { m__AXV = value; }
        }
        public int __AYV
        {
            get { return m__AYV; }
            set { m__AYV = value; }
        }
        public int __LX
        {
            get { return m__LX; }
            set { m__LX = value; }
        }
        public int __LY
        {
            get { return m__LY; }
            set { m__LY = value; }
        }
        public int __LXV
        {
            get { return m__LXV; }
            set { m__LXV = value; }
        }
        public int __LYV
        {
            get { return m__LYV; }
            set { m__LYV = value; }
        }
        public int __MX
        {
            get { return m__MX; }
            set { m__MX = value; }
        }
        public int __MY
        {
            get { return m__MY; }
            set { m__MY = value; }
        }
        public int __MXV
        {
            get { return m__MXV; }
            set { m__MXV = value; }
        }
        public int __MYV
        {
            get { return m__MYV; }
            set { m__MYV = value; }
        }
        public int __NX
        {
            get { return m__NX; }
            set { m__NX = value; }
        }
        public int __NY
        {
            get { return m__NY; }
            set { m__NY = value; }
        }
        public int __NXV
        {
            get { return m__NXV; }
            set { m__NXV = value; }
        }
        public int __NYV
        {
            get { return m__NYV; }
            set { m__NYV = value; }
        }
        public int __EX
        {
            get { return m__EX; }
            set { m__EX = value; }
        }
        public int __EY
        {
            get { return m__EY; }
            set { m__EY = value; }
        }
        public int __EXV
        {
            get { return m__EXV; }
            set { m__EXV = value; }
        }
        public int __EYV
        {
            get { return m__EYV; }
            set { m__EYV = value; }
        }
        public int __RX
        {
            get { return m__RX; }
            set { m__RX = value; }
        }
        public int __RY
        {
            get { return m__RY; }
            set { m__RY = value; }
        }
        public int __RXV
        {
            get { return m__RXV; }
            set { m__RXV = value; }
        }
        public int __RYV
        {
            get { return m__RYV; }
            set { m__RYV = value; }
        }
        public int __UX
        {
            get { return m__UX; }
            set { m__UX = value; }
        }
        public int __UY
        {
            get { return m__UY; }
            set { m__UY = value; }
        }
        public int __UXV
        {
            get { return m__UXV; }
            set { m__UXV = value; }
        }
        public int __UYV
        {
            get { return m__UYV; }
            set { m__UYV = value; }
        }
        /// <summary>
        /// STEPS, STEPSEO and the seven values that follow, through ___VirtualAreaLimit, are read
        /// from consecutive keys 22220 to 22256 in the order they are declared here.
        /// </summary>
        public int ___STEPS
        {
            get { return m___STEPS; }
            set { m___STEPS = value; }
        }
        public int ___STEPSEO
        {
            get { return m___STEPSEO; }
            set { m___STEPSEO = value; }
        }
        public int ___BASELINE
        {
            get { return m___BASELINE; }
            set { m___BASELINE = value; }
        }
        public int ___TresholdLowSignal
        {
            get { return m___TresholdLowSignal; }
            set { m___TresholdLowSignal = value; }
        }
        public int ___TresholdHigh
        {
            get { return m___TresholdHigh; }
            set { m___TresholdHigh = value; }
        }
        public int ___TresholdLowRbc
        {
            get { return m___TresholdLowRbc; }
            set { m___TresholdLowRbc = value; }
        }
        public int ___TresholdLowPlt
        {
            get { return m___TresholdLowPlt; }
            set { m___TresholdLowPlt = value; }
        }
        public int ___TresholdLPlt
        {
            get { return m___TresholdLPlt; }
            set { m___TresholdLPlt = value; }
        }
        public int ___TresholdRPlt
        {
            get { return m___TresholdRPlt; }
            set { m___TresholdRPlt = value; }
        }
        public int ___VirtualAreaLimit
        {
            get { return m___VirtualAreaLimit; }
            set { m___VirtualAreaLimit = value; }
        }
        /// <summary>
        /// PltClumpAngle is the last value read from PublishConfig among the long names, at key
        /// 22260. The single- and double-underscore reads follow after it.
        /// </summary>
        public int PltClumpAngle
        {
            get { return mPltClumpAngle; }
            set { mPltClumpAngle = value; }
        }
        /// <summary>
        /// This implements ICloneable, so the result comes back as object and callers must cast it
        /// to ConfigurationAttribute. Because every field declared here is a bool, int or double,
        /// the copy shares no state with the original. Setting a value on one instance is not seen
        /// by the other.
        /// </summary>
        public object Clone()
        {
            // MemberwiseClone copies field values without running a constructor. Cloning therefore
            // performs no configuration reads and keeps any overrides already applied to this
            // instance, including Application and Preferred.
            return this.MemberwiseClone();
        }
    }
}
