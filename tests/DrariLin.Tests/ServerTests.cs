/*
 * Runs the start's network steps: the update check, the news, the service activation check and
 * device registration. They run against the servers ServersFixture launches and against local
 * ports that are opened or left closed on purpose. Each test points Global.Client or the
 * UpdateServer config at one endpoint, answers dialogs through Dialogs, and asserts the texts
 * shown and Global.IsActive. Config values a test changes are written back in finally, and
 * processes it starts are killed there.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using CommTools;
using DrariLin.Service;
using DrariLin.WorkFlows;
using Xunit;

namespace DrariLin.Tests
{
    /// <summary>
    /// Starts the server stand-ins with stubs/start-servers.sh where they do not answer yet, and
    /// stops on disposal only those it started.
    /// </summary>
    public sealed class ServersFixture : IDisposable
    {
        /// <summary>
        /// Five levels above Layout.Dir.
        /// </summary>
        public static readonly string Stubs = Path.GetFullPath(Path.Combine(Layout.Dir, "../../../../../stubs"));
        /// <summary>
        /// A fresh directory per fixture instance, handed to the script as SERVERS_RUN_DIR and
        /// deleted on disposal.
        /// </summary>
        private readonly string runDir = Path.Combine(Path.GetTempPath(), "drarilin-servertests-" + Guid.NewGuid().ToString("N"));

        public ServersFixture()
        {
            // With no argument the script starts the servers; "stop" in Dispose stops them.
            Script("");
        }

        public void Dispose()
        {
            Script("stop");
            Directory.Delete(runDir, true);
        }

        private void Script(string arg)
        {
            // The script path is quoted to allow spaces; UseShellExecute must be false for
            // EnvironmentVariables to be passed.
            var info = new ProcessStartInfo("sh", "\"" + Path.Combine(Stubs, "start-servers.sh") + "\" " + arg) { UseShellExecute = false };
            info.EnvironmentVariables["SERVERS_RUN_DIR"] = runDir;
            using (Process p = Process.Start(info))
            {
                // The script gets 20 seconds and must exit with 0, otherwise the fixture and every
                // test using it fail.
                Assert.True(p.WaitForExit(20000));
                Assert.Equal(0, p.ExitCode);
            }
        }
    }

    public class ServerTests : IClassFixture<ServersFixture>
    {
        private const string DevId = "0123456789ABCDEF";

        public ServerTests()
        {
            // Mono's WCF client, called on a thread whose SynchronizationContext is the one that
            // WinForms installs with its first control, now and then waits for a callback posted to
            // that blocked thread and fails after the one-minute timeout.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            // The test thread runs without a context, so the client's callbacks are not posted to
            // it.
            SynchronizationContext.SetSynchronizationContext(null);
            Directory.SetCurrentDirectory(Layout.Dir);
            Global.LinkDevice = true;
            Global.IsActive = false;
            Global.DevId = DevId;
            Global.EndDate = "2027-01-01";
            Global.Client = new DrariLinServiceSoapClient("DrariLinServiceSoap");
        }

        private static int FreePort()
        {
            // Port 0 lets the system choose a free port, and stopping the listener leaves that
            // port closed.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static DrariLinServiceSoapClient ClientOfClosedPort()
        {
            // A client whose requests meet a closed port, so it fails to connect instead of
            // reaching a server.
            return new DrariLinServiceSoapClient("DrariLinServiceSoap", "http://127.0.0.1:" + FreePort() + "/DrariLinService.asmx");
        }

        [Fact]
        public void CheckUpdateOfTheSameVersionAsksNothing()
        {
            // Precondition: the first '*' field of the check file equals the configured Version,
            // so no update is offered.
            Assert.Equal(CommonTools.ReadConfig("Version"), File.ReadAllText(Path.Combine(ServersFixture.Stubs, "UpdateServer/check.txt")).Split('*')[0]);
            using (var dialogs = new Dialogs(f => DialogResult.Cancel))
            {
                Flows.CheckUpdate(0x0120);
                // The same version raises no dialog at all.
                Assert.Empty(dialogs.Seen);
            }
        }

        [Fact]
        public void CheckUpdateOfANewerVersionShowsTheUpdateTextCancelGoesOnOkStartsTheUpdater()
        {
            string dir = Path.Combine(Path.GetTempPath(), "drarilin-update-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // Fields are separated by '*'; the first is the version compared with the configured
            // one.
            File.WriteAllText(Path.Combine(dir, "check.txt"), "27.01.05*DrariLinSetup.exe*4");
            int port = FreePort();
            var info = new ProcessStartInfo("python3", "-m http.server --bind 127.0.0.1 " + port + " --directory \"" + dir + "\"")
            {
                UseShellExecute = false,
                RedirectStandardError = true
            };
            string saved = CommonTools.ReadConfig("UpdateServer");
            using (Process server = Process.Start(info))
            {
                server.BeginErrorReadLine();
                try
                {
                    // Polls up to 100 times at 100 ms, 10 seconds in all, until the port accepts a
                    // connection.
                    for (int i = 0; i < 100 && !Answers(port); i++)
                        Thread.Sleep(100);
                    // The check is sent here; the old value is written back in finally.
                    CommonTools.WriteConfig("UpdateServer", "http://127.0.0.1:" + port + "/");
                    string shown = null;
                    using (new Dialogs(f =>
                    {
                        if (!(f is FrmUpdateText))
                            return null;
                        shown = Private.Get<Label>(f, "lblContent").Text;
                        return DialogResult.Cancel;
                    }))
                    {
                        Flows.CheckUpdate(0x0120);
                    }
                    // The dialog text is SoftUpdateVer_Tip, the new version, CRLF, then
                    // AskUpdate_Tip.
                    Assert.Equal(Lang.LangSwitch("SoftUpdateVer_Tip") + "27.01.05\r\n" + Lang.LangSwitch("AskUpdate_Tip"), shown);

                    // OK starts UpdateSoft.exe and ends the program: run in a child process.
                    string record = Path.Combine(Layout.Dir, "UpdateSoft.args.txt");
                    File.Delete(record);
                    int exitCode;
                    // The child ends with a nonzero code and must leave UpdateSoft.args.txt
                    // behind.
                    StartTests.RunChild(out exitCode, "3", "update");
                    Assert.NotEqual(0, exitCode);
                    // Waits up to 10 seconds because the record file may appear after the child
                    // has exited.
                    Assert.True(SpinWait.SpinUntil(() => File.Exists(record), 10000), "UpdateSoft was not started");
                    // Records the lowercase language, the configured Version and "0000".
                    Assert.Equal(CommonTools.ReadConfig("Lang").ToLower() + " " + CommonTools.ReadConfig("Version") + " 0000", File.ReadAllText(record).Trim());
                }
                finally
                {
                    CommonTools.WriteConfig("UpdateServer", saved);
                    server.Kill();
                    Directory.Delete(dir, true);
                }
            }
        }

        /// <summary>
        /// A successful TCP connection means the server is listening; a refused one returns false.
        /// </summary>
        private static bool Answers(int port)
        {
            try
            {
                using (new TcpClient("127.0.0.1", port))
                    return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        [Fact]
        public void NewsNewerThanMessageNoIsShownOnceByFrmMessage()
        {
            string saved = CommonTools.ReadConfig("MessageNo");
            try
            {
                // Set to 0 so that the news number read from the check file is above it.
                CommonTools.WriteConfig("MessageNo", "0");
                // MainForm1's start: the news number is the check file's third field, the news
                // comes from the update server when that number is above MessageNo.
                string server = CommonTools.ReadConfig("UpdateServer");
                // The check file is read as GB2312 and its third '*' field taken.
                string messageNo = Tools.GetTxtFile(server + CommonTools.ReadConfig("CheckFile"), "GB2312").Split('*')[2];
                Assert.True(Convert.ToInt32(messageNo) > Convert.ToInt32(CommonTools.ReadConfig("MessageNo")));
                string message = Tools.GetTxtFile(server + "最新消息.txt", "GB2312");
                Assert.Contains("最新消息", message);

                string shown = null;
                using (new Dialogs(f =>
                {
                    if (!(f is FrmMessage))
                        return null;
                    shown = Private.Get<TextBox>(f, "txtMessage").Text;
                    return DialogResult.OK;
                }))
                {
                    // OK on FrmMessage stores its number as MessageNo, after which the news number
                    // is no longer above it.
                    new FrmMessage { message = message, messageNo = messageNo }.ShowDialog();
                }
                Assert.Equal(message, shown);
                Assert.Equal(messageNo, CommonTools.ReadConfig("MessageNo"));
                Assert.False(Convert.ToInt32(messageNo) > Convert.ToInt32(CommonTools.ReadConfig("MessageNo")));
            }
            finally
            {
                CommonTools.WriteConfig("MessageNo", saved);
            }
        }

        [Fact]
        public void ServiceCheckShowsTheRefusalAndTheDeviceStaysInactive()
        {
            using (var dialogs = Dialogs.Always(DialogResult.OK))
            {
                // A refused device makes ServiceCheck return false and show a text containing the
                // device id and "not licensed".
                Assert.False(Flows.ServiceCheck());
                Assert.Contains(dialogs.Seen, s => s.Contains(DevId) && s.Contains("not licensed"));
            }
            Assert.False(Global.IsActive);
            // The server's time within a minute of local time shows the client reached it.
            Assert.InRange(Global.Client.GetDateTime(DevId), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
        }

        [Fact]
        public void ServiceCheckWithTheServerDownShowsLinkServiceErrAndGoesOn()
        {
            Global.Client = ClientOfClosedPort();
            using (var dialogs = Dialogs.Always(DialogResult.OK))
            {
                // With the server unreachable ServiceCheck still returns true, shows
                // LinkServiceErr_Tip and leaves the device inactive.
                Assert.True(Flows.ServiceCheck());
                Assert.True(dialogs.SawText("LinkServiceErr_Tip"));
            }
            Assert.False(Global.IsActive);
        }

        private static FrmRegister Register(string name, string addr, string phone, string email)
        {
            var form = new FrmRegister();
            // Shown first so that its controls exist before the fields are filled.
            form.Show();
            Private.Get<TextBox>(form, "txtName").Text = name;
            Private.Get<TextBox>(form, "txtAddr").Text = addr;
            Private.Get<TextBox>(form, "txtPhone").Text = phone;
            Private.Get<TextBox>(form, "txtEmail").Text = email;
            return form;
        }

        [Fact]
        public void RegisterSendsTheRequestAndTheCodeAndShowsTheRefusals()
        {
            using (var dialogs = Dialogs.Always(DialogResult.OK))
            using (FrmRegister form = Register("Li Lei", "Beijing", "13800000000", "li@example.com"))
            {
                // Both requests reach the server and are refused; the form's result stays None.
                Private.Get<Button>(form, "btnApply").PerformClick();
                Private.Get<TextBox>(form, "txtCode").Text = "123456";
                Private.Get<Button>(form, "btnVerify").PerformClick();
                Assert.Contains(dialogs.Seen, s => s.Contains("Activation of device " + DevId + " is refused"));
                Assert.Contains(dialogs.Seen, s => s.Contains("Invalid activation code for device " + DevId));
                Assert.Equal(DialogResult.None, form.DialogResult);
            }
        }

        [Fact]
        public void RegisterRefusesAnEmptyFieldBeforeAnyRequest()
        {
            // The client points at a closed port: a request would show LinkServiceErr_Tip.
            Global.Client = ClientOfClosedPort();
            using (var dialogs = Dialogs.Always(DialogResult.OK))
            using (FrmRegister form = Register("Li Lei", "Beijing", "13800000000", " "))
            {
                Private.Get<Button>(form, "btnApply").PerformClick();
                Private.Get<Button>(form, "btnVerify").PerformClick();
                // A field holding only a space counts as empty. Both buttons show exactly
                // EmptyField_Tip and nothing else, so no request was made.
                Assert.Equal(new[] { Lang.LangSwitch("EmptyField_Tip"), Lang.LangSwitch("EmptyField_Tip") }, dialogs.Seen);

                // Once the field is filled, the request goes out, meets the closed port and shows
                // LinkServiceErr_Tip.
                Private.Get<TextBox>(form, "txtEmail").Text = "li@example.com";
                Private.Get<Button>(form, "btnApply").PerformClick();
                Assert.True(dialogs.SawText("LinkServiceErr_Tip"));
            }
        }
    }
}
