using global::Charon;
using Braneza.Hephaestus.Data;
using System;

namespace Braneza.Charon.Pneumatics
{
    /// <summary>
    /// Holds fluidics run settings. Apart from the constructor, no member checks or converts what
    /// it is given.
    /// </summary>
    public class FluidicsInParameter
    {
        /// <summary>
        /// The line codes of the pneumatic control board's normal requests (Fluidics.HardwareTests). Their
        /// values are not in this build and are not guessed, so a read throws.
        /// </summary>
        public static byte PM_LINE_NORMAL_01
        {
            get { throw HiddenConstants.Missing("FluidicsInParameter.PM_LINE_NORMAL_01"); }
        }

        public static byte PM_LINE_NORMAL_02
        {
            get { throw HiddenConstants.Missing("FluidicsInParameter.PM_LINE_NORMAL_02"); }
        }

        private DateTime _logStart = DateTime.MinValue;
        public DateTime LogStart
        {
            get { return _logStart; }
            set { _logStart = value; }
        }

        private bool _isDemo;
        public bool IsDemo
        {
            get { return _isDemo; }
            set { _isDemo = value; }
        }

        /// <summary>
        /// Nothing here keeps MultiPhaseCurrent within MultiPhaseCount, and neither value is
        /// checked for a negative number.
        /// </summary>
        private int _multiphaseCurrent;
        public int MultiPhaseCurrent
        {
            get { return _multiphaseCurrent; }
            set { _multiphaseCurrent = value; }
        }

        private int _multiphaseCount;
        public int MultiPhaseCount
        {
            get { return _multiphaseCount; }
            set { _multiphaseCount = value; }
        }
        private bool _isStartButtonDelayed;
        public bool StartButtonDelayed
        {
            get { return _isStartButtonDelayed; }
            set { _isStartButtonDelayed = value; }
        }

        /// <summary>
        /// The byte values VAR00 to VAR10 are stored as given, with no range or bit checks.
        /// </summary>
        byte _USOL00;
        public byte VAR00
        {
            get { return _USOL00; }
            set { _USOL00 = value; }
        }
        byte _USOL01;
        public byte VAR01
        {
            get { return _USOL01; }
            set { _USOL01 = value; }
        }
        byte _USOL02;
        public byte VAR02
        {
            get { return _USOL02; }
            set { _USOL02 = value; }
        }
        byte _USOL03;
        public byte VAR03
        {
            get { return _USOL03; }
            set { _USOL03 = value; }
        }
        byte _USOL04;
        public byte VAR04
        {
            get { return _USOL04; }
            set { _USOL04 = value; }
        }
        byte _USOL05;
        public byte VAR05
        {
            get { return _USOL05; }
            set { _USOL05 = value; }
        }
        byte _USOL06;
        public byte VAR06
        {
            get { return _USOL06; }
            set { _USOL06 = value; }
        }
        byte _USOL07;
        public byte VAR07
        {
            get { return _USOL07; }
            set { _USOL07 = value; }
        }
        byte _USOL08;
        public byte VAR08
        {
            get { return _USOL08; }
            set { _USOL08 = value; }
        }
        byte _USOL09;
        public byte VAR09
        {
            get { return _USOL09; }
            set { _USOL09 = value; }
        }
        byte _USOL10;
        public byte VAR10
        {
            get { return _USOL10; }
            set { _USOL10 = value; }
        }

        bool _isServicemode;
        public bool IsService
        {
            get { return _isServicemode; }
            set { _isServicemode = value; }
        }

        bool _useReagentSensorsFI;
        public bool UseReagentSensorsFI
        {
            get { return _useReagentSensorsFI; }
            set { _useReagentSensorsFI = value; }
        }

        bool _ignoreReagentSensors;
        public bool IgnoreReagentSensors
        {
            get { return _ignoreReagentSensors; }
            set { _ignoreReagentSensors = value; }
        }

        private string _limitType;
        public string LimitType
        {
            get { return _limitType; }
            set { _limitType = value; }
        }

        bool _useReagentSensorsBI;
        public bool UseReagentSensorsBI
        {
            get { return _useReagentSensorsBI; }
            set { _useReagentSensorsBI = value; }
        }

        bool _useReagentSensorsRI;
        public bool UseReagentSensorsRI
        {
            get { return _useReagentSensorsRI; }
            set { _useReagentSensorsRI = value; }
        }

        bool _useReagentSensorsWI;
        public bool UseReagentSensorsWI
        {
            get { return _useReagentSensorsWI; }
            set { _useReagentSensorsWI = value; }
        }

        bool _useReagentSensorsSI;
        public bool UseReagentSensorsSI
        {
            get { return _useReagentSensorsSI; }
            set { _useReagentSensorsSI = value; }
        }

        bool _useReagentSensorsLI;
        public bool UseReagentSensorsLI
        {
            get { return _useReagentSensorsLI; }
            set { _useReagentSensorsLI = value; }
        }

        bool _useReagentSensorsCleaner;
        public bool UseReagentSensorsCleaner
        {
            get { return _useReagentSensorsCleaner; }
            set { _useReagentSensorsCleaner = value; }
        }

        int _impAmpGain;
        public int ImpAmpGain
        {
            get { return _impAmpGain; }
            set { _impAmpGain = value; }
        }

        int _optAmpGainLA;
        public int OptAmpGainLA
        {
            get { return _optAmpGainLA; }
            set { _optAmpGainLA = value; }
        }

        int _optAmpGainHA;
        public int OptAmpGainHA
        {
            get { return _optAmpGainHA; }
            set { _optAmpGainHA = value; }
        }

        /// <summary>
        /// This is a public field, and it is null until a caller assigns a handler.
        /// </summary>
        public MilestoneEventHandler MilestoneHandler;

        public FluidicsInParameter()
        {
            // If the setting is missing, is not an integer, or the hardware read fails, this block
            // ends and ImpAmpGain stays 0.
            try
            {
                var setting = Settings.Instance[SettingNames.ImpAmpGain];
                var value = int.Parse(setting.Value);
                // Only the NotInitialized marker triggers a hardware read. Once the read value is
                // saved, later instances take the stored gain and never touch the device for it.
                if (value == (int)GainValue.NotInitialized)
                {
                    Fluidics.ReadImpAmp(out value);
                    // The value goes into the setting before Modify so that the stored entry
                    // carries the gain just read.
                    setting.Value = value.ToString();
                    Settings.Instance.Modify(setting);
                }
                ImpAmpGain = value;
            }
            catch (Exception)
            {
            }

            // A failure here leaves both OptAmpGainLA and OptAmpGainHA at 0, because they are
            // assigned only after the read returns.
            try
            {
                int gainLA;
                int gainHA;
                int manufactDateLA;
                int manufactDateHA;
                // The optical gains are read from the hardware on every construction and are never
                // stored in settings. Both manufacture dates are discarded.
                Fluidics.ReadOptAmp(out gainLA, out gainHA, out manufactDateLA, out manufactDateHA);
                OptAmpGainLA = gainLA;
                OptAmpGainHA = gainHA;
            }
            catch (Exception)
            {
            }
        }
    }
}
