using System;
using System.Diagnostics;
using System.IO;
using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;
using Braneza.Zenrilin.User_Interface;
using Xunit;

namespace Braneza.Tests
{
    /// <summary>
    /// Braneza.exe (004): its views through the code's own serializer, and its start through the
    /// UI stand-in (stubs/cyclops), as stubs/ce/run starts it.
    /// </summary>
    public class BranezaTests
    {
        static readonly string Project = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../.."));

        [Fact]
        public void AHintIsWrittenWithItsTranslatedTexts()
        {
            string xml = XMLSerializer.Serialize(new HintView { Type = HintType.Warning, Header = LogTypes.Error, DataToTranslate = Strings.LIS, Data = "no answer" });

            Assert.Contains("type=\"Warning\"", xml);
            Assert.Contains("text=\"LIS\"", xml);
            Assert.Contains("no answer", xml);
        }

        [Fact]
        public void TheProgramStartsAndItsUILoopHandsEachCommandToTheDispatcher()
        {
            string root = Path.Combine(Path.GetTempPath(), "braneza-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            try
            {
                ProcessStartInfo start = new ProcessStartInfo("bash", "\"" + Path.Combine(Project, "stubs/ce/run") + "\" \"" + Path.Combine(Project, "004_Braneza/bin/Debug/Braneza.exe") + "\"")
                {
                    UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true,
                };
                start.EnvironmentVariables["CE_ROOT"] = root;
                using (Process program = Process.Start(start))
                {
                    program.StandardInput.WriteLine("Supervision.GetAbout\t/MenuSupervision\t");
                    program.StandardInput.WriteLine("Nowhere.Nothing\t/MenuSupervision\t");
                    program.StandardInput.Close();
                    string errors = program.StandardError.ReadToEnd();
                    program.StandardOutput.ReadToEnd();
                    Assert.True(program.WaitForExit(120000));

                    // The loop ends with its input. The command reached its handler's class, which
                    // stops at a hidden value as it loads; the unknown command reached no handler;
                    // both were reported, and the program went on.
                    Assert.Equal(0, program.ExitCode);
                    Assert.Contains("Supervision.GetAbout: System.TypeInitializationException: The type initializer for 'Braneza.Zenrilin.MainPanels.Supervision'", errors);
                    Assert.Contains("Nowhere.Nothing: System.MissingMethodException", errors);
                }
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }
    }
}
