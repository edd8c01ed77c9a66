using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace theFramework
{
    /// <summary>
    /// Holds one analyzer raw-data file in memory. Feed parses the tagged binary form into the
    /// public fields and the private packet arrays, and WriteAll serializes them back. Each record
    /// is a tag byte followed by a payload whose size is fixed by the tag or given by a length
    /// prefix. Array fields start at the lengths the configuration supplies, and the parser writes
    /// into them by index, so their lengths must cover the record sizes read in Feed.
    /// </summary>
    public class RawFile
    {
        /// <summary>
        /// Per-byte lookup table filled once in the static constructor and indexed by a raw data
        /// byte in Feed. Case 19 reads the entry as the number of set bits in a mask byte to size a
        /// variable-length record, so the table must be complete before any instance parses.
        /// </summary>
        public static byte[] ChunkCount;
        public ICollection<Particle> Channel0 = new List<Particle>();
        public List<byte> channel0 = new List<byte>();
        public ICollection<Particle> Channel1 = new List<Particle>();
        public ICollection<LaserParticle> LaserPairs = new List<LaserParticle>();
        public List<byte> laserPairs = new List<byte>();
        public ICollection<int> HGBs = new List<int>();
        public int[] Absorption = Athene.EditorService.EnableReference(Athene.ConfigSite.PublishConfig(4258));
        public int[] Pressures = Athene.EditorService.EnableReference(Athene.ConfigSite.PublishConfig(4262));
        public int[] Pressures2 = Athene.EditorService.EnableReference(Athene.ConfigSite.PublishConfig(4266));
        public int[] PressuresR = Athene.EditorService.EnableReference(Athene.ConfigSite.PublishConfig(4270));
        public int[] PressuresL = Athene.EditorService.EnableReference(Athene.ConfigSite.PublishConfig(4274));
        public int[] PressuresS = Athene.EditorService.EnableReference(Athene.ConfigSite.PublishConfig(4278));
        public int[] Sample = Athene.EditorService.EnableReference(Athene.ConfigSite.PublishConfig(4282));
        public int[] GreenWhaleReference = Athene.EditorService.EnableReference(Athene.ConfigSite.PublishConfig(4286));
        public int[] Green0 = Athene.EditorService.EnableReference(Athene.ConfigSite.PublishConfig(4290));
        public int[] Green1 = Athene.EditorService.EnableReference(Athene.ConfigSite.PublishConfig(4294));
        public int[] Voltage0 = Athene.EditorService.EnableReference(Athene.ConfigSite.PublishConfig(4298));
        public int[] Voltage1 = Athene.EditorService.EnableReference(Athene.ConfigSite.PublishConfig(4302));
        public int[] Voltage2 = Athene.EditorService.EnableReference(Athene.ConfigSite.PublishConfig(4306));
        public int[] Voltage3 = Athene.EditorService.EnableReference(Athene.ConfigSite.PublishConfig(4310));
        public int[] Voltage4 = Athene.EditorService.EnableReference(Athene.ConfigSite.PublishConfig(4314));
        public DateTime Time = DateTime.Now;
        public ICollection<int> Analog0 = new List<int>();
        public ICollection<int> Analog1 = new List<int>();
        public int[] Histogram0 = Athene.EditorService.EnableReference(Athene.ConfigSite.PublishConfig(4318));
        public int[] Histogram1 = Athene.EditorService.EnableReference(Athene.ConfigSite.PublishConfig(4322));
        public string Comments = "";
        public string SampleID = String.Empty;
        public string MachineID = String.Empty;
        public int BusyInterrupts = Athene.ConfigSite.PublishConfig(4326);
        public byte[] Inputs = Athene.FunctionScope.EnableReference(Athene.ConfigSite.PublishConfig(4330)),
            Outputs = Athene.FunctionScope.EnableReference(Athene.ConfigSite.PublishConfig(4334)),
            Common0 = Athene.FunctionScope.EnableReference(Athene.ConfigSite.PublishConfig(4338)),
            Common1 = Athene.FunctionScope.EnableReference(Athene.ConfigSite.PublishConfig(4342));
        public double[] Calibration;
        public int Pressure = Athene.ConfigSite.PublishConfig(4415), ImproperLowAngleAverage = Athene.ConfigSite.PublishConfig(4419),
            ImproperHighAngleAverage = Athene.ConfigSite.PublishConfig(4423), ImproperLowAngleReference = Athene.ConfigSite.PublishConfig(4427),
            ImproperHighAngleReference = Athene.ConfigSite.PublishConfig(4431), Temperature = Athene.ConfigSite.PublishConfig(4435),
            Temperature0 = Athene.ConfigSite.PublishConfig(4439), Temperature2 = Athene.ConfigSite.PublishConfig(4443),
            Temperature20 = Athene.ConfigSite.PublishConfig(4447);
        public string Mode = string.Empty;
        private byte[] packetArray = null, laserPacketArray = null, reticPacketArray = null,
            reticRBCPacketArray = null, reticWBCPacketArray = null, reticPLTPacketArray = null,
            dcLevelPacketArray = null, dcLevelRBCPacketArray = null, dcLevelWBCPacketArray = null,
            dcLevelPLTPacketArray = null, dcLevelRETPacketArray = null;
        public int Disables;
        public double HeaterTemperature = Athene.ConfigSite.SearchLine(4451);
        public float HeatSinkTemp = Athene.ConfigSite.QuoteProcess(4459), InsideTemp = Athene.ConfigSite.QuoteProcess(4463);
        public double[] MagicNumbers;
        public byte[] MeasurementInfo = Athene.FunctionScope.EnableReference(Athene.ConfigSite.PublishConfig(4560)),
            MeasurementInfoW = Athene.FunctionScope.EnableReference(Athene.ConfigSite.PublishConfig(4564)),
            OpticalHead = Athene.FunctionScope.EnableReference(Athene.ConfigSite.PublishConfig(4568));
        public int ImpAmpGain = Athene.ConfigSite.PublishConfig(4572);
        public int TableNumber = Athene.ConfigSite.PublishConfig(4576);
        public List<byte> DebugInfoWBC = new List<byte>(), DebugInfo = new List<byte>(), DebugInfoPLT = new List<byte>();
        private int position = Athene.ConfigSite.PublishConfig(4580);

        /// <summary>
        /// Builds ChunkCount bit by bit: for every table index, each bit position adds one
        /// configured amount when that bit is clear and another when it is set. The entry for a
        /// byte therefore depends only on which of its bits are set.
        /// </summary>
        static RawFile()
        {
            ChunkCount = Athene.FunctionScope.EnableReference(Athene.ConfigSite.PublishConfig(3554));
            for (int value = Athene.ConfigSite.PublishConfig(3558); value < Athene.ConfigSite.PublishConfig(3594); value += Athene.ConfigSite.PublishConfig(3590))
            {
                for (int bit = Athene.ConfigSite.PublishConfig(3562); bit < Athene.ConfigSite.PublishConfig(3586); bit += Athene.ConfigSite.PublishConfig(3582))
                {
                    ChunkCount[value] += (byte)((value & (Athene.ConfigSite.PublishConfig(3566) << bit)) == 0 ? Athene.ConfigSite.PublishConfig(3574) : Athene.ConfigSite.PublishConfig(3578));
                }
            }
        }

        /// <summary>
        /// Chains to the parameterless constructor first so Calibration and MagicNumbers are
        /// allocated before Feed runs. The calibration record is copied into Calibration by index
        /// and would fail on a null array.
        /// </summary>
        public RawFile(string path) : this()
        {
            // The stream is disposed when Feed returns or throws. Feed reads the whole stream into
            // memory up front, so nothing reads the file after this block.
            using (FileStream sourceStream = new FileStream(path, (FileMode)Athene.ConfigSite.PublishConfig(3924), (FileAccess)Athene.ConfigSite.PublishConfig(3928)))
            {
                Feed(sourceStream);
            }
        }

        /// <summary>
        /// Same as the path constructor but opens through FileInfo.OpenRead, which is always
        /// read-only. Calibration and MagicNumbers come from this() before parsing.
        /// </summary>
        public RawFile(FileInfo file) : this()
        {
            using (FileStream sourceStream = file.OpenRead())
            {
                Feed(sourceStream);
            }
        }

        /// <summary>
        /// Allocates Calibration and MagicNumbers and fills them from configuration, so a file
        /// without those records still writes them back in WriteAll. A MagicNumbers record in the
        /// file replaces this array with one sized by its own count.
        /// </summary>
        public RawFile()
        {
            double[] calibration = Athene.FormLayout.EnableReference(Athene.ConfigSite.PublishConfig(4346));
            Athene.ConfigSite.SaveProject(calibration, 4350);
            Calibration = calibration;
            double[] magicNumbers = Athene.FormLayout.EnableReference(Athene.ConfigSite.PublishConfig(4467));
            Athene.ConfigSite.SaveProject(magicNumbers, 4471);
            MagicNumbers = magicNumbers;
        }

        /// <summary>
        /// Writes every record in a fixed order: time, optional table number, then the numeric and
        /// string records, identifiers, particle packets, retic packets and debug info. Feed
        /// dispatches on the tag alone, so the order here only matters where a record's layout
        /// depends on neighbouring bytes, as with the retic blocks. Most numeric records are
        /// written only when the attribute of the analyzer table lists their ID character.
        /// </summary>
        public void WriteAll(Stream sink)
        {
            // The time record is always written first and is never gated by the table attribute.
            sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(80));
            sink.Write(BitConverter.GetBytes(Time.Ticks), Athene.ConfigSite.PublishConfig(84), Athene.ConfigSite.PublishConfig(88));
            // Default attribute for when no table number is recorded. Every later RawFileIDs test
            // then runs against this default list, which decides which gated records appear at
            // all.
            var attr = new AnalyzerAttribute();
            // Only here is the table-number record written and the attribute replaced, so a
            // TableNumber that fails this test also leaves the records filtered by the default
            // attribute.
            if ((TableNumber > Athene.ConfigSite.PublishConfig(92) ? 1 : 0) != Athene.ConfigSite.PublishConfig(96))
            {
                sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(100));
                sink.Write(BitConverter.GetBytes(TableNumber), Athene.ConfigSite.PublishConfig(104), Athene.ConfigSite.PublishConfig(108));
                // Looks up the enum member named by TableNumber through reflection. If TableNumber
                // is not a defined member of AnalyzerTableNumbers, ToString gives a number,
                // GetField returns null and the call throws a NullReferenceException. Indexing the
                // result throws if the member carries no AnalyzerAttribute.
                attr = (AnalyzerAttribute)(typeof(AnalyzerTableNumbers).GetField(((AnalyzerTableNumbers)TableNumber).ToString()).GetCustomAttributes(typeof(AnalyzerAttribute), Athene.ConfigSite.PublishConfig(112) != 0))[Athene.ConfigSite.PublishConfig(116)];
            }
            if ((attr.RawFileIDs.Contains((char)Athene.ConfigSite.PublishConfig(120)) ? 1 : 0) != Athene.ConfigSite.PublishConfig(124))
            {
                // One record per collected value, each with its own tag byte. Feed rebuilds the
                // collection by adding one element per record, so the count round-trips.
                foreach (int result in Analog0)
                {
                    sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(128));
                    sink.Write(BitConverter.GetBytes(result), Athene.ConfigSite.PublishConfig(132), Athene.ConfigSite.PublishConfig(136));
                }
            }
            if ((attr.RawFileIDs.Contains((char)Athene.ConfigSite.PublishConfig(140)) ? 1 : 0) != Athene.ConfigSite.PublishConfig(144))
            {
                foreach (int result in Analog1)
                {
                    sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(148));
                    sink.Write(BitConverter.GetBytes(result), Athene.ConfigSite.PublishConfig(152), Athene.ConfigSite.PublishConfig(156));
                }
            }
            if ((attr.RawFileIDs.Contains((char)Athene.ConfigSite.PublishConfig(160)) ? 1 : 0) != Athene.ConfigSite.PublishConfig(164))
            {
                foreach (int result in HGBs)
                {
                    sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(168));
                    sink.Write(BitConverter.GetBytes(result), Athene.ConfigSite.PublishConfig(172), Athene.ConfigSite.PublishConfig(176));
                }
            }
            // Fixed-size array records write one tag followed by every element. Feed reads back a
            // fixed element count, so an array shorter than that count produces a record the
            // reader cannot parse in step.
            if ((attr.RawFileIDs.Contains((char)Athene.ConfigSite.PublishConfig(180)) ? 1 : 0) != Athene.ConfigSite.PublishConfig(184))
                if (Absorption != null)
                {
                    sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(188));
                    for (int result = Athene.ConfigSite.PublishConfig(192); result < (int)Athene.IconProvider.EnableReference(Absorption); result += Athene.ConfigSite.PublishConfig(204))
                        sink.Write(BitConverter.GetBytes(Absorption[result]), Athene.ConfigSite.PublishConfig(196), Athene.ConfigSite.PublishConfig(200));
                }
            if ((attr.RawFileIDs.Contains((char)Athene.ConfigSite.PublishConfig(208)) ? 1 : 0) != Athene.ConfigSite.PublishConfig(212))
                if (Pressures != null)
                {
                    sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(216));
                    for (int result = Athene.ConfigSite.PublishConfig(220); result < (int)Athene.IconProvider.EnableReference(Pressures); result += Athene.ConfigSite.PublishConfig(232))
                        sink.Write(BitConverter.GetBytes(Pressures[result]), Athene.ConfigSite.PublishConfig(224), Athene.ConfigSite.PublishConfig(228));
                }
            if ((attr.RawFileIDs.Contains((char)Athene.ConfigSite.PublishConfig(236)) ? 1 : 0) != Athene.ConfigSite.PublishConfig(240))
                if (Pressures2 != null)
                {
                    sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(244));
                    for (int result = Athene.ConfigSite.PublishConfig(248); result < (int)Athene.IconProvider.EnableReference(Pressures2); result += Athene.ConfigSite.PublishConfig(260))
                        sink.Write(BitConverter.GetBytes(Pressures2[result]), Athene.ConfigSite.PublishConfig(252), Athene.ConfigSite.PublishConfig(256));
                }
            if ((attr.RawFileIDs.Contains((char)Athene.ConfigSite.PublishConfig(264)) ? 1 : 0) != Athene.ConfigSite.PublishConfig(268))
                if (PressuresR != null)
                {
                    sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(272));
                    for (int result = Athene.ConfigSite.PublishConfig(276); result < (int)Athene.IconProvider.EnableReference(PressuresR); result += Athene.ConfigSite.PublishConfig(288))
                        sink.Write(BitConverter.GetBytes(PressuresR[result]), Athene.ConfigSite.PublishConfig(280), Athene.ConfigSite.PublishConfig(284));
                }
            if ((attr.RawFileIDs.Contains((char)Athene.ConfigSite.PublishConfig(292)) ? 1 : 0) != Athene.ConfigSite.PublishConfig(296))
                if (PressuresL != null)
                {
                    sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(300));
                    for (int result = Athene.ConfigSite.PublishConfig(304); result < (int)Athene.IconProvider.EnableReference(PressuresL); result += Athene.ConfigSite.PublishConfig(316))
                        sink.Write(BitConverter.GetBytes(PressuresL[result]), Athene.ConfigSite.PublishConfig(308), Athene.ConfigSite.PublishConfig(312));
                }
            if ((attr.RawFileIDs.Contains((char)Athene.ConfigSite.PublishConfig(320)) ? 1 : 0) != Athene.ConfigSite.PublishConfig(324))
                if (PressuresS != null)
                {
                    sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(328));
                    for (int result = Athene.ConfigSite.PublishConfig(332); result < (int)Athene.IconProvider.EnableReference(PressuresS); result += Athene.ConfigSite.PublishConfig(344))
                        sink.Write(BitConverter.GetBytes(PressuresS[result]), Athene.ConfigSite.PublishConfig(336), Athene.ConfigSite.PublishConfig(340));
                }
            if ((attr.RawFileIDs.Contains((char)Athene.ConfigSite.PublishConfig(348)) ? 1 : 0) != Athene.ConfigSite.PublishConfig(352))
                if (Sample != null)
                {
                    sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(356));
                    for (int result = Athene.ConfigSite.PublishConfig(360); result < (int)Athene.IconProvider.EnableReference(Sample); result += Athene.ConfigSite.PublishConfig(372))
                        sink.Write(BitConverter.GetBytes(Sample[result]), Athene.ConfigSite.PublishConfig(364), Athene.ConfigSite.PublishConfig(368));
                }
            // Unlike the neighbouring arrays, this record always has the loop's fixed element
            // count. Missing trailing elements are padded with the configured default value, so
            // the record keeps its length even when GreenWhaleReference is shorter.
            if ((attr.RawFileIDs.Contains((char)Athene.ConfigSite.PublishConfig(376)) ? 1 : 0) != Athene.ConfigSite.PublishConfig(380))
                if (GreenWhaleReference != null)
                {
                    sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(384));
                    for (int result = Athene.ConfigSite.PublishConfig(388); result < Athene.ConfigSite.PublishConfig(412); result += Athene.ConfigSite.PublishConfig(408))
                    {
                        int value = Athene.ConfigSite.PublishConfig(392);
                        if (((int)Athene.IconProvider.EnableReference(GreenWhaleReference) > result ? 1 : 0) != Athene.ConfigSite.PublishConfig(396))
                            value = GreenWhaleReference[result];
                        sink.Write(BitConverter.GetBytes(value), Athene.ConfigSite.PublishConfig(400), Athene.ConfigSite.PublishConfig(404));
                    }
                }
            if ((attr.RawFileIDs.Contains((char)Athene.ConfigSite.PublishConfig(416)) ? 1 : 0) != Athene.ConfigSite.PublishConfig(420))
                if (Green0 != null)
                {
                    sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(424));
                    for (int result = Athene.ConfigSite.PublishConfig(428); result < (int)Athene.IconProvider.EnableReference(Green0); result += Athene.ConfigSite.PublishConfig(440))
                        sink.Write(BitConverter.GetBytes(Green0[result]), Athene.ConfigSite.PublishConfig(432), Athene.ConfigSite.PublishConfig(436));
                }
            if ((attr.RawFileIDs.Contains((char)Athene.ConfigSite.PublishConfig(444)) ? 1 : 0) != Athene.ConfigSite.PublishConfig(448))
                if (Green1 != null)
                {
                    sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(452));
                    for (int result = Athene.ConfigSite.PublishConfig(456); result < (int)Athene.IconProvider.EnableReference(Green1); result += Athene.ConfigSite.PublishConfig(468))
                        sink.Write(BitConverter.GetBytes(Green1[result]), Athene.ConfigSite.PublishConfig(460), Athene.ConfigSite.PublishConfig(464));
                }
            if ((attr.RawFileIDs.Contains((char)Athene.ConfigSite.PublishConfig(472)) ? 1 : 0) != Athene.ConfigSite.PublishConfig(476))
                if ((byte)(Voltage0 == null ? Athene.ConfigSite.PublishConfig(480) : (Voltage1 == null ? 1 : 0)) == 0)
                {
                    sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(484));
                    for (int result = Athene.ConfigSite.PublishConfig(488); result < (int)Athene.IconProvider.EnableReference(Voltage0); result += Athene.ConfigSite.PublishConfig(500))
                        sink.Write(BitConverter.GetBytes((short)Voltage0[result]), Athene.ConfigSite.PublishConfig(492), Athene.ConfigSite.PublishConfig(496));
                    for (int result = Athene.ConfigSite.PublishConfig(504); result < (int)Athene.IconProvider.EnableReference(Voltage1); result += Athene.ConfigSite.PublishConfig(516))
                        sink.Write(BitConverter.GetBytes((short)Voltage1[result]), Athene.ConfigSite.PublishConfig(508), Athene.ConfigSite.PublishConfig(512));
                }
            // Voltage2, Voltage3 and Voltage4 share this record; only Voltage2 is tested for null.
            // Feed's matching case fills all three from one packet, while a separate tag fills
            // Voltage2 alone.
            if ((attr.RawFileIDs.Contains((char)Athene.ConfigSite.PublishConfig(520)) ? 1 : 0) != Athene.ConfigSite.PublishConfig(524))
                if (Voltage2 != null)
                {
                    sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(528));
                    for (int result = Athene.ConfigSite.PublishConfig(532); result < (int)Athene.IconProvider.EnableReference(Voltage2); result += Athene.ConfigSite.PublishConfig(544))
                        sink.Write(BitConverter.GetBytes((short)Voltage2[result]), Athene.ConfigSite.PublishConfig(536), Athene.ConfigSite.PublishConfig(540));
                    for (int result = Athene.ConfigSite.PublishConfig(548); result < (int)Athene.IconProvider.EnableReference(Voltage3); result += Athene.ConfigSite.PublishConfig(560))
                        sink.Write(BitConverter.GetBytes((short)Voltage3[result]), Athene.ConfigSite.PublishConfig(552), Athene.ConfigSite.PublishConfig(556));
                    for (int result = Athene.ConfigSite.PublishConfig(564); result < (int)Athene.IconProvider.EnableReference(Voltage4); result += Athene.ConfigSite.PublishConfig(576))
                        sink.Write(BitConverter.GetBytes((short)Voltage4[result]), Athene.ConfigSite.PublishConfig(568), Athene.ConfigSite.PublishConfig(572));
                }
            if ((attr.RawFileIDs.Contains((char)Athene.ConfigSite.PublishConfig(580)) ? 1 : 0) != Athene.ConfigSite.PublishConfig(584))
                if (Histogram0 != null)
                {
                    sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(588));
                    // Histogram bins are truncated to short when written and read back as Int16,
                    // so values outside the short range do not round-trip.
                    for (int result = Athene.ConfigSite.PublishConfig(592); result < (int)Athene.IconProvider.EnableReference(Histogram0); result += Athene.ConfigSite.PublishConfig(604))
                        sink.Write(BitConverter.GetBytes((short)Histogram0[result]), Athene.ConfigSite.PublishConfig(596), Athene.ConfigSite.PublishConfig(600));
                }
            if ((attr.RawFileIDs.Contains((char)Athene.ConfigSite.PublishConfig(608)) ? 1 : 0) != Athene.ConfigSite.PublishConfig(612))
                if (Histogram1 != null)
                {
                    sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(616));
                    for (int result = Athene.ConfigSite.PublishConfig(620); result < (int)Athene.IconProvider.EnableReference(Histogram1); result += Athene.ConfigSite.PublishConfig(632))
                        sink.Write(BitConverter.GetBytes((short)Histogram1[result]), Athene.ConfigSite.PublishConfig(624), Athene.ConfigSite.PublishConfig(628));
                }
            // Whitespace-only strings are skipped entirely, so Feed leaves the field at its
            // initial empty value. Comments must not be null, because Trim would throw.
            if (!string.IsNullOrEmpty(Comments.Trim()))
            {
                sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(636));
                // The prefix is the UTF-8 byte count, not the character count, because Feed reads
                // exactly that many bytes and decodes them as UTF-8. For example, a comment of
                // three characters including one two-byte character has a prefix of four.
                int byteCount = Encoding.UTF8.GetByteCount(Comments);
                sink.Write(BitConverter.GetBytes(byteCount), Athene.ConfigSite.PublishConfig(640), Athene.ConfigSite.PublishConfig(644));
                sink.Write(Encoding.UTF8.GetBytes(Comments), Athene.ConfigSite.PublishConfig(648), byteCount);
            }
            if (!string.IsNullOrEmpty(Mode.Trim()))
            {
                sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(652));
                int byteCount = Encoding.UTF8.GetByteCount(Mode);
                sink.Write(BitConverter.GetBytes(byteCount), Athene.ConfigSite.PublishConfig(656), Athene.ConfigSite.PublishConfig(660));
                sink.Write(Encoding.UTF8.GetBytes(Mode), Athene.ConfigSite.PublishConfig(664), byteCount);
            }
            if (!string.IsNullOrEmpty(SampleID.Trim()))
            {
                sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(668));
                int byteCount = Encoding.UTF8.GetByteCount(SampleID);
                sink.Write(BitConverter.GetBytes(byteCount), Athene.ConfigSite.PublishConfig(672), Athene.ConfigSite.PublishConfig(676));
                sink.Write(Encoding.UTF8.GetBytes(SampleID), Athene.ConfigSite.PublishConfig(680), byteCount);
            }
            if (!string.IsNullOrEmpty(MachineID.Trim()))
            {
                sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(684));
                int byteCount = Encoding.UTF8.GetByteCount(MachineID);
                sink.Write(BitConverter.GetBytes(byteCount), Athene.ConfigSite.PublishConfig(688), Athene.ConfigSite.PublishConfig(692));
                sink.Write(Encoding.UTF8.GetBytes(MachineID), Athene.ConfigSite.PublishConfig(696), byteCount);
            }
            // Scalar records are written only when their ID is listed and the value passes its
            // comparison. A value failing the comparison is absent from the file, and Feed then
            // keeps the field's configured initial value.
            if ((attr.RawFileIDs.Contains((char)Athene.ConfigSite.PublishConfig(700)) ? 1 : 0) != Athene.ConfigSite.PublishConfig(704))
                if ((BusyInterrupts > Athene.ConfigSite.PublishConfig(708) ? 1 : 0) != Athene.ConfigSite.PublishConfig(712))
                {
                    sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(716));
                    sink.Write(BitConverter.GetBytes(BusyInterrupts), Athene.ConfigSite.PublishConfig(720), Athene.ConfigSite.PublishConfig(724));
                }

            if ((attr.RawFileIDs.Contains((char)Athene.ConfigSite.PublishConfig(728)) ? 1 : 0) != Athene.ConfigSite.PublishConfig(732))
                if ((Pressure > Athene.ConfigSite.PublishConfig(736) ? 1 : 0) != Athene.ConfigSite.PublishConfig(740))
                {
                    sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(744));
                    sink.Write(BitConverter.GetBytes(Pressure), Athene.ConfigSite.PublishConfig(748), Athene.ConfigSite.PublishConfig(752));
                }
            if ((attr.RawFileIDs.Contains((char)Athene.ConfigSite.PublishConfig(756)) ? 1 : 0) != Athene.ConfigSite.PublishConfig(760))
                if ((ImpAmpGain > Athene.ConfigSite.PublishConfig(764) ? 1 : 0) != Athene.ConfigSite.PublishConfig(768))
                {
                    sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(772));
                    sink.Write(BitConverter.GetBytes(ImpAmpGain), Athene.ConfigSite.PublishConfig(776), Athene.ConfigSite.PublishConfig(780));
                }
            if ((attr.RawFileIDs.Contains((char)Athene.ConfigSite.PublishConfig(784)) ? 1 : 0) != Athene.ConfigSite.PublishConfig(788))
                if ((ImproperLowAngleAverage > Athene.ConfigSite.PublishConfig(792) ? 1 : 0) != Athene.ConfigSite.PublishConfig(796))
                {
                    sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(800));
                    sink.Write(BitConverter.GetBytes(ImproperLowAngleAverage), Athene.ConfigSite.PublishConfig(804), Athene.ConfigSite.PublishConfig(808));
                }
            if ((attr.RawFileIDs.Contains((char)Athene.ConfigSite.PublishConfig(812)) ? 1 : 0) != Athene.ConfigSite.PublishConfig(816))
                if ((ImproperHighAngleAverage > Athene.ConfigSite.PublishConfig(820) ? 1 : 0) != Athene.ConfigSite.PublishConfig(824))
                {
                    sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(828));
                    sink.Write(BitConverter.GetBytes(ImproperHighAngleAverage), Athene.ConfigSite.PublishConfig(832), Athene.ConfigSite.PublishConfig(836));
                }
            if ((attr.RawFileIDs.Contains((char)Athene.ConfigSite.PublishConfig(840)) ? 1 : 0) != Athene.ConfigSite.PublishConfig(844))
                if ((ImproperLowAngleReference > Athene.ConfigSite.PublishConfig(848) ? 1 : 0) != Athene.ConfigSite.PublishConfig(852))
                {
                    sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(856));
                    sink.Write(BitConverter.GetBytes(ImproperLowAngleReference), Athene.ConfigSite.PublishConfig(860), Athene.ConfigSite.PublishConfig(864));
                }
            if ((attr.RawFileIDs.Contains((char)Athene.ConfigSite.PublishConfig(868)) ? 1 : 0) != Athene.ConfigSite.PublishConfig(872))
                if ((ImproperHighAngleReference > Athene.ConfigSite.PublishConfig(876) ? 1 : 0) != Athene.ConfigSite.PublishConfig(880))
                {
                    sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(884));
                    sink.Write(BitConverter.GetBytes(ImproperHighAngleReference), Athene.ConfigSite.PublishConfig(888), Athene.ConfigSite.PublishConfig(892));
                }
            if ((attr.RawFileIDs.Contains((char)Athene.ConfigSite.PublishConfig(896)) ? 1 : 0) != Athene.ConfigSite.PublishConfig(900))
                if ((Temperature > Athene.ConfigSite.PublishConfig(904) ? 1 : 0) != Athene.ConfigSite.PublishConfig(908))
                {
                    sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(912));
                    sink.Write(BitConverter.GetBytes(Temperature), Athene.ConfigSite.PublishConfig(916), Athene.ConfigSite.PublishConfig(920));
                }
            if ((attr.RawFileIDs.Contains((char)Athene.ConfigSite.PublishConfig(924)) ? 1 : 0) != Athene.ConfigSite.PublishConfig(928))
                if ((Temperature0 > Athene.ConfigSite.PublishConfig(932) ? 1 : 0) != Athene.ConfigSite.PublishConfig(936))
                {
                    sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(940));
                    sink.Write(BitConverter.GetBytes(Temperature0), Athene.ConfigSite.PublishConfig(944), Athene.ConfigSite.PublishConfig(948));
                }
            if ((attr.RawFileIDs.Contains((char)Athene.ConfigSite.PublishConfig(952)) ? 1 : 0) != Athene.ConfigSite.PublishConfig(956))
                if ((Temperature2 > Athene.ConfigSite.PublishConfig(960) ? 1 : 0) != Athene.ConfigSite.PublishConfig(964))
                {
                    sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(968));
                    sink.Write(BitConverter.GetBytes(Temperature2), Athene.ConfigSite.PublishConfig(972), Athene.ConfigSite.PublishConfig(976));
                }
            if ((attr.RawFileIDs.Contains((char)Athene.ConfigSite.PublishConfig(980)) ? 1 : 0) != Athene.ConfigSite.PublishConfig(984))
                if ((Temperature20 > Athene.ConfigSite.PublishConfig(988) ? 1 : 0) != Athene.ConfigSite.PublishConfig(992))
                {
                    sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(996));
                    sink.Write(BitConverter.GetBytes(Temperature20), Athene.ConfigSite.PublishConfig(1000), Athene.ConfigSite.PublishConfig(1004));
                }
            if ((attr.RawFileIDs.Contains((char)Athene.ConfigSite.PublishConfig(1008)) ? 1 : 0) != Athene.ConfigSite.PublishConfig(1012))
                if ((HeaterTemperature > Athene.ConfigSite.SearchLine(1016) ? 1 : 0) != Athene.ConfigSite.PublishConfig(1024))
                {
                    sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(1028));
                    sink.Write(BitConverter.GetBytes(HeaterTemperature), Athene.ConfigSite.PublishConfig(1032), Athene.ConfigSite.PublishConfig(1036));
                }
            if ((attr.RawFileIDs.Contains((char)Athene.ConfigSite.PublishConfig(1040)) ? 1 : 0) != Athene.ConfigSite.PublishConfig(1044))
                if ((HeatSinkTemp > Athene.ConfigSite.QuoteProcess(1048) ? 1 : 0) != Athene.ConfigSite.PublishConfig(1052))
                {
                    sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(1056));
                    sink.Write(BitConverter.GetBytes(HeatSinkTemp), Athene.ConfigSite.PublishConfig(1060), Athene.ConfigSite.PublishConfig(1064));
                }
            if ((attr.RawFileIDs.Contains((char)Athene.ConfigSite.PublishConfig(1068)) ? 1 : 0) != Athene.ConfigSite.PublishConfig(1072))
                if ((InsideTemp > Athene.ConfigSite.QuoteProcess(1076) ? 1 : 0) != Athene.ConfigSite.PublishConfig(1080))
                {
                    sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(1084));
                    sink.Write(BitConverter.GetBytes(InsideTemp), Athene.ConfigSite.PublishConfig(1088), Athene.ConfigSite.PublishConfig(1092));
                }
            // Disables, Inputs, Outputs, OpticalHead, Common0 and Common1 are not filtered by the
            // table attribute. Disables is only gated by its own value.
            if ((Disables > Athene.ConfigSite.PublishConfig(1096) ? 1 : 0) != Athene.ConfigSite.PublishConfig(1100))
            {
                sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(1104));
                sink.Write(BitConverter.GetBytes(Disables), Athene.ConfigSite.PublishConfig(1108), Athene.ConfigSite.PublishConfig(1112));
            }
            if (Inputs != null)
            {
                sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(1116));
                // Raw byte blocks are written with a configured length, not the array's own
                // length. Feed reads back that fixed size, so the arrays must be at least that
                // long.
                sink.Write(Inputs, Athene.ConfigSite.PublishConfig(1120), Athene.ConfigSite.PublishConfig(1124));
            }
            if (Outputs != null)
            {
                sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(1128));
                sink.Write(Outputs, Athene.ConfigSite.PublishConfig(1132), Athene.ConfigSite.PublishConfig(1136));
            }
            if ((attr.RawFileIDs.Contains((char)Athene.ConfigSite.PublishConfig(1140)) ? 1 : 0) != Athene.ConfigSite.PublishConfig(1144))
                if (MeasurementInfo != null)
                {
                    sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(1148));
                    sink.Write(MeasurementInfo, Athene.ConfigSite.PublishConfig(1152), Athene.ConfigSite.PublishConfig(1156));
                }
            if ((attr.RawFileIDs.Contains((char)Athene.ConfigSite.PublishConfig(1160)) ? 1 : 0) != Athene.ConfigSite.PublishConfig(1164))
                if (MeasurementInfoW != null)
                {
                    sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(1168));
                    sink.Write(MeasurementInfoW, Athene.ConfigSite.PublishConfig(1172), Athene.ConfigSite.PublishConfig(1176));
                }
            if (OpticalHead != null)
            {
                sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(1180));
                sink.Write(OpticalHead, Athene.ConfigSite.PublishConfig(1184), Athene.ConfigSite.PublishConfig(1188));
            }
            if (Common0 != null)
            {
                sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(1192));
                sink.Write(Common0, Athene.ConfigSite.PublishConfig(1196), Athene.ConfigSite.PublishConfig(1200));
            }
            if (Common1 != null)
            {
                sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(1204));
                sink.Write(Common1, Athene.ConfigSite.PublishConfig(1208), Athene.ConfigSite.PublishConfig(1212));
            }
            if (Calibration != null)
            {
                sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(1216));
                for (int result = Athene.ConfigSite.PublishConfig(1220); result < (int)Athene.WindowTree.EnableReference(Calibration); result += Athene.ConfigSite.PublishConfig(1232))
                    sink.Write(BitConverter.GetBytes(Calibration[result]), Athene.ConfigSite.PublishConfig(1224), Athene.ConfigSite.PublishConfig(1228));
            }
            // MagicNumbers is the only double array with a count prefix. Feed sizes the array from
            // that count instead of assuming a fixed length.
            if (MagicNumbers != null)
            {
                sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(1236));
                sink.Write(BitConverter.GetBytes((int)Athene.WindowTree.EnableReference(MagicNumbers)), Athene.ConfigSite.PublishConfig(1240), Athene.ConfigSite.PublishConfig(1244));
                for (int result = Athene.ConfigSite.PublishConfig(1248); result < (int)Athene.WindowTree.EnableReference(MagicNumbers); result += Athene.ConfigSite.PublishConfig(1260))
                    sink.Write(BitConverter.GetBytes(MagicNumbers[result]), Athene.ConfigSite.PublishConfig(1252), Athene.ConfigSite.PublishConfig(1256));
            }
            // Chooses between writing the particle channels as one prebuilt byte block
            // (GetPacketArray, which prefers the raw packetArray from Feed) and writing each
            // particle as its own tagged record. The condition depends on both channel counts.
            if ((byte)(Channel0.Count != 0 ? Athene.ConfigSite.PublishConfig(1272) : (((Channel1.Count == Athene.ConfigSite.PublishConfig(1264) ? 1 : 0) == Athene.ConfigSite.PublishConfig(1268)) ? 1 : 0)) == 0)
            {
                var value = GetPacketArray();
                sink.Write(value, Athene.ConfigSite.PublishConfig(1276), (int)Athene.OutlineQueue.EnableReference(value));
            }
            else
            {
                foreach (Particle particle in Channel0)
                {
                    sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(1280));
                    sink.Write(particle.ToBinary(), Athene.ConfigSite.PublishConfig(1284), Athene.ConfigSite.PublishConfig(1288));
                }

                foreach (Particle particle in Channel1)
                {
                    sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(1292));
                    sink.Write(particle.ToBinary(), Athene.ConfigSite.PublishConfig(1296), Athene.ConfigSite.PublishConfig(1300));
                }
            }
            // The same choice for the laser channel: either the cached or regenerated laser block,
            // or one tagged record per LaserParticle.
            if ((LaserPairs.Count == Athene.ConfigSite.PublishConfig(1304) ? 1 : 0) != Athene.ConfigSite.PublishConfig(1308))
            {
                var value2 = GetLaserPacketArray();
                sink.Write(value2, Athene.ConfigSite.PublishConfig(1312), (int)Athene.OutlineQueue.EnableReference(value2));
            }
            else
                foreach (LaserParticle laserParticle in LaserPairs)
                {
                    sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(1316));
                    sink.Write(laserParticle.ToBinary(), Athene.ConfigSite.PublishConfig(1320), Athene.ConfigSite.PublishConfig(1324));
                }
            if (dcLevelPacketArray != null)
                sink.Write(dcLevelPacketArray, Athene.ConfigSite.PublishConfig(1328), (int)Athene.OutlineQueue.EnableReference(dcLevelPacketArray));
            // Retic blocks are split around their DC level data. A leading slice of configured
            // size is written first, then the matching DC level bytes, then the remainder of the
            // retic array. Feed expects the DC level bytes between those two parts, so the order
            // must not change.
            if (reticRBCPacketArray != null)
            {
                // The leading slice is written only if the array is long enough for it, and the
                // remainder only if there is anything beyond it.
                if ((int)Athene.OutlineQueue.EnableReference(reticRBCPacketArray) >= Athene.ConfigSite.PublishConfig(1332))
                    sink.Write(reticRBCPacketArray, Athene.ConfigSite.PublishConfig(1336), Athene.ConfigSite.PublishConfig(1340));

                if (dcLevelRBCPacketArray != null)
                {
                    sink.Write(dcLevelRBCPacketArray, Athene.ConfigSite.PublishConfig(1344), (int)Athene.OutlineQueue.EnableReference(dcLevelRBCPacketArray));
                }
                if (((int)Athene.OutlineQueue.EnableReference(reticRBCPacketArray) > Athene.ConfigSite.PublishConfig(1348) ? 1 : 0) != Athene.ConfigSite.PublishConfig(1352))
                    sink.Write(reticRBCPacketArray, Athene.ConfigSite.PublishConfig(1356), (int)Athene.OutlineQueue.EnableReference(reticRBCPacketArray) - Athene.ConfigSite.PublishConfig(1360));
            }
            if (reticWBCPacketArray != null)
            {
                if ((int)Athene.OutlineQueue.EnableReference(reticWBCPacketArray) >= Athene.ConfigSite.PublishConfig(1364))
                    sink.Write(reticWBCPacketArray, Athene.ConfigSite.PublishConfig(1368), Athene.ConfigSite.PublishConfig(1372));
                if (dcLevelWBCPacketArray != null)
                {
                    sink.Write(dcLevelWBCPacketArray, Athene.ConfigSite.PublishConfig(1376), (int)Athene.OutlineQueue.EnableReference(dcLevelWBCPacketArray));
                }
                if (((int)Athene.OutlineQueue.EnableReference(reticWBCPacketArray) > Athene.ConfigSite.PublishConfig(1380) ? 1 : 0) != Athene.ConfigSite.PublishConfig(1384))
                    sink.Write(reticWBCPacketArray, Athene.ConfigSite.PublishConfig(1388), (int)Athene.OutlineQueue.EnableReference(reticWBCPacketArray) - Athene.ConfigSite.PublishConfig(1392));
            }
            if (reticPLTPacketArray != null)
            {
                if ((int)Athene.OutlineQueue.EnableReference(reticPLTPacketArray) >= Athene.ConfigSite.PublishConfig(1396))
                    sink.Write(reticPLTPacketArray, Athene.ConfigSite.PublishConfig(1400), Athene.ConfigSite.PublishConfig(1404));
                if (dcLevelPLTPacketArray != null)
                {
                    sink.Write(dcLevelPLTPacketArray, Athene.ConfigSite.PublishConfig(1408), (int)Athene.OutlineQueue.EnableReference(dcLevelPLTPacketArray));
                }
                if (((int)Athene.OutlineQueue.EnableReference(reticPLTPacketArray) > Athene.ConfigSite.PublishConfig(1412) ? 1 : 0) != Athene.ConfigSite.PublishConfig(1416))
                    sink.Write(reticPLTPacketArray, Athene.ConfigSite.PublishConfig(1420), (int)Athene.OutlineQueue.EnableReference(reticPLTPacketArray) - Athene.ConfigSite.PublishConfig(1424));
            }
            if (reticPacketArray != null)
            {
                if ((int)Athene.OutlineQueue.EnableReference(reticPacketArray) >= Athene.ConfigSite.PublishConfig(1428))
                    sink.Write(reticPacketArray, Athene.ConfigSite.PublishConfig(1432), Athene.ConfigSite.PublishConfig(1436));
                if (dcLevelRETPacketArray != null)
                {
                    sink.Write(dcLevelRETPacketArray, Athene.ConfigSite.PublishConfig(1440), (int)Athene.OutlineQueue.EnableReference(dcLevelRETPacketArray));
                }
                if (((int)Athene.OutlineQueue.EnableReference(reticPacketArray) > Athene.ConfigSite.PublishConfig(1444) ? 1 : 0) != Athene.ConfigSite.PublishConfig(1448))
                    sink.Write(reticPacketArray, Athene.ConfigSite.PublishConfig(1452), (int)Athene.OutlineQueue.EnableReference(reticPacketArray) - Athene.ConfigSite.PublishConfig(1456));
            }
            // Debug records carry a two-byte header (tag plus a channel selector), an Int32 length
            // and the raw bytes. Feed's debug case reads the selector to decide whether the bytes
            // go to DebugInfoWBC, DebugInfoPLT or DebugInfo.
            if ((DebugInfoWBC.Count > Athene.ConfigSite.PublishConfig(1460) ? 1 : 0) != Athene.ConfigSite.PublishConfig(1464))
            {
                sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(1468));
                sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(1472));
                sink.Write(BitConverter.GetBytes(DebugInfoWBC.Count), Athene.ConfigSite.PublishConfig(1476), Athene.ConfigSite.PublishConfig(1480));
                sink.Write(DebugInfoWBC.ToArray(), Athene.ConfigSite.PublishConfig(1484), DebugInfoWBC.Count);
            }

            if ((DebugInfoPLT.Count > Athene.ConfigSite.PublishConfig(1488) ? 1 : 0) != Athene.ConfigSite.PublishConfig(1492))
            {
                sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(1496));
                sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(1500));
                sink.Write(BitConverter.GetBytes(DebugInfoPLT.Count), Athene.ConfigSite.PublishConfig(1504), Athene.ConfigSite.PublishConfig(1508));
                sink.Write(DebugInfoPLT.ToArray(), Athene.ConfigSite.PublishConfig(1512), DebugInfoPLT.Count);
            }

            if ((DebugInfo.Count > Athene.ConfigSite.PublishConfig(1516) ? 1 : 0) != Athene.ConfigSite.PublishConfig(1520))
            {
                sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(1524));
                sink.WriteByte((byte)Athene.ConfigSite.PublishConfig(1528));
                sink.Write(BitConverter.GetBytes(DebugInfo.Count), Athene.ConfigSite.PublishConfig(1532), Athene.ConfigSite.PublishConfig(1536));
                sink.Write(DebugInfo.ToArray(), Athene.ConfigSite.PublishConfig(1540), DebugInfo.Count);
            }
        }

        /// <summary>
        /// Opens the file with the configured mode and access and disposes it when writing ends or
        /// throws.
        /// </summary>
        public void WriteAll(string path)
        {
            using (FileStream sink = new FileStream(path, (FileMode)Athene.ConfigSite.PublishConfig(1544), (FileAccess)Athene.ConfigSite.PublishConfig(1548)))
            {
                WriteAll(sink);
            }
        }

        /// <summary>
        /// Takes the name of a member of the analysis (004 MainPage.UnregisterPath hands over every
        /// member name of Analyzer). No version in the repository holds what it does, so it throws.
        /// </summary>
        public void PublishConfig(string memberName)
        {
            throw new NotSupportedException("RawFile.PublishConfig is in no version of the repository.");
        }

        /// <summary>
        /// Feed first parses the array, which also merges any packet chunks into packetArray. The
        /// assignment afterwards replaces that merged result with the raw array itself, so this
        /// order means the caller's bytes win.
        /// </summary>
        public void SetPacketArray(byte[] array)
        {
            Feed(new MemoryStream(array));
            packetArray = array;
        }

        /// <summary>
        /// Only parses. The retic arrays are whatever Feed merged, appended to any arrays already
        /// present.
        /// </summary>
        public void SetReticPacketArray(byte[] array)
        {
            Feed(new MemoryStream(array));
        }

        /// <summary>
        /// Stores both arrays without parsing them. An empty laser array, or one whose first byte
        /// matches the configured value, is replaced by a configured block, so the laser array is
        /// never left empty.
        /// </summary>
        public void SetPacketArray2(byte[] array, byte[] array1)
        {
            packetArray = array;
            laserPacketArray = array1;
            if (((int)Athene.OutlineQueue.EnableReference(laserPacketArray) == Athene.ConfigSite.PublishConfig(1552) ? 1 : 0) != Athene.ConfigSite.PublishConfig(1556))
            {
                byte[] replacement = Athene.FunctionScope.EnableReference(Athene.ConfigSite.PublishConfig(1560));
                Athene.ConfigSite.SaveProject(replacement, 1564);
                laserPacketArray = replacement;
            }
            else if ((laserPacketArray[Athene.ConfigSite.PublishConfig(1573)] == Athene.ConfigSite.PublishConfig(1577) ? 1 : 0) != Athene.ConfigSite.PublishConfig(1581))
            {
                byte[] replacement = Athene.FunctionScope.EnableReference(Athene.ConfigSite.PublishConfig(1585));
                Athene.ConfigSite.SaveProject(replacement, 1589);
                laserPacketArray = replacement;
            }
        }

        /// <summary>
        /// As with SetPacketArray, the raw array replaces whatever Feed merged into
        /// laserPacketArray.
        /// </summary>
        public void SetLaserPacketArray(byte[] array)
        {
            Feed(new MemoryStream(array));
            laserPacketArray = array;
        }

        /// <summary>
        /// Returns the raw packet bytes when Feed or a setter stored them. Otherwise it rebuilds
        /// them from the particles, Channel1 first and then Channel0, each particle prefixed by its
        /// channel identifier. Changing that order changes the bytes written.
        /// </summary>
        public byte[] GetPacketArray()
        {
            if (packetArray != null)
                return packetArray;
            return Channel1.SelectMany(particle => Channel1Bytes(particle)).Concat(Channel0.SelectMany(particle => Channel0Bytes(particle))).ToArray();
        }


        /// <summary>
        /// Returns the stored laser bytes or rebuilds them from LaserPairs with an identifier
        /// prefix per pair.
        /// </summary>
        public byte[] GetLaserPacketArray()
        {
            if (laserPacketArray != null)
                return laserPacketArray;

            return LaserPairs.SelectMany(laserParticle => LaserBytes(laserParticle)).ToArray();
        }

        /// <summary>
        /// The fallback array is freshly allocated on each call and not stored, so writing into it
        /// does not change this instance.
        /// </summary>
        public byte[] GetDCLevelPacketArray()
        {
            if (dcLevelPacketArray != null)
                return dcLevelPacketArray;
            return Athene.FunctionScope.EnableReference(Athene.ConfigSite.PublishConfig(1598));
        }

        public byte[] GetDCLevelRBCPacketArray()
        {
            if (dcLevelRBCPacketArray != null)
                return dcLevelRBCPacketArray;

            return Athene.FunctionScope.EnableReference(Athene.ConfigSite.PublishConfig(1602));
        }

        public byte[] GetDCLevelWBCPacketArray()
        {
            if (dcLevelWBCPacketArray != null)
                return dcLevelWBCPacketArray;
            return Athene.FunctionScope.EnableReference(Athene.ConfigSite.PublishConfig(1606));
        }

        public byte[] GetDCLevelPLTPacketArray()
        {
            if (dcLevelPLTPacketArray != null)
                return dcLevelPLTPacketArray;

            return Athene.FunctionScope.EnableReference(Athene.ConfigSite.PublishConfig(1610));
        }

        public byte[] GetDCLevelRETPacketArray()
        {
            if (dcLevelRETPacketArray != null)
                return dcLevelRETPacketArray;
            return Athene.FunctionScope.EnableReference(Athene.ConfigSite.PublishConfig(1614));
        }

        public byte[] GetReticPacketArray()
        {
            if (reticPacketArray != null)
                return reticPacketArray;

            return Athene.FunctionScope.EnableReference(Athene.ConfigSite.PublishConfig(1618));
        }

        public byte[] GetReticRBCPacketArray()
        {
            if (reticRBCPacketArray != null)
                return reticRBCPacketArray;

            return Athene.FunctionScope.EnableReference(Athene.ConfigSite.PublishConfig(1622));
        }

        public byte[] GetReticWBCPacketArray()
        {
            if (reticWBCPacketArray != null)
                return reticWBCPacketArray;

            return Athene.FunctionScope.EnableReference(Athene.ConfigSite.PublishConfig(1626));
        }


        public byte[] GetReticPLTPacketArray()
        {
            if (reticPLTPacketArray != null)
                return reticPLTPacketArray;

            return Athene.FunctionScope.EnableReference(Athene.ConfigSite.PublishConfig(1630));
        }

        /// <summary>
        /// Parses with the configured default for bulkPackets.
        /// </summary>
        public void Feed(Stream sourceStream)
        {
            Feed(sourceStream, Athene.ConfigSite.PublishConfig(1634) != 0);
        }

        /// <summary>
        /// Parses a whole raw file. Tags are read one by one and each case consumes exactly its
        /// payload, so a wrong size in any case shifts every later record. Chunks of each packet
        /// kind are gathered in local lists and appended to the instance arrays only when the loop
        /// runs out of data.
        /// </summary>
        public void Feed(Stream sourceStream, bool bulkPackets)
        {
            // position is an instance field shared by every ReadBytes overload and by VPacket
            // parsing, so it is reset before each parse. A RawFile must not parse two streams at
            // once.
            position = Athene.ConfigSite.PublishConfig(1638);
            // The whole stream is loaded into memory. The checked cast throws an OverflowException
            // for streams longer than int.MaxValue bytes instead of allocating a truncated buffer.
            byte[] data = Athene.FunctionScope.EnableReference(checked((int)sourceStream.Length));
            int read = sourceStream.Read(data, Athene.ConfigSite.PublishConfig(1642), (int)Athene.OutlineQueue.EnableReference(data));

            List<byte[]> packetChunks = new List<byte[]>(), laserChunks = new List<byte[]>(), reticChunks = new List<byte[]>(),
                reticRBCChunks = new List<byte[]>(), reticWBCChunks = new List<byte[]>(), reticPLTChunks = new List<byte[]>(),
                dcLevelChunks = new List<byte[]>(), dcLevelRBCChunks = new List<byte[]>(), dcLevelPLTChunks = new List<byte[]>(),
                dcLevelWBCChunks = new List<byte[]>(), dcLevelRETChunks = new List<byte[]>();

            int offset;
            byte[] chunk;
            byte flags;
            int length;

            while (position < (int)Athene.OutlineQueue.EnableReference(data))
            {
                // The tag byte is consumed before dispatch, so inside each case position points at
                // the payload and data[position - 1] is the tag.
                byte[] buffer = ReadBytes(data, Athene.ConfigSite.PublishConfig(1646));
                int id = buffer[Athene.ConfigSite.PublishConfig(1650)];
                // Handled before the main switch. The first case is the end marker: it ends the
                // loop, and the chunks collected in this call are merged into the packet arrays
                // below. The second skips a fixed-size block without storing it.
                switch (id - Athene.ConfigSite.PublishConfig(1654))
                {
                    case 0:
                        position = (int)Athene.OutlineQueue.EnableReference(data);
                        continue;
                    case 1:
                        ReadBytes(data, Athene.ConfigSite.PublishConfig(1662));
                        continue;
                }
                switch (id - Athene.ConfigSite.PublishConfig(1658))
                {
                    case 39:
                        // The stored ticks are masked before building the DateTime, so only the
                        // bits kept by the mask reach the constructor.
                        Time = new DateTime(BitConverter.ToInt64(ReadBytes(data, Athene.ConfigSite.PublishConfig(1666)), Athene.ConfigSite.PublishConfig(1670)) & Athene.ConfigSite.UncheckSymbol(1674));
                        break;
                    case 76:
                        Analog0.Add(BitConverter.ToInt32(ReadBytes(data, Athene.ConfigSite.PublishConfig(1682)), Athene.ConfigSite.PublishConfig(1686)));
                        break;
                    case 44:
                        Analog1.Add(BitConverter.ToInt32(ReadBytes(data, Athene.ConfigSite.PublishConfig(1690)), Athene.ConfigSite.PublishConfig(1694)));
                        break;
                    case 27:
                        HGBs.Add(BitConverter.ToInt32(ReadBytes(data, Athene.ConfigSite.PublishConfig(1698)), Athene.ConfigSite.PublishConfig(1702)));
                        break;
                    case 28:
                        // One packet fills Voltage0 and Voltage1 together. Each index reads one
                        // Int16 for the first array and another at a fixed offset for the second,
                        // matching the paired writes in WriteAll.
                        byte[] voltagePacket = ReadBytes(data, Athene.ConfigSite.PublishConfig(1706));
                        for (int i = Athene.ConfigSite.PublishConfig(1710); i < Athene.ConfigSite.PublishConfig(1730); i += Athene.ConfigSite.PublishConfig(1726))
                        {
                            Voltage0[i] = BitConverter.ToInt16(voltagePacket, i * Athene.ConfigSite.PublishConfig(1714));
                            Voltage1[i] = BitConverter.ToInt16(voltagePacket, i * Athene.ConfigSite.PublishConfig(1718) + Athene.ConfigSite.PublishConfig(1722));
                        }
                        break;
                    case 62:
                        byte[] responsePacket = ReadBytes(data, Athene.ConfigSite.PublishConfig(1734));
                        for (int i = Athene.ConfigSite.PublishConfig(1738); i < Athene.ConfigSite.PublishConfig(1750); i += Athene.ConfigSite.PublishConfig(1746))
                        {
                            Voltage2[i] = BitConverter.ToInt16(responsePacket, i * Athene.ConfigSite.PublishConfig(1742));
                        }
                        break;
                    case 30:
                        // One packet fills Voltage2, Voltage3 and Voltage4 at interleaved offsets,
                        // the counterpart of the shared Voltage2 record in WriteAll.
                        byte[] inquiryPacket = ReadBytes(data, Athene.ConfigSite.PublishConfig(1754));
                        for (int i = Athene.ConfigSite.PublishConfig(1758); i < Athene.ConfigSite.PublishConfig(1786); i += Athene.ConfigSite.PublishConfig(1782))
                        {
                            Voltage2[i] = BitConverter.ToInt16(inquiryPacket, i * Athene.ConfigSite.PublishConfig(1762));
                            Voltage3[i] = BitConverter.ToInt16(inquiryPacket, i * Athene.ConfigSite.PublishConfig(1766) + Athene.ConfigSite.PublishConfig(1770));
                            Voltage4[i] = BitConverter.ToInt16(inquiryPacket, i * Athene.ConfigSite.PublishConfig(1774) + Athene.ConfigSite.PublishConfig(1778));
                        }
                        break;
                    case 38:
                        byte[] quotePacket = ReadBytes(data, Athene.ConfigSite.PublishConfig(1790));
                        for (int i = Athene.ConfigSite.PublishConfig(1794); i < Athene.ConfigSite.PublishConfig(1806); i += Athene.ConfigSite.PublishConfig(1802))
                        {
                            Histogram0[i] = BitConverter.ToInt16(quotePacket, i * Athene.ConfigSite.PublishConfig(1798));
                        }
                        break;
                    case 70:
                        byte[] itemPacket = ReadBytes(data, Athene.ConfigSite.PublishConfig(1810));
                        for (int i = Athene.ConfigSite.PublishConfig(1814); i < Athene.ConfigSite.PublishConfig(1826); i += Athene.ConfigSite.PublishConfig(1822))
                        {
                            Histogram1[i] = BitConverter.ToInt16(itemPacket, i * Athene.ConfigSite.PublishConfig(1818));
                        }
                        break;
                    case 20:
                        byte[] routePacket = ReadBytes(data, Athene.ConfigSite.PublishConfig(1830));
                        for (int i = Athene.ConfigSite.PublishConfig(1834); i < Athene.ConfigSite.PublishConfig(1846); i += Athene.ConfigSite.PublishConfig(1842))
                            Absorption[i] = BitConverter.ToInt32(routePacket, i * Athene.ConfigSite.PublishConfig(1838));
                        break;
                    case 36:
                        byte[] checkPacket = ReadBytes(data, Athene.ConfigSite.PublishConfig(1850));
                        for (int i = Athene.ConfigSite.PublishConfig(1854); i < Athene.ConfigSite.PublishConfig(1866); i += Athene.ConfigSite.PublishConfig(1862))
                            Pressures[i] = BitConverter.ToInt32(checkPacket, i * Athene.ConfigSite.PublishConfig(1858));
                        break;
                    case 52:
                        byte[] typePacket = ReadBytes(data, Athene.ConfigSite.PublishConfig(1870));
                        for (int i = Athene.ConfigSite.PublishConfig(1874); i < Athene.ConfigSite.PublishConfig(1886); i += Athene.ConfigSite.PublishConfig(1882))
                            Pressures2[i] = BitConverter.ToInt32(typePacket, i * Athene.ConfigSite.PublishConfig(1878));
                        break;
                    case 9:
                        byte[] linkPacket = ReadBytes(data, Athene.ConfigSite.PublishConfig(1890));
                        for (int i = Athene.ConfigSite.PublishConfig(1894); i < Athene.ConfigSite.PublishConfig(1906); i += Athene.ConfigSite.PublishConfig(1902))
                            PressuresR[i] = BitConverter.ToInt32(linkPacket, i * Athene.ConfigSite.PublishConfig(1898));
                        break;
                    case 8:
                        byte[] mediaPacket = ReadBytes(data, Athene.ConfigSite.PublishConfig(1910));
                        for (int i = Athene.ConfigSite.PublishConfig(1914); i < Athene.ConfigSite.PublishConfig(1926); i += Athene.ConfigSite.PublishConfig(1922))
                            PressuresL[i] = BitConverter.ToInt32(mediaPacket, i * Athene.ConfigSite.PublishConfig(1918));
                        break;
                    case 7:
                        byte[] hoursPacket = ReadBytes(data, Athene.ConfigSite.PublishConfig(1930));
                        for (int i = Athene.ConfigSite.PublishConfig(1934); i < Athene.ConfigSite.PublishConfig(1946); i += Athene.ConfigSite.PublishConfig(1942))
                            PressuresS[i] = BitConverter.ToInt32(hoursPacket, i * Athene.ConfigSite.PublishConfig(1938));
                        break;
                    case 0:
                        byte[] rssPacket = ReadBytes(data, Athene.ConfigSite.PublishConfig(1950));
                        for (int i = Athene.ConfigSite.PublishConfig(1954); i < Athene.ConfigSite.PublishConfig(1966); i += Athene.ConfigSite.PublishConfig(1962))
                            Sample[i] = BitConverter.ToInt32(rssPacket, i * Athene.ConfigSite.PublishConfig(1958));
                        break;
                    case 23:
                        byte[] cachePacket = ReadBytes(data, Athene.ConfigSite.PublishConfig(1970));
                        for (int i = Athene.ConfigSite.PublishConfig(1974); i < Athene.ConfigSite.PublishConfig(1986); i += Athene.ConfigSite.PublishConfig(1982))
                            GreenWhaleReference[i] = BitConverter.ToInt32(cachePacket, i * Athene.ConfigSite.PublishConfig(1978));
                        break;
                    case 26:
                        byte[] keywordPacket = ReadBytes(data, Athene.ConfigSite.PublishConfig(1990));
                        for (int i = Athene.ConfigSite.PublishConfig(1994); i < Athene.ConfigSite.PublishConfig(2006); i += Athene.ConfigSite.PublishConfig(2002))
                            Green0[i] = BitConverter.ToInt32(keywordPacket, i * Athene.ConfigSite.PublishConfig(1998));
                        break;
                    case 58:
                        byte[] valuePacket = ReadBytes(data, Athene.ConfigSite.PublishConfig(2010));
                        for (int i = Athene.ConfigSite.PublishConfig(2014); i < Athene.ConfigSite.PublishConfig(2026); i += Athene.ConfigSite.PublishConfig(2022))
                            Green1[i] = BitConverter.ToInt32(valuePacket, i * Athene.ConfigSite.PublishConfig(2018));
                        break;
                    case 35:
                        // Packet chunks have no length prefix. The scan advances until it reaches
                        // the end of the data or a byte that marks the next record, so the chunk
                        // ends at the first such byte.
                        offset = Athene.ConfigSite.PublishConfig(2030);
                        while ((byte)(position + offset >= (int)Athene.OutlineQueue.EnableReference(data) ? Athene.ConfigSite.PublishConfig(2050) : data[position + offset] == Athene.ConfigSite.PublishConfig(2038) ? Athene.ConfigSite.PublishConfig(2046) : (data[position + offset] == Athene.ConfigSite.PublishConfig(2042) ? 1 : 0)) != 0)
                            offset += Athene.ConfigSite.PublishConfig(2034);
                        chunk = Athene.FunctionScope.EnableReference(offset + Athene.ConfigSite.PublishConfig(2054));
                        // The chunk's first byte holds the byte just before the payload (the tag)
                        // when there is one, or a configured value at the very start of the data.
                        // This keeps the tag inside the block that WriteAll later writes back as
                        // is.
                        chunk[Athene.ConfigSite.PublishConfig(2058)] = (byte)(position > Athene.ConfigSite.PublishConfig(2062) ? data[position - Athene.ConfigSite.PublishConfig(2070)] : Athene.ConfigSite.PublishConfig(2066));
                        ReadBytes(data, ref chunk, Athene.ConfigSite.PublishConfig(2074), offset);
                        packetChunks.Add(chunk);
                        break;
                    case 67:
                        offset = Athene.ConfigSite.PublishConfig(2078);
                        while ((byte)(position + offset >= (int)Athene.OutlineQueue.EnableReference(data) ? Athene.ConfigSite.PublishConfig(2090) : (data[position + offset] == Athene.ConfigSite.PublishConfig(2086) ? 1 : 0)) != 0)
                            offset += Athene.ConfigSite.PublishConfig(2082);
                        chunk = Athene.FunctionScope.EnableReference(offset + Athene.ConfigSite.PublishConfig(2094));
                        chunk[Athene.ConfigSite.PublishConfig(2098)] = (byte)Athene.ConfigSite.PublishConfig(2102);
                        ReadBytes(data, ref chunk, Athene.ConfigSite.PublishConfig(2106), offset);
                        packetChunks.Add(chunk);
                        break;
                    case 31:
                        offset = Athene.ConfigSite.PublishConfig(2110);
                        while ((byte)(position + offset >= (int)Athene.OutlineQueue.EnableReference(data) ? Athene.ConfigSite.PublishConfig(2122) : (data[position + offset] == Athene.ConfigSite.PublishConfig(2118) ? 1 : 0)) != 0)
                            offset += Athene.ConfigSite.PublishConfig(2114);
                        chunk = Athene.FunctionScope.EnableReference(offset + Athene.ConfigSite.PublishConfig(2126));
                        chunk[Athene.ConfigSite.PublishConfig(2130)] = (byte)Athene.ConfigSite.PublishConfig(2134);
                        ReadBytes(data, ref chunk, Athene.ConfigSite.PublishConfig(2138), offset);
                        laserChunks.Add(chunk);
                        break;
                    case 65:
                        // DC level chunks have a fixed size, so unlike the packet chunks no scan
                        // is needed.
                        chunk = Athene.FunctionScope.EnableReference(Athene.ConfigSite.PublishConfig(2142));
                        chunk[Athene.ConfigSite.PublishConfig(2146)] = (byte)Athene.ConfigSite.PublishConfig(2150);
                        ReadBytes(data, ref chunk, Athene.ConfigSite.PublishConfig(2154), Athene.ConfigSite.PublishConfig(2158));
                        dcLevelChunks.Add(chunk);
                        break;
                    case 73:
                        // Looks at fixed bytes around the tag to tell the two retic layouts apart.
                        // One layout is framed by VPacket headers and footers; the other carries a
                        // flag byte that routes chunks by measurement kind.
                        if ((byte)(!(data[position - Athene.ConfigSite.PublishConfig(2162) + Athene.ConfigSite.PublishConfig(2166)] != Athene.ConfigSite.PublishConfig(2170) ||
                                    data[position - Athene.ConfigSite.PublishConfig(2174) + Athene.ConfigSite.PublishConfig(2178)] != Athene.ConfigSite.PublishConfig(2182) ||
                                    data[position - Athene.ConfigSite.PublishConfig(2186) + Athene.ConfigSite.PublishConfig(2190)] != Athene.ConfigSite.PublishConfig(2194))
                                ? Athene.ConfigSite.PublishConfig(2242)
                                : !(data[position - Athene.ConfigSite.PublishConfig(2198) + Athene.ConfigSite.PublishConfig(2202)] == Athene.ConfigSite.PublishConfig(2206) &&
                                    data[position - Athene.ConfigSite.PublishConfig(2210) + Athene.ConfigSite.PublishConfig(2214)] == Athene.ConfigSite.PublishConfig(2218))
                                    ? Athene.ConfigSite.PublishConfig(2238)
                                    : (((data[position - Athene.ConfigSite.PublishConfig(2222) + Athene.ConfigSite.PublishConfig(2226)] == Athene.ConfigSite.PublishConfig(2230) ? 1 : 0) == Athene.ConfigSite.PublishConfig(2234)) ? 1 : 0)) == 0)
                        {
                            List<VPacket> packets = new List<VPacket>();
                            // Steps back so the header read by CreatePacket starts at its first
                            // byte.
                            position -= Athene.ConfigSite.PublishConfig(2246);
                            // Headers open packets and footers close them. Any other byte is a
                            // controller message handed to the open packet that claims it. The
                            // loop ends once a footer closes the last open packet.
                            while (position < (int)Athene.OutlineQueue.EnableReference(data))
                            {
                                if ((data[position] == Athene.ConfigSite.PublishConfig(2250) ? 1 : 0) != Athene.ConfigSite.PublishConfig(2254))
                                {
                                    VPacket newPacket = CreatePacket(data, position, ref reticChunks, ref dcLevelRETChunks, ref DebugInfo, ref reticWBCChunks, ref dcLevelWBCChunks, ref DebugInfoWBC, ref reticPLTChunks, ref dcLevelPLTChunks, ref DebugInfoPLT);
                                    packets.Add(newPacket);
                                    position += Athene.ConfigSite.PublishConfig(2258);
                                }
                                else if ((data[position] == Athene.ConfigSite.PublishConfig(2262) ? 1 : 0) != Athene.ConfigSite.PublishConfig(2266))
                                {
                                    // SingleOrDefault throws an InvalidOperationException if two
                                    // open packets share a MeasureType. A footer with no open
                                    // packet of its type throws the configured message.
                                    VPacket tail = packets.SingleOrDefault(packet => packet.MeasureType == data[position + Athene.ConfigSite.PublishConfig(22532)]);
                                    if ((tail == null ? 1 : 0) != Athene.ConfigSite.PublishConfig(2270))
                                        throw new Exception(Athene.PathStream.SelectIcon(209));
                                    tail.Footer = Athene.FunctionScope.EnableReference(Athene.ConfigSite.PublishConfig(2274));
                                    Buffer.BlockCopy(data, position, tail.Footer, Athene.ConfigSite.PublishConfig(2278), (int)Athene.OutlineQueue.EnableReference(tail.Footer));
                                    // Header and footer go back into the packet data, and the
                                    // packet is removed so a later header of the same type can
                                    // open a new one.
                                    tail.WriteHeaderAndFooter();
                                    packets.Remove(tail);
                                    position += Athene.ConfigSite.PublishConfig(2282);
                                    if ((packets.Count == Athene.ConfigSite.PublishConfig(2286) ? 1 : 0) != Athene.ConfigSite.PublishConfig(2290))
                                    {
                                        break;
                                    }
                                }
                                else if ((data[position] == Athene.ConfigSite.PublishConfig(2294) ? 1 : 0) != Athene.ConfigSite.PublishConfig(2298))
                                {
                                    ReadBytes(data, Athene.ConfigSite.PublishConfig(2302));
                                }
                                else
                                {
                                    VPacket head = packets.SingleOrDefault(packet => packet.ContainsControllerMessage(data[position]));
                                    if ((head == null ? 1 : 0) != Athene.ConfigSite.PublishConfig(2306))
                                        throw new Exception(Athene.GroupQueue.EnableReference(Athene.PathStream.SelectIcon(316), data[position].ToString()));
                                    // The packet consumes its own message and returns where
                                    // parsing resumes, so position only moves forward here through
                                    // UtilizeTheSource.
                                    position = head.UtilizeTheSource(data, position);
                                }
                            }
                        }
                        else
                        {
                            // The routing flags come from a byte inside the record and are shifted
                            // before masking. The same flags pick the target list for the first
                            // chunk, for each following chunk and DC level pair, and for the
                            // closing block.
                            flags = data[position + Athene.ConfigSite.PublishConfig(2310)];
                            flags = (byte)(flags >> Athene.ConfigSite.PublishConfig(2314));
                            offset = Athene.ConfigSite.PublishConfig(2318);
                            chunk = Athene.FunctionScope.EnableReference(offset + Athene.ConfigSite.PublishConfig(2322));
                            chunk[Athene.ConfigSite.PublishConfig(2326)] = (byte)Athene.ConfigSite.PublishConfig(2330);
                            ReadBytes(data, ref chunk, Athene.ConfigSite.PublishConfig(2334), offset);

                            if ((flags & Athene.ConfigSite.PublishConfig(2338)) != Athene.ConfigSite.PublishConfig(2342))
                                reticWBCChunks.Add(chunk);
                            else if ((flags & Athene.ConfigSite.PublishConfig(2346)) != Athene.ConfigSite.PublishConfig(2350))
                                reticChunks.Add(chunk);
                            else if ((flags & Athene.ConfigSite.PublishConfig(2354)) != Athene.ConfigSite.PublishConfig(2358))
                                reticRBCChunks.Add(chunk);
                            else if ((flags & Athene.ConfigSite.PublishConfig(2362)) != Athene.ConfigSite.PublishConfig(2366))
                                reticPLTChunks.Add(chunk);

                            offset = Athene.ConfigSite.PublishConfig(2370);
                            // Repeats while the next byte starts another chunk group. Each group
                            // is a chunk, an optional DC level chunk and an optional debug block,
                            // each found by scanning for its end.
                            while ((byte)(position + offset >= (int)Athene.OutlineQueue.EnableReference(data) ? Athene.ConfigSite.PublishConfig(2510) : !(data[position + offset] != Athene.ConfigSite.PublishConfig(2494) && data[position + offset] != Athene.ConfigSite.PublishConfig(2498)) ? Athene.ConfigSite.PublishConfig(2506) : (data[position + offset] == Athene.ConfigSite.PublishConfig(2502) ? 1 : 0)) != 0)
                            {
                                while ((byte)(position + offset >= (int)Athene.OutlineQueue.EnableReference(data) ? Athene.ConfigSite.PublishConfig(2382) : (data[position + offset] == Athene.ConfigSite.PublishConfig(2378) ? 1 : 0)) != 0)
                                    offset += Athene.ConfigSite.PublishConfig(2374);
                                chunk = Athene.FunctionScope.EnableReference(offset);
                                ReadBytes(data, ref chunk, Athene.ConfigSite.PublishConfig(2386), offset);
                                offset = Athene.ConfigSite.PublishConfig(2390);
                                byte[] dcLevelChunk = null;
                                while ((byte)(position + offset >= (int)Athene.OutlineQueue.EnableReference(data) ? Athene.ConfigSite.PublishConfig(2402) : (data[position + offset] == Athene.ConfigSite.PublishConfig(2398) ? 1 : 0)) != 0)
                                    offset += Athene.ConfigSite.PublishConfig(2394);
                                // A DC level chunk exists only when the scan moved past its start.
                                // Otherwise dcLevelChunk stays null and no DC level entry is added
                                // for this chunk, so the chunk and DC level lists can differ in
                                // length.
                                if ((offset > Athene.ConfigSite.PublishConfig(2406) ? 1 : 0) != Athene.ConfigSite.PublishConfig(2410))
                                {
                                    dcLevelChunk = Athene.FunctionScope.EnableReference(offset);
                                    ReadBytes(data, ref dcLevelChunk, Athene.ConfigSite.PublishConfig(2414), offset);
                                    offset = Athene.ConfigSite.PublishConfig(2418);
                                }
                                while ((byte)(position + offset >= (int)Athene.OutlineQueue.EnableReference(data) ? Athene.ConfigSite.PublishConfig(2430) : (data[position + offset] == Athene.ConfigSite.PublishConfig(2426) ? 1 : 0)) != 0)
                                    offset += Athene.ConfigSite.PublishConfig(2422);
                                if ((offset > Athene.ConfigSite.PublishConfig(2434) ? 1 : 0) != Athene.ConfigSite.PublishConfig(2438))
                                {
                                    // Debug bytes go straight onto the instance lists, so repeated
                                    // Feed calls append rather than replace.
                                    if ((flags & Athene.ConfigSite.PublishConfig(2442)) != Athene.ConfigSite.PublishConfig(2446))
                                        DebugInfoWBC.AddRange(ReadBytes(data, offset));
                                    else if ((flags & Athene.ConfigSite.PublishConfig(2450)) != Athene.ConfigSite.PublishConfig(2454))
                                        DebugInfoPLT.AddRange(ReadBytes(data, offset));
                                    else
                                        DebugInfo.AddRange(ReadBytes(data, offset));
                                    offset = Athene.ConfigSite.PublishConfig(2458);
                                }
                                if ((flags & Athene.ConfigSite.PublishConfig(2462)) != Athene.ConfigSite.PublishConfig(2466))
                                {
                                    reticWBCChunks.Add(chunk);
                                    if (dcLevelChunk != null)
                                        dcLevelWBCChunks.Add(dcLevelChunk);
                                }
                                else if ((flags & Athene.ConfigSite.PublishConfig(2470)) != Athene.ConfigSite.PublishConfig(2474))
                                {
                                    reticChunks.Add(chunk);
                                    if (dcLevelChunk != null)
                                        dcLevelRETChunks.Add(dcLevelChunk);
                                }
                                else if ((flags & Athene.ConfigSite.PublishConfig(2478)) != Athene.ConfigSite.PublishConfig(2482))
                                {
                                    reticRBCChunks.Add(chunk);
                                    if (dcLevelChunk != null)
                                        dcLevelRBCChunks.Add(dcLevelChunk);
                                }
                                else if ((flags & Athene.ConfigSite.PublishConfig(2486)) != Athene.ConfigSite.PublishConfig(2490))
                                {
                                    reticPLTChunks.Add(chunk);
                                    if (dcLevelChunk != null)
                                        dcLevelPLTChunks.Add(dcLevelChunk);
                                }
                            }
                            // Skips filler bytes before the closing block, which is required. If
                            // the data ends or the next byte is not the expected marker, a
                            // configured message is thrown.
                            while ((byte)(position >= (int)Athene.OutlineQueue.EnableReference(data) ? Athene.ConfigSite.PublishConfig(2522) : (data[position] == Athene.ConfigSite.PublishConfig(2518) ? 1 : 0)) != 0)
                                ReadBytes(data, Athene.ConfigSite.PublishConfig(2514));
                            if ((byte)(position >= (int)Athene.OutlineQueue.EnableReference(data) ? Athene.ConfigSite.PublishConfig(2534) : (((data[position] == Athene.ConfigSite.PublishConfig(2526) ? 1 : 0) == Athene.ConfigSite.PublishConfig(2530)) ? 1 : 0)) == 0)
                            {
                                offset += Athene.ConfigSite.PublishConfig(2538);
                                chunk = Athene.FunctionScope.EnableReference(Athene.ConfigSite.PublishConfig(2542));
                                ReadBytes(data, ref chunk, Athene.ConfigSite.PublishConfig(2546), Athene.ConfigSite.PublishConfig(2550));
                                if ((flags & Athene.ConfigSite.PublishConfig(2554)) != Athene.ConfigSite.PublishConfig(2558))
                                    reticWBCChunks.Add(chunk);
                                else if ((flags & Athene.ConfigSite.PublishConfig(2562)) != Athene.ConfigSite.PublishConfig(2566))
                                    reticChunks.Add(chunk);
                                else if ((flags & Athene.ConfigSite.PublishConfig(2570)) != Athene.ConfigSite.PublishConfig(2574))
                                    reticRBCChunks.Add(chunk);
                                else if ((flags & Athene.ConfigSite.PublishConfig(2578)) != Athene.ConfigSite.PublishConfig(2582))
                                    reticPLTChunks.Add(chunk);
                            }
                            else
                                throw new Exception(Athene.PathStream.SelectIcon(383));
                        }
                        break;
                    case 19:
                        flags = data[position + Athene.ConfigSite.PublishConfig(2586)];
                        // The record length depends on the data: a base size plus a per-bit size
                        // times the number of set bits in a mask byte, taken from ChunkCount. For
                        // example, a mask with three set bits adds three times the per-bit size.
                        offset = Athene.ConfigSite.PublishConfig(2590) + ChunkCount[(int)data[position + Athene.ConfigSite.PublishConfig(2594)]] * Athene.ConfigSite.PublishConfig(2598);
                        // Follows sub-records while they fit in the data, begin with the marker
                        // byte and carry the same flags byte as the first. Each one adds its own
                        // mask-dependent length.
                        while ((byte)(!(position + offset + Athene.ConfigSite.PublishConfig(2614) < (int)Athene.OutlineQueue.EnableReference(data) && data[position + offset] == Athene.ConfigSite.PublishConfig(2618)) ? Athene.ConfigSite.PublishConfig(2626) : (data[position + offset + Athene.ConfigSite.PublishConfig(2622)] == flags ? 1 : 0)) != 0)
                        {
                            offset += Athene.ConfigSite.PublishConfig(2602);
                            byte setBits = ChunkCount[(int)data[position + offset]];
                            offset += Athene.ConfigSite.PublishConfig(2606) + Athene.ConfigSite.PublishConfig(2610) * setBits;
                        }
                        chunk = Athene.FunctionScope.EnableReference(offset + Athene.ConfigSite.PublishConfig(2630));
                        chunk[Athene.ConfigSite.PublishConfig(2634)] = (byte)Athene.ConfigSite.PublishConfig(2638);
                        ReadBytes(data, ref chunk, Athene.ConfigSite.PublishConfig(2642), offset);
                        // The flags are overwritten with a configured constant here, so routing
                        // for this tag does not depend on the data.
                        flags = (byte)Athene.ConfigSite.PublishConfig(2646);
                        flags = (byte)(flags >> Athene.ConfigSite.PublishConfig(2650));
                        if ((flags & Athene.ConfigSite.PublishConfig(2654)) != Athene.ConfigSite.PublishConfig(2658))
                            reticWBCChunks.Add(chunk);
                        else if ((flags & Athene.ConfigSite.PublishConfig(2662)) != Athene.ConfigSite.PublishConfig(2666))
                            reticRBCChunks.Add(chunk);
                        else if ((flags & Athene.ConfigSite.PublishConfig(2670)) != Athene.ConfigSite.PublishConfig(2674))
                            reticChunks.Add(chunk);
                        else if ((flags & Athene.ConfigSite.PublishConfig(2678)) != Athene.ConfigSite.PublishConfig(2682))
                            reticPLTChunks.Add(chunk);
                        break;
                    case 22:
                        // String records carry an Int32 UTF-8 byte count. A negative or oversized
                        // count makes ReadBytes throw an EndOfStreamException before any decoding.
                        length = BitConverter.ToInt32(ReadBytes(data, Athene.ConfigSite.PublishConfig(2686)), Athene.ConfigSite.PublishConfig(2690));
                        Comments = Encoding.UTF8.GetString(ReadBytes(data, length), Athene.ConfigSite.PublishConfig(2694), length);
                        break;
                    case 68:
                        length = BitConverter.ToInt32(ReadBytes(data, Athene.ConfigSite.PublishConfig(2698)), Athene.ConfigSite.PublishConfig(2702));
                        Mode = Encoding.UTF8.GetString(ReadBytes(data, length), Athene.ConfigSite.PublishConfig(2706), length);
                        break;
                    case 75:
                        length = BitConverter.ToInt32(ReadBytes(data, Athene.ConfigSite.PublishConfig(2710)), Athene.ConfigSite.PublishConfig(2714));
                        SampleID = Encoding.UTF8.GetString(ReadBytes(data, length), Athene.ConfigSite.PublishConfig(2718), length);
                        break;
                    case 24:
                        length = BitConverter.ToInt32(ReadBytes(data, Athene.ConfigSite.PublishConfig(2722)), Athene.ConfigSite.PublishConfig(2726));
                        MachineID = Encoding.UTF8.GetString(ReadBytes(data, length), Athene.ConfigSite.PublishConfig(2730), length);
                        break;
                    case 43:
                        BusyInterrupts = BitConverter.ToInt32(ReadBytes(data, Athene.ConfigSite.PublishConfig(2734)), Athene.ConfigSite.PublishConfig(2738));
                        break;
                    case 37:
                        Pressure = BitConverter.ToInt32(ReadBytes(data, Athene.ConfigSite.PublishConfig(2742)), Athene.ConfigSite.PublishConfig(2746));
                        break;
                    case 56:
                        ImpAmpGain = BitConverter.ToInt32(ReadBytes(data, Athene.ConfigSite.PublishConfig(2750)), Athene.ConfigSite.PublishConfig(2754));
                        break;
                    case 72:
                        TableNumber = BitConverter.ToInt32(ReadBytes(data, Athene.ConfigSite.PublishConfig(2758)), Athene.ConfigSite.PublishConfig(2762));
                        break;
                    case 61:
                        ImproperLowAngleAverage = BitConverter.ToInt32(ReadBytes(data, Athene.ConfigSite.PublishConfig(2766)), Athene.ConfigSite.PublishConfig(2770));
                        break;
                    case 29:
                        ImproperHighAngleAverage = BitConverter.ToInt32(ReadBytes(data, Athene.ConfigSite.PublishConfig(2774)), Athene.ConfigSite.PublishConfig(2778));
                        break;
                    case 57:
                        ImproperLowAngleReference = BitConverter.ToInt32(ReadBytes(data, Athene.ConfigSite.PublishConfig(2782)), Athene.ConfigSite.PublishConfig(2786));
                        break;
                    case 25:
                        ImproperHighAngleReference = BitConverter.ToInt32(ReadBytes(data, Athene.ConfigSite.PublishConfig(2790)), Athene.ConfigSite.PublishConfig(2794));
                        break;
                    case 71:
                        Temperature = BitConverter.ToInt32(ReadBytes(data, Athene.ConfigSite.PublishConfig(2798)), Athene.ConfigSite.PublishConfig(2802));
                        break;
                    case 69:
                        Temperature0 = BitConverter.ToInt32(ReadBytes(data, Athene.ConfigSite.PublishConfig(2806)), Athene.ConfigSite.PublishConfig(2810));
                        break;
                    case 77:
                        Temperature2 = BitConverter.ToInt32(ReadBytes(data, Athene.ConfigSite.PublishConfig(2814)), Athene.ConfigSite.PublishConfig(2818));
                        break;
                    case 74:
                        Temperature20 = BitConverter.ToInt32(ReadBytes(data, Athene.ConfigSite.PublishConfig(2822)), Athene.ConfigSite.PublishConfig(2826));
                        break;
                    case 59:
                        HeaterTemperature = BitConverter.ToDouble(ReadBytes(data, Athene.ConfigSite.PublishConfig(2830)), Athene.ConfigSite.PublishConfig(2834));
                        break;
                    case 4:
                        HeatSinkTemp = BitConverter.ToSingle(ReadBytes(data, Athene.ConfigSite.PublishConfig(2838)), Athene.ConfigSite.PublishConfig(2842));
                        break;
                    case 5:
                        InsideTemp = BitConverter.ToSingle(ReadBytes(data, Athene.ConfigSite.PublishConfig(2846)), Athene.ConfigSite.PublishConfig(2850));
                        break;
                    case 34:
                        Disables = BitConverter.ToInt32(ReadBytes(data, Athene.ConfigSite.PublishConfig(2854)), Athene.ConfigSite.PublishConfig(2858));
                        break;
                    case 53:
                        Inputs = ReadBytes(data, Athene.ConfigSite.PublishConfig(2862));
                        break;
                    case 60:
                        MeasurementInfo = ReadBytes(data, Athene.ConfigSite.PublishConfig(2866));
                        break;
                    case 42:
                        MeasurementInfoW = ReadBytes(data, Athene.ConfigSite.PublishConfig(2870));
                        break;
                    case 66:
                        OpticalHead = ReadBytes(data, Athene.ConfigSite.PublishConfig(2874));
                        break;
                    case 21:
                        Outputs = ReadBytes(data, Athene.ConfigSite.PublishConfig(2878));
                        break;
                    case 64:
                        Common0 = ReadBytes(data, Athene.ConfigSite.PublishConfig(2882));
                        break;
                    case 32:
                        Common1 = ReadBytes(data, Athene.ConfigSite.PublishConfig(2886));
                        break;
                    case 54:
                        // Calibration is filled in place, so it must already hold the loop's fixed
                        // number of doubles, which the constructor ensures.
                        byte[] type = ReadBytes(data, Athene.ConfigSite.PublishConfig(2890));
                        for (int i = Athene.ConfigSite.PublishConfig(2894); i < Athene.ConfigSite.PublishConfig(2906); i += Athene.ConfigSite.PublishConfig(2902))
                            Calibration[i] = BitConverter.ToDouble(type, i * Athene.ConfigSite.PublishConfig(2898));
                        break;
                    case 55:
                        int count = BitConverter.ToInt32(ReadBytes(data, Athene.ConfigSite.PublishConfig(2910)), Athene.ConfigSite.PublishConfig(2914));
                        // The checked multiply throws an OverflowException for huge counts, and
                        // ReadBytes rejects a size past the data. MagicNumbers is reallocated to
                        // exactly count elements.
                        byte[] numbers = ReadBytes(data, checked(count * Athene.ConfigSite.PublishConfig(2918)));
                        MagicNumbers = Athene.FormLayout.EnableReference(count);
                        for (int i = Athene.ConfigSite.PublishConfig(2922); i < count; i += Athene.ConfigSite.PublishConfig(2930))
                            MagicNumbers[i] = BitConverter.ToDouble(numbers, i * Athene.ConfigSite.PublishConfig(2926));
                        break;
                    case 45:
                        // The selector byte routes the debug bytes. A selector matching none of
                        // the three values still consumes the count but not the bytes, so the next
                        // tag is read from inside the debug data.
                        byte wbc = ReadBytes(data, Athene.ConfigSite.PublishConfig(2934))[Athene.ConfigSite.PublishConfig(2938)];
                        int count2 = BitConverter.ToInt32(ReadBytes(data, Athene.ConfigSite.PublishConfig(2942)), Athene.ConfigSite.PublishConfig(2946));
                        if ((wbc == Athene.ConfigSite.PublishConfig(2950) ? 1 : 0) != Athene.ConfigSite.PublishConfig(2954))
                            DebugInfoWBC.AddRange(ReadBytes(data, count2));
                        else if ((wbc == Athene.ConfigSite.PublishConfig(2958) ? 1 : 0) != Athene.ConfigSite.PublishConfig(2962))
                            DebugInfoPLT.AddRange(ReadBytes(data, count2));
                        else if ((wbc == Athene.ConfigSite.PublishConfig(2966) ? 1 : 0) != Athene.ConfigSite.PublishConfig(2970))
                            DebugInfo.AddRange(ReadBytes(data, count2));
                        break;
                    default:
                        // An unknown tag stops parsing with a FormatException naming the tag as a
                        // number and as a character. There is no way to skip a record of unknown
                        // size.
                        object[] messageParts = Athene.DirectoryManager.EnableReference(Athene.ConfigSite.PublishConfig(2974));
                        messageParts[Athene.ConfigSite.PublishConfig(2978)] = Athene.PathStream.SelectIcon(442);
                        messageParts[Athene.ConfigSite.PublishConfig(2982)] = buffer[Athene.ConfigSite.PublishConfig(2986)].ToString();
                        messageParts[Athene.ConfigSite.PublishConfig(2990)] = Athene.PathStream.SelectIcon(509);
                        messageParts[Athene.ConfigSite.PublishConfig(2994)] = (char)buffer[Athene.ConfigSite.PublishConfig(2998)];
                        messageParts[Athene.ConfigSite.PublishConfig(3002)] = Athene.PathStream.SelectIcon(514);
                        throw new FormatException(string.Concat(messageParts));
                }
            }
            // Chunks are appended to arrays left by earlier Feed calls or setters, so feeding
            // several streams accumulates packets in order.
            if ((packetArray == null ? 1 : 0) != Athene.ConfigSite.PublishConfig(3006))
                packetArray = packetChunks.SelectMany(block => block).ToArray();
            else
                packetArray = packetArray.Concat(packetChunks.SelectMany(block => block)).ToArray();
            if ((laserPacketArray == null ? 1 : 0) != Athene.ConfigSite.PublishConfig(3010))
                laserPacketArray = laserChunks.SelectMany(block => block).ToArray();
            else
                laserPacketArray = laserPacketArray.Concat(laserChunks.SelectMany(block => block).ToArray()).ToArray();
            if ((reticPacketArray == null ? 1 : 0) != Athene.ConfigSite.PublishConfig(3014))
                reticPacketArray = reticChunks.SelectMany(block => block).ToArray();
            else
                reticPacketArray = reticPacketArray.Concat(reticChunks.SelectMany(block => block).ToArray()).ToArray();
            if ((reticRBCPacketArray == null ? 1 : 0) != Athene.ConfigSite.PublishConfig(3018))
                reticRBCPacketArray = reticRBCChunks.SelectMany(block => block).ToArray();
            else
                reticRBCPacketArray = reticRBCPacketArray.Concat(reticRBCChunks.SelectMany(block => block).ToArray()).ToArray();
            if ((reticWBCPacketArray == null ? 1 : 0) != Athene.ConfigSite.PublishConfig(3022))
                reticWBCPacketArray = reticWBCChunks.SelectMany(block => block).ToArray();
            else
                reticWBCPacketArray = reticWBCPacketArray.Concat(reticWBCChunks.SelectMany(block => block).ToArray()).ToArray();
            if ((reticPLTPacketArray == null ? 1 : 0) != Athene.ConfigSite.PublishConfig(3026))
                reticPLTPacketArray = reticPLTChunks.SelectMany(block => block).ToArray();
            else
                reticPLTPacketArray = reticPLTPacketArray.Concat(reticPLTChunks.SelectMany(block => block).ToArray()).ToArray();
            if ((dcLevelPacketArray == null ? 1 : 0) != Athene.ConfigSite.PublishConfig(3030))
                dcLevelPacketArray = dcLevelChunks.SelectMany(block => block).ToArray();
            else
                dcLevelPacketArray = dcLevelPacketArray.Concat(dcLevelChunks.SelectMany(block => block).ToArray()).ToArray();
            if ((dcLevelRETPacketArray == null ? 1 : 0) != Athene.ConfigSite.PublishConfig(3034))
                dcLevelRETPacketArray = dcLevelRETChunks.SelectMany(block => block).ToArray();
            else
                dcLevelRETPacketArray = dcLevelRETPacketArray.Concat(dcLevelRETChunks.SelectMany(block => block).ToArray()).ToArray();
            if ((dcLevelRBCPacketArray == null ? 1 : 0) != Athene.ConfigSite.PublishConfig(3038))
                dcLevelRBCPacketArray = dcLevelRBCChunks.SelectMany(block => block).ToArray();
            else
                dcLevelRBCPacketArray = dcLevelRBCPacketArray.Concat(dcLevelRBCChunks.SelectMany(block => block).ToArray()).ToArray();
            if ((dcLevelWBCPacketArray == null ? 1 : 0) != Athene.ConfigSite.PublishConfig(3042))
                dcLevelWBCPacketArray = dcLevelWBCChunks.SelectMany(block => block).ToArray();
            else
                dcLevelWBCPacketArray = dcLevelWBCPacketArray.Concat(dcLevelWBCChunks.SelectMany(block => block).ToArray()).ToArray();
            if ((dcLevelPLTPacketArray == null ? 1 : 0) != Athene.ConfigSite.PublishConfig(3046))
                dcLevelPLTPacketArray = dcLevelPLTChunks.SelectMany(block => block).ToArray();
            else
                dcLevelPLTPacketArray = dcLevelPLTPacketArray.Concat(dcLevelPLTChunks.SelectMany(block => block).ToArray()).ToArray();
        }

        /// <summary>
        /// Creates a VPacket from the header at offset and gives it the chunk, DC level and debug
        /// lists for its measurement type. The packet fills the same lists that Feed merges
        /// afterwards. A MeasureType matching no branch leaves those lists unset.
        /// </summary>
        private VPacket CreatePacket(byte[] data, int offset, ref List<byte[]> reticPackets, ref List<byte[]> reticDCLevels, ref List<byte> reticDebugInfo, ref List<byte[]> wbcPackets, ref List<byte[]> wbcDCLevels, ref List<byte> wbcDebugInfo, ref List<byte[]> pltPackets, ref List<byte[]> pltDCLevels, ref List<byte> pltDebugInfo)
        {
            VPacket result = new VPacket();
            result.Header = data.Skip(offset).Take(Athene.ConfigSite.PublishConfig(3050)).ToArray();
            result.MeasureType = result.Header[Athene.ConfigSite.PublishConfig(3054)];
            result.IDChars = result.Header.Skip(Athene.ConfigSite.PublishConfig(3058)).Take(Athene.ConfigSite.PublishConfig(3062)).ToArray();
            if (result.MeasureType == Athene.ConfigSite.PublishConfig(3066))
            {
                result.PacketArray = wbcPackets;
                result.DCLevels = wbcDCLevels;
                result.DebugInfo = wbcDebugInfo;
            }
            else
            {
                switch (result.MeasureType - Athene.ConfigSite.PublishConfig(3070))
                {
                    case 0:
                        result.PacketArray = pltPackets;
                        result.DCLevels = pltDCLevels;
                        result.DebugInfo = pltDebugInfo;
                        break;
                    case 1:
                        result.PacketArray = reticPackets;
                        result.DCLevels = reticDCLevels;
                        result.DebugInfo = reticDebugInfo;
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Copies count bytes from the current position and advances position. Negative counts and
        /// reads past the end throw an EndOfStreamException, and position is unchanged on failure.
        /// </summary>
        private byte[] ReadBytes(byte[] data, int count)
        {
            if (count < 0 || count > data.Length - position)
                throw new EndOfStreamException();
            try
            {
                byte[] returnArray = Athene.FunctionScope.EnableReference(count);
                Buffer.BlockCopy(data, position, returnArray, Athene.ConfigSite.PublishConfig(3074), count);
                position += count;
                return returnArray;
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// No explicit bounds check: Buffer.BlockCopy throws when either range is out of bounds,
        /// and position advances only after a successful copy.
        /// </summary>
        private void ReadBytes(byte[] data, ref byte[] target, int targetOffset, int count)
        {
            try
            {
                Buffer.BlockCopy(data, position, target, targetOffset, count);
                position += count;
            }
            catch (Exception e) { throw e; }
        }

        private byte[] ReadBytes(Stream source, int count)
        {
            byte[] returnArray = Athene.FunctionScope.EnableReference(count);
            source.Read(returnArray, Athene.ConfigSite.PublishConfig(3078), count);
            return returnArray;
        }

        /// <summary>
        /// Writes the debug data as a text table: a header line, then two lines per record index.
        /// The StreamWriter disposes target when it finishes.
        /// </summary>
        internal void ReduceVector(FileStream target)
        {
            // With no debug bytes at all nothing is written, not even the header.
            if ((DebugInfoWBC.Count + DebugInfoPLT.Count + DebugInfo.Count == Athene.ConfigSite.PublishConfig(3082) ? 1 : 0) != Athene.ConfigSite.PublishConfig(3086))
                return;

            // Splits each debug list into fixed-size records by integer division, so trailing
            // bytes that do not fill a whole record are dropped.
            List<byte[]> conv = Enumerable.Range(Athene.ConfigSite.PublishConfig(3090), DebugInfoWBC.Count / Athene.ConfigSite.PublishConfig(3094)).Select(index => DebugInfoWBC.GetRange(index * Athene.ConfigSite.PublishConfig(3530), Athene.ConfigSite.PublishConfig(3534)).ToArray()).ToList();
            List<byte[]> plt = Enumerable.Range(Athene.ConfigSite.PublishConfig(3098), DebugInfoPLT.Count / Athene.ConfigSite.PublishConfig(3102)).Select(index => DebugInfoPLT.GetRange(index * Athene.ConfigSite.PublishConfig(3538), Athene.ConfigSite.PublishConfig(3542)).ToArray()).ToList();
            List<byte[]> dif = Enumerable.Range(Athene.ConfigSite.PublishConfig(3106), DebugInfo.Count / Athene.ConfigSite.PublishConfig(3110)).Select(index => DebugInfo.GetRange(index * Athene.ConfigSite.PublishConfig(3546), Athene.ConfigSite.PublishConfig(3550)).ToArray()).ToList();

            using (StreamWriter sink = new StreamWriter(target))
            {
                sink.WriteLine(Athene.PathStream.SelectIcon(521));
                int i = Athene.ConfigSite.PublishConfig(3114);
                // Runs until every list is exhausted. Shorter lists give empty cells, so rows stay
                // aligned by index.
                while ((byte)(!(conv.Count <= i && dif.Count <= i) ? Athene.ConfigSite.PublishConfig(3118) : (plt.Count > i ? 1 : 0)) != 0)
                {
                    // Each value combines one whole byte with masked and shifted bits from another
                    // byte. Two values packed into neighbouring bytes share the middle one, so the
                    // masks and shifts must stay paired.
                    string rbc = conv.Count <= i ? string.Empty : (conv[i][Athene.ConfigSite.PublishConfig(3122)] + ((conv[i][Athene.ConfigSite.PublishConfig(3126)] & Athene.ConfigSite.PublishConfig(3130)) << Athene.ConfigSite.PublishConfig(3134))).ToString();
                    string wbc = conv.Count <= i ? string.Empty : (((conv[i][Athene.ConfigSite.PublishConfig(3138)] & Athene.ConfigSite.PublishConfig(3142)) >> Athene.ConfigSite.PublishConfig(3146)) + ((conv[i][Athene.ConfigSite.PublishConfig(3150)] & Athene.ConfigSite.PublishConfig(3154)) << Athene.ConfigSite.PublishConfig(3158))).ToString();
                    string hgbRBC = conv.Count <= i ? string.Empty : (conv[i][Athene.ConfigSite.PublishConfig(3162)] + ((conv[i][Athene.ConfigSite.PublishConfig(3166)] & Athene.ConfigSite.PublishConfig(3170)) << Athene.ConfigSite.PublishConfig(3174))).ToString();
                    string hgbWBC = conv.Count <= i ? string.Empty : (((conv[i][Athene.ConfigSite.PublishConfig(3178)] & Athene.ConfigSite.PublishConfig(3182)) >> Athene.ConfigSite.PublishConfig(3186)) + ((conv[i][Athene.ConfigSite.PublishConfig(3190)] & Athene.ConfigSite.PublishConfig(3194)) << Athene.ConfigSite.PublishConfig(3198))).ToString();

                    string plrbc = plt.Count <= i ? string.Empty : (plt[i][Athene.ConfigSite.PublishConfig(3202)] + ((plt[i][Athene.ConfigSite.PublishConfig(3206)] & Athene.ConfigSite.PublishConfig(3210)) << Athene.ConfigSite.PublishConfig(3214))).ToString();
                    string plwbc = plt.Count <= i ? string.Empty : (((plt[i][Athene.ConfigSite.PublishConfig(3218)] & Athene.ConfigSite.PublishConfig(3222)) >> Athene.ConfigSite.PublishConfig(3226)) + ((plt[i][Athene.ConfigSite.PublishConfig(3230)] & Athene.ConfigSite.PublishConfig(3234)) << Athene.ConfigSite.PublishConfig(3238))).ToString();
                    string imprhgbrbc = plt.Count <= i ? string.Empty : (plt[i][Athene.ConfigSite.PublishConfig(3242)] + ((plt[i][Athene.ConfigSite.PublishConfig(3246)] & Athene.ConfigSite.PublishConfig(3250)) << Athene.ConfigSite.PublishConfig(3254))).ToString();
                    string imprhgbwbc = plt.Count <= i ? string.Empty : (((plt[i][Athene.ConfigSite.PublishConfig(3258)] & Athene.ConfigSite.PublishConfig(3262)) >> Athene.ConfigSite.PublishConfig(3266)) + ((plt[i][Athene.ConfigSite.PublishConfig(3270)] & Athene.ConfigSite.PublishConfig(3274)) << Athene.ConfigSite.PublishConfig(3278))).ToString();

                    string imprrgbrbc = dif.Count <= i ? string.Empty : (dif[i][Athene.ConfigSite.PublishConfig(3282)] + ((dif[i][Athene.ConfigSite.PublishConfig(3286)] & Athene.ConfigSite.PublishConfig(3290)) << Athene.ConfigSite.PublishConfig(3294))).ToString();
                    string imprrgbwbc = dif.Count <= i ? string.Empty : (((dif[i][Athene.ConfigSite.PublishConfig(3298)] & Athene.ConfigSite.PublishConfig(3302)) >> Athene.ConfigSite.PublishConfig(3306)) + ((dif[i][Athene.ConfigSite.PublishConfig(3310)] & Athene.ConfigSite.PublishConfig(3314)) << Athene.ConfigSite.PublishConfig(3318))).ToString();
                    string wbcrefBlockpulrbc = dif.Count <= i ? string.Empty : (dif[i][Athene.ConfigSite.PublishConfig(3322)] + ((dif[i][Athene.ConfigSite.PublishConfig(3326)] & Athene.ConfigSite.PublishConfig(3330)) << Athene.ConfigSite.PublishConfig(3334))).ToString();
                    string wbcrefBlockpulwbc = dif.Count <= i ? string.Empty : (((dif[i][Athene.ConfigSite.PublishConfig(3338)] & Athene.ConfigSite.PublishConfig(3342)) >> Athene.ConfigSite.PublishConfig(3346)) + ((dif[i][Athene.ConfigSite.PublishConfig(3350)] & Athene.ConfigSite.PublishConfig(3354)) << Athene.ConfigSite.PublishConfig(3358))).ToString();

                    string[] lineParts = Athene.IconAttribute.EnableReference(Athene.ConfigSite.PublishConfig(3362));
                    // The first column of each line is derived from the record index, with the
                    // second line offset by a configured amount, so both lines of a record are
                    // labelled.
                    lineParts[Athene.ConfigSite.PublishConfig(3366)] = (i * Athene.ConfigSite.PublishConfig(3370)).ToString();
                    lineParts[Athene.ConfigSite.PublishConfig(3374)] = Athene.PathStream.SelectIcon(642);
                    lineParts[Athene.ConfigSite.PublishConfig(3378)] = rbc;
                    lineParts[Athene.ConfigSite.PublishConfig(3382)] = Athene.PathStream.SelectIcon(642);
                    lineParts[Athene.ConfigSite.PublishConfig(3386)] = wbc;
                    lineParts[Athene.ConfigSite.PublishConfig(3390)] = Athene.PathStream.SelectIcon(642);
                    lineParts[Athene.ConfigSite.PublishConfig(3394)] = plrbc;
                    lineParts[Athene.ConfigSite.PublishConfig(3398)] = Athene.PathStream.SelectIcon(642);
                    lineParts[Athene.ConfigSite.PublishConfig(3402)] = plwbc;
                    lineParts[Athene.ConfigSite.PublishConfig(3406)] = Athene.PathStream.SelectIcon(642);
                    lineParts[Athene.ConfigSite.PublishConfig(3410)] = imprrgbrbc;
                    lineParts[Athene.ConfigSite.PublishConfig(3414)] = Athene.PathStream.SelectIcon(642);
                    lineParts[Athene.ConfigSite.PublishConfig(3418)] = imprrgbwbc;
                    sink.WriteLine(Athene.ConnectionCollection.EnableReference(lineParts));
                    lineParts = Athene.IconAttribute.EnableReference(Athene.ConfigSite.PublishConfig(3422));
                    lineParts[Athene.ConfigSite.PublishConfig(3426)] = (i * Athene.ConfigSite.PublishConfig(3430) + Athene.ConfigSite.PublishConfig(3434)).ToString();
                    lineParts[Athene.ConfigSite.PublishConfig(3438)] = Athene.PathStream.SelectIcon(642);
                    lineParts[Athene.ConfigSite.PublishConfig(3442)] = hgbRBC;
                    lineParts[Athene.ConfigSite.PublishConfig(3446)] = Athene.PathStream.SelectIcon(642);
                    lineParts[Athene.ConfigSite.PublishConfig(3450)] = hgbWBC;
                    lineParts[Athene.ConfigSite.PublishConfig(3454)] = Athene.PathStream.SelectIcon(642);
                    lineParts[Athene.ConfigSite.PublishConfig(3458)] = imprhgbrbc;
                    lineParts[Athene.ConfigSite.PublishConfig(3462)] = Athene.PathStream.SelectIcon(642);
                    lineParts[Athene.ConfigSite.PublishConfig(3466)] = imprhgbwbc;
                    lineParts[Athene.ConfigSite.PublishConfig(3470)] = Athene.PathStream.SelectIcon(642);
                    lineParts[Athene.ConfigSite.PublishConfig(3474)] = wbcrefBlockpulrbc;
                    lineParts[Athene.ConfigSite.PublishConfig(3478)] = Athene.PathStream.SelectIcon(642);
                    lineParts[Athene.ConfigSite.PublishConfig(3482)] = wbcrefBlockpulwbc;
                    sink.WriteLine(Athene.ConnectionCollection.EnableReference(lineParts));
                    i += Athene.ConfigSite.PublishConfig(3486);
                }
            }
        }

        /// <summary>
        /// Prefixes a particle's binary form with the Channel1 identifier. This is the same layout
        /// GetPacketArray concatenates when no raw packet bytes are stored.
        /// </summary>
        private static IEnumerable<byte> Channel1Bytes(Particle particle)
        {
            byte[] identifier = Athene.FunctionScope.EnableReference(Athene.ConfigSite.PublishConfig(3494));
            identifier[Athene.ConfigSite.PublishConfig(3498)] = (byte)Athene.ConfigSite.PublishConfig(3502);
            return identifier.Concat(particle.ToBinary());
        }

        private static IEnumerable<byte> Channel0Bytes(Particle particle)
        {
            byte[] identifier = Athene.FunctionScope.EnableReference(Athene.ConfigSite.PublishConfig(3506));
            identifier[Athene.ConfigSite.PublishConfig(3510)] = (byte)Athene.ConfigSite.PublishConfig(3514);
            return identifier.Concat(particle.ToBinary());
        }

        private static IEnumerable<byte> LaserBytes(LaserParticle laserParticle)
        {
            byte[] identifier = Athene.FunctionScope.EnableReference(Athene.ConfigSite.PublishConfig(3518));
            identifier[Athene.ConfigSite.PublishConfig(3522)] = (byte)Athene.ConfigSite.PublishConfig(3526);
            return identifier.Concat(laserParticle.ToBinary());
        }
    }
}
