using System;

namespace QRCode
{
    /// <summary>
    /// The reagent definition that the obfuscator helper ProjectToken of Hephaestus/InvokeMode.cs
    /// makes arrays of. The type is not in the repository; its members are those that 004's
    /// MainPage.PrintSolution reads to compose a reagent code.
    /// </summary>
    public class KnownReagent
    {
        /// <summary>
        /// Compared with the name of a ReagentModel member; only SNI is accepted.
        /// </summary>
        public string Model { get; set; }

        public string PartNo { get; set; }

        public string Lot { get; set; }

        /// <summary>
        /// Only its month and year go into the code.
        /// </summary>
        public DateTime ManufacturingDate { get; set; }

        public string Serial { get; set; }

        /// <summary>
        /// Days of use after opening, as Reagent.OpenStability.
        /// </summary>
        public int OpenStability { get; set; }

        /// <summary>
        /// Diluent, SystemSolution and Lyse follow OpenStability in the code, in the order of
        /// ReagentContainerTypes, as the per-container volumes that a reagent code gives
        /// (Reags.CreateReagent parses them as integers).
        /// </summary>
        public int Diluent { get; set; }

        public int SystemSolution { get; set; }

        public int Lyse { get; set; }

        public string OEM { get; set; }

        public string QCID { get; set; }
    }
}
