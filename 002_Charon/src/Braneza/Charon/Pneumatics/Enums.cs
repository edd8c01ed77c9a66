using System.Linq;
using Braneza.Charon.Communication;
using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;

namespace Braneza.Charon.Pneumatics
{
    /// <summary>
    /// D-Cent functions
    /// </summary>
    public enum FluidicsFunctions
    {
        /// <summary>
        /// Do nothing
        /// only to differentiate if there was a request from Main or not
        /// </summary>
        [FluidicsAttribute(NeedBlank = false, Init = false)]
        None,

        /// <summary>
        /// Do initialization
        /// initializing follows the sequence of init = {init_o, init, init_i, init_c}, so make sure that the sequence of init
        ///will not be changed in the example programs
        /// </summary>
        [FluidicsAttribute(ProgramName = "init", StartupInit = true, UseCleaner = true, UseDiluent = true, Init = true, WashNeedle = true, NeedBlank = true, UseLyse = true, UseInjectorOnTop = true)]
        Init,

        /// <summary>
        ///Do initialization without cleaning and filling.
        /// initializing follows the sequence of init = {init_o, init, init_i, init_c}, so make sure that the sequence of init
        ///will not be changed in the example programs
        /// </summary>
        [FluidicsAttribute(ProgramName = "init", StartupInit = true, UseCleaner = false, UseDiluent = false, Init = true, NeedBlank = false, UseLyse = false)]
        Startup,

        /// <summary>
        /// Do the weak wbc sampling
        /// </summary>
        [FluidicsAttribute(WashNeedle = false, NeedBlank = false, ProgramName = "meas", Init = false)]
        WBCMeasurement,

        /// <summary>
        /// Do the stress measurements
        /// </summary>
        [FluidicsAttribute(DetergentUsage = 87, CleanerUsage = 2, WashNeedle = true, ProgramName = "main_join", UseInjectorOnTop = true, Init = true, LyseUsage = 18)]
        StressMeasurement,

        /// <summary>
        /// Do the stress measurements in Levey-Jenning Mode
        /// </summary>
        [FluidicsAttribute(DetergentUsage = 87, CleanerUsage = 2, LyseUsage = 18, WashNeedle = true, ProgramName = "main_join", UseInjectorOnTop = true, Init = true)]
        StressMeasurementLoC,

        /// <summary>
        /// Do the measurement in open mode(Both Blank and Measurement are dispensed)
        /// </summary>
         [FluidicsAttribute(DetergentUsage = 87, CleanerUsage = 2, LyseUsage = 18, WashNeedle = true, ProgramName = "main_join", UseLyse = true, Init = true, UseInjectorOnTop = true, NeedBlank = true, UseCleaner = true, UseDiluent = true, StartupInit = true)]
        OpenMeasurementBlank,

        /// <summary>
        /// Do the measurement in open mode(Both Blank and Measurement are dispensed)
        /// </summary>
        [FluidicsAttribute(DetergentUsage = 87, CleanerUsage = 2, LyseUsage = 18, WashNeedle = true, ProgramName = "main_join", UseLyse = true, Init = true, UseInjectorOnTop = true, NeedBlank = true, UseCleaner = true, UseDiluent = true, StartupInit = true)]
        OpenMeasurementCalibration,

        /// <summary>
        /// Do the measurement in open mode(Both Blank and Measurement are dispensed)
        /// </summary>
        [FluidicsAttribute(DetergentUsage = 87, CleanerUsage = 2, LyseUsage = 18, WashNeedle = true, ProgramName = "main_join", UseLyse = true, Init = true, UseInjectorOnTop = true, NeedBlank = true, UseCleaner = true, UseDiluent = true, StartupInit = true)]
        OpenMeasurementQC,

        /// <summary>
        /// Do the measurement in open mode(Both Blank and Measurement are dispensed)
        /// </summary>
        [FluidicsAttribute(DetergentUsage = 87, CleanerUsage = 2, LyseUsage = 18, WashNeedle = true, ProgramName = "main_join", UseLyse = true, Init = true, UseInjectorOnTop = true, NeedBlank = true, UseCleaner = true, UseDiluent = true, StartupInit = true)]
        OpenMeasurementVet,

        /// <summary>
        /// Test the SV movements(without dispense)
        /// </summary>
        [FluidicsAttribute(Init = false)]
        TestSV,
        
        /// <summary>
        /// Moves the SV to position 8 if init has failed.
        /// </summary>
        [FluidicsAttribute(Init = false)]
        TestSVPos,

        /// <summary>
        /// Move the SV to different reagent ports(without dispense)
        /// </summary>
        [FluidicsAttribute(Init = false)]
        MoveSV,

        /// <summary>
        /// Move the injector_MI(mixer)
        /// </summary>
        [FluidicsAttribute(Init = false)]
        MoveInjector1,

        /// <summary>
        /// Move the injector_FI(Cleaner)
        /// </summary>
        [FluidicsAttribute(Init = false)]
        MoveInjector2,

        /// <summary>
        /// Move the injector_BI(Dil)
        /// </summary>
        [FluidicsAttribute(Init = false)]
        MoveInjector3,

        /// <summary>
        /// Move the injector_SI(Lyse)
        /// </summary>
        [FluidicsAttribute(Init = false)]
        MoveInjector4,

        /// <summary>
        /// Move the injector_LI(syringe)
        /// </summary>
        [FluidicsAttribute(Init = false)]
        MoveInjector5,

        /// <summary>
        /// Move the injector_RI(cell bath)
        /// </summary>
        [FluidicsAttribute(Init = false)]
        MoveInjector6,

        /// <summary>
        /// Move the injector_LI(sample tip on top)
        /// </summary>
        [FluidicsAttribute(Init = false)]
        MoveInjector7,

        /// <summary>
        /// Move the injector_MIX(injector on the top)
        /// </summary>
        [FluidicsAttribute(Init = false)]
        MoveInjector8,

        /// <summary>
        /// Needle Wash(D-Cent cleaning)
        /// </summary>
        [FluidicsAttribute(DetergentUsage = 0, CleanerUsage = 9, ProgramName="needle_wash", Init = true, LyseUsage = 0)]
        WashNeedle,

        /// <summary>
        /// Prime Dil(Washing the D-Cent path)
        /// </summary>
        [FluidicsAttribute(DetergentUsage = 68, CleanerUsage = 9, ProgramName = "prime_dil", Init = true, LyseUsage = 0)]
        PrimeDil,

        /// <summary>
        /// Prime Dil
        /// </summary>
        [FluidicsAttribute(DetergentUsage = 68, CleanerUsage = 9, ProgramName = "prime_dil", Init = true, LyseUsage = 0)]
        PrimeDilInternallyUsed,

        /// <summary>
        /// Prime Lyse(Washing the D-Cent path with the Lyse)
        /// </summary>
        [FluidicsAttribute(DetergentUsage = 15, CleanerUsage = 0, ProgramName = "prime_lyse", Init = true, LyseUsage = 10)]
        PrimeLY,

        /// <summary>
        /// Prime Lyse
        /// </summary>
        [FluidicsAttribute(DetergentUsage = 15, CleanerUsage = 0, ProgramName = "prime_lyse", Init = true, LyseUsage = 10)]
        PrimeLYInternallyUsed,

        /// <summary>
        /// Prime Cleaner(Washing the tube connected to the probe and other path with the Cleaner)
        /// </summary>
        [FluidicsAttribute(DetergentUsage = 18, CleanerUsage = 20, ProgramName = "prime_cleaner", Init = true, LyseUsage = 0)]
        PrimeCleaner,

        /// <summary>
        /// Prime All(Prime Cleaner + prime dil + prime lyse)
        /// </summary>
        [FluidicsAttribute(ProgramName = "prime_cleaner", Init = true)]
        PrimeAll,

        /// <summary>
        /// Test FM
        /// </summary>
        [FluidicsAttribute(Init = false)]
        TestFM,

        /// <summary>
        /// Test the pump
        /// </summary>
        [FluidicsAttribute(Init = false)]
        TestPump,

        /// <summary>
        /// Test the SV durability
        /// </summary>
        [FluidicsAttribute(Init = false)]
        SVDurability,

        /// <summary>
        /// Tests opto
        /// </summary>
        [FluidicsAttribute(Init = false)]
        TestOpto,

        /// <summary>
        /// Drain the full path
        /// </summary>
        [FluidicsAttribute(ProgramName = "drainfull", Init = true)]
        DrainFull,

        /// <summary>
        /// Amplifier noise test
        /// </summary>
        [FluidicsAttribute(NeedBlank = false, ProgramName = "amptest", Init = false)]
        AmplifierTestNoise,

        /// <summary>
        /// Amplifier pulse/gain test
        /// </summary>
        [FluidicsAttribute(NeedBlank = false, ProgramName = "amptest", Init = false)]
        AmplifierTestPulse,

        /// <summary>
        /// Tests optoerlectronics in reagent injectors (KI, NI, SI)
        /// </summary>
        [FluidicsAttribute(Init = false)]
        TestReagentOpto,

        /// <summary>
        /// Hemoglobin leak
        /// </summary>
        [FluidicsAttribute(Init = false)]
        TestHGB,

        /// <summary>
        /// Pressure sensor test
        /// </summary>
        [FluidicsAttribute(Init = false)]
        TestPrSensor,

        /// <summary>
        /// Test the LED
        /// </summary>
        [FluidicsAttribute(Init = false)]
        TestLED,

        /// <summary>
        /// Test the SV valves
        /// </summary>
        [FluidicsAttribute(Init = false)]
        TestValve,

        /// <summary>
        /// Execute the custom program in DCent
        /// </summary>
        [FluidicsAttribute(Init = false)]
        CustomProgram,

        /// <summary>
        /// Check the hgb temperature
        /// </summary>
        [FluidicsAttribute(Init = false)]
        HGBTemp,

        /// <summary>
        /// Premix
        /// </summary>
        [FluidicsAttribute(Init = true)]
        Premix,

        /// <summary>
        /// Sv Sync
        /// </summary>
        [FluidicsAttribute(Init = false)]
        SVSync,

        /// <summary>
        /// Set opt amp 
        /// </summary>
        [FluidicsAttribute(Init = false)]
        OptAmpSet,

        /// <summary>
        /// Tests heater
        /// </summary>
        [FluidicsAttribute(Init = false)]
        TestHeater,

        /// <summary>
        /// Clean WBC path
        /// </summary>
        [FluidicsAttribute(ProgramName = "cleaner_wash_WBC", Init = true)]
        CleanWBCPath,

        /// <summary>
        /// Clean RBC path
        /// </summary>
        [FluidicsAttribute(DetergentUsage = 39, CleanerUsage = 10, ProgramName = "rbc_clean", Init = true, LyseUsage = 0)]
        CleanRBCPath,

        /// <summary>
        /// Clean RBC path
        /// </summary>
        [FluidicsAttribute(DetergentUsage = 39, CleanerUsage = 10, ProgramName = "rbc_clean", Init = true, LyseUsage = 0)]
        CleanRBCPathInternallyUsed,

        /// <summary>
        /// Clean WBC path where bubbles are required
        /// </summary>
        [FluidicsAttribute(DetergentUsage = 20, CleanerUsage = 0, ProgramName = "wbc_wash_bubbles", Init = true, LyseUsage = 8)]
        CleanWBCPathBubbles,

        /// <summary>
        /// Fill the fileds in injector1
        /// </summary>
        [FluidicsAttribute(WashNeedle = false, NeedBlank = false, ProgramName = "prime_mi", Init = false)]
        FillInjector1,

        /// <summary>
        /// Fill the fileds in injector2
        /// </summary>
        [FluidicsAttribute(WashNeedle = false, NeedBlank = false, ProgramName = "prime_fi", Init = false)]
        FillInjector2,

        /// <summary>
        /// Fill the fileds in injector3
        /// </summary>
        [FluidicsAttribute(WashNeedle = false, NeedBlank = false, ProgramName = "prime_bi", Init = false)]
        FillInjector3,

        /// <summary>
        /// Fill the fileds in injector4
        /// </summary>
        [FluidicsAttribute(WashNeedle = false, NeedBlank = false, ProgramName = "prime_si", Init = false)]
        FillInjector4,
       
        /// <summary>
        /// Fill the fileds in injector5
        /// </summary>
        [FluidicsAttribute(WashNeedle = false, NeedBlank = false, ProgramName = "prime_li", Init = false)]
        FillInjector5,
       
        /// <summary>
        /// Fill the fileds in injector6
        /// </summary>
        [FluidicsAttribute(WashNeedle = false, NeedBlank = false, ProgramName = "prime_ri", Init = false)]
        FillInjector6,

        /// <summary>
        /// Fill the fileds in injector7
        /// </summary>
        [FluidicsAttribute(WashNeedle = false, NeedBlank = false, ProgramName = "prime_li2", Init = false)]
        FillInjector7,

        /// <summary>
        /// Stop the FM and empty all the injector filler in reverse direction
        /// </summary>
        [FluidicsAttribute(WashNeedle = false, NeedBlank = false, ProgramName = "full_stop", Init = false)]
        FullStop,

        /// <summary>
        /// Repair SV
        /// </summary>
        [FluidicsAttribute(DetergentUsage = 29, CleanerUsage = 4, WashNeedle = false, NeedBlank = false, ProgramName = "sv_recovery", Init = false, LyseUsage = 0)]
        SVRecovery,

        /// <summary>
        /// Adjust the wash head for the Cap weigth
        /// </summary>
        [FluidicsAttribute(ProgramName = "wh_adjust")]
        WashHeadAdjust,
        
        /// <summary>
        /// Performs a wash before shipment, discarding the sample, diluent and lyse path.
        /// </summary>
        [FluidicsAttribute(ProgramName = "shipment_wash", Init = true)]
        ShipmentWash,

        /// <summary>
        /// Prime Lyse(syringe+lyse)(Washing the D-Cent path with the Lyse)
        /// </summary>
        [FluidicsAttribute(DetergentUsage = 15, CleanerUsage = 0, ProgramName = "prime_lyse2", Init = true, LyseUsage = 10)]
        PrimeLY2,
        
        /// <summary>
        /// Prepare Meas
        /// </summary>
        [FluidicsAttribute(ProgramName = "prep_meas", Init = true)]
        PrepMeas,

        /// <summary>
        /// Do the straight line calib method for DA1
        /// </summary>
        [FluidicsAttribute(ProgramName = "CalibSISensor", Init = true)]
        CalibSISensor,

        /// <summary>
        /// Pierce the tube and then press((cleaning the needle)
        /// </summary>
        [FluidicsAttribute(UseDiluent = true, UseInjectorOnTop = true, ProgramName = "needle_clean", Init = true)]
        CleanNeedle,
        
        /// <summary>
        /// Pressure Control after the measurement
        /// </summary>
        [FluidicsAttribute(ProgramName = "prs_ctrl")]
        PressureControl,

        /// <summary>
        /// Test Laser DC
        /// </summary>
        [FluidicsAttribute(Init = false)]
        TestLaserDC,

        /// <summary>
        /// WBC DC values Readout
        /// </summary>
        [FluidicsAttribute(ProgramName = "opt_test")]
        WBCDCReading,

        /// <summary>
        /// Clean WBC path where bubbles are required (step 1)
        /// </summary>
        [FluidicsAttribute(ProgramName = "wbc_wash_bubbles1", Init = true)]
        CleanWBCPathBubbles1,

        /// <summary>
        /// Clean WBC path where bubbles are required (step 2)
        /// </summary>
        [FluidicsAttribute(ProgramName = "wbc_wash_bubbles2", Init = true)]
        CleanWBCPathBubbles2,

        /// <summary>
        /// Clean WBC path where bubbles are required (step 3)
        /// </summary>
        [FluidicsAttribute(ProgramName = "wbc_wash_bubbles3", Init = true)]
        CleanWBCPathBubbles3,

        /// <summary>
        /// Start_Up for the field install package
        /// </summary>
        [FluidicsAttribute(CleanerUsage = 5, ProgramName = "start_up", Init = true)]
        Start_Up,

        /// <summary>
        /// Hard clean for RBC
        /// </summary>
        [FluidicsAttribute(UseDiluent = true, ProgramName = "rbc_hard_clean", Init = true)]
        CleanRBCHard,

        /// <summary>
        /// Drain RBC path
        /// </summary>
        [FluidicsAttribute(ProgramName = "drain_rbc", Init = true)]
        DrainRBC,

        /// <summary>
        /// Prime RBC path
        /// </summary>
        [FluidicsAttribute(ProgramName = "prime_rbc", Init = true)]
        PrimeRBC,

        /// <summary>
        /// Hard clean for WBC
        /// </summary>
         [FluidicsAttribute(UseDiluent = true, ProgramName = "wbc_hc", Init = true)]
        CleanWBCHard,
        
        /// <summary>
        /// Drain WBC path
        /// </summary>
        [FluidicsAttribute(ProgramName = "drain_wbc", Init = true)]
        DrainWBC,

        /// <summary>
        /// Prime WBC path
        /// </summary>
        [FluidicsAttribute(ProgramName = "prime_wbc", Init = true)]
        PrimeWBC,

        /// <summary>
        /// Test function
        /// </summary>
        [FluidicsAttribute(ProgramName = "test_function", Init = true)]
        TestFunction,

        /// <summary>
        /// Self-test 1, which DoSelftest runs when VAR04 is 0. Its number is not in the repository and its program name is not
        /// either, so it carries no FluidicsAttribute.
        /// </summary>
        SELFTEST1,

        /// <summary>
        /// Self-test 2, which DoSelftest runs for any other VAR04. Its number is not in the repository and its program name
        /// is not either, so it carries no FluidicsAttribute.
        /// </summary>
        SELFTEST2,

        /// <summary>
        /// The program whose tables DoInjectorCalibration loads. Its number is not in the repository and its program name is
        /// not either, so it carries no FluidicsAttribute.
        /// </summary>
        IND_CALIBRATION,
    }

    /// <summary>
    /// Defines types of WBC acquisition HW heaters
    /// </summary>
    public enum HeaterTypes
    {
        /// <summary>
        /// N heater in WBC (D5ACQ)
        /// </summary>
        NHEATER,
        /// <summary>
        /// Meander in WBC (D5AC). N heater in WH, no heater in WH for D5D
        /// </summary>
        MEANDERHEATER
    };

    /// <summary>
    /// The LINX addresses.
    /// </summary>
    public enum LINAddresses
    {                                            
        /// <summary>
        /// The LIN bus address of the DHGB.
        /// </summary>
        [LIN(SerialPortTypes.ControlRbc)]
        DHGB = 2,

        /// <summary>
        /// The LIN bus address of the wash head.
        /// </summary>
        [LIN(SerialPortTypes.ControlRbc)]
        WHead = 14,

        /// <summary>
        /// The LIN bus address of the shear valve.
        /// </summary>
        [LIN(SerialPortTypes.ControlRbc)]
        ShearValve = 3,

        /// <summary>
        /// The LIN bus address of the pressure sensor.
        /// </summary>
        [LIN(SerialPortTypes.ControlRbc)]
        PressureSensor = 19,

        /// <summary>
        /// The LIN bus address of Injector_MI.
        /// </summary>
        [LIN(SerialPortTypes.ControlRbc)]
        Injector_MI = 20,

        /// <summary>
        /// The LIN bus address of Injector_FI.
        /// </summary>
        [ReagentConsumption(0, ReagentContainerTypes.Diluent, 1)]
        [ReagentConsumption(1, ReagentContainerTypes.Diluent, 0)]
        [ReagentConsumption(2, ReagentContainerTypes.Diluent, 1)]
        [ReagentConsumption(3, ReagentContainerTypes.Diluent, 0)]
        [LIN(SerialPortTypes.ControlRbc)]
        Injector_FI = 21,

        /// <summary>
        /// The LIN bus address of Injector_BI.
        /// </summary>
        [ReagentConsumption(0, ReagentContainerTypes.Diluent, 1)]
        [ReagentConsumption(1, ReagentContainerTypes.Diluent, 0)]
        [ReagentConsumption(2, ReagentContainerTypes.Diluent, 1)]
        [ReagentConsumption(3, ReagentContainerTypes.Diluent, 0)]
        [LIN(SerialPortTypes.ControlRbc)]
        Injector_BI = 22,
      
        /// <summary>
        /// The LIN bus address of Injector_SY.
        /// </summary>
        [ReagentConsumption(0, ReagentContainerTypes.Lyse, 1)]
        [ReagentConsumption(1, ReagentContainerTypes.Lyse, 0)]
        [ReagentConsumption(2, ReagentContainerTypes.Lyse, 0)]
        [ReagentConsumption(3, ReagentContainerTypes.Lyse, 0)]
        [LIN(SerialPortTypes.ControlRbc)]
        Injector_SI = 24,
        
        /// <summary>
        /// The LIN bus address of Injector_LI.
        /// </summary>
        [ReagentConsumption(0, ReagentContainerTypes.Cleaner, 1)]
        [ReagentConsumption(1, ReagentContainerTypes.Cleaner, 0)]
        [ReagentConsumption(2, ReagentContainerTypes.Cleaner, 1)]
        [ReagentConsumption(3, ReagentContainerTypes.Cleaner, 0)]
        [LIN(SerialPortTypes.ControlRbc)]
        Injector_LI = 25,

        /// <summary>
        /// The LIN bus address of Injector_RI.
        /// </summary>
        [ReagentConsumption(0, ReagentContainerTypes.Diluent, 1)]
        [ReagentConsumption(1, ReagentContainerTypes.Diluent, 0)]
        [ReagentConsumption(2, ReagentContainerTypes.Diluent, 1)]
        [ReagentConsumption(3, ReagentContainerTypes.Diluent, 0)]
        [LIN(SerialPortTypes.ControlRbc)]
        Injector_RI = 26,

        /// <summary>
        /// The LIN bus address of Injector_MIX.
        /// </summary>
        [LIN(SerialPortTypes.ControlRbc)]
        Injector_MIX = 29,

        /// <summary>
        /// The LIN bus address of the heater.
        /// </summary>
        [LIN(SerialPortTypes.ControlRbc)]
        Heater = 18,

        /// <summary>
        /// The LIN bus address of the SOURCE LED.
        /// </summary>
        [LIN(SerialPortTypes.ControlRbc)]
        SOURCE = 16,

        /// <summary>
        /// The LIN bus address of the StartButton LED.
        /// </summary>
        [LIN(SerialPortTypes.ControlRbc)]
        StartButton = 17,

        // The LIN nodes of other versions that Fluidics addresses. Their bus addresses and ports
        // are not in the repository: each takes a number above the declared addresses that
        // collides with none, and no LIN attribute.

        /// <summary>
        /// The LIN bus address of the pneumatics node that holds the heater and the temperature sensor (Fluidics.Heater).
        /// </summary>
        PNEU = 30,
        /// <summary>
        /// The LIN bus address of the right LED node and the HGB green reader (Fluidics.Leds).
        /// </summary>
        Charon = 31,
        /// <summary>
        /// The LIN bus address of the left LED node (Fluidics.Leds).
        /// </summary>
        LightStars = 32,
        /// <summary>
        /// The LIN bus address of the node of the pressures, the start button, the motor status and the shutdown (Fluidics.MachineId).
        /// </summary>
        NL1 = 33,
        /// <summary>
        /// The LIN bus address of the second pressure node and the pulse valve (Fluidics.MachineId).
        /// </summary>
        NL2 = 34,
        /// <summary>
        /// The LIN bus address of the node whose machine ID is 50 bytes long (Fluidics.MachineId).
        /// </summary>
        LIN1 = 35,
        /// <summary>
        /// The LIN bus address of the first pneumatic control board: wash-head, probe and prism optos (Fluidics.HardwareTests).
        /// </summary>
        PneumaticControlBoard1 = 36,
        /// <summary>
        /// The LIN bus address of the second pneumatic control board: hole block (Fluidics.HardwareTests).
        /// </summary>
        PneumaticControlBoard2 = 37,
        /// <summary>
        /// The LIN bus address of the chassis core board (Fluidics.HardwareTests).
        /// </summary>
        ChassisCoreBoard = 38,
        /// <summary>
        /// The LIN bus address of the sample detect head (Fluidics.HardwareTests).
        /// </summary>
        SampleDetectHead = 39,
        /// <summary>
        /// The LIN bus address of the sample injector (Fluidics.HardwareTests).
        /// </summary>
        SampleInjector = 40,
        /// <summary>
        /// The LIN bus address of the magnet locator and its temperature (Fluidics.OptoStatus).
        /// </summary>
        MagLocator = 41,
        /// <summary>
        /// The LIN bus address of the pump, whose encoder Fluidics.OptoStatus reads.
        /// </summary>
        FluidicsPump = 42,
        /// <summary>
        /// The LIN bus address of valve controller 1 (Fluidics.ServicePrograms).
        /// </summary>
        LIN_ADDRESS_VALVE_UC_1 = 43,
        /// <summary>
        /// The LIN bus address of valve controller 2 (Fluidics.ServicePrograms).
        /// </summary>
        LIN_ADDRESS_VALVE_UC_2 = 44,
        /// <summary>
        /// The LIN bus address of valve controller 3 (Fluidics.ServicePrograms).
        /// </summary>
        LIN_ADDRESS_VALVE_UC_3 = 45,
        /// <summary>
        /// The LIN bus address of valve controller 4 (Fluidics.ServicePrograms).
        /// </summary>
        LIN_ADDRESS_VALVE_UC_4 = 46,
        /// <summary>
        /// The LIN bus address of valve controller 5 (Fluidics.ServicePrograms).
        /// </summary>
        LIN_ADDRESS_VALVE_UC_5 = 47,
        /// <summary>
        /// The LIN bus address of valve controller 6 (Fluidics.ServicePrograms).
        /// </summary>
        LIN_ADDRESS_VALVE_UC_6 = 48,
        /// <summary>
        /// The LIN bus address of valve controller 7 (Fluidics.ServicePrograms).
        /// </summary>
        LIN_ADDRESS_VALVE_UC_7 = 49,
        /// <summary>
        /// The LIN bus address of valve controller 8 (Fluidics.ServicePrograms).
        /// </summary>
        LIN_ADDRESS_VALVE_UC_8 = 50,
        /// <summary>
        /// The LIN bus address of valve controller 9 (Fluidics.ServicePrograms).
        /// </summary>
        LIN_ADDRESS_VALVE_UC_9 = 51,
        /// <summary>
        /// The LIN bus address of the IM node (Fluidics.HydraTables).
        /// </summary>
        IM = 52,
        /// <summary>
        /// The LIN bus address of the IM1 node (Fluidics.HydraTables).
        /// </summary>
        IM1 = 53,
        /// <summary>
        /// The LIN bus address of the IM2 node (Fluidics.HydraTables).
        /// </summary>
        IM2 = 54,
        /// <summary>
        /// The LIN bus address of the WBC node (Fluidics.HydraTables).
        /// </summary>
        WBC = 55,
        /// <summary>
        /// The LIN bus address of the WBC1 node (Fluidics.HydraTables).
        /// </summary>
        WBC1 = 56,
        /// <summary>
        /// The LIN bus address of the WBC2 node (Fluidics.HydraTables).
        /// </summary>
        WBC2 = 57,

        // The modules whose machine IDs Management.GetMachineID lists (rows B50, Z10 ... Z41). Their
        // bus addresses and ports are not in the repository: they take the next implicit numbers
        // and no LIN attribute.

        /// <summary>
        /// The LIN bus address of module B50 (Management.GetMachineID).
        /// </summary>
        ETHB50,

        /// <summary>
        /// The LIN bus address of module Z10 (Management.GetMachineID).
        /// </summary>
        ETHZ10,

        /// <summary>
        /// The LIN bus address of module Z11 (Management.GetMachineID).
        /// </summary>
        ETHZ11,

        /// <summary>
        /// The LIN bus address of module Z20 (Management.GetMachineID).
        /// </summary>
        ETHZ20,

        /// <summary>
        /// The LIN bus address of module Z30 (Management.GetMachineID).
        /// </summary>
        ETHZ30,

        /// <summary>
        /// The LIN bus address of module Z31 (Management.GetMachineID).
        /// </summary>
        ETHZ31,

        /// <summary>
        /// The LIN bus address of module Z40 (Management.GetMachineID).
        /// </summary>
        ETHZ40,

        /// <summary>
        /// The LIN bus address of module Z41 (Management.GetMachineID).
        /// </summary>
        ETHZ41
    }

    /// <summary>
    /// Optic sensors
    /// </summary>
    public enum Optos
    {
        /// <summary>
        /// WH_A
        /// </summary>
        WH_A = 3585,

        /// <summary>
        /// WH_B
        /// </summary>
        WH_B = 3586,

        /// <summary>
        /// WH_C
        /// </summary>
        WH_C = 3588,

        /// <summary>
        /// WH_D
        /// </summary>
        WH_D = 3592,

        /// <summary>
        /// SV_K
        /// </summary>
        SV_K = 772,

        /// <summary>
        /// MI_C
        /// </summary>
        MI_C = 5124,

        /// <summary>
        /// MI_D
        /// </summary>
        MI_D = 5128,

        /// <summary>
        /// FI_C
        /// </summary>
        FI_C = 5380,

        /// <summary>
        /// FI_D
        /// </summary>
        FI_D = 5384,
       
        /// <summary>
        /// BI_C
        /// </summary>
        BI_C = 5636,

        /// <summary>
        /// BI_D
        /// </summary>
        BI_D = 5640,

        /// <summary>
        /// SI_C
        /// </summary>
        SI_C = 6148,

        /// <summary>
        /// SI_D
        /// </summary>
        SI_D = 6152,
        
        /// <summary>
        /// LI_C
        /// </summary>
        LI_C = 6404,

        /// <summary>
        /// LI_D
        /// </summary>
        LI_D = 6408,

        /// <summary>
        /// RI_C
        /// </summary>
        RI_C = 6660,

        /// <summary>
        /// RI_D
        /// </summary>
        RI_D = 6664,

        /// <summary>
        /// FI_R
        /// </summary>
        FI_R = 5378,

        /// <summary>
        /// BI_R
        /// </summary>
        BI_R = 5634,

        /// <summary>
        /// SI_R
        /// </summary>
        SI_R = 6146,
        
        /// <summary>
        /// LI_R
        /// </summary>
        LI_R = 6402,

        /// <summary>
        /// RI_R
        /// </summary>
        RI_R = 6658
    }

    /// <summary>
    /// LED colors
    /// </summary>
    public enum LEDColors
    {
        /// <summary>
        /// LED is off
        /// </summary>
        Dark,

        /// <summary>
        /// LED is green
        /// </summary>
        Green,

        /// <summary>
        /// LED is yellow
        /// </summary>
        Yellow,

        /// <summary>
        /// LED is red
        /// </summary>
        Red,

        /// <summary>
        /// LED is purple
        /// </summary>
        Purple,

        /// <summary>
        /// LED is blue
        /// </summary>
        Blue,

        /// <summary>
        /// LED is orange
        /// </summary>
        Orange,

        /// <summary>
        /// White at full strength, of another version's self-test (004 MainPage.Selftest); its number is
        /// not in the repository.
        /// </summary>
        While100
    }

    /// <summary>
    /// Led position in D-Cent
    /// </summary>
    public enum LEDPositions
    {
        /// <summary>
        /// Position "SOURCE"
        /// </summary>
        SOURCE,

        /// <summary>
        /// Position "STARTBUTTON"
        /// </summary>
        STARTBUTTON,

        // The LED positions of other versions that Fluidics sets. Their numbers are not in the
        // repository; they take the next implicit ones.

        /// <summary>
        /// The left LED, driven at LINAddresses.LightStars (Fluidics.Leds).
        /// </summary>
        Left,

        /// <summary>
        /// The LED whose colour Fluidics keeps in ledColor (DoSetLED).
        /// </summary>
        NODE_CENTER,

        /// <summary>
        /// The LED whose colour Fluidics keeps in ledColor2 (DoSetLED).
        /// </summary>
        CAPPING_TARGET,

        /// <summary>
        /// The white LED of another version's self-test (004 MainPage.Selftest, the dark-current step);
        /// its number is not in the repository.
        /// </summary>
        Ledweiss
    }

    /// <summary>
    /// PrimeDrain modes
    /// </summary>
    public enum PrimeDrainModes
    {
        /// <summary>
        /// Prime diluent mode
        /// </summary>
        [Phase(Order = 2, Header = Strings.Service_expl_second, Description = Strings.Main_prime_dil_expl)]
        [Phase(Order = 1, Header = Strings.Service_expl_first, Description = Strings.Main_prime_dil_during)]
        [Translate(Strings.Main_prime_dil)]
        Prime_Dil,

        /// <summary>
        /// Prime lyse mode
        /// </summary>
        [Phase(Order = 2, Header = Strings.Service_expl_second, Description = Strings.Main_prime_lyse_expl)]
        [Translate(Strings.Main_prime_lyse)]
        [Phase(Order = 1, Header = Strings.Service_expl_first, Description = Strings.Main_prime_lyse_during)]
        Prime_Lyse,

        /// <summary>
        /// Prime lyse2 mode
        /// </summary>
        [Phase(Order = 2, Header = Strings.Service_expl_second, Description = Strings.Main_prime_lyse_expl)]
        [Translate(Strings.Main_lyse_to_rbc_tube)]
        [Phase(Order = 1, Header = Strings.Service_expl_first, Description = Strings.Main_prime_lyse_during)]
        Prime_Lyse2,

        /// <summary>
        /// Prime Cleaner mode
        /// </summary>
        [Phase(Order = 2, Header = Strings.Service_expl_second, Description = Strings.Main_prime_cleaner_expl)]
        [Translate(Strings.Main_prime_cleaner)]
        [Phase(Order = 1, Header = Strings.Service_expl_first, Description = Strings.Main_prime_cleaner_during)]
        Prime_Cleaner,

        /// <summary>
        /// Prime All modes
        /// </summary>
        [Phase(Order = 2, Header = Strings.Service_expl_second, Description = Strings.Service_prime_all_expl)]
        [Translate(Strings.Service_prime_all)]
        [Phase(Order = 1, Header = Strings.Service_expl_first, Description = Strings.Main_prime_all_during)]
        Prime_All,

        /// <summary>
        /// Drain mode
        /// </summary>
        [Phase(Order = 1, Header = Strings.Service_expl_first, Description = Strings.Main_drain_during)]
        [Phase(Order = 2, Header = Strings.Service_expl_second, Description = Strings.Ref_drain_expl)]
        [Translate(Strings.Ref_drain)]
        Drain_Full,

        /// <summary>
        /// Mode that drains the fluid with the Drain program; a malfunction is logged and hinted (Management.PrimeDrainWizard).
        /// </summary>
        DrainFluid,

        /// <summary>
        /// Mode that flushes all chambers with the Drain program (Management.PrimeDrainWizard).
        /// </summary>
        FlushAllChambers,

        /// <summary>
        /// Mode that runs the PrimeReference program (Management.PrimeDrainWizard).
        /// </summary>
        PrimeReference,

        /// <summary>
        /// Mode that runs the PrimeApply program (Management.PrimeDrainWizard).
        /// </summary>
        PrimeApply,

        /// <summary>
        /// Mode that removes the waste with the RemoveWaste program (Management.PrimeDrainWizard).
        /// </summary>
        WasteRemoval,

        /// <summary>
        /// Mode that purges the system with the PurgeSystem program (Management.PrimeDrainWizard).
        /// </summary>
        PurgeSystem,
    };

    /// <summary>
    /// Defines if current sample is HGB level low or high
    /// </summary>
    public enum HYDRATpyes
    {
        /// <summary>
        /// No Measurement
        /// </summary>
        None,

        /// <summary>
        /// RBC (hydrat = low)
        /// </summary>
        RBC,

        /// <summary>
        /// HGB (hydrat = High)
        /// </summary>
        WBC,

        // The Hydra tables of other versions that Fluidics loads and runs by type. Their numbers
        // are not in the repository; they take the next implicit ones.

        /// <summary>
        /// The table of the primes, drains, stops and self-tests (Fluidics.ServicePrograms).
        /// </summary>
        FLUIDICS_TYPE,

        /// <summary>
        /// The table of the needle, path and bubble cleaning programs (Fluidics.Cleaning).
        /// </summary>
        MEASUREMENT,

        /// <summary>
        /// The table of the 5-part measurements (Fluidics.RunMeasurement).
        /// </summary>
        H3,

        /// <summary>
        /// The table run on the MAIN port (Fluidics.HydraTables).
        /// </summary>
        Hydra10green,

        /// <summary>
        /// The table run on the WBC port (Fluidics.HydraTables).
        /// </summary>
        Hydra16green,

        /// <summary>
        /// The service table (Fluidics.HydraHelpers).
        /// </summary>
        Service,

        /// <summary>
        /// The table whose milestones are read on port Option3 (Fluidics.GetMilestone).
        /// </summary>
        Right,

        /// <summary>
        /// The check copy of the RBC (sample) table that Supervision compares with the loaded one;
        /// ReadHydraXml does not use the type.
        /// </summary>
        CheckAspirate,

        /// <summary>
        /// The check copy of the WBC (wash) table that Supervision compares with the loaded one;
        /// ReadHydraXml does not use the type.
        /// </summary>
        CheckDispense
    };

    /// <summary>
    /// All valves
    /// </summary>
    public enum Valves
    {
        // SV
        /// <summary>
        /// Valve P
        /// </summary>
        P = 3585,
        
        /// <summary>
        /// Valve E
        /// </summary>
        E = 7425,
        
        /// <summary>
        /// Valve S
        /// </summary>
        S = 7426,
        
        /// <summary>
        /// Valve Y
        /// </summary>
        Y = 513,

        // mix
        Q = 5121,
        /// <summary>
        /// T is the second valve of the mix pair and sits one above Q; the two values are only used
        /// as they stand, so keep each pair's numbers together when editing.
        /// </summary>
        T = 5122,
        
        // rbc dil
        R = 6657,
        /// <summary>
        /// C has the same numeric value as Optos.RI_R (6658), so a cast between Valves and Optos
        /// would map one onto the other; keep the two in step if either changes.
        /// </summary>
        C = 6658,
        
        // HGBDil
        B = 5633,
        /// <summary>
        /// A has the same numeric value as Optos.BI_R (5634); like the other pairs it is exactly
        /// one above its partner B.
        /// </summary>
        A = 5634,

        // FIllInjector
        F = 5377,
        /// <summary>
        /// K has the same numeric value as Optos.FI_R (5378), one above its partner F.
        /// </summary>
        K = 5378,

        // bl dil
        L = 6401,
        /// <summary>
        /// H has the same numeric value as Optos.LI_R (6402), one above its partner L.
        /// </summary>
        H = 6402,

        // lyse
        N = 6145,
        I = 6146,

        // diluent
        J = 4865,
        /// <summary>
        /// Z is one above its partner J, following the same pairing rule as the other valve pairs.
        /// </summary>
        Z = 4866,

        // measOut
        M = 770,

        // The valves of another version that the laser DC tests close. Their codes are not in the
        // repository; they take the next implicit ones, which DoSetValves reads as node 3 with the
        // masks 0x03 and 0x04.

        /// <summary>
        /// The WBC differential block valve (Fluidics.HardwareTests).
        /// </summary>
        Wbcdiff,

        /// <summary>
        /// The WBC differential ratio valve (Fluidics.HardwareTests).
        /// </summary>
        WbcdiffRtc,

        /// <summary>
        /// The laser valve of another version's self-test (004 MainPage.Selftest, laser on and off); its
        /// code is not in the repository.
        /// </summary>
        Valve1
    };

    /// <summary>
    /// The D-Cent return values of commands.
    /// </summary>
    public enum PneuErrorCodes
    {
        /// <summary>
        /// The unknown.
        /// </summary>
        Unknown,

        /// <summary>
        /// The ok.
        /// </summary>
        OK,

        /// <summary>
        /// The common table.
        /// </summary>
        CommonTable,

        /// <summary>
        /// The common table line.
        /// </summary>
        CommonTableLine,

        /// <summary>
        /// The argument.
        /// </summary>
        Argument,

        /// <summary>
        /// The d cent answer error.
        /// </summary>
        DCentAnswerError,

        /// <summary>
        /// The d cent answer unknown.
        /// </summary>
        DCentAnswerUnknown,

        /// <summary>
        /// The d cent data error.
        /// </summary>
        DCentDataError,

        /// <summary>
        /// The measurement.
        /// </summary>
        Measurement,

        /// <summary>
        /// The process in progress.
        /// </summary>
        ProcessInProgress,

        /// <summary>
        /// The program line.
        /// </summary>
        ProgramLine,

        /// <summary>
        /// The program.
        /// </summary>
        Program,

        /// <summary>
        /// The execute program.
        /// </summary>
        ExecuteProgram,

        /// <summary>
        /// The status.
        /// </summary>
        Status,

        /// <summary>
        /// The d cent.
        /// </summary>
        DCent,

        /// <summary>
        /// The read raw data.
        /// </summary>
        ReadRawData,

        /// <summary>
        /// The set led.
        /// </summary>
        SetLED,

        /// <summary>
        /// The show sampling tip.
        /// </summary>
        ShowSamplingTip,

        /// <summary>
        /// The hide sampling tip.
        /// </summary>
        HideSamplingTip,

        /// <summary>
        /// The start program.
        /// </summary>
        StartProgram,

        /// <summary>
        /// The initialize.
        /// </summary>
        Initialize,

        /// <summary>
        /// The lin.
        /// </summary>
        LIN,

        /// <summary>
        /// The clean.
        /// </summary>
        Clean,

        /// <summary>
        /// The prime drain.
        /// </summary>
        PrimeDrain,

        /// <summary>
        /// The pierce.
        /// </summary>
        Pierce,

        /// <summary>
        /// The full stop.
        /// </summary>
        FullStop,

        /// <summary>
        /// The data.
        /// </summary>
        Data,

        /// <summary>
        /// The test sv.
        /// </summary>
        TestSV,
        
        /// <summary>
        /// The test SV position.
        /// </summary>
        TestSVPos,

        /// <summary>
        /// The calibrate reagent sensor.
        /// </summary>
        CalibReagSensor,

        /// <summary>
        /// The read reagent sensor value.
        /// </summary>
        ReadReagSensor,

        /// <summary>
        /// The write reagent sensor value.
        /// </summary>
        WriteReagSensor,

        /// <summary>
        /// The set valve.
        /// </summary>
        SetValve,

        /// <summary>
        /// The test ni.
        /// </summary>
        TestNI,

        /// <summary>
        /// The test ki.
        /// </summary>
        TestKI,

        /// <summary>
        /// The get valves.
        /// </summary>
        GetValves,

        /// <summary>
        /// The abort.
        /// </summary>
        Abort,

        /// <summary>
        /// The get version.
        /// </summary>
        GetVersion,

        /// <summary>
        /// The opto status.
        /// </summary>
        OptoStatus,

        /// <summary>
        /// The table flash.
        /// </summary>
        TableFlash,

        /// <summary>
        /// The program flash.
        /// </summary>
        ProgramFlash,

        /// <summary>
        /// The eject.
        /// </summary>
        EjectTube,

        /// <summary>
        /// The sampling tip wash.
        /// </summary>
        SamplingTipWash,

        /// <summary>
        /// The test pump.
        /// </summary>
        TestPump,

        /// <summary>
        /// The SV rinse.
        /// </summary>
        SVRinse,

        /// <summary>
        /// The SV durability.
        /// </summary>
        SVDurability,

        /// <summary>
        /// The test opto.
        /// </summary>
        TestOpto,

        /// <summary>
        /// The histogram.
        /// </summary>
        Histogram,

        /// <summary>
        /// The probe voltages.
        /// </summary>
        ProbeVoltages,

        /// <summary>
        /// The machine id.
        /// </summary>
        MachineID,

        /// <summary>
        /// The measurement info.
        /// </summary>
        MeasurementInfo,

        /// <summary>
        /// The test SV move.
        /// </summary>
        TestSVMove,

        /// <summary>
        /// The pump.
        /// </summary>
        Pump,

        /// <summary>
        /// The test KI opto.
        /// </summary>
        TestKIOpto,

        /// <summary>
        /// The selftest.
        /// </summary>
        Selftest,

        /// <summary>
        /// The test NI opto.
        /// </summary>
        TestNIOpto,

        /// <summary>
        /// The test SR.
        /// </summary>
        TestSR,

        /// <summary>
        /// The test reagent opto.
        /// </summary>
        TestReagentOpto,

        /// <summary>
        /// The test HGB.
        /// </summary>
        TestHGB,

        /// <summary>
        /// The test valve.
        /// </summary>
        TestValve,

        /// <summary>
        /// The custom program.
        /// </summary>
        CustomProgram,

        /// <summary>
        /// The read temp.
        /// </summary>
        ReadTemp,

        /// <summary>
        /// The write temp ref.
        /// </summary>
        WriteTempRef,

        /// <summary>
        /// The read temp ref.
        /// </summary>
        ReadTempRef,

        /// <summary>
        /// The premix.
        /// </summary>
        Premix,

        /// <summary>
        /// The test injector.
        /// </summary>
        TestInjector,

        /// <summary>
        /// The start wbc program.
        /// </summary>
        StartWBCProgram,

        /// <summary>
        /// The get opt amp.
        /// </summary>
        GetOptAmp,

        /// <summary>
        /// The set opt amp.
        /// </summary>
        SetOptAmp,

        /// <summary>
        /// The test heater.
        /// </summary>
        TestHeater,

        /// <summary>
        /// The write temp.
        /// </summary>
        WriteTemp,

        /// <summary>
        /// The missing data.
        /// </summary>
        MissingData,

        /// <summary>
        /// The load hydra file.
        /// </summary>
        LoadHydraFile,

        /// <summary>
        /// The read hydra file.
        /// </summary>
        ReadHydraFile,

        /// <summary>
        /// The is wbc table actual.
        /// </summary>
        IsWBCTableActual,

        /// <summary>
        /// The set context.
        /// </summary>
        SetContext,

        /// <summary>
        /// The get register.
        /// </summary>
        GetRegister,

        /// <summary>
        /// The fill injector.
        /// </summary>
        FillInjector,

        /// <summary>
        /// The get lock state.
        /// </summary>
        GetLockState,

        /// <summary>
        /// The test Pressure sensor.
        /// </summary>
        TestPrSensor,

        /// <summary>
        /// The SV recovery.
        /// </summary>
        SVRecovery,

        /// <summary>
        /// The prime lyse.
        /// </summary>
        PrimeLyse,

        /// <summary>
        /// The prime diluent.
        /// </summary>
        PrimeDiluent,

        /// <summary>
        /// The get imp amp.
        /// </summary>
        GetImpAmp,

        /// <summary>
        /// The set imp amp.
        /// </summary>
        SetImpAmp,

        /// <summary>
        /// The wash needle.
        /// </summary>
        WashNeedle,

        /// <summary>
        /// The clean WBC path bubbles.
        /// </summary>
        CleanWBCPathBubbles,

        /// <summary>
        /// The clean RBC path.
        /// </summary>
        CleanRBCPath,

        /// <summary>
        /// The clean WBC path.
        /// </summary>
        CleanWBCPath,

        /// <summary>
        /// The prime cleaner.
        /// </summary>
        PrimeCleaner,

        /// <summary>
        /// The wh adjust.
        /// </summary>
        WashHeadAdjust,

        /// <summary>
        /// The lock state.
        /// </summary>
        LockState,

        /// <summary>
        /// The opt amp.
        /// </summary>
        OptAmp,

        /// <summary>
        /// The imp amp.
        /// </summary>
        ImpAmp,

        /// <summary>
        /// The shipment wash.
        /// </summary>
        ShipmentWash,

        /// <summary>
        /// The drain full.
        /// </summary>
        DrainFull,

        /// <summary>
        /// The prime lyse2.
        /// </summary>
        PrimeLyse2,

        /// <summary>
        /// The prep meas.
        /// </summary>
        PrepMeas,

        /// <summary>
        /// The unknown heater.
        /// </summary>
        UnknownHeater,

        /// <summary>
        /// The write meander temp.
        /// </summary>
        WriteMeanderTemp,

        /// <summary>
        /// The heater type.
        /// </summary>
        HeaterType,

        /// <summary>
        /// The injector calibration.
        /// </summary>
        InjectorCalibration,

        /// <summary>
        /// These members take implicit values from their position, so inserting or reordering an
        /// entry above them shifts every later code; append new codes at the end instead.
        /// </summary>
        CleanNeedle,
        /// <summary>
        /// Meander-related codes are grouped here; their values depend on the members listed before
        /// them.
        /// </summary>
        MeanderProtection,
        /// <summary>
        /// Numeric value follows MeanderProtection by one.
        /// </summary>
        MeanderTemp,
        /// <summary>
        /// Numeric value follows MeanderTemp by one.
        /// </summary>
        MeanderHSTemp,
        /// <summary>
        /// Numeric value follows MeanderHSTemp by one, and PressureControl after it is one higher
        /// again.
        /// </summary>
        MeanderINTemp,

        /// <summary>
        /// The pressure control.
        /// </summary>
        PressureControl,

        /// <summary>
        /// The test laser DC in WBC.
        /// </summary>
        TestLaserDC,

        /// <summary>
        /// The set amp i/o value.
        /// </summary>
        SetAmpIO,

        /// <summary>
        /// The read RBC acquisition fifo characteristics.
        /// </summary>
        RBCFunction,

        /// <summary>
        /// The read laser DC value.
        /// </summary>
        ReadLaserDC
    }

    /// <summary>
    /// Machine ID types
    /// </summary>
    public enum MachineIDTypes
    {
        /// <summary>
        /// RBC board
        /// </summary>
        D5ACQRBC,

        /// <summary>
        /// WBC board
        /// </summary>
        D5ACQWBC,

        /// <summary>
        /// The main board, whose ID Management.GetMachineID shows as "Mcb ID" and stores in the
        /// D5MCBID setting. DoGetMachineIDFromD5ACQ reads no port for it, so its read fails.
        /// </summary>
        MachineID
    }

    /// <summary>
    /// Reagent sensors
    /// </summary>
    public enum ReagentSensors
    {
        /// <summary>
        /// NI sensor
        /// </summary>
        Ni,

        /// <summary>
        /// KI sensor
        /// </summary>
        Ki,

        /// <summary>
        /// Lyse sensor
        /// </summary>
        Lyse
    }

    /// <summary>
    /// Different maintenance modes
    /// </summary>
    public enum MaintenanceOtherModes
    {
        /// <summary>
        /// Enter the preparing for shipment mode and start the needle cleaning process
        /// </summary>
        [Phase(Order = 3, Header = Strings.Service_expl_third, Description = Strings.Service_prep_for_ship_expl_b)]
        [Phase(Order = 2, Header = Strings.Service_expl_second, Description = Strings.Service_prep_for_ship_expl_a)]
        [Phase(Order = 1, Header = Strings.Service_expl_first, Description = Strings.Warning_innermsg_userleave)]
        [Translate(Strings.Service_prep_for_ship)]
        [Phase(Order = 4, Header = Strings.For_user, Description = Strings.Service_click_startup_cancel)]
        PreparingForShipment,

        /// <summary>
        /// Enter the prepare for shutdown mode.
        /// </summary>
        [Phase(Order = 1, Header = Strings.Service_expl_first, Description = Strings.Service_shutdown_expl1)]
        [Phase(Order = 2, Header = Strings.Service_expl_second, Description = Strings.Service_load_rinse_syringe)]
        [Translate(Strings.Service_shutdown_expl2)]
        Shutdown,

        /// <summary>
        /// Maintenance mode run phase by phase on the battery (Management.BatteryFileWizard).
        /// </summary>
        BATTERY,

        /// <summary>
        /// Maintenance mode run phase by phase with a multi-phase count (Management.BatteryFileWizard).
        /// </summary>
        FILE,
    };
}
