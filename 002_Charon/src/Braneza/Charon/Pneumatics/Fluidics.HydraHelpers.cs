/*
 * Supports the Fluidics class with small predicates and helper objects that keep their inputs in
 * public fields and expose instance methods. The filter classes select HydraXML records by
 * HydraType and HydraXMLProgram entries by program name. The reader classes send a command to a
 * LIN address through DCent.SendToLIN and turn each cleared bit of the first reply byte into a
 * Valves or Optos value. ContextTableWriter pads a context's decoded bytes to whole rows and
 * writes them row by row. ContextExecutor refreshes a context's table and records the settled
 * DCent status. Callers must fill each helper's fields, especially its result list, before calling
 * its methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Braneza.Charon.Communication;
using Braneza.Charon.Pneumatics;

namespace Braneza.Charon.Pneumatics
{
    /// <summary>
    /// The class provides the methods to control all the fluidics equipments such as valves, switches, LEDs, etc.
    /// </summary>
    public partial class Fluidics
    {       

        /// <summary>
        /// Enumerated type for CleanWBCPathBubbles method internal states.
        /// </summary>
        public enum CleanWBCPathBubblesStates
        {
            /// <summary>
            /// State of the first bubble detection
            /// </summary>
            FirstChecking,
            /// <summary>
            /// State of the second bubble detection
            /// </summary>
            SecondChecking,
            /// <summary>
            /// State of the thrid bubble detection
            /// </summary>
            ThirdChecking,
            /// <summary>
            /// First phase
            /// </summary>
            FirstPhase,
            /// <summary>
            /// Second phase
            /// </summary>
            SecondPhase,
            /// <summary>
            /// Third phase
            /// </summary>
            ThirdPhase
        }

        private static string FormatCount(int count)
        {
            return count.ToString();
        }

        private static string CombineNames(string root, string scope)
        {
            // The two parts are joined by a single underscore, so "A" and "B" give "A_B"; an empty
            // scope still leaves the trailing underscore.
            return root + "_" + scope;
        }

        private static string FormatIndex(int count)
        {
            return count.ToString();
        }

        private static string CombineKeys(string root, string scope)
        {
            return root + "_" + scope;
        }

        private static bool HasIndex(HydraXMLContext context)
        {
            // Only a strictly positive Index counts, so a context with Index 0 or a negative Index
            // gives false.
            return context.Index > 0;
        }

        private static Func<HydraXML, bool> valuesToken;

        private static bool IsServiceType(HydraXML hydra)
        {
            return hydra.HydraType == HYDRATpyes.Service;
        }

        private static void RemoveHydra(HydraXML hydra)
        {
            childName.Remove(hydra);
        }

        private static Action<System.Reflection.MemberInfo> activeKeywords;

        private static void PulseValve(System.Reflection.MemberInfo checkedValve)
        {
            // The member's name is parsed into Valves ignoring case, and Enum.Parse throws if no
            // Valves member has that name.
            var currentValve = (Valves)Enum.Parse(typeof(Valves), checkedValve.Name, true);
            DoSetValves(currentValve, true);
            // The valve is switched on for 35 ms and then off. The 500 ms wait after closing
            // spaces out pulses made one after another.
            Thread.Sleep(35);
            DoSetValves(currentValve, false);
            Thread.Sleep(500);
        }

        /// <summary>
        /// Wraps the list in an object so that ICStateReader adds into a list shared with whoever
        /// holds this same ValveResult.
        /// </summary>
        private sealed class ValveResult
        {
            public List<Valves> result;
        }

        private static bool IsServiceTable(HydraXML hydra)
        {
            return hydra.HydraType == HYDRATpyes.Service;
        }

        private static Func<HydraXMLProgram, bool> rootPath;

        private static bool IsCoreProgram(HydraXMLProgram hydraProgram)
        {
            // An exact, case-sensitive match on the name "Core".
            return hydraProgram.Name == "Core";
        }

        private sealed class ICStateReader
        {
            public ValveResult result;
            public byte[] resp;

            /// <summary>
            /// Each cleared bit in resp[0] adds one Valves value: the LIN address shifted left by 8
            /// plus that bit's mask. For example, a reply of 0xFB clears only bit 2, which adds
            /// (address &lt;&lt; 8) + 4. Any exception inside the try is caught and dropped, and
            /// valves already added stay in the list.
            /// </summary>
            public void ReadIC(LINAddresses hydraContext)
            {
                try
                {
            		DCent.SendToLIN(hydraContext, 0x40 | 0x37, 1, 0x55, 0x55, 0xff, 0xff, 0xff, out resp);
            		for (int n = 0; n < 8; n++)
                    {
            			// A cleared bit in the first response byte marks the valve at that bit.
            			if (((resp[0] & (0x0001 << (n & 0x1F))) > 0) == false)
                        {
            				result.result.Add((Valves)(((int)hydraContext << 8) + (0x0001 << (n & 0x1F))));
            			}
            		}
        		} catch (Exception)
                {
        		}
    	    }
        }

        private sealed class MiddleOptoReader
        {
            public List<Optos> result;

            public void ReadOptos(LINAddresses hydraContext)
            {
                byte[] value;
                // Only bits 3 and 4 of the first reply byte are checked here, and a cleared bit
                // adds an opto value.
                DCent.SendToLIN(hydraContext, 0x40 | 0x34, 1, 0xff, 0xff, 0xff, 0xff, 0xff, out value);
                if (((value[0] & 0x08) > 0) == false)
                    result.Add((Optos)(((int)hydraContext << 8) + 0xffdf));
                if (((value[0] & 0x10) > 0) == false)
                    result.Add((Optos)(((int)hydraContext << 8) + 0xffef));
            }
        }

        private sealed class LowOptoReader
        {
            public List<Optos> result;

            public void ReadOptos(LINAddresses hydraContext)
            {
                byte[] value;
                DCent.SendToLIN(hydraContext, 0x40 | 0x34, 1, 0xff, 0xff, 0xff, 0xff, 0xff, out value);
                // Covers bits 0 and 1 of the reply to the same command that MiddleOptoReader
                // sends, so these two readers split one status byte between them.
                if (((value[0] & 0x01) > 0) == false) this.result.Add((Optos)(((int)hydraContext << 8) + 0xfffe));
                if (((value[0] & 0x02) > 0) == false) this.result.Add((Optos)(((int)hydraContext << 8) + 0xfffd));
            }
        }

        private sealed class ContextExecutor
        {
            public List<ContextStatus> result;
            public Braneza.Charon.Communication.SerialPortTypes commState;
            public HYDRATpyes hydraType;
            public FluidicsFunctions hydraLine;

            /// <summary>
            /// Both predicates read the instance fields, so hydraType and hydraLine must be set
            /// before the object is used as a filter.
            /// </summary>
            public bool MatchesType(HydraXML hydra)
            {
                return hydra.HydraType == this.hydraType;
            }

            public bool MatchesProgram(HydraXMLProgram hydraProgram)
            {
                return hydraProgram.Name == hydraLine.GetFluidicsAttribute().ProgramName;
            }

            public void RunContext(HydraXMLContext hydraContext)
            {
                // The table is selected by the context Index narrowed to a byte before the status
                // is read, so an Index above 255 wraps.
                DCent.RefreshTable(commState, (byte)hydraContext.Index);
                uint lineCode, errorCode, status, lastWayPoint, lastMotorAddress;
                DCent.GetStatus(commState, out lineCode, out errorCode, out status, out lastWayPoint, out lastMotorAddress);
                // GetStatus is polled every 10 ms for as long as it returns this error code, and
                // only the last reading goes into the result.
                while (errorCode == 2207854095)
                {
                    Thread.Sleep(10);
                    DCent.GetStatus(commState, out lineCode, out errorCode, out status, out lastWayPoint, out lastMotorAddress);
                }
                result.Add(new ContextStatus
                {
                    ContextID = (uint)hydraContext.Index,
                    TableName = hydraContext.Name,
                    DCentLineCode = lineCode,
                    DCentErrorCode = errorCode,
                    DCentLastWaitStatus = status,
                    DCentLastWaitWayPoint = lastWayPoint,
                    DCentLastMotorAddress = lastMotorAddress
                });
            }

        };

        private sealed class ProgramFilter
        {
            public HYDRATpyes hydraType;
            public FluidicsFunctions hydraLine;

            /// <summary>
            /// Has the same matching rules as ContextExecutor, but carries no communication state
            /// or result list.
            /// </summary>
            public bool MatchesType(HydraXML hydra)
            {
                return hydra.HydraType == this.hydraType;
            }

            public bool MatchesProgram(HydraXMLProgram hydraProgram)
            {
                return hydraProgram.Name == hydraLine.GetFluidicsAttribute().ProgramName;
            }
        }

        private sealed class ContextTableWriter
        {
            public Braneza.Charon.Communication.SerialPortTypes commState;
            public void WriteContext(HydraXMLContext hydraContext)
            {
                DCent.RefreshTable(this.commState, (byte)hydraContext.Index);
                var data = hydraContext.ValueDecoded;
                // The padding brings the data up to a whole number of rows. With a row length of
                // 64 and 130 bytes, 130 % 64 is 2, so patch is 62 and cv holds 192 bytes in three
                // rows, with the tail left zero. Empty data gives no rows, so only the refresh is
                // sent.
                var patch = data.Length % ProgramTableRowLength > 0 ? ProgramTableRowLength - data.Length % ProgramTableRowLength : 0;
                byte[] cv = new byte[data.Length + patch];
                Array.Copy(data, cv, data.Length);
                byte i = 0;
                for (int n = 0; n < cv.Length; n += ProgramTableRowLength)
                {
                    // Each row buffer is one byte longer than a table row, so the row number fits
                    // before the data.
                    byte[] table_row = new byte[ProgramTableRowLength + 1];
                    // The leading row byte is simply the row counter i. As a byte it wraps after
                    // 255, so tables longer than 256 rows reuse row numbers; the row's data is
                    // taken from its own offset n.
                    table_row[0] = (byte)((i * ProgramTableRowLength) / ProgramTableRowLength);
                    Array.Copy(cv, n, table_row, 1, ProgramTableRowLength);
                    // A row length of 64 is sent with WriteProgramLine, and any other length with
                    // WriteProgramTableLine.
                    if (ProgramTableRowLength == 64)
                        DCent.WriteProgramLine(this.commState, table_row);
                    else
                        DCent.WriteProgramTableLine(this.commState, table_row);
                    i++;
                }
            }
        }

        private sealed class HydraTypeFilter
        {
            public HYDRATpyes hydraType;

            /// <summary>
            /// Compares HydraType only. HydraTypeMatcher and HydraTypeSelector below behave the
            /// same way.
            /// </summary>
            public bool Matches(HydraXML hydra)
            {
                return hydra.HydraType == this.hydraType;
            }
        }

        private sealed class HydraTypeMatcher
        {
            public HYDRATpyes hydraType;

            public bool Matches(HydraXML hydra)
            {
                return hydra.HydraType == this.hydraType;
            }
        }

        private sealed class HydraTypeSelector
        {
            public HYDRATpyes hydraType;

            public bool Matches(HydraXML hydra)
            {
                return hydra.HydraType == this.hydraType;
            }
        }

        private sealed class HighOptoReader
        {
            public List<Optos> result;

            public void ReadOptos(LINAddresses hydraContext)
            {
                byte[] value;
                // Uses a different command from the low and middle readers and checks only bit 7
                // of the reply.
                DCent.SendToLIN(hydraContext, 0x40 | 0x35, 1, 0xff, 0xff, 0xff, 0xff, 0xff, out value);
                if (((value[0] & 0x80) > 0) == false)
                    result.Add((Optos)(((int)hydraContext << 8) + 0xffff));
            }
        }
    }
}
