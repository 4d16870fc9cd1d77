/*
 * Tests the program's start and its two main windows, either inside a fresh AppDomain set up like
 * the program or in a child process for the paths that end the process. InProgram runs a test body
 * in that domain. There, Start sets DevVer, grants the licence and shows the window that
 * Program.CreateMainForm picks, while a Dialogs object answers every dialog through a callback.
 * RunChild builds StartChild.exe once, runs it under mono and returns what it printed. ChildMain
 * inside it invokes the program's entry point while a timer acts on the main window once it is
 * shown. Failures in the domain come back as text, and child results come back as printed lines
 * plus the exit code.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CommTools;
using Xunit;

namespace DrariLin.Tests
{
    /// <summary>
    /// The start and the two main windows. Each in-process test starts the program afresh
    /// in an AppDomain set up like DrariLin.exe (its folder and DrariLin.exe.config): Global, Lang
    /// and the device stand-in at their start values, the stand-in without a licence until the
    /// test's own Licence.Grant. The paths that end the process (welcome No, no licence, the
    /// updaters, closing) run Program.Main in a child process (ChildMain).
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// Service end date written by every granted licence; AssertDeviceShown expects the form's
        /// date label to parse back to exactly this value.
        /// </summary>
        private static readonly DateTime EndDate = new DateTime(2027, 6, 30);
        /// <summary>
        /// The database file the close test watches: it must exist while the main window is up and
        /// be gone after the confirmed close.
        /// </summary>
        private static readonly string DataMdb = Path.Combine(Layout.Dir, "LC_DB", "data.mdb");

        /// <summary>
        /// With "no", ChildMain clicks btnNo on the welcome. The only printed dialog must then be
        /// FrmInit, so nothing after the welcome showed a dialog, and the exit code is non-zero.
        /// </summary>
        [Fact]
        public void WelcomeNoEndsTheProgramBeforeTheDeviceLink()
        {
            int exitCode;
            string output = RunChild(out exitCode, "3", "no");

            Assert.NotEqual(0, exitCode);
            Assert.Equal("FrmInit", output.Trim());
        }

        /// <summary>
        /// The child gets no "grant" argument, so for both DevVer values the output must hold the
        /// refusal text and never "shown", which the closer timer prints only once a main window is
        /// up.
        /// </summary>
        [Theory]
        [InlineData(3)]
        [InlineData(2)]
        public void WithoutLicenceTheStartStopsAtTheDeviceRefusal(int devVer)
        {
            int exitCode;
            string output = RunChild(out exitCode, devVer.ToString());

            Assert.NotEqual(0, exitCode);
            Assert.Contains(Lang.LangSwitch("DATA_DeviceDoesNotMatch"), output);
            Assert.DoesNotContain("shown", output);
        }

        [Fact]
        public void MainForm1ShowsTheLicensedDevice()
        {
            InProgram(() =>
            {
                using (Dialogs dialogs = new Dialogs(Answer))
                {
                    MainForm1 form = Start<MainForm1>(3);
                    // Dialogs.Seen lists the dialogs in order, and the welcome must come first.
                    Assert.Equal("FrmInit", dialogs.Seen[0]);
                    AssertDeviceShown(form);
                    form.Hide();
                }
            });
        }

        [Fact]
        public void MainFormShowsTheDeviceTheServerImagesTheCarouselAndTheHoverPanels()
        {
            InProgram(() =>
            {
                // Deleting the cached .bmp files and resetting "ver" to 0 makes the start fetch
                // the carousel images from the update server again.
                string dir = Path.Combine(Layout.Dir, "image", "DrariLin");
                foreach (string file in Directory.GetFiles(dir, "*.bmp"))
                    File.Delete(file);
                CommonTools.WriteConfig("ver", "0");

                using (new Dialogs(Answer))
                {
                    MainForm form = Start<MainForm>(2);
                    AssertDeviceShown(form);

                    int count = Directory.GetFiles(dir, "*.bmp").Length;
                    // At least two images are needed, because the tick below must move from image
                    // 0 to image 1.
                    Assert.True(count > 1);
                    Assert.Equal(count, Global.ImgList.Count);
                    Panel panel = Private.Get<Panel>(form, "panel1");
                    Panel[] dots = Enumerable.Range(0, 10).Select(i => Private.Get<Panel>(form, "pnBG" + i)).ToArray();
                    Timer timer = Private.Get<Timer>(form, "timer1");
                    Assert.Same(Global.ImgList[0], panel.BackgroundImage);
                    Assert.Equal(count, dots.Count(d => d.Visible));
                    Assert.True(timer.Enabled);

                    // The tick is called directly, so the test does not wait for the timer: one
                    // tick advances to image 1, marks dot 1 green and turns dot 0 back to silver.
                    Private.Call(form, "timer1_Tick", timer, EventArgs.Empty);
                    Assert.Same(Global.ImgList[1], panel.BackgroundImage);
                    Assert.Equal(Color.Green, dots[1].BackColor);
                    Assert.Equal(Color.Silver, dots[0].BackColor);

                    // The expected image follows the dot passed as sender (the last one), whatever
                    // handler name is called. Entering a dot stops the carousel and leaving it
                    // starts it again.
                    Private.Call(form, "pnBG5_MouseEnter", dots[count - 1], EventArgs.Empty);
                    Assert.Same(Global.ImgList[count - 1], panel.BackgroundImage);
                    Assert.False(timer.Enabled);
                    Private.Call(form, "pnBG9_MouseLeave", dots[count - 1], EventArgs.Empty);
                    Assert.True(timer.Enabled);
                    form.Hide();
                }
            });
        }

        [Fact]
        public void MainFormLinksAPluggedDeviceOnItsOwnThread()
        {
            InProgram(() =>
            {
                MainForm form;
                using (new Dialogs(Answer))
                    form = Start<MainForm>(2);
                // Rewrites the device's end date and count through SpOpera before the plug message
                // is sent; the id box is then expected to show NoDevice_Tip.
                Assert.Equal(RetMsg.OK, SpOpera.WriteEndDateCount(Licence.Token(EndDate, 10, 0)));
                Control devId = Private.Get<Control>(form, "tbDevId");
                bool? onFormThread = null;
                MainForm.DEV_BROADCAST_DEVICEINTERFACE device = new MainForm.DEV_BROADCAST_DEVICEINTERFACE { dbcc_name = "USB#VID_0403&PID_6001#1#{219d0508-57a8-4ff5-97a1-bd86587c6c7e}" };
                // The block is 8 bytes larger than the structure because the structure is written
                // 8 bytes into it, and the whole block is passed as lParam.
                IntPtr lParam = Marshal.AllocHGlobal(8 + Marshal.SizeOf(device));
                try
                {
                    Marshal.StructureToPtr(device, lParam + 8, false);
                    // Each dialog records whether it was shown on the form's thread
                    // (InvokeRequired false) and is answered OK.
                    using (new Dialogs(f => { onFormThread = !f.InvokeRequired; return DialogResult.OK; }))
                    {
                        // DefWndProc is invoked directly with the device message. The link runs
                        // off the form thread, so the loop pumps messages every 20 ms until the id
                        // box shows NoDevice_Tip or 30 seconds pass.
                        Private.Call(form, "DefWndProc", Message.Create(form.Handle, 0x0219, (IntPtr)0x8000, lParam));
                        for (DateTime end = DateTime.Now.AddSeconds(30); devId.Text != Lang.LangSwitch("NoDevice_Tip") && DateTime.Now < end; System.Threading.Thread.Sleep(20))
                            Application.DoEvents();
                    }
                }
                finally
                {
                    // Freed in finally, so the block is released even when the wait or a dialog
                    // throws.
                    Marshal.FreeHGlobal(lParam);
                }
                Assert.Equal(Lang.LangSwitch("NoDevice_Tip"), devId.Text);
                // onFormThread stays null when no dialog was shown, and Assert.True fails on null
                // as well as on false.
                Assert.True(onFormThread, "the refusal was shown from another thread");
                form.Hide();
            });
        }

        [Theory]
        [InlineData(2)]
        [InlineData(3)]
        public void LanguageChoiceSwitchesTheCaptions(int devVer)
        {
            // devVer reaches the body through the domain's data rather than by capture, so the
            // delegate itself captures nothing and can cross into the domain.
            InProgram(() =>
            {
                string choice = null;
                // FrmOther is cancelled while choice is null; otherwise the matching radio button
                // is checked and OK clicked. Every other dialog goes to Answer.
                Func<Form, DialogResult?> other = f =>
                {
                    if (!(f is FrmOther))
                        return Answer(f);
                    if (choice == null)
                        return DialogResult.Cancel;
                    Private.Get<RadioButton>(f, choice == "EN" ? "rbEN" : "rbCN").Checked = true;
                    return Click(f, "btnOK");
                };
                using (new Dialogs(other))
                {
                    Form form = Start<Form>((int)AppDomain.CurrentDomain.GetData("devVer"));
                    Button btnIC = Private.Get<Button>(form, "btnIC");
                    Button btnOther = Private.Get<Button>(form, "btnOther");
                    // The caption at start is taken as the Chinese one: AssertLanguage requires
                    // the caption to equal it exactly when the language is CN.
                    string cn = btnIC.Text;
                    try
                    {
                        // Only MainForm has the language label, and each click flips between EN
                        // and CN.
                        if (form is MainForm)
                        {
                            Private.Call(form, "lblLang_Click", form, EventArgs.Empty);
                            AssertLanguage("EN", cn, btnIC);
                            Private.Call(form, "lblLang_Click", form, EventArgs.Empty);
                            AssertLanguage("CN", cn, btnIC);
                        }

                        choice = "EN";
                        btnOther.PerformClick();
                        AssertLanguage("EN", cn, btnIC);
                        // Cancelling FrmOther must leave the language as it was (EN).
                        choice = null;
                        btnOther.PerformClick();
                        AssertLanguage("EN", cn, btnIC);
                        choice = "CN";
                        btnOther.PerformClick();
                        AssertLanguage("CN", cn, btnIC);
                    }
                    finally
                    {
                        // The config file outlives the domain, so CN is written back even when an
                        // assertion fails.
                        CommonTools.WriteConfig("Lang", "CN");
                        form.Hide();
                    }
                }
            }, devVer);
        }

        [Fact]
        public void ResizingMainForm1RescalesFromTheRecordedSizesExceptWhenMinimized()
        {
            InProgram(() =>
            {
                using (new Dialogs(Answer))
                {
                    MainForm1 form = Start<MainForm1>(3);
                    Control plAll = form.Controls[0];
                    Button btnIC = Private.Get<Button>(form, "btnIC");
                    // The recorded width is the third comma-separated field of
                    // ControlsInfo["btnIC"].
                    int recorded = int.Parse(Private.Get<Dictionary<string, string>>(form, "ControlsInfo")["btnIC"].Split(',')[2]);
                    double formWidth = Private.Get<double>(form, "formWidth");
                    Size size = form.ClientSize;

                    form.ClientSize = new Size(size.Width * 3 / 2, size.Height * 3 / 2);
                    // The product recorded * plAll.Width is an int divided by the double
                    // formWidth, then rounded. For example, recorded 100, formWidth 800 and a
                    // panel now 1200 wide give 150.
                    Assert.Equal(Convert.ToInt32(recorded * plAll.Width / formWidth), btnIC.Width);
                    Assert.NotEqual(recorded, btnIC.Width);
                    form.ClientSize = size;
                    // Going back to the starting size must give the recorded width exactly, not a
                    // drifted one.
                    Assert.Equal(recorded, btnIC.Width);

                    // A size change while minimized, and the one that restores the window, keep the layout.
                    SetWindowState(form, FormWindowState.Minimized);
                    form.ClientSize = new Size(size.Width * 2, size.Height * 2);
                    Assert.Equal(recorded, btnIC.Width);
                    SetWindowState(form, FormWindowState.Normal);
                    form.ClientSize = new Size(size.Width * 3 / 2, size.Height * 3 / 2);
                    Assert.Equal(recorded, btnIC.Width);
                    form.ClientSize = size;
                    Assert.Equal(recorded, btnIC.Width);
                    form.Hide();
                }
            });
        }

        [Theory]
        [InlineData("btnUpdateSoft", "UpdateSoft")]
        [InlineData("btnDeviceUpdate", "DeviceUpdate")]
        public void FrmOtherStartsAnUpdaterAndEndsTheProgram(string button, string updater)
        {
            // The updater is expected to leave this record file when started. It is deleted first
            // so that a file from an earlier run cannot pass the test.
            string record = Path.Combine(Layout.Dir, updater + ".args.txt");
            File.Delete(record);
            int exitCode;
            // The closer timer clicks btnOther once the main window is shown, and ChildMain then
            // clicks the given button on FrmOther.
            string output = RunChild(out exitCode, "3", "grant", button);

            Assert.NotEqual(0, exitCode);
            Assert.Contains("FrmOther", output);
            Assert.True(System.Threading.SpinWait.SpinUntil(() => File.Exists(record), 10000), updater + " was not started");
        }

        [Fact]
        public void ClosingMainForm1AsksThenDeletesTheDecryptedDatabase()
        {
            int exitCode;
            // The closer timer calls Close on every tick. After the first No, the next tick prints
            // "shown" again and asks again, which gives the two counts below.
            string output = RunChild(out exitCode, "3", "grant", "close");

            // The first confirmation is answered No: the window stays and so does data.mdb; the second Yes.
            string ask = Lang.LangSwitch("IfClose_TIP");
            Assert.Equal(0, exitCode);
            Assert.Equal(2, output.Split('\n').Count(l => l.Trim() == ask));
            Assert.Equal(2, output.Split('\n').Count(l => l.Trim() == "shown, data.mdb True"));
            Assert.False(File.Exists(DataMdb));
        }

        #region 辅助

        /// <summary>The answers the start needs: the welcome's Yes button, message boxes OK, other forms Cancel.</summary>
        private static DialogResult? Answer(Form form)
        {
            // Click presses the button itself and returns null rather than a result.
            if (form is FrmInit)
                return Click(form, "btnYes");
            return Dialogs.IsMessageBox(form) ? DialogResult.OK : DialogResult.Cancel;
        }

        private static DialogResult? Click(Form form, string button)
        {
            Private.Get<Button>(form, button).PerformClick();
            return null;
        }

        /// <summary>In the program's domain: the test's own licence, then the main window Program picks for DevVer, shown.</summary>
        private static T Start<T>(int devVer) where T : Form
        {
            // DevVer is set and the licence granted before CreateMainForm, which picks MainForm
            // for 2 and MainForm1 otherwise. DoEvents after Show lets the window's Load run before
            // the caller's assertions.
            Global.DevVer = devVer;
            Licence.Grant(EndDate);
            T form = Assert.IsAssignableFrom<T>(Program.CreateMainForm());
            Assert.Equal(devVer == 2 ? typeof(MainForm) : typeof(MainForm1), form.GetType());
            form.Show();
            Application.DoEvents();
            return form;
        }

        private static void AssertDeviceShown(Form form)
        {
            Assert.True(Global.LinkDevice);
            // The id must be 16 uppercase hex digits and not all F.
            Assert.Matches("^[0-9A-F]{16}$", Global.DevId);
            Assert.NotEqual("FFFFFFFFFFFFFFFF", Global.DevId);
            Assert.Equal(Global.DevId, Private.Get<Control>(form, "tbDevId").Text);
            Assert.Equal(EndDate, Convert.ToDateTime(Private.Get<Control>(form, "lblServiceDate").Text));
            // The hardware version is shown as four hex digits, e.g. 0x1A as "001A".
            Assert.Equal(Global.HardVer.ToString("X4"), Private.Get<Control>(form, "lblHardVer").Text);
            Assert.NotEqual("", Global.BootVer);
            Assert.Equal(Global.BootVer, Private.Get<Control>(form, "lblBOOT").Text);
            Assert.Equal(CommonTools.ReadConfig("Version"), Private.Get<Control>(form, "lblSoftVer").Text);
        }

        private static void AssertLanguage(string lang, string cn, Button btnIC)
        {
            // The language must agree in three places: Lang.CH_EN, the config file and the caption
            // from LangSwitch.
            Assert.Equal(lang, Lang.CH_EN);
            Assert.Equal(lang, CommonTools.ReadConfig("Lang"));
            Assert.Equal(Lang.LangSwitch("btnIC"), btnIC.Text);
            Assert.Equal(lang == "CN", btnIC.Text == cn);
        }

        /// <summary>
        /// Xvfb has no window manager, so nothing minimizes a window; this sets the state Mono's X11
        /// driver caches from the window manager's _NET_WM_STATE, as a minimize and a restore would.
        /// </summary>
        private static void SetWindowState(Form form, FormWindowState state)
        {
            // Reflects into Mono's internal Hwnd class: it finds the native window object behind
            // the handle, overwrites its cached state, and checks that Form.WindowState now
            // reports it.
            Type hwnd = typeof(Form).Assembly.GetType("System.Windows.Forms.Hwnd");
            object window = hwnd.GetMethod("ObjectFromHandle").Invoke(null, new object[] { form.Handle });
            hwnd.GetField("cached_window_state", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(window, state);
            Assert.Equal(state, form.WindowState);
        }

        /// <summary>
        /// Runs body in an AppDomain set up like DrariLin.exe, with devVer as its "devVer" data. The
        /// update server must answer and the database must be there: otherwise the start ends the process.
        /// </summary>
        private static void InProgram(CrossAppDomainDelegate body, int devVer = 3)
        {
            // Both preconditions fail early with a message instead of letting the start end the
            // domain's host process.
            Assert.True(File.Exists(Path.Combine(Layout.Dir, "mfcdb.dll")), "mfcdb.dll is missing");
            try
            {
                // The server is probed at UpdateServer + CheckFile; a WebException fails the test
                // with the command that starts the servers.
                new WebClient().DownloadString(CommonTools.ReadConfig("UpdateServer") + CommonTools.ReadConfig("CheckFile"));
            }
            catch (WebException)
            {
                Assert.Fail("start the servers: stubs/start-servers.sh");
            }

            // ApplicationBase and the config make the domain load the program's assemblies and
            // settings as DrariLin.exe would.
            AppDomain domain = AppDomain.CreateDomain("DrariLin", null, new AppDomainSetup
            {
                ApplicationBase = Layout.Dir,
                ConfigurationFile = Path.Combine(Layout.Dir, "DrariLin.exe.config")
            });
            string error;
            try
            {
                // Body and devVer are passed as domain data. RunBody runs inside the domain and
                // leaves any failure text under "error", which is read before Unload. Unloading in
                // finally happens even when DoCallBack throws.
                domain.SetData("body", body);
                domain.SetData("devVer", devVer);
                domain.DoCallBack(RunBody);
                error = (string)domain.GetData("error");
            }
            finally
            {
                AppDomain.Unload(domain);
            }
            // The failure text from the domain becomes the assertion message.
            Assert.True(error == null, error);
        }

        /// <summary>
        /// Static, so DoCallBack can carry it into the domain without any instance.
        /// </summary>
        private static void RunBody()
        {
            try
            {
                ((CrossAppDomainDelegate)AppDomain.CurrentDomain.GetData("body"))();
            }
            catch (Exception ex)
            {
                // xunit's exceptions do not cross domains: the text does.
                AppDomain.CurrentDomain.SetData("error", ex.ToString());
            }
        }

        /// <summary>
        /// Runs ChildMain in a child process in the program's folder, through StartChild.exe (built
        /// here with mcs, with the program's config), and returns what it printed.
        /// </summary>
        internal static string RunChild(out int exitCode, params string[] args)
        {
            string exe = Path.Combine(Layout.Dir, "StartChild.exe");
            // StartChild.exe is built only when absent. Its one-line STAThread Main forwards the
            // arguments to ChildMain, and mcs compiles it against DrariLin.Tests.dll.
            if (!File.Exists(exe))
            {
                File.WriteAllText(Path.Combine(Layout.Dir, "StartChild.cs"),
                    "class StartChild { [System.STAThread] static void Main(string[] a) { DrariLin.Tests.StartTests.ChildMain(a); } }");
                using (Process mcs = Process.Start(new ProcessStartInfo("mcs", "-out:StartChild.exe -r:DrariLin.Tests.dll StartChild.cs") { WorkingDirectory = Layout.Dir, UseShellExecute = false }))
                    mcs.WaitForExit();
            }
            // Copied on every run, so the child reads the program's current config as
            // StartChild.exe.config.
            File.Copy(Path.Combine(Layout.Dir, "DrariLin.exe.config"), exe + ".config", true);

            ProcessStartInfo info = new ProcessStartInfo("mono", "StartChild.exe " + string.Join(" ", args))
            {
                WorkingDirectory = Layout.Dir,
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (Process child = Process.Start(info))
            {
                // Output is read asynchronously before waiting, so a full pipe cannot hold the
                // child. After 90 seconds the child is killed and the test fails with what it
                // printed so far.
                System.Threading.Tasks.Task<string> output = child.StandardOutput.ReadToEndAsync();
                if (!child.WaitForExit(90000))
                {
                    child.Kill();
                    Assert.Fail("the child did not end: " + output.Result);
                }
                // The untimed wait follows the timed one before ExitCode is read.
                child.WaitForExit();
                exitCode = child.ExitCode;
                return output.Result;
            }
        }

        /// <summary>
        /// The child process: args DevVer, then "grant" (the test's own licence), "no" (answer the
        /// welcome No), "close" (close the main window once shown) or a button of FrmOther (opened
        /// once the main window is shown). It runs Program.Main, answers the dialogs and prints
        /// each one; the close confirmation gets No, then Yes. "update" runs Flows.CheckUpdate alone
        /// (its update text answered OK), "devicecheck" range hardware-version Flows.DeviceCheck.
        /// </summary>
        public static void ChildMain(string[] args)
        {
            // args[0] is the DevVer, and the button is the first argument starting with "btn"
            // (null when there is none).
            Global.DevVer = int.Parse(args[0]);
            if (args.Contains("grant"))
                Licence.Grant(EndDate);
            string button = args.FirstOrDefault(a => a.StartsWith("btn"));
            int asked = 0;
            // Every dialog's text is printed before it is answered. The close confirmation gets No
            // on the first ask and Yes afterwards, counted in asked.
            Dialogs dialogs = new Dialogs(f =>
            {
                Console.WriteLine(Dialogs.TextOf(f));
                if (f is FrmInit && args.Contains("no"))
                    return Click(f, "btnNo");
                if (f is FrmOther)
                    return Click(f, button);
                if (f is FrmUpdateText)
                    return Click(f, "btnOK");
                if (Dialogs.TextOf(f) == Lang.LangSwitch("IfClose_TIP"))
                    return ++asked == 1 ? DialogResult.No : DialogResult.Yes;
                return Answer(f);
            });
            // "update" and "devicecheck" return before the entry point runs, so neither path
            // starts the program.
            if (args.Contains("update"))
            {
                WorkFlows.Flows.CheckUpdate(0);
                return;
            }
            if (args.Contains("devicecheck"))
            {
                Global.LinkDevice = true;
                // args[2] is the minimum hardware version as given, and args[3] is parsed as hex;
                // e.g. "0105" gives 261.
                Global.MinHardVer = args[2];
                Global.HardVer = Convert.ToInt32(args[3], 16);
                WorkFlows.Flows.DeviceCheck();
                return;
            }
            // Every 500 ms the timer finds the main window whose handle matches Global.MainHandle.
            // It does nothing while any modal form is open, then prints the "shown" line and
            // closes the window or clicks btnOther. It keeps ticking, so actions repeat on later
            // ticks.
            Timer closer = new Timer { Interval = 500 };
            closer.Tick += delegate
            {
                List<Form> forms = Application.OpenForms.Cast<Form>().ToList();
                // Global.MainHandle is set by the main window's Load.
                Form main = forms.FirstOrDefault(f => (f is MainForm || f is MainForm1) && Global.MainHandle == f.Handle);
                if (main == null || forms.Any(f => f.Modal))
                    return;
                Console.WriteLine("shown, data.mdb " + File.Exists(DataMdb));
                if (args.Contains("close"))
                    main.Close();
                else if (button != null)
                    Private.Get<Button>(main, "btnOther").PerformClick();
            };
            closer.Start();
            // Runs the program's entry point on this thread with no arguments, so the timer above
            // ticks while the program runs.
            typeof(Global).Assembly.EntryPoint.Invoke(null, null);
        }

        #endregion
    }
}
