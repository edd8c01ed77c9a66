using System;

namespace Braneza.Zenrilin.MainPanels
{
    /// <summary>
    /// End states of a prime/drain phase, as Management.SaveMenu reads them from the phase the
    /// wizard sends. The members are identifiers for the case labels there; their values are
    /// not in this build, so they take the implicit order.
    /// </summary>
    public enum MaintenanceEndStates
    {
        RequirementNotFulfilled,
        OperationIntegrityMalfunction,
        IntegrityNotFulfilled,
        Finished,
        ContainerMissing
    }

    /// <summary>
    /// The sub-modes of the prime/drain wizard that Management.SaveMenu adds to the phase. Their
    /// values are hidden and not in this build, so a read throws.
    /// </summary>
    internal static class PrimeDrainSubModes
    {
        internal static int Starting
        {
            get { throw new InvalidOperationException("PrimeDrainSubModes.Starting is a hidden value; it is not in this build."); }
        }

        internal static int Running
        {
            get { throw new InvalidOperationException("PrimeDrainSubModes.Running is a hidden value; it is not in this build."); }
        }
    }

    /// <summary>
    /// The processor a purge runs on (FluidicsInParameter.VAR00). Its values are hidden and not
    /// in this build, so a read throws.
    /// </summary>
    internal static class Processors
    {
        internal static int Reference
        {
            get { throw new InvalidOperationException("Processors.Reference is a hidden value; it is not in this build."); }
        }
    }

    /// <summary>
    /// The fixed texts of Management's emulator reset and day-file count: progress path, wait
    /// texts, the setting value for "off", number format and separator of the factor logs, the
    /// documents folder and its day-folder formats, the session markers. Their values are hidden
    /// and not in this build, so a read throws.
    /// </summary>
    internal static class StaticData
    {
        private static string Hidden(string name)
        {
            throw new InvalidOperationException("StaticData." + name + " is a hidden value; it is not in this build.");
        }

        internal static string UpdateProgress { get { return Hidden("UpdateProgress"); } }
        internal static string Management_Building_String { get { return Hidden("Management_Building_String"); } }
        internal static string Wait { get { return Hidden("Wait"); } }
        internal static string Wait_For_Process_String { get { return Hidden("Wait_For_Process_String"); } }
        internal static string Emulator { get { return Hidden("Emulator"); } }
        internal static string EmulatorFiles { get { return Hidden("EmulatorFiles"); } }
        internal static string Done { get { return Hidden("Done"); } }
        internal static string False { get { return Hidden("False"); } }
        internal static string D3D { get { return Hidden("D3D"); } }
        internal static string Pipe { get { return Hidden("Pipe"); } }
        internal static string DocumentsFolderPath { get { return Hidden("DocumentsFolderPath"); } }
        internal static string Year_Format { get { return Hidden("Year_Format"); } }
        internal static string Normal_Format { get { return Hidden("Normal_Format"); } }
        internal static string Ess_Corner { get { return Hidden("Ess_Corner"); } }
        internal static string Text_File { get { return Hidden("Text_File"); } }
        internal static string TextFile { get { return Hidden("TextFile"); } }
    }

    /// <summary>
    /// The "not initialised" value of a type, that Management's emulator reset compares record
    /// IDs with. The value is hidden and not in this build, so a read throws.
    /// </summary>
    internal static class ToType<T>
    {
        internal static T NotInitailzedValue
        {
            get { throw new InvalidOperationException("ToType.NotInitailzedValue is a hidden value; it is not in this build."); }
        }
    }
}

namespace Braneza.Zenrilin.MainPanels.Properties
{
    /// <summary>
    /// The texts Management's session predicates look for (the separator and the IP, MAC and host
    /// name labels). Their values are hidden and not in this build, so a read throws.
    /// </summary>
    internal class Resources
    {
        private static string Hidden(string name)
        {
            throw new InvalidOperationException("Resources." + name + " is a hidden value; it is not in this build.");
        }

        internal static string SEPARATOR { get { return Hidden("SEPARATOR"); } }
        internal static string IP_ADDRESS { get { return Hidden("IP_ADDRESS"); } }
        internal static string MAC_ADDRESS { get { return Hidden("MAC_ADDRESS"); } }
        internal static string HOSTNAME { get { return Hidden("HOSTNAME"); } }
    }
}
