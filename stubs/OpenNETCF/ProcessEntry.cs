// Replacement of OpenNETCF's ToolHelp process entry: the member that 004 reads.
namespace OpenNETCF.ToolHelp
{
    /// <summary>
    /// One process of the device.
    /// </summary>
    public class ProcessEntry
    {
        /// <summary>
        /// The file name of the process's program.
        /// </summary>
        public string ExeFile { get; set; }
    }
}
