using System;
using System.Collections.Generic;
using System.IO;
using Braneza.Hephaestus.Data;
using Braneza.Zenrilin.External_Interfaces;
using Xunit;

namespace Braneza.Tests
{
    /// <summary>
    /// 004's Export on the code's own paths, which stubs/cepaths (loaded by tests/run.sh) puts
    /// under the current folder: a measurement's raw data lie in C:\RawData\{date}\{time}, the
    /// stick's export folder is the setting USBFolder.
    /// </summary>
    [Collection("Database")]
    public class ExportTests : IDisposable
    {
        internal const string RawFile = @"C:\\RawData\20240307\142509";

        /// <summary>
        /// The raw file of a measurement of 2024-03-07 14:25:09, with the settings the export reads.
        /// </summary>
        internal static void SaveRawFile(SettingNames folderSetting, string folder)
        {
            DatabaseTests.Reset();
            DatabaseTests.Open();
            Settings.Instance.Save(new Setting { Name = folderSetting, Type = SettingTypes.String, Value = folder });
            Directory.CreateDirectory(@"C:\\RawData\20240307");
            File.WriteAllBytes(RawFile, new byte[] { 7, 0, 255 });
        }

        public void Dispose()
        {
            if (Directory.Exists("C:"))
                Directory.Delete("C:", true);
        }

        [Fact]
        public void RawDataOfTheOutcomesThatHaveThemAreCopiedToTheStick()
        {
            SaveRawFile(SettingNames.USBFolder, "Lab 2");
            List<Outcome> outcomes = new List<Outcome> { new Outcome(new DateTime(2024, 3, 7, 14, 25, 9)), new Outcome(new DateTime(2024, 3, 7, 14, 25, 10)) };
            List<int> progress = new List<int>();

            // The second outcome has no raw file: it is passed over.
            Assert.Equal(1, Export.SaveRawDataToUSB(outcomes, progress.Add, () => false));
            Assert.Equal(new byte[] { 7, 0, 255 }, File.ReadAllBytes(@"C:\\Lab 2\20240307\142509"));
            Assert.Equal(new[] { 0, 50 }, progress);

            // Cancelled before the first file, nothing is copied.
            Assert.Equal(0, Export.SaveRawDataToUSB(outcomes, progress.Add, () => true));
        }
    }
}
