using System;

namespace Braneza.Charon.Pneumatics
{
    /// <summary>
    /// Request codes of the LIN nodes' own protocol (LED, opto and status requests); Exit is the
    /// filler code of the unused data bytes. Their values are not in this build and are not
    /// guessed, so a read throws.
    /// </summary>
    internal static class DCentRequests
    {
        internal static byte Exit
        {
            get { throw HiddenConstants.Missing("DCentRequests.Exit"); }
        }

        internal static byte GTOSTA
        {
            get { throw HiddenConstants.Missing("DCentRequests.GTOSTA"); }
        }

        internal static byte GTSADT
        {
            get { throw HiddenConstants.Missing("DCentRequests.GTSADT"); }
        }

        internal static byte GTSASA
        {
            get { throw HiddenConstants.Missing("DCentRequests.GTSASA"); }
        }

        internal static byte RSPINI
        {
            get { throw HiddenConstants.Missing("DCentRequests.RSPINI"); }
        }

        internal static byte STOLED
        {
            get { throw HiddenConstants.Missing("DCentRequests.STOLED"); }
        }
    }

    /// <summary>
    /// Frame identifiers of the pneumatics LIN nodes (pressure reads, machine ID read/write,
    /// shutdown) and the sequence numbers of the board programs. Their values are not in this build
    /// and are not guessed, so a read throws.
    /// </summary>
    internal static class FluidicsIDs
    {
        internal static byte D_read
        {
            get { throw HiddenConstants.Missing("FluidicsIDs.D_read"); }
        }

        internal static byte ID_read
        {
            get { throw HiddenConstants.Missing("FluidicsIDs.ID_read"); }
        }

        internal static byte ID_write
        {
            get { throw HiddenConstants.Missing("FluidicsIDs.ID_write"); }
        }

        internal static byte Initialize
        {
            get { throw HiddenConstants.Missing("FluidicsIDs.Initialize"); }
        }

        internal static byte Motor_Pulvalve
        {
            get { throw HiddenConstants.Missing("FluidicsIDs.Motor_Pulvalve"); }
        }

        internal static byte Shutdown
        {
            get { throw HiddenConstants.Missing("FluidicsIDs.Shutdown"); }
        }

        internal static byte WasteDischarge
        {
            get { throw HiddenConstants.Missing("FluidicsIDs.WasteDischarge"); }
        }

        internal static byte data_cont
        {
            get { throw HiddenConstants.Missing("FluidicsIDs.data_cont"); }
        }

        internal static byte hydra2_1
        {
            get { throw HiddenConstants.Missing("FluidicsIDs.hydra2_1"); }
        }

        internal static byte hydra2_2
        {
            get { throw HiddenConstants.Missing("FluidicsIDs.hydra2_2"); }
        }

        internal static byte hydra2_3
        {
            get { throw HiddenConstants.Missing("FluidicsIDs.hydra2_3"); }
        }

        internal static byte hydra2_4
        {
            get { throw HiddenConstants.Missing("FluidicsIDs.hydra2_4"); }
        }

        internal static byte hydra2_5
        {
            get { throw HiddenConstants.Missing("FluidicsIDs.hydra2_5"); }
        }

        internal static byte hydra2_6
        {
            get { throw HiddenConstants.Missing("FluidicsIDs.hydra2_6"); }
        }

        internal static byte hydra2_7
        {
            get { throw HiddenConstants.Missing("FluidicsIDs.hydra2_7"); }
        }
    }

    /// <summary>
    /// Command and flag bytes of the stepper-motor LIN nodes (wash head, injectors, pump, magnet
    /// locator). Their values are not in this build and are not guessed, so a read throws.
    /// </summary>
    internal static class PneuLINProtocol
    {
        internal static byte CCW_OPTO_SENSOR
        {
            get { throw HiddenConstants.Missing("PneuLINProtocol.CCW_OPTO_SENSOR"); }
        }

        internal static byte CHECK_MOTOR_OPTO
        {
            get { throw HiddenConstants.Missing("PneuLINProtocol.CHECK_MOTOR_OPTO"); }
        }

        internal static byte CMD_CCW
        {
            get { throw HiddenConstants.Missing("PneuLINProtocol.CMD_CCW"); }
        }

        internal static byte CMD_CW
        {
            get { throw HiddenConstants.Missing("PneuLINProtocol.CMD_CW"); }
        }

        internal static byte CMD_PLUSE_CCW
        {
            get { throw HiddenConstants.Missing("PneuLINProtocol.CMD_PLUSE_CCW"); }
        }

        internal static byte CMD_PLUSE_CW
        {
            get { throw HiddenConstants.Missing("PneuLINProtocol.CMD_PLUSE_CW"); }
        }

        internal static byte CMD_STEP_MOTOR
        {
            get { throw HiddenConstants.Missing("PneuLINProtocol.CMD_STEP_MOTOR"); }
        }

        internal static byte CW_OPTO_SENSOR
        {
            get { throw HiddenConstants.Missing("PneuLINProtocol.CW_OPTO_SENSOR"); }
        }

        internal static byte EXE_NEXT
        {
            get { throw HiddenConstants.Missing("PneuLINProtocol.EXE_NEXT"); }
        }

        internal static byte MicroCCW
        {
            get { throw HiddenConstants.Missing("PneuLINProtocol.MicroCCW"); }
        }

        internal static byte PN_RUN
        {
            get { throw HiddenConstants.Missing("PneuLINProtocol.PN_RUN"); }
        }

        internal static byte PN_STATUS_READ
        {
            get { throw HiddenConstants.Missing("PneuLINProtocol.PN_STATUS_READ"); }
        }

        internal static byte READ_ENCODER
        {
            get { throw HiddenConstants.Missing("PneuLINProtocol.READ_ENCODER"); }
        }

        internal static byte READ_MAG_LOCATOR_TEMPERATURE
        {
            get { throw HiddenConstants.Missing("PneuLINProtocol.READ_MAG_LOCATOR_TEMPERATURE"); }
        }

        internal static byte STEP_TOPOINT
        {
            get { throw HiddenConstants.Missing("PneuLINProtocol.STEP_TOPOINT"); }
        }

        internal static byte USE_ENCODER
        {
            get { throw HiddenConstants.Missing("PneuLINProtocol.USE_ENCODER"); }
        }
    }

    /// <summary>
    /// Command bytes that select the heater or the temperature sensor on the pneumatics node. Their
    /// values are not in this build and are not guessed, so a read throws.
    /// </summary>
    internal static class LinCanPneuIDs
    {
        internal static byte HEATER
        {
            get { throw HiddenConstants.Missing("LinCanPneuIDs.HEATER"); }
        }

        internal static byte TEMPERATURE
        {
            get { throw HiddenConstants.Missing("LinCanPneuIDs.TEMPERATURE"); }
        }
    }

    /// <summary>
    /// Read (GET) and write (SET) codes of a register frame. Their values are not in this build and
    /// are not guessed, so a read throws.
    /// </summary>
    internal static class LinCanCMDs
    {
        internal static byte GET
        {
            get { throw HiddenConstants.Missing("LinCanCMDs.GET"); }
        }

        internal static byte SET
        {
            get { throw HiddenConstants.Missing("LinCanCMDs.SET"); }
        }
    }

    /// <summary>
    /// Frame type codes of the pneumatics node; REG addresses a register. Their values are not in
    /// this build and are not guessed, so a read throws.
    /// </summary>
    internal static class LinCanTypes
    {
        internal static byte REG
        {
            get { throw HiddenConstants.Missing("LinCanTypes.REG"); }
        }
    }

    /// <summary>
    /// Register numbers of the heater. Their values are not in this build and are not guessed, so a
    /// read throws.
    /// </summary>
    internal static class HeaterRegisters
    {
        internal static byte ERR_TH0
        {
            get { throw HiddenConstants.Missing("HeaterRegisters.ERR_TH0"); }
        }

        internal static byte ERR_TH1
        {
            get { throw HiddenConstants.Missing("HeaterRegisters.ERR_TH1"); }
        }

        internal static byte ERR_TH2
        {
            get { throw HiddenConstants.Missing("HeaterRegisters.ERR_TH2"); }
        }

        internal static byte PGAIN
        {
            get { throw HiddenConstants.Missing("HeaterRegisters.PGAIN"); }
        }

        internal static byte PROB
        {
            get { throw HiddenConstants.Missing("HeaterRegisters.PROB"); }
        }

        internal static byte TREF
        {
            get { throw HiddenConstants.Missing("HeaterRegisters.TREF"); }
        }

        internal static byte TTYPE
        {
            get { throw HiddenConstants.Missing("HeaterRegisters.TTYPE"); }
        }
    }

    /// <summary>
    /// Register numbers of the temperature sensor (references and the reading). Their values are
    /// not in this build and are not guessed, so a read throws.
    /// </summary>
    internal static class TemperatureRegisters
    {
        internal static byte PRSB
        {
            get { throw HiddenConstants.Missing("TemperatureRegisters.PRSB"); }
        }

        internal static byte REF0
        {
            get { throw HiddenConstants.Missing("TemperatureRegisters.REF0"); }
        }

        internal static byte REF1
        {
            get { throw HiddenConstants.Missing("TemperatureRegisters.REF1"); }
        }
    }

    /// <summary>
    /// The start rows the primes, drains and stops pass to ExecuteProgramWithProgressControl. Their
    /// values are not in this build and are not guessed, so a read throws.
    /// </summary>
    internal static class PldChecksumTypes
    {
        internal static byte FLUIDICS_DRAIN_FULL
        {
            get { throw HiddenConstants.Missing("PldChecksumTypes.FLUIDICS_DRAIN_FULL"); }
        }

        internal static byte FLUIDICS_FULL_STOP
        {
            get { throw HiddenConstants.Missing("PldChecksumTypes.FLUIDICS_FULL_STOP"); }
        }

        internal static byte FLUIDICS_PNEUM_INIT
        {
            get { throw HiddenConstants.Missing("PldChecksumTypes.FLUIDICS_PNEUM_INIT"); }
        }

        internal static byte FLUIDICS_PRIME_DILUENT
        {
            get { throw HiddenConstants.Missing("PldChecksumTypes.FLUIDICS_PRIME_DILUENT"); }
        }

        internal static byte FLUIDICS_PRIME_LYSE
        {
            get { throw HiddenConstants.Missing("PldChecksumTypes.FLUIDICS_PRIME_LYSE"); }
        }

        internal static byte FLUIDICS_PRIME_LYSE_2
        {
            get { throw HiddenConstants.Missing("PldChecksumTypes.FLUIDICS_PRIME_LYSE_2"); }
        }

        internal static byte FLUIDICS_SELFTEST1
        {
            get { throw HiddenConstants.Missing("PldChecksumTypes.FLUIDICS_SELFTEST1"); }
        }

        internal static byte FLUIDICS_SHIPMENT_WASH
        {
            get { throw HiddenConstants.Missing("PldChecksumTypes.FLUIDICS_SHIPMENT_WASH"); }
        }
    }

    /// <summary>
    /// Command bytes of the valve nodes and of the board status. Their values are not in this build
    /// and are not guessed, so a read throws.
    /// </summary>
    internal static class ProtocolCommands
    {
        internal static byte STATUS
        {
            get { throw HiddenConstants.Missing("ProtocolCommands.STATUS"); }
        }

        internal static byte VALVE
        {
            get { throw HiddenConstants.Missing("ProtocolCommands.VALVE"); }
        }
    }

    /// <summary>
    /// The argument of the production-table command. Their values are not in this build and are not
    /// guessed, so a read throws.
    /// </summary>
    internal static class MadoguchiCommands
    {
        internal static byte ESPC_1
        {
            get { throw HiddenConstants.Missing("MadoguchiCommands.ESPC_1"); }
        }
    }

    /// <summary>
    /// The exit code a board program reports when it ended well. Their values are not in this build
    /// and are not guessed, so a read throws.
    /// </summary>
    internal static class PldExitCodes
    {
        internal static uint EXIT_CODE_OK
        {
            get { throw HiddenConstants.Missing("PldExitCodes.EXIT_CODE_OK"); }
        }
    }

    /// <summary>
    /// Board error codes; AddEditorTxErr is the transmission error pressure control ignores. Their
    /// values are not in this build and are not guessed, so a read throws.
    /// </summary>
    internal static class DCentErrorCodes
    {
        internal static uint AddEditorTxErr
        {
            get { throw HiddenConstants.Missing("DCentErrorCodes.AddEditorTxErr"); }
        }
    }

    /// <summary>
    /// The number of pressure bytes the pneumatics node reports, and how many bytes one pressure
    /// takes. Their values are not in this build and are not guessed, so a read throws.
    /// </summary>
    internal static class Constants_Charon
    {
        internal static int PressureNo
        {
            get { throw HiddenConstants.Missing("Constants_Charon.PressureNo"); }
        }

        internal static int hydra2PomsPressure2ByteNo
        {
            get { throw HiddenConstants.Missing("Constants_Charon.hydra2PomsPressure2ByteNo"); }
        }
    }

    /// <summary>
    /// Timings and pulse counts of the motor nodes, and the opto codes of the wash head. Their
    /// values are not in this build and are not guessed, so a read throws.
    /// </summary>
    internal static class PneuConst
    {
        internal static int RetryLockOpto
        {
            get { throw HiddenConstants.Missing("PneuConst.RetryLockOpto"); }
        }

        internal static byte DefaultPluse
        {
            get { throw HiddenConstants.Missing("PneuConst.DefaultPluse"); }
        }

        internal static int DefaultDelay
        {
            get { throw HiddenConstants.Missing("PneuConst.DefaultDelay"); }
        }

        internal static int WashHeadOpto_F
        {
            get { throw HiddenConstants.Missing("PneuConst.WashHeadOpto_F"); }
        }

        internal static int WashHeadOpto_M
        {
            get { throw HiddenConstants.Missing("PneuConst.WashHeadOpto_M"); }
        }

        internal static int WashHeadOpto_MIX
        {
            get { throw HiddenConstants.Missing("PneuConst.WashHeadOpto_MIX"); }
        }

        internal static int WashHeadOpto_SV
        {
            get { throw HiddenConstants.Missing("PneuConst.WashHeadOpto_SV"); }
        }

        internal static int WashHeadOpto_U
        {
            get { throw HiddenConstants.Missing("PneuConst.WashHeadOpto_U"); }
        }
    }

    /// <summary>
    /// The marker the ImpAmpGain setting holds while no gain was read from the board
    /// (FluidicsInParameter). Its value is not in this build and is not guessed, so a read throws.
    /// </summary>
    internal static class GainValue
    {
        internal static int NotInitialized
        {
            get { throw HiddenConstants.Missing("GainValue.NotInitialized"); }
        }
    }

    /// <summary>
    /// The milestone data that marks a program step that ended well (MilestoneEventArgs). Its
    /// value is not in this build and is not guessed, so a read throws.
    /// </summary>
    internal static class Protocol
    {
        internal static byte[] Success
        {
            get { throw HiddenConstants.Missing("Protocol.Success"); }
        }
    }

    /// <summary>
    /// The key of the standard setting that bounds the wash-head home move, in seconds
    /// (Fluidics.DoWashHeadAdjustStart). Its value is not in this build and is not guessed, so a
    /// read throws.
    /// </summary>
    internal static class StdConstants
    {
        internal static string TIMEOUT_PMHOME_MOV
        {
            get { throw HiddenConstants.Missing("StdConstants.TIMEOUT_PMHOME_MOV"); }
        }
    }

    /// <summary>
    /// Builds the exception a read of a hidden constant throws.
    /// </summary>
    internal static class HiddenConstants
    {
        internal static InvalidOperationException Missing(string name)
        {
            return new InvalidOperationException(name + " is a hidden value; it is not in this build.");
        }
    }
}
