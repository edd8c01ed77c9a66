using System;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using Braneza.Hephaestus.Data;
using Braneza.Hephaestus.Misc;
using Braneza.Thalia.CYSAFEN;
using Braneza.Thalia.Globalization;
using Xunit;

namespace Braneza.Tests
{
    /// <summary>
    /// 003's database through DBUtilities, on the SQLite replacement of SQL Server CE. The
    /// database lies in the folder of tests/App.config's DatabasePath (tests/bin/Debug/DatabaseTests),
    /// made afresh for each case.
    /// </summary>
    [Collection("Database")]
    public class DatabaseTests : IDisposable
    {
        static readonly string Folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DatabaseTests");
        static readonly string File_ = Path.Combine(Folder, "Braneza.sdf");

        public DatabaseTests()
        {
            Reset();
        }

        /// <summary>
        /// Removes the database and the controllers' caches; the classes of the collection
        /// "Database" share the database's folder, so they run one after another.
        /// </summary>
        internal static void Reset()
        {
            DBUtilities.Close();
            if (Directory.Exists(Folder))
                Directory.Delete(Folder, true);
            Settings.Instance = null;
            Logs.Instance = null;
            Limits.Instance = null;
            Factors.Instance = null;
            Calibrations.Instance = null;
            Outcomes.Instance = null;
            QCs.Instance = null;
        }

        public void Dispose()
        {
            DBUtilities.Close();
        }

        /// <summary>
        /// Opens the database through DBInit. The upgrade steps of a new database stop at step 15,
        /// which needs the stored limits, and Limits.Fill reads them with DeviceLayout.PublishIcon,
        /// whose statement is a hidden value; DBInit reports that as -1, and the database stays
        /// open at version 14.
        /// </summary>
        internal static void Open()
        {
            Assert.Equal(-1, DBUtilities.DBInit(null));
        }

        static int LimitCount(string where)
        {
            DBUtilities.Close();
            using (SqlCeConnection connection = new SqlCeConnection("Data Source=\"" + File_ + "\""))
            {
                connection.Open();
                using (SqlCeCommand command = new SqlCeCommand("SELECT COUNT(*) FROM [LimitContainer] " + where, connection))
                    return (int)command.ExecuteScalar();
            }
        }

        [Fact]
        public void UpgradeStepsRunOnANewDatabaseUntilTheHiddenLimitRead()
        {
            Open();
            Assert.Equal("14", Settings.Instance[SettingNames.DBVersion].Value);
            // Step 11 saved its 14 default sets; Fill cannot read them back.
            Assert.Empty(Limits.Instance.GetItems());
            Assert.Equal(14, LimitCount(""));
        }

        [Fact]
        public void UpgradeStep11DeletesTheLimitBVTimeRowsAndTheUpgradeGoesOn()
        {
            Open();
            Scalar("UPDATE [Setting] SET [Value] = '10' WHERE [Name] = 'DBVersion'");
            Scalar("INSERT INTO [tLimit] ([Type]) VALUES ('LimitBVTime')");
            Limits.Instance = null;
            Open();
            Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM [tLimit] WHERE [Type] = 'LimitBVTime'")));
            Assert.Equal("14", Convert.ToString(Scalar("SELECT [Value] FROM [Setting] WHERE [Name] = 'DBVersion'")));
        }

        [Fact]
        public void ASettingsLevelComesFromItsAttributeAndIsUnchangeableWithoutOne()
        {
            // What a backup restore (004 USB) keeps of the device's settings rests on these levels.
            Assert.Equal(SettingLevels.Service, SettingNames.IsDemo.GetSettingAttributeLevel());
            Assert.Equal(SettingLevels.Pod, SettingNames.Distributor.GetSettingAttributeLevel());
            Assert.Equal(SettingLevels.Unchangeable, ((SettingNames)(-1)).GetSettingAttributeLevel());
        }

        [Fact]
        public void LimitsDefaultsForASpecies()
        {
            Assert.Equal(LimitTypes.Dog, Limits.DogDefault.Type);
            Assert.Equal(LimitTypes.Guinea_Pig, Limits.GuineaPigDefault.Type);
            Assert.Equal(4.35, Limits.HumanDefault.L0);
            Assert.Equal("GuineaPig", Limits.GetAvailableLimitTypeImages(new System.Collections.Generic.List<LimitTypes> { LimitTypes.Guinea_Pig })[0]);
            // Foal always offers Human; Control only when asked for.
            Assert.Contains(LimitTypes.Human, Limits.GetAvailableLimitTypes(IWNs.Foal, false));
            Assert.DoesNotContain(LimitTypes.Control, Limits.GetAvailableLimitTypes(IWNs.Foal, false));
            Assert.Contains(LimitTypes.Control, Limits.GetAvailableLimitTypes(IWNs.Foal, false, true));
        }

        [Fact]
        public void LimitsSaveAndChangeAndTheDeleteStopsAtItsHiddenValue()
        {
            Open();
            Limit limit = Limits.Instance.Save(new Limit { Type = LimitTypes.Camel, Name = "Mine", L0 = 1.5, B39 = 2 });
            Assert.True(limit.ID > 14);
            limit.Name = "Changed";
            Assert.True(Limits.Instance.Modify(limit));
            // The delete's statement (DeviceLayout.ExtractControl) is built from hidden values.
            Assert.ThrowsAny<Exception>(() => Limits.Instance.Delete(limit));
            // Replacing the limits (004's USB restore) saves them as new rows. An empty array
            // fails, and drops the work table that the next replacement makes again.
            Assert.ThrowsAny<Exception>(() => Limits.Instance.ReplaceLimits(new Limit[0]));
            Limits.Instance.ReplaceLimits(new[] { new Limit { Type = LimitTypes.Camel, Name = "Restored" } });
            Assert.Equal(1, LimitCount("WHERE [Name] = 'Changed' AND [L0] = 1.5 AND [B39] = 2 AND [Type] = " + ((int)LimitTypes.Camel).ToString()));
            Assert.Equal(1, LimitCount("WHERE [Name] = 'Restored'"));
        }

        [Fact]
        public void InitCreatesTheDatabaseInTheSettingsFolder()
        {
            Open();
            Assert.True(File.Exists(File_));
            Assert.Equal(new FileInfo(File_).Length, DBUtilities.Size());
            // A second start opens the existing file.
            DBUtilities.Close();
            Open();
        }

        [Fact]
        public void RepairShrinkAndMaintainKeepASoundDatabase()
        {
            Open();
            DBUtilities.Repair();
            DBUtilities.Shrink();
            DBUtilities.Maintain();
            Assert.True(File.Exists(File_));
        }

        [Fact]
        public void AFileThatIsNoDatabaseGivesTheSqlError()
        {
            Directory.CreateDirectory(Folder);
            File.WriteAllText(File_, "this is not a database file, it is text, long enough for a header");
            // SQLite's code for a file that is not a database (26) comes back as the native error.
            Assert.Equal(26, DBUtilities.DBInit(null));
            Assert.Throws<DatabaseException>(() => DBUtilities.Repair());
        }

        [Fact]
        public void AllowableSizeIsAHiddenValue()
        {
            Assert.Throws<NotSupportedException>(() => DBUtilities.AllowableSize());
        }

        static Setting SaveCleanFrequency(string value)
        {
            Open();
            return Settings.Instance.Save(new Setting { Name = SettingNames.CleanFrequency, Type = SettingTypes.String, Value = value });
        }

        [Fact]
        public void ASavedSettingIsReadBackByName()
        {
            Setting saved = SaveCleanFrequency("7");
            Assert.True(saved.ID > 0);
            Settings.Instance = null;
            Assert.Equal("7", Settings.Instance[SettingNames.CleanFrequency].Value);
            Assert.Equal(saved.ID, Settings.Instance[SettingNames.CleanFrequency].ID);
        }

        [Fact]
        public void ModifyWritesTheSetting()
        {
            SaveCleanFrequency("7");
            Setting setting = Settings.Instance[SettingNames.CleanFrequency];
            setting.Value = "9";
            Assert.True(Settings.Instance.Modify(setting));
            Settings.Instance = null;
            Assert.Equal("9", Settings.Instance[SettingNames.CleanFrequency].Value);
            // A setting without a value is stored as NULL and read back as null.
            setting.Value = null;
            Assert.True(Settings.Instance.Modify(setting));
            Settings.Instance = null;
            Assert.Null(Settings.Instance[SettingNames.CleanFrequency].Value);
        }

        [Fact]
        public void DeleteRemovesTheSetting()
        {
            SaveCleanFrequency("7");
            Assert.True(Settings.Instance.Delete(Settings.Instance[SettingNames.CleanFrequency]));
            Assert.Null(Settings.Instance[SettingNames.CleanFrequency]);
            Settings.Instance = null;
            Assert.Null(Settings.Instance[SettingNames.CleanFrequency]);
        }

        /// <summary>
        /// A Log row written past the code, whose insert stops at the hidden Database.Constants.
        /// </summary>
        static void InsertLog(LogTypes type, DateTime date, string data)
        {
            using (SqlCeConnection connection = new SqlCeConnection("Data Source=\"" + File_ + "\""))
            {
                connection.Open();
                using (SqlCeCommand command = new SqlCeCommand("INSERT INTO [Log] ([Date], [Type], [Data], [ReagentKey_Detergent], [ReagentKey_Cleaner], [ReagentKey_Lyse], [DataToTranslate], [Level]) VALUES (@Date, @Type, @Data, 0, 0, 0, @Text, 0)", connection))
                {
                    command.Parameters.AddWithValue("@Date", date);
                    command.Parameters.AddWithValue("@Type", (int)type);
                    command.Parameters.AddWithValue("@Data", data);
                    command.Parameters.AddWithValue("@Text", Strings.GeneralError.ToString());
                    command.ExecuteNonQuery();
                }
            }
        }

        [Fact]
        public void SavingALogStopsAtTheHiddenConstants()
        {
            Open();
            DatabaseException e = Assert.Throws<DatabaseException>(() => Logs.Instance.Save(new Log { Type = LogTypes.ErrorSystem }));
            Assert.IsType<NotSupportedException>(e.InnerException);
        }

        [Fact]
        public void LogsAreReadAndTheLastOfATypeFound()
        {
            Open();
            InsertLog(LogTypes.ErrorSystem, new DateTime(2024, 1, 1), "first");
            InsertLog(LogTypes.InformationClearLog, new DateTime(2024, 1, 2), "clear");
            InsertLog(LogTypes.ErrorSystem, new DateTime(2024, 1, 3), "second");

            Assert.Equal(new[] { "second", "clear", "first" }, Logs.Instance.GetItems(true).ConvertAll(l => l.Data));
            Log last = Logs.Instance.GetLastByType(LogTypes.ErrorSystem, true);
            Assert.Equal("second", last.Data);
            Assert.Equal(Strings.GeneralError, last.DataToTranslate);
            // Without ignoring the clear-log entry, only the entries after it count.
            Assert.Equal("second", Logs.Instance.GetLastByType(LogTypes.ErrorSystem).Data);
            Assert.Null(Logs.Instance.GetLastByType(LogTypes.OperationStartup));
        }
    

        /// <summary>
        /// Runs a statement on the database past the code, for rows whose insert or read is not
        /// in the repository.
        /// </summary>
        static object Scalar(string sql)
        {
            DBUtilities.Close();
            using (SqlCeConnection connection = new SqlCeConnection("Data Source=\"" + File_ + "\""))
            {
                connection.Open();
                using (SqlCeCommand command = new SqlCeCommand(sql, connection))
                    return command.ExecuteScalar();
            }
        }

        [Fact]
        public void FactorsChangeAndDeleteAndTheReadAndInsertStopAtTheMissingStrings()
        {
            Open();
            Scalar("INSERT INTO [Factor] ([Date], [Level], " + string.Join(", ", Enumerable.Range(0, 40).Select(i => "[F" + i + "]")) + ") VALUES ('2024-01-01 00:00:00', 0, " + string.Join(", ", Enumerable.Repeat("1", 40)) + ")");
            // The read, insert and read by level of DeviceLayout.CalibrationFactors take their SQL from the missing
            // Thalia.DB.Strings; Fill swallows the failure.
            Assert.Empty(Factors.Instance.GetItems());
            Assert.Throws<NotSupportedException>(() => Factors.Instance.Save(new Factor()));
            Assert.Throws<NotSupportedException>(() => Factors.Instance.GetLastByLevel(FactorLevels.FactoryOpen));

            Factor factor = new Factor { ID = 1, Level = FactorLevels.UserOpen, F0 = 2.5, F39 = 3 };
            Assert.True(Factors.Instance.Modify(factor));
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM [Factor] WHERE [Level] = 2 AND [F0] = 2.5 AND [F39] = 3 AND [F1] = 0")));
            Assert.True(Factors.Instance.Delete(factor));
            Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM [Factor]")));
            Assert.False(Factors.Instance.Modify(factor));
        }

        [Fact]
        public void CalibrationsSaveAndChangeAndTheReadAndDeleteStopAtHiddenValues()
        {
            Open();
            Calibration calibration = Calibrations.Instance.Save(new Calibration { C0 = 1.5, C39 = 4 });
            Assert.True(calibration.ID > 0);
            // The read of DeviceLayout.CalibrationFactors takes its SQL from the missing Thalia.DB.Strings, so the
            // cache stays empty.
            Assert.Empty(Calibrations.Instance.GetItems());
            calibration.C0 = 2.5;
            Assert.True(Calibrations.Instance.Modify(calibration));
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM [Calibration] WHERE [C0] = 2.5 AND [C39] = 4 AND [CalibrationID] = " + calibration.ID)));
            // The delete of DeviceLayout.Logs FreeGroup is built from hidden strings.
            Assert.ThrowsAny<Exception>(() => Calibrations.Instance.Delete(calibration));
        }

        [Fact]
        public void ReagentsSaveAndChangeAndTheReadAndDeleteStopAtHiddenValues()
        {
            Open();
            Reagent reagent = Reagents.Instance.Save(new Reagent { Lot = "L1", Pack = true, ContainerType = ReagentContainerTypes.Lyse, Volume = 500 });
            Assert.True(reagent.ID > 0);
            // The read of MenuItemQueue.EditEditor is a hidden statement, so the cache stays empty.
            Assert.Empty(Reagents.Instance.GetItems());
            reagent.UsedVolume = 20;
            Assert.True(Reagents.Instance.Modify(reagent));
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM [Reagent] WHERE [Lot] = 'L1' AND [Pack] = 1 AND [ContainerType] = 2 AND [Volume] = 500 AND [UsedVolume] = 20 AND [ReagentID] = " + reagent.ID)));
            Assert.Null(Reagents.Instance.GetActive(ReagentTypes.Pack, ReagentContainerTypes.Lyse));
            // The delete of MenuItemQueue.DeployControl is a hidden statement.
            Assert.Throws<NotSupportedException>(() => Reagents.Instance.Delete(reagent));
        }

        [Fact]
        public void OutcomesSaveReadChangeAndDeleteAndTheRecycleBinStopsAtTheMissingJoiner()
        {
            Open();
            Outcome queued = Outcomes.Instance.Save(new Outcome(new DateTime(2024, 1, 2)) { SampleID = "S1", P0 = 4.5, SamplingMode = SamplingModes.Discrete, LISQueryDate = new DateTime(2024, 1, 3), RBCHisto = new byte[] { 1, 2, 3 } });
            Outcome acknowledged = Outcomes.Instance.Save(new Outcome(new DateTime(2024, 1, 1)) { SampleID = "S2", Type = OutcomeTypes.QC });
            Assert.True(queued.ID > 0);
            Assert.Equal(new[] { "S2", "S1" }, Outcomes.Instance.GetItems().Select(o => o.SampleID));

            Outcomes.Instance = null;
            Outcomes.Instance.Fill();
            Outcome read = Outcomes.Instance.GetItems().Single(o => o.ID == queued.ID);
            Assert.Equal(4.5, read.P0);
            Assert.Equal(SamplingModes.Discrete, read.SamplingMode);
            Assert.Equal(new[] { "S1" }, Outcomes.Instance.GetLISUnsent().Select(o => o.SampleID));
            // Released after a PDF page (Reset), the curves come back with FromRow (DeviceLayout.Outcomes
            // UnregisterPath).
            read.Reset();
            Assert.Equal(new byte[] { 1, 2, 3 }, read.RBCHisto);

            read.Comment1 = "changed";
            Assert.True(Outcomes.Instance.Modify(read));
            // The changed outcome keeps its place in the date order.
            Assert.Equal(new[] { "S2", "S1" }, Outcomes.Instance.GetItems().Select(o => o.SampleID));
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM [ResultTable] WHERE [Comment1] = 'changed' AND [OutcomeID] = " + queued.ID)));

            // The recycle bin and the list delete of DeviceLayout.QCRecords join their fragments through
            // CheckPackage and DeviceLayout.StatementFragments, whose Constants and DataExtensions are not in the
            // repository.
            Assert.Throws<DatabaseException>(() => Outcomes.Instance.ModifyRecycleBin(new System.Collections.Generic.List<Outcome> { read }, RecycleBinStatuses.MoveToRecycleBin));
            Assert.Equal(OutcomeTypes.Vet, read.Type);
            Assert.Throws<DatabaseException>(() => Outcomes.Instance.Delete(new System.Collections.Generic.List<Outcome> { read }));

            Assert.True(Outcomes.Instance.Delete(read));
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM [ResultTable]")));
            // Outcome.Save packs the curves with Compress, whose form is not in the repository.
            Assert.Throws<NotSupportedException>(() => acknowledged.Save());
        }

        [Fact]
        public void QCsSaveReadChangeAndDelete()
        {
            Open();
            QC qc = QCs.Instance.Save(new QC { Date = new DateTime(2024, 2, 3), T0 = 1.5, D39 = 2, QRCode = "Q", FactoryID = "F", Expiration = new DateTime(2025, 1, 1), NeuX = 3, NeuY = 4 });
            Assert.True(qc.ID > 0);
            QC read = QCs.Instance.GetItems().Single();
            Assert.Equal(1.5, read.T0);
            Assert.Equal(2, read.D39);
            Assert.Equal("Q", read.QRCode);
            Assert.Equal(4, read.NeuY);
            read.T1 = 7;
            Assert.True(QCs.Instance.Modify(read));
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM [QCTable] WHERE [T1] = 7 AND [QCID] = " + qc.ID)));
            // The list delete joins its fragments through DeviceLayout.StatementFragments's missing Constants.
            Assert.Throws<DatabaseException>(() => QCs.Instance.Delete(new System.Collections.Generic.List<QC> { read }));
            Assert.True(QCs.Instance.Delete(read));
            Assert.Empty(QCs.Instance.GetItems());
            Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM [QCTable]")));
        }

        [Fact]
        public void AFactorMakesTheXmlRoundTrip()
        {
            Factor factor = new Factor { ID = 7, Date = new DateTime(2024, 5, 6, 7, 8, 9), Level = FactorLevels.ServiceClosed, F0 = 1.25, F20 = -3, F39 = 1e6 };
            string xml = XMLSerializer.Serialize(factor);
            Factor back;
            using (MemoryStream stream = new MemoryStream(System.Text.Encoding.Unicode.GetBytes(xml)))
                back = XMLSerializer.Deserialize<Factor>(stream);
            Assert.NotNull(back);
            Assert.Equal(factor.ToString(';'), back.ToString(';'));
            // A stream may give fewer bytes a read than asked for.
            using (ShortReadStream stream = new ShortReadStream(System.Text.Encoding.Unicode.GetBytes(xml)))
                Assert.Equal(factor.ToString(';'), XMLSerializer.Deserialize<Factor>(stream).ToString(';'));
        }

        /// <summary>
        /// A stream that gives at most 64 bytes a read.
        /// </summary>
        class ShortReadStream : MemoryStream
        {
            public ShortReadStream(byte[] buffer) : base(buffer) { }

            public override int Read(byte[] buffer, int offset, int count)
            {
                return base.Read(buffer, offset, Math.Min(count, 64));
            }
        }
    }
}
