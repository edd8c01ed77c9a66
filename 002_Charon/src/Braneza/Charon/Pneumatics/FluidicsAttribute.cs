/*
 * Declares an attribute that carries settings for a fluidics program. These are a maximum
 * milestone, flags for the injector, diluent, lyse, cleaner, blank, init, needle wash and startup
 * init, a program name, and usage amounts for detergent, cleaner and lyse. Each value is a plain
 * property over a private field with no checks, so whatever the attribute usage sets is kept
 * exactly as given.
 */
using System;

namespace Braneza.Charon.Pneumatics
{
    public class FluidicsAttribute : Attribute
    {
        #region properties

        private Int32 _maxMileStone;
        /// <summary>
        /// The value is not validated, so zero or negative values are stored unchanged.
        /// </summary>
        public Int32 MaxMilestone { get { return _maxMileStone; } set { _maxMileStone = value; } }

        private Boolean _useInjectorOnTop;
        public Boolean UseInjectorOnTop { get { return _useInjectorOnTop; } set { _useInjectorOnTop = value; } }

        private Boolean _useDiluent;
        public Boolean UseDiluent { get { return _useDiluent; } set { _useDiluent = value; } }

        private Boolean _useLyse;
        public Boolean UseLyse { get { return _useLyse; } set { _useLyse = value; } }

        private Boolean _useCleaner;
        public Boolean UseCleaner { get { return _useCleaner; } set { _useCleaner = value; } }

        private Boolean _needBlank;
        public Boolean NeedBlank { get { return _needBlank; } set { _needBlank = value; } }

        private Boolean _init;
        public Boolean Init { get { return _init; } set { _init = value; } }

        private Boolean _washNeedle;
        public Boolean WashNeedle { get { return _washNeedle; } set { _washNeedle = value; } }

        private Boolean _startupInit;
        public Boolean StartupInit { get { return _startupInit; } set { _startupInit = value; } }

        /// <summary>
        /// Null unless the attribute usage sets it.
        /// </summary>
        private String _programName;
        public String ProgramName { get { return _programName; } set { _programName = value; } }

        private Int32 _detergentUsage;
        public Int32 DetergentUsage { get { return _detergentUsage; } set { _detergentUsage = value; } }

        private Int32 _cleanerUsage;
        public Int32 CleanerUsage { get { return _cleanerUsage; } set { _cleanerUsage = value; } }

        private Int32 _lyseUsage;
        public Int32 LyseUsage { get { return _lyseUsage; } set { _lyseUsage = value; } }
        #endregion

        #region constructors

        /// <summary>
        /// The constructor takes no arguments, so every value comes from named arguments in the
        /// attribute usage. Values that are not named stay false, 0 or null.
        /// </summary>
        public FluidicsAttribute()
        {
        }
        #endregion
    }

}
