namespace Braneza.Charon.Communication
{
    /// <summary>
    /// Each board has a separate control port and data port, one pair for RBC and one for WBC. None
    /// (0) is the default for an unassigned port.
    /// </summary>
    public enum SerialPortTypes
    {
        None = 0,
        ControlRbc = 1,
        ControlWbc = 2,
        DataRbc = 3,
        DataWbc = 4,
        /// <summary>
        /// Ports that Fluidics and 004 (M3, the battery table of HL7's results) name and no board of
        /// this version has; their numbers are not in the
        /// repository. A send to one of them finds no board.
        /// </summary>
        PreflowLED,
        CAN,
        FLUIDICS_LIQUID_COMM_PORT,
        MAIN,
        WbcNotch,
        RetScatter,
        Option3,
        Option4,
        A,
        M3,
    }
}
