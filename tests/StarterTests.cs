using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Braneza.Starter;
using Microsoft.CSharp;
using StarterForm = Braneza.Starter.Starter;
using Xunit;

namespace Braneza.Tests
{
    /// <summary>
    /// The launcher on a device folder of its own (the current folder, as stubs/ce/run sets it),
    /// under Xvfb, with stubs/cepaths and the wceload stand-in that tests/run.sh sets up.
    /// </summary>
    public class StarterTests : IDisposable
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        const string Upgrade = "There is an available Software Upgrade";
        readonly string root = Path.Combine(Path.GetTempPath(), "device-" + Guid.NewGuid().ToString("N"));
        readonly string previous = Environment.CurrentDirectory;
        StarterForm starter;
        Thread ui;

        public StarterTests()
        {
            Directory.CreateDirectory(Device("FlashDisk/Program Files/Braneza.Starter"));
            Environment.CurrentDirectory = root;
        }

        public void Dispose()
        {
            if (ui != null && ui.IsAlive)
            {
                starter.Invoke(new Action(starter.Close));
                ui.Join(10000);
            }
            Environment.CurrentDirectory = previous;
            Directory.Delete(root, true);
        }

        string Device(string path) { return Path.Combine(root, path); }
        string Program { get { return Device("FlashDisk/Program Files/Zenrilin/Braneza.exe"); } }
        string Setup { get { return Device("FlashDisk/Application Data/Braneza/Braneza.cab"); } }
        string Log { get { return File.ReadAllText(Device("FlashDisk/Program Files/Braneza.Starter/Log.txt")); } }
        string Started { get { string f = Device("started.txt"); return File.Exists(f) ? File.ReadAllText(f).Trim() : null; } }

        /// <summary>
        /// A program that notes its start in started.txt, built with its file version.
        /// </summary>
        static void WriteProgram(string path, string name, string version)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            CompilerParameters options = new CompilerParameters { GenerateExecutable = true, OutputAssembly = path };
            CompilerResults built = new CSharpCodeProvider().CompileAssemblyFromSource(options,
                "[assembly: System.Reflection.AssemblyFileVersion(\"" + version + "\")]\n" +
                "class Program { static void Main() { System.IO.File.AppendAllText(\"started.txt\", \"" + name + "\\n\"); } }");
            Assert.Empty(built.Errors);
        }

        /// <summary>
        /// A CAB of a new program, made with gcab.
        /// </summary>
        void WriteSetup(string name)
        {
            string source = Device("cabsource");
            WriteProgram(Path.Combine(source, "Braneza.exe"), name, "2.0.5.6");
            Directory.CreateDirectory(Path.GetDirectoryName(Setup));
            Process gcab = Process.Start(new ProcessStartInfo("gcab", "-c \"" + Setup + "\" Braneza.exe") { WorkingDirectory = source, UseShellExecute = false });
            gcab.WaitForExit();
            Assert.Equal(0, gcab.ExitCode);
            Directory.Delete(source, true);
        }

        void Run()
        {
            using (ManualResetEvent created = new ManualResetEvent(false))
            {
                ui = new Thread(() => { starter = new StarterForm(); created.Set(); Application.Run(starter); });
                ui.SetApartmentState(ApartmentState.STA);
                ui.IsBackground = true;
                ui.Start();
                Assert.True(created.WaitOne(30000));
            }
        }

        T Field<T>(string name) { return (T)typeof(StarterForm).GetField(name, Private).GetValue(starter); }

        /// <summary>
        /// Answers the question that begins with question, as the user's click on an answer does.
        /// </summary>
        void Answer(string question, string handler)
        {
            Panel panel = Field<Panel>("panel1");
            Label text = Field<Label>("labelQuestion");
            Assert.True(Wait(() => panel.Visible && text.Text.StartsWith(question)), "not asked: " + question);
            typeof(StarterForm).GetMethod(handler, Private).Invoke(starter, new object[] { null, EventArgs.Empty });
            Assert.True(Wait(() => !panel.Visible || !text.Text.StartsWith(question)), "question stays: " + question);
        }

        static bool Wait(Func<bool> condition)
        {
            for (int i = 0; i < 300 && !condition(); i++) Thread.Sleep(100);
            return condition();
        }

        /// <summary>
        /// The Starter ends when it has started the program, else it shows its Close link.
        /// </summary>
        void WaitForEnd()
        {
            Assert.True(Wait(() => !ui.IsAlive || Field<LinkLabel>("labelClose").Visible), "the Starter does not end");
        }

        [Fact]
        public void NewestCabOnUsbIsCopiedToTheSetupPath()
        {
            Directory.CreateDirectory(Device("USB HD/Braneza"));
            File.WriteAllText(Device("USB HD/Braneza/Braneza.1.0.5.2.cab"), "five");
            File.WriteAllText(Device("USB HD/Braneza/Braneza.1.0.12.1.cab"), "twelve");
            File.WriteAllText(Device("USB HD/Braneza/Braneza.1.0.x9.1.cab"), "not a number");
            File.WriteAllText(Device("USB HD/Braneza/Braneza.99.cab"), "too few parts");

            Run();
            Answer(Upgrade, "labelNotYet_Click");
            WaitForEnd();

            Assert.Equal("twelve", File.ReadAllText(Setup));
            Assert.Contains("Copying ready.", Log);
            Assert.Contains("Software cannot be found on drive.", Log);
            Assert.True(Field<LinkLabel>("labelClose").Visible);
        }

        [Fact]
        public void NoCabOnUsbIsLogged()
        {
            Directory.CreateDirectory(Device("USB HD/Braneza"));

            Run();
            WaitForEnd();

            Assert.False(File.Exists(Setup));
            Assert.Contains("Setup file is not found.", Log);
        }

        [Fact]
        public void YesBacksUpInstallsAndStartsTheNewProgram()
        {
            WriteProgram(Program, "old", "1.0.3.4");
            WriteSetup("new");

            Run();
            Answer(Upgrade, "labelYes_Click");
            WaitForEnd();

            Assert.Equal("1.0.3.4", Field<LabelWithImage>("LabelCurrentVersion").Text);
            Assert.True(Wait(() => Started != null));
            Assert.Equal("new", Started);
            Assert.False(File.Exists(Setup));
            Assert.False(Directory.Exists(Device("FlashDisk/TemporaryBackup")));
            Assert.Contains("Backup created.", Log);
            Assert.Contains("Upgrade process has been succeeded.", Log);
            Assert.Contains("Software start has been succeeded.", Log);
        }

        [Theory]
        [InlineData("labelNo_Click", false, "Install of Setup file has been cancelled.")]
        [InlineData("labelNotYet_Click", true, "Install of Setup file has been discarded.")]
        public void NoAndNotYetStartTheProgramAsItIs(string answer, bool setupKept, string logged)
        {
            WriteProgram(Program, "old", "1.0.3.4");
            WriteSetup("new");

            Run();
            Answer(Upgrade, answer);
            WaitForEnd();

            Assert.True(Wait(() => Started != null));
            Assert.Equal("old", Started);
            Assert.Equal(setupKept, File.Exists(Setup));
            Assert.Contains(logged, Log);
        }

        [Fact]
        public void FailingInstallRollsBackToTheBackup()
        {
            WriteProgram(Program, "old", "1.0.3.4");
            Directory.CreateDirectory(Path.GetDirectoryName(Setup));
            File.WriteAllText(Setup, "not a cabinet");

            Run();
            Answer(Upgrade, "labelYes_Click");
            Answer("Upgrade process can not be finished.", "labelYes_Click");
            WaitForEnd();

            Assert.Contains("Upgrade process can not be finished. Exit code: 1", Log);
            Assert.Contains("Rollback has been succeeded.", Log);
            Assert.True(Wait(() => Started != null));
            Assert.Equal("old", Started);
        }

        [Fact]
        public void ProgressRunsBackwardsDuringRollback()
        {
            Directory.CreateDirectory(Device("USB HD/Braneza"));
            Run();
            WaitForEnd();

            ProgressBar progress = Field<ProgressBar>("progressBar");
            typeof(StarterForm).GetField("progressStep", Private).SetValue(starter, -1);
            starter.Invoke(new Action(() =>
            {
                progress.Value = 0;
                typeof(StarterForm).GetMethod("timerProgress_Tick", Private).Invoke(starter, null);
            }));
            Assert.Equal(99, progress.Value);
        }
    }
}
