namespace Braneza.Zenrilin.External_Interfaces
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using Hephaestus.Data;
    using Zenrilin.MainPanels;
    using Zenrilin.User_Interface;

    /// <summary>
    /// The inbound half: orders the LIS sends to the ASTM server of LIS.
    /// </summary>
    public static partial class ASTM
    {
        /// <summary>
        /// The one-byte answers of the ASTM E1381 link layer.
        /// </summary>
        public enum ASTMMessages : byte
        {
            ACK = 0x06,
            NAK = 0x15
        }

        private const char ENQ = (char)0x05, EOT = (char)0x04, STX = (char)0x02, ETX = (char)0x03, ETB = (char)0x17;

        /// <summary>
        /// True while the last stored frame was an intermediate one (ETB), so the next frame goes
        /// on with the same record.
        /// </summary>
        private static bool recordContinues;

        /// <summary>
        /// Takes what the LIS has sent on one connection since the last answer (data) and keeps the
        /// records of the message in packets. Returns true to answer ACK (an ENQ, or a frame whose
        /// checksum holds), false to answer NAK (a frame whose checksum fails) and null to answer
        /// nothing and read on (a frame not complete yet, or the EOT that ends the message, after
        /// which its order records are stored).
        /// </summary>
        internal static bool? SelectMemory(List<string> packets, string data)
        {
            if (data.EndsWith(ENQ.ToString()))
            {
                packets.Clear();
                recordContinues = false;
                return true;
            }

            if (data.EndsWith(EOT.ToString()))
            {
                SaveOrders(packets);
                packets.Clear();
                recordContinues = false;
                return null;
            }

            // A frame: STX, frame number, text, ETX or ETB, two hex checksum digits, CR LF. The
            // checksum is the sum of the bytes from the frame number to ETX/ETB, modulo 256.
            int start = data.LastIndexOf(STX);
            if (start < 0 || data.EndsWith("\r\n") == false)
                return null;

            string frame = data.Substring(start + 1);
            int end = frame.IndexOfAny(new[] { ETX, ETB });
            if (end < 1 || frame.Length < end + 5)
                return false;

            int sum = Encoding.ASCII.GetBytes(frame.Substring(0, end + 1)).Sum(b => (int)b) % 256;
            if (string.Equals(sum.ToString("X2"), frame.Substring(end + 1, 2), StringComparison.OrdinalIgnoreCase) == false)
                return false;

            string text = frame.Substring(1, end - 1).TrimEnd('\r');
            if (recordContinues && packets.Count > 0)
                packets[packets.Count - 1] += text;
            else
                packets.Add(text);
            recordContinues = frame[end] == ETB;

            return true;
        }

        /// <summary>
        /// Stores the order records (type O) of one message as ASTM E1394 lays them out: field 3
        /// the specimen ID (its first component), field 7 the requested date and time
        /// (yyyyMMddHHmmss), field 12 the action code. Action C or X cancels: the open orders of
        /// that sample are deleted. Any other action adds an ordered outcome unless the sample has
        /// an open order already. The order list on the screen is then refreshed.
        /// </summary>
        private static void SaveOrders(List<string> records)
        {
            bool changed = false;

            foreach (string record in records.Where(r => r.StartsWith("O|")))
            {
                string[] fields = record.Split('|');
                if (fields.Length < 3)
                    continue;

                string sampleID = fields[2].Split('^')[0].Trim();
                string action = fields.Length > 11 ? fields[11].Trim().ToUpperInvariant() : string.Empty;
                var open = Outcomes.Instance.GetItems().Where(o => o.State == OutComeStates.Ordered && o.SampleID == sampleID).ToList();

                if (action == "C" || action == "X")
                {
                    if (open.Count > 0)
                        changed |= Outcomes.Instance.Delete(open);
                }
                else if (open.Count == 0 && sampleID.Length > 0)
                {
                    Outcome ordered = new Outcome();
                    ordered.SampleID = sampleID;

                    DateTime requested;
                    if (fields.Length > 6 && DateTime.TryParseExact(fields[6].Trim(), "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out requested))
                        ordered.OrderedDate = requested;

                    ordered.Save(OutComeStates.Ordered);
                    changed = true;
                }
            }

            if (changed)
                CyclopsInterface.PostMessage<LISOrderListView>(new StringBuilder(StreamEditor.SelectIcon(9964)), Execution.LoadClient());
        }
    }
}
