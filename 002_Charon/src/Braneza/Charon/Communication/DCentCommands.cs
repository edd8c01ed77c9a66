using Charon;

namespace Braneza.Charon.Communication
{
    /// <summary>
    /// Command codes sent to a counting board; each FileToken argument is the size tied to that
    /// command's reply, with 0 for commands that carry none.
    /// </summary>
    public enum DCentCommands
    {
        /// <summary>
        /// NONE and VERSION share code 86, so converting 86 back to this enum cannot tell them
        /// apart; look them up by name, not by value.
        /// </summary>
        [FileToken(2)]
        DCENT_NONE = 86,
        [FileToken(10)]
        DCENT_STATUS = 83,
        [FileToken(0)]
        DCENT_PROGRAM = 80,
        [FileToken(4)]
        DCENT_READPROGRAM = 82,
        [FileToken(0)]
        DCENT_TABLE = 84,
        [FileToken(16)]
        DCENT_READTABLE = 87,
        [FileToken(0)]
        DCENT_EXECUTE = 69,
        /// <summary>
        /// The largest reply here, 2048, for histogram data.
        /// </summary>
        [FileToken(2048)]
        DCENT_HISTOGRAM = 72,
        [FileToken(6)]
        DCENT_LIN = 76,
        [FileToken(2)]
        DCENT_VERSION = 86,
        [FileToken(0)]
        DCENT_MEASUREMENT = 77,
        [FileToken(0)]
        DCENT_SETMEASUREMENT = 78,
        [FileToken(0)]
        DCENT_STARTMEASUREMENT = 109,
        [FileToken(0)]
        DCENT_AMPIO = 65,
        [FileToken(0)]
        DCENT_STOP = 81,
        [FileToken(0)]
        DCENT_ABORT = 66,
        [FileToken(2)]
        DCENT_GETADVALUE = 89,
        [FileToken(0)]
        DCENT_SETFLASH = 70,
        [FileToken(32)]
        DCENT_GETFLASH = 71,
        /// <summary>
        /// Probe voltage readout, 1536, the second largest reply size.
        /// </summary>
        [FileToken(1536)]
        DCENT_GETPROBEV = 73,
        [FileToken(32)]
        DCENT_GETDATA = 68,
        [FileToken(0)]
        DCENT_PROGRAMBIG = 112,
        [FileToken(0)]
        DCENT_TABLEBIG = 116,
        [FileToken(0)]
        DCENT_TABLEFLASH = 102,
        [FileToken(0)]
        DCENT_PROGRAMFLASH = 103,
        [FileToken(48)]
        DCENT_READTABLEBIG = 119,
        [FileToken(16)]
        DCENT_READMEASINFO = 120,
        [FileToken(26)]
        DCENT_READOPTAMP = 98,
        [FileToken(26)]
        DCENT_WRITEOPTAMP = 97,
        [FileToken(2)]
        DCENT_READOPTAMPRAM = 100,
        [FileToken(2)]
        DCENT_WRITEOPTAMPRAM = 99,
        [FileToken(0)]
        DCENT_SETCONTEXT = 115,
        /// <summary>
        /// The only code below the letter range the other commands use.
        /// </summary>
        [FileToken(4)]
        DCENT_GETREGISTER = 58,
        /// <summary>
        /// The link probe and the identification request of DCent's start (answered OK or KO; the
        /// identification with at least 26 bytes), the pressure write, and the production table
        /// of the WBC manual mode (Fluidics). Their codes are not in the repository: they take the
        /// numbers after GETREGISTER.
        /// </summary>
        [FileToken(0)]
        DCENT_CMD_IP,
        [FileToken(26)]
        DCENT_CMD_ID,
        [FileToken(0)]
        DCENT_CMD_WRITE_PRESSURE,
        [FileToken(0)]
        DCenterManualModeProductionTable,
    }
}
