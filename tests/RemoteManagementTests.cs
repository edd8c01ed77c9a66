using System;
using System.IO;
using System.Text;
using System.Threading;
using Braneza.Zenrilin;
using Braneza.Zenrilin.User_Interface;
using RemoteManagementMessage;
using RemoteManagementServer;
using Xunit;

namespace Braneza.Tests
{
    /// <summary>
    /// The remote-management link (004's RemoteManagement over PluginSettings) with the server
    /// stand-in (stubs/RemoteManagementServer) and the native socket stand-in (stubs/socketdll), on
    /// 127.0.0.1 and the code's port 443; the session is opened, used and closed as
    /// Scheduler.FreeWindow does.
    /// </summary>
    [Collection("Database")]
    public class RemoteManagementTests
    {
        static readonly string Project = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../.."));
        static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);

        static RemoteManagementTests()
        {
            // SocketDLL.dll is found as libSocketDLL.so beside Braneza.exe (stubs/build.sh builds
            // it); copied once, as a loaded library must not be overwritten.
            File.Copy(Path.Combine(Project, "stubs/bin/libSocketDLL.so"),
                Path.Combine(Path.GetDirectoryName(typeof(RemoteManagement.RemoteManagement).Assembly.Location), "libSocketDLL.so"), true);
        }

        static RemoteManagement.RemoteManagement Open(Action<Message> received)
        {
            RemoteManagement.RemoteManagement session = new RemoteManagement.RemoteManagement("M-42", "1.0", "127.0.0.1");
            session.ExceptionThrower += new EmulatorManager(SolutionList.BuildStream);
            session.m_updateConfig += new MemoryScope(SolutionList.GenerateDevice);
            session.m_updateConfig += new MemoryScope(received);
            Assert.True(session.UpdateWindow(BookmarkProvider.sessionInitialized));
            return session;
        }

        static void Close(RemoteManagement.RemoteManagement session)
        {
            session.ExceptionThrower -= new EmulatorManager(SolutionList.BuildStream);
            session.m_updateConfig -= new MemoryScope(SolutionList.GenerateDevice);
            session.Close();
            CyclopsInterface.RemoteUserinterface = null;
            SolutionList.TestGroup();
        }

        [Fact]
        public void ASessionIsGrantedCarriesTheUIsMessagesAndTheServersCommandsAndCloses()
        {
            TextWriter errors = Console.Error;
            StringWriter log = new StringWriter();
            using (Server server = new Server(true))
            using (System.Collections.Concurrent.BlockingCollection<Message> received = new System.Collections.Concurrent.BlockingCollection<Message>())
            {
                RemoteManagement.RemoteManagement session = Open(received.Add);
                try
                {
                    string registration;
                    Assert.True(server.Registrations.TryTake(out registration, Wait));
                    Assert.Equal("SecureRegistration:MachineID:M-42:SoftwareVersion:1.0:ClientType:Instrument", registration);
                    Assert.True(server.Registrations.TryTake(out registration, Wait));
                    Assert.Equal("Registration:MachineID:M-42:SoftwareVersion:1.0:ClientType:Instrument", registration);
                    Assert.Same(session, CyclopsInterface.RemoteUserinterface);

                    // A message posted to the UI reaches the server.
                    CyclopsInterface.PostMessage(new StringBuilder("/MenuSupervision"), new HintView { Type = HintType.Warning, Data = "no answer" });
                    Message message;
                    string path, xml;
                    Assert.True(server.Received.TryTake(out message, Wait));
                    Assert.True(message.GetAsFluidicsMessage(out path, out xml));
                    Assert.Equal("/MenuSupervision", path);
                    Assert.Contains("no answer", xml);

                    // A control command reaches the session's handlers, decrypted.
                    string id, arg;
                    server.SendControl("MessageReceived", "status");
                    Assert.True(received.TryTake(out message, Wait));
                    Assert.True(message.GetAsControlMessage(out id, out arg));
                    Assert.Equal("MessageReceived/status", id + "/" + arg);

                    // A UI command reaches the dispatcher, which finds its handler's class; that
                    // stops at a hidden value as it loads, and the dispatcher reports it.
                    Console.SetError(TextWriter.Synchronized(log));
                    server.SendUI("Supervision.GetAbout", "/MenuSupervision", string.Empty);
                    Assert.True(received.TryTake(out message, Wait));
                }
                finally
                {
                    Console.SetError(errors);
                    Close(session);
                }

                Assert.Contains("Supervision.GetAbout: System.TypeInitializationException", log.ToString());
                Assert.True(server.RouteClosed.WaitOne(Wait));
            }
        }

        [Fact]
        public void RawDataAreUploadedOverTheSession()
        {
            ExportTests.SaveRawFile(Braneza.Hephaestus.Data.SettingNames.ServerFolder, "Lab 2");
            using (Server server = new Server(true))
            {
                RemoteManagement.RemoteManagement session = Open(m => { });
                SolutionList.firstMessage = session;
                try
                {
                    string registration;
                    Assert.True(server.Registrations.TryTake(out registration, Wait));
                    Assert.True(server.Registrations.TryTake(out registration, Wait));

                    // Only the outcome with a raw file is sent: a control message with its view.
                    System.Collections.Generic.List<Braneza.Hephaestus.Data.Outcome> outcomes = new System.Collections.Generic.List<Braneza.Hephaestus.Data.Outcome> { new Braneza.Hephaestus.Data.Outcome(new DateTime(2024, 3, 7, 14, 25, 9)), new Braneza.Hephaestus.Data.Outcome(new DateTime(2024, 3, 7, 14, 25, 10)) };
                    Assert.Equal(1, Braneza.Zenrilin.External_Interfaces.Export.SendRawDataToUSB(outcomes, p => { }));
                    Message message;
                    string id, xml;
                    Assert.True(server.Received.TryTake(out message, Wait));
                    Assert.True(message.GetAsControlMessage(out id, out xml));
                    Assert.Equal("RawData", id);
                    Assert.Contains("<RawDataView Folder=\"20240307\" MachineID=\"Lab 2\" Name=\"142509\" RawData=\"" + Convert.ToBase64String(new byte[] { 7, 0, 255 }) + "\" />", xml);
                }
                finally
                {
                    SolutionList.firstMessage = null;
                    Close(session);
                    Directory.Delete("C:", true);
                }
            }
        }

        [Fact]
        public void ARefusedRegistrationOpensNoSession()
        {
            using (Server server = new Server(false))
            {
                RemoteManagement.RemoteManagement session = Open(m => { });
                try
                {
                    // The refusal (a NAK) is no Data message: the read loop passes it over, so no
                    // session is granted, the route is never opened, and the UI stays local.
                    string registration;
                    Assert.True(server.Registrations.TryTake(out registration, Wait));
                    Assert.StartsWith("SecureRegistration:", registration);
                    Assert.False(server.Registrations.TryTake(out registration, TimeSpan.FromSeconds(3)));
                    Assert.Null(CyclopsInterface.RemoteUserinterface);
                }
                finally
                {
                    Close(session);
                }
            }
        }
    }
}
