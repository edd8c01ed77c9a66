using System;
using Braneza.Charon.Communication;
using Braneza.Charon.Pneumatics;

namespace Braneza.Charon.Properties
{
    /// <summary>
    /// The settings Fluidics reads in its table building and program runs: the lock waits, the
    /// Hydra table and program each run uses, and the offsets and shifts of the table rows. They
    /// belong to the code, not to the user, and the program's configuration has none of them; their
    /// values are not in this build and are not guessed, so a read throws.
    /// </summary>
    internal sealed class Settings
    {
        private static readonly Settings defaultInstance = new Settings();

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        public int FillInjector_Not_Lock
        {
            get { throw Hidden("FillInjector_Not_Lock"); }
        }

        public bool FillInjector_No_ExitContext_For_Lock
        {
            get { throw Hidden("FillInjector_No_ExitContext_For_Lock"); }
        }

        public HYDRATpyes FillInjector_Pneu_Type
        {
            get { throw Hidden("FillInjector_Pneu_Type"); }
        }

        public int FillInjector_Partition_Begin
        {
            get { throw Hidden("FillInjector_Partition_Begin"); }
        }

        public int StartWBCTable_Not_Lock
        {
            get { throw Hidden("StartWBCTable_Not_Lock"); }
        }

        public bool StartWBCTable_No_ExitContext_For_Lock
        {
            get { throw Hidden("StartWBCTable_No_ExitContext_For_Lock"); }
        }

        public HYDRATpyes StartWBCTable_Pneu_Type
        {
            get { throw Hidden("StartWBCTable_Pneu_Type"); }
        }

        public FluidicsFunctions StartWBCTable
        {
            get { throw Hidden("StartWBCTable"); }
        }

        public int StartWBCDCReading_Not_Lock
        {
            get { throw Hidden("StartWBCDCReading_Not_Lock"); }
        }

        public bool StartWBCDCReading_No_ExitContext_For_Lock
        {
            get { throw Hidden("StartWBCDCReading_No_ExitContext_For_Lock"); }
        }

        public HYDRATpyes StartWBCDCReading_Pneu_Type
        {
            get { throw Hidden("StartWBCDCReading_Pneu_Type"); }
        }

        public FluidicsFunctions StartWBCDCReading
        {
            get { throw Hidden("StartWBCDCReading"); }
        }

        public int DoPressureControl_Not_Lock
        {
            get { throw Hidden("DoPressureControl_Not_Lock"); }
        }

        public bool DoPressureControl_No_ExitContext_For_Lock
        {
            get { throw Hidden("DoPressureControl_No_ExitContext_For_Lock"); }
        }

        public HYDRATpyes DoPressureControl_Pnue_Type
        {
            get { throw Hidden("DoPressureControl_Pnue_Type"); }
        }

        public FluidicsFunctions DoPressureControl
        {
            get { throw Hidden("DoPressureControl"); }
        }

        public int DoPressureControl_Partition_Begin
        {
            get { throw Hidden("DoPressureControl_Partition_Begin"); }
        }

        public int ExecuteProgramWithProgressControl_Progress_Column
        {
            get { throw Hidden("ExecuteProgramWithProgressControl_Progress_Column"); }
        }

        public HYDRATpyes IsWBCTableActual_Pneu_Type
        {
            get { throw Hidden("IsWBCTableActual_Pneu_Type"); }
        }

        public int IsWBCTableActual_Not_Valve_Begin
        {
            get { throw Hidden("IsWBCTableActual_Not_Valve_Begin"); }
        }

        public int LoadCommonTable_Add_Shift
        {
            get { throw Hidden("LoadCommonTable_Add_Shift"); }
        }

        public int LoadCommonTable_Add_Variable
        {
            get { throw Hidden("LoadCommonTable_Add_Variable"); }
        }

        public int LoadCommonTable_Bit_Height
        {
            get { throw Hidden("LoadCommonTable_Bit_Height"); }
        }

        public int LoadCommonTable_GIS_Copy
        {
            get { throw Hidden("LoadCommonTable_GIS_Copy"); }
        }

        public int LoadCommonTable_Not_GIS_Copy
        {
            get { throw Hidden("LoadCommonTable_Not_GIS_Copy"); }
        }

        public int LoadCommonTable_Not_GIS_Length
        {
            get { throw Hidden("LoadCommonTable_Not_GIS_Length"); }
        }

        public int LoadCommonTable_Not_Valve_Begin
        {
            get { throw Hidden("LoadCommonTable_Not_Valve_Begin"); }
        }

        public int LoadCommonTable_Raw_Range
        {
            get { throw Hidden("LoadCommonTable_Raw_Range"); }
        }

        public int LoadCommonTable_Raw_Shift
        {
            get { throw Hidden("LoadCommonTable_Raw_Shift"); }
        }

        public int LoadCommonTable_Variable_Div
        {
            get { throw Hidden("LoadCommonTable_Variable_Div"); }
        }

        public int LoadCommonTable_Variable_Mod
        {
            get { throw Hidden("LoadCommonTable_Variable_Mod"); }
        }

        public int LoadCommonTable_Variable_Type
        {
            get { throw Hidden("LoadCommonTable_Variable_Type"); }
        }

        public SerialPortTypes LoadProgramTable_Comm_Port
        {
            get { throw Hidden("LoadProgramTable_Comm_Port"); }
        }

        private static InvalidOperationException Hidden(string name)
        {
            return new InvalidOperationException("Settings." + name + " is a hidden value; it is not in this build.");
        }
    }
}
