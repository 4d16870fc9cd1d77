/*
 * Drives FrmHexBox end to end through reflection. Each test sets the shared Global fields for one
 * item and flow, opens the view with a Dialogs answerer, then presses its buttons or calls its
 * private handlers. It then checks the message log, the dialogs seen, the bytes in the view and
 * what SpOpera holds on the chip. Jobs run on Global.WorkThread, so every action is followed by
 * Wait, which pumps messages until that thread ends so that dialogs raised from the job get
 * answered. The constructor resets the device and licence for every test, and Dispose waits,
 * closes the view and restores the language, so no test leaves state for the next.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CommTools;
using DrariLin.Service;
using Xunit;

namespace DrariLin.Tests
{
    /// <summary>
    /// The hex view opened for a chosen item as the selection dialog leaves it (flow, item, lists),
    /// behind the licence the test sets, with its chip jobs run on the device stand-in and the
    /// algorithm requests sent to the vendor server stand-in. Items are rows of src/Data/*.xml.
    /// </summary>
    public class HexTests : IClassFixture<ServersFixture>, IDisposable
    {
        private const string SerialNo = "44524C0000001234";
        /// <summary>Two fault codes: B1231 (one of the codes shown red) and P0100.</summary>
        private static readonly byte[] Codes = { 0x92, 0x31, 0x00, 0x08, 0x01, 0x00, 0x00, 0x01 };
        /// <summary>
        /// Set by Open and released by Dispose; both stay null in a test that never opens the view,
        /// which Dispose checks for.
        /// </summary>
        private FrmHexBox hex;
        private Dialogs dialogs;
        /// <summary>
        /// Captured during field initialisation, before the constructor forces "EN", so Dispose can
        /// put the earlier language back.
        /// </summary>
        private readonly string lang = Lang.CH_EN;

        public HexTests()
        {
            // Relative paths the view uses resolve under the test layout, such as the ReadData
            // folder that the read test searches for its dump.
            Directory.SetCurrentDirectory(Layout.Dir);
            // Saw and Reply translate their keys through Lang.LangSwitch under this same setting,
            // so expected and shown texts are in one language.
            Lang.CH_EN = "EN";
            // Clears chip contents, locks and fault codes left by an earlier test; the checks that
            // expect Blank before a write rely on it.
            SpOpera.Reset();
            // A licence one year ahead, then activated, so the view's device and activation checks
            // let the jobs run.
            Licence.Grant(DateTime.Today.AddYears(1));
            Licence.Activate();
            Global.LinkDevice = true;
            Global.DevId = SerialNo;
            Global.HexData = null;
            // With no thread here Wait returns at once until a job starts, instead of following a
            // thread left over from an earlier test.
            Global.WorkThread = null;
            // These three lists make up the dump file name: the read test looks for "MCU_S_T_F
            // *.DF".
            Global.SecondList = "S";
            Global.ThirdList = "T";
            Global.FourthList = "F";
            Global.RepairPlace = "ODO";
            // Built from the configured "DrariLinServiceSoap" endpoint, which goes to the servers
            // that ServersFixture starts; the repair jobs' algorithm requests come back refused
            // (Unauthorized_Tip).
            Global.Client = new DrariLinServiceSoapClient("DrariLinServiceSoap");
            // xUnit builds a new instance for every test, so the handler is added here and removed
            // in Dispose to keep one subscription at a time.
            Application.ThreadException += PaintFailed;
        }

        /// <summary>
        /// The jobs' worker threads update controls (progress bar, labels, buttons) while this
        /// thread paints them, and under Mono such a paint can fail. With no ThreadException
        /// handler (the test host has none) Mono then ends every form through Application.Exit;
        /// the failure is logged instead.
        /// </summary>
        private static void PaintFailed(object sender, ThreadExceptionEventArgs e)
        {
            // Only logged: the exception is swallowed, so the forms stay open and the test goes on
            // to its assertions.
            Log.WriteLog("界面线程异常 " + e.Exception.Message);
        }

        public void Dispose()
        {
            // Waits first so that a job still running does not touch a closed view or a closed
            // database.
            Wait();
            if (hex != null && !hex.IsDisposed)
                hex.Close();
            if (dialogs != null)
                dialogs.Dispose();
            // Tests that call Layout.OpenDatabase leave it open; it is closed here for every test.
            Database.CloseDataBase();
            Application.ThreadException -= PaintFailed;
            Lang.CH_EN = lang;
            // Clears the activation granted in the constructor so it does not carry into other
            // test classes.
            Global.IsActive = false;
        }

        /// <summary>Opens the hex view, waiting for a job it starts; message boxes get Yes unless answer gives a result.</summary>
        private void Open(FlowStyle flow, string item, Func<Form, DialogResult?> answer = null, string cutAt = null)
        {
            Global.FlowStyle = flow;
            Global.ItemID = item;
            // The test's answer wins when it gives a result; otherwise message boxes get Yes, and
            // other forms get null, meaning this answerer makes no reply for them.
            dialogs = new Dialogs(f => (answer == null ? null : answer(f)) ?? (Dialogs.IsMessageBox(f) ? DialogResult.Yes : (DialogResult?)null));
            // Global.FlowStyle and ItemID are set before the view is built, because items that
            // start a job on opening need them, and Wait then has that thread to follow.
            hex = new FrmHexBox();
            hex.Show();
            Wait(cutAt);
        }

        /// <summary>
        /// Waits for the job's worker thread while pumping messages, so that dialogs get answered.
        /// A wait of minutes that the job begins after the log line cutAt is cut short.
        /// </summary>
        private static void Wait(string cutAt = null)
        {
            // Each wait is capped at 90 seconds; the assertion fails the test instead of letting
            // it hang on a job that never ends.
            DateTime end = DateTime.Now.AddSeconds(90);
            while (Global.WorkThread != null && Global.WorkThread.IsAlive)
            {
                Assert.True(DateTime.Now < end, "the job did not end");
                // The check runs on every pass, so once the translated cutAt text is in HexMessage
                // the worker is interrupted again every 20 ms; this wakes it from a sleep even if
                // it sleeps again after one interruption.
                if (cutAt != null && Global.HexMessage.Contains(Lang.LangSwitch(cutAt)))
                    Global.WorkThread.Interrupt();
                // Lets the UI thread run what the job posts, including its dialogs, which the
                // Dialogs answerer replies to from inside this pump.
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // One last pump after the thread has died flushes log lines and button states it
            // posted just before ending, so assertions see them.
            Application.DoEvents();
        }

        private void Click(string button, string cutAt = null)
        {
            // Finds the private button by field name; when the click starts no job, Wait returns
            // after a single pump.
            Private.Get<Button>(hex, button).PerformClick();
            Wait(cutAt);
        }

        private void Saw(string key)
        {
            // On failure, lists every dialog text seen and the whole message log.
            Assert.True(dialogs.SawText(key), key + " not shown; shown: " + string.Join(" | ", dialogs.Seen) + "\n" + Messages());
        }

        /// <summary>The hex view's message log.</summary>
        private string Messages()
        {
            return Private.Get<RichTextBox>(hex, "rtbMessage").Text;
        }

        private byte[] View()
        {
            return (byte[])Private.Call(hex, "GetHexData");
        }

        private void Drop(string path)
        {
            // Calls the drop handler directly with one file path, skipping DragEnter; the handler
            // decides from the file's size whether to take it.
            Private.Call(hex, "hexBox_DragDrop", hex, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { path }), 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
        }

        private static DialogResult? Reply(Form f, string key, DialogResult result)
        {
            // Answers only a message box whose text equals the translated key and returns null for
            // everything else. For example, Reply(f, "AllZero_TIP", No) gives No to that prompt,
            // and Open's default Yes still applies to the rest.
            return Dialogs.IsMessageBox(f) && Dialogs.TextOf(f) == Lang.LangSwitch(key) ? result : (DialogResult?)null;
        }

        /// <summary>Types the path into an open or save file dialog and presses its Open/Save button.</summary>
        private static DialogResult? Choose(Form f, string path)
        {
            // Only forms of type DialogForm are file dialogs here; any other form is left to the
            // remaining answers.
            if (f.GetType().Name != "DialogForm")
                return null;
            // Breadth-first walk: the list grows while it is being read, so every nested control
            // is visited exactly once.
            var controls = new List<Control> { f };
            for (int i = 0; i < controls.Count; i++)
                controls.AddRange(controls[i].Controls.Cast<Control>());
            // The first editable combo box holds the file name that the Open or Save button takes.
            controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            ((Button)f.AcceptButton).PerformClick();
            // Returns null because the file dialog closes through its own accept button, not
            // through a result given here.
            return null;
        }

        private static byte[] Pattern(int size, int seed = 1)
        {
            // Byte i is i*7+seed cut to 8 bits; with seed 1 this gives 1, 8, 15, … and at i=37,
            // 260 wraps to 4. Seeds 1 and 2 differ at every byte, which is what makes verify fail.
            return Enumerable.Range(0, size).Select(i => (byte)(i * 7 + seed)).ToArray();
        }

        private static byte[] Blank(int size)
        {
            // 0xFF throughout, the erased content the tests expect from a fresh or erased chip.
            return Enumerable.Repeat((byte)0xFF, size).ToArray();
        }

        /// <summary>Runs a step on the device stand-in with the port open and the target powered, as a job leaves it.</summary>
        private static T Device<T>(Func<T> step)
        {
            // Port 0 opened and the target powered before the step; the port is closed in finally
            // even when the step throws.
            SpOpera.FT_OpenCom(0);
            SpOpera.OpenPower(0);
            try { return step(); }
            finally { SpOpera.FT_CloseCom(); }
        }

        private static byte[] Chip(uint type, uint addr, uint size)
        {
            byte[] data = null;
            Assert.Equal(RetMsg.OK, Device(() => SpOpera.DeviceRead(ref data, type, size, addr)));
            return data;
        }

        private static void Store(uint type, uint addr, byte[] data)
        {
            Assert.Equal(RetMsg.OK, Device(() => SpOpera.DeviceWrite(type, addr, data)));
        }

        private static byte[] StoredCodes()
        {
            byte[] data = null;
            // The result of the read is not checked, so the caller gets whatever data holds after
            // the call, null included.
            Device(() => SpOpera.ReadFaultCodes(0, out data, 0));
            return data;
        }

        [Fact]
        public void OpenedFileMustFitTheChipAndTheViewIsSavedToAFile()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Layout.Dir, "HexFiles")).FullName;
            string drop = Path.Combine(dir, "drop.bin"), bin = Path.Combine(dir, "view.bin"), df = Path.Combine(dir, "view.DF");
            File.Delete(bin);
            File.Delete(df);
            string chosen = null;
            // The opened file is not written because FileOpenOKHexs1_Tip gets No. Choose reads
            // chosen when each file dialog appears, so setting it before a click decides where
            // that save or open goes.
            Open(FlowStyle.PP, "2003", f => Reply(f, "FileOpenOKHexs1_Tip", DialogResult.No) ?? Choose(f, chosen));

            // Text data is refused on entering: the effect stays None even though All is allowed.
            DragEventArgs text = new DragEventArgs(new DataObject(DataFormats.Text, "text"), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
            Private.Call(hex, "hexBox_DragEnter", hex, text);
            Assert.Equal(DragDropEffects.None, text.Effect);
            // A 0x100-byte file does not fit item 2003 and is refused with HEXSelDataAgain_TIP;
            // the 0x10000-byte file is taken into the view.
            File.WriteAllBytes(drop, new byte[0x100]);
            Drop(drop);
            Saw("HEXSelDataAgain_TIP");
            byte[] data = Pattern(0x10000);
            File.WriteAllBytes(drop, data);
            Drop(drop);
            Saw("FileOpenOKHexs1_Tip");
            Assert.Equal(data, View());
            // Answering No to the write prompt starts no job.
            Assert.Null(Global.WorkThread);

            // Saved as .bin the file is the raw view; saved as .DF it is 0x10 longer, 0x10000 +
            // 0x10 = 0x10010.
            chosen = bin;
            Click("btnSave");
            Assert.Equal(data, File.ReadAllBytes(bin));
            chosen = df;
            Click("btnSave");
            Assert.Equal(0x10010, new FileInfo(df).Length);

            // The view is cleared to zeros and the .DF just saved is opened again; the view gets
            // back exactly the 0x10000 data bytes.
            Private.Call(hex, "HexShow", new byte[0x10000]);
            Click("btnOpen");
            Assert.Equal(data, View());
        }

        [Fact]
        public void WriteAsksForAnAllZeroViewReadShowsAndSavesVerifyComparesWithTheView()
        {
            // Writing an all-zero view asks AllZero_TIP; No cancels, so the log shows
            // UserCancelHexs_Tip and the chip stays erased.
            Open(FlowStyle.PP, "2003", f => Reply(f, "AllZero_TIP", DialogResult.No));
            Click("btnWrite");
            Saw("AllZero_TIP");
            Assert.Contains(Lang.LangSwitch("UserCancelHexs_Tip"), Messages());
            Assert.Equal(Blank(16), Chip(0x200, 0, 16));

            byte[] data = Pattern(0x10000);
            // The default Yes to the open prompt starts the write job, which Wait then follows.
            Private.Call(hex, "OpenFile", data, "chip.bin");
            Wait();
            Saw("WriteComplete_TIP");
            Assert.Equal(data, Chip(0x200, 0, 0x10000));

            // One second back allows for coarse file times; the dump is the single matching .DF
            // written since.
            DateTime start = DateTime.Now.AddSeconds(-1);
            Private.Call(hex, "HexShow", new byte[0x10000]);
            Click("btnRead");
            Assert.Equal(data, View());
            Saw("FileSaveOKHexs_Tip");
            string dump = new DirectoryInfo(Path.Combine(Layout.Dir, "ReadData")).GetFiles("MCU_S_T_F *.DF").Single(f => f.LastWriteTime >= start).FullName;
            // Only the first 0x10000 bytes are compared, because the .DF carries more than the
            // data.
            Assert.Equal(data, File.ReadAllBytes(dump).Take(0x10000));

            // Verify compares the chip with the view: it passes on the same data and fails once
            // the view holds the seed-2 pattern.
            Click("btnCheck");
            Saw("CompleteVerify_Tip");
            Private.Call(hex, "HexShow", Pattern(0x10000, 2));
            Click("btnCheck");
            Saw("FailVerifyData_Tip");

            // Base address and size typed in their boxes: the view must fit the size, then goes to the address.
            Private.Get<TextBox>(hex, "tbBA").Text = "10000";
            Private.Get<TextBox>(hex, "tbSize").Text = "8000";
            Click("btnWrite");
            Saw("DATA_SIZE_NOT_MATCH");
            Assert.Equal(Blank(16), Chip(0x200, 0x10000, 16));
            Private.Get<TextBox>(hex, "tbSize").Text = "10000";
            Click("btnWrite");
            Assert.Equal(Pattern(0x10000, 2), Chip(0x200, 0x10000, 0x10000));
        }

        [Fact]
        public void EepromTakesFilesOfItsPartitionSizesIsPartitionedOnWriteAndReadInItsRealSize()
        {
            Open(FlowStyle.PP, "2001");
            byte[] data = Pattern(0x800);
            Private.Call(hex, "OpenFile", data, "eeprom.bin");
            Wait();
            // The prompt's %d becomes 2048, the 0x800-byte length of the file being written.
            Assert.Contains(Lang.LangSwitch("HEXEEPROMIsEmptyCover_Tip").Replace("%d", "2048"), dialogs.Seen);
            Saw("WriteComplete_TIP");

            // The view is widened to 0x1000 zeros, but the read brings back only the 0x800 bytes
            // written.
            Private.Call(hex, "HexShow", new byte[0x1000]);
            Click("btnRead");
            Assert.Equal(data, View());

            // With mChipSize set to 0x180, the same 0x800-byte file is refused.
            Private.Set(hex, "mChipSize", 0x180u);
            Private.Call(hex, "OpenFile", data, "eeprom.bin");
            Saw("HEXSelDataAgain_TIP");
        }

        [Fact]
        public void CombinedChipIsWrittenAndReadBackSliceBySlice()
        {
            Open(FlowStyle.IC, "1004");
            // The 0x48200-byte file is split at offsets 32768 and 294912 over chip types 864, 865
            // and 866. The last slice is the 512 bytes from 294912 to the end (0x48000 + 0x200 =
            // 0x48200) and is checked whole.
            byte[] data = Pattern(0x48200);
            Private.Call(hex, "OpenFile", data, "combined.bin");
            Wait();
            Saw("WriteComplete_TIP");
            Assert.Equal(data.Take(16), Chip(864, 14622720, 16));
            Assert.Equal(data.Skip(32768).Take(16), Chip(865, 16515072, 16));
            Assert.Equal(data.Skip(294912), Chip(866, 14614528, 512));

            // The view is zeroed first, so a matching read proves the three slices were put back
            // in order.
            Private.Call(hex, "HexShow", new byte[0x48200]);
            Click("btnRead");
            Assert.Equal(data, View());
        }

        [Fact]
        public void EraseAsksFirstAndErasesTheChip()
        {
            // Something is stored first so that the erase has content to clear; DetermineErase_Tip
            // gets the default Yes.
            Store(0x3E9, 0x800000, Pattern(0x100));
            Open(FlowStyle.PP, "2004");
            Click("btnErase");
            Saw("DetermineErase_Tip");
            Saw("CompleteErase_Tip");
            Assert.Equal(Blank(0x100), Chip(0x3E9, 0x800000, 0x100));
        }

        [Fact]
        public void PartitionEraseTakesEpAndDfFromFrmPartion()
        {
            Store(0x100, 0x100000, Pattern(0x100));
            // The first erase cancels FrmPartion, and the second sets EP to 4 and records the EP
            // and DF the form then reports.
            bool cancel = true;
            uint[] chosen = null;
            Open(FlowStyle.PP, "2002", f =>
            {
                FrmPartion partition = f as FrmPartion;
                if (partition == null || cancel)
                    return partition == null ? (DialogResult?)null : DialogResult.Cancel;
                Private.Get<NumericUpDown>(partition, "nudEP").Value = 4;
                chosen = new[] { partition.EP, partition.DF };
                return DialogResult.OK;
            });
            // For item 2002 the erase button carries the partition-erase text.
            Assert.Equal(Lang.LangSwitch("btnErase_Partition"), Private.Get<Button>(hex, "btnErase").Text);
            Click("btnErase");
            Saw("Performing_TIP");
            // A cancelled partition form shows Performing_failed_TIP and the chip keeps its
            // pattern.
            Saw("Performing_failed_TIP");
            Assert.Equal(Pattern(0x100), Chip(0x100, 0x100000, 0x100));

            cancel = false;
            Click("btnErase");
            Saw("Performing_succe_TIP");
            // With EP set to 4 the form reports DF as 96.
            Assert.Equal(new uint[] { 4, 96 }, chosen);
            Assert.Equal(Blank(0x100), Chip(0x100, 0x100000, 0x100));
        }

        [Fact]
        public void LockAndUnlockTheChip()
        {
            Store(0x300, 0, Pattern(0x100));
            Open(FlowStyle.PP, "3012");
            // Item 3012 hides the read button.
            Assert.False(Private.Get<Button>(hex, "btnRead").Visible);
            Click("btnDoLock");
            Saw("RM_OK");
            // Preset to 1, so a call that leaves size untouched fails the check for 0.
            uint size = 1;
            Device(() => SpOpera.ReadChipRealSize(out size, 0x300));
            Assert.Equal(0u, size);
            Click("btnUnLock");
            // Unlocking leaves the chip erased: the pattern stored before the lock is gone.
            Assert.Equal(Blank(0x100), Chip(0x300, 0, 0x100));
        }

        [Theory]
        [InlineData(FlowStyle.FICA, "4001", null)]   // ODO adjustment, started on opening
        [InlineData(FlowStyle.DD, "5001", null)]     // airbag flow 1: no read, a zero buffer is sent
        [InlineData(FlowStyle.DD, "5002", null)]     // flow 2: fault codes, then the read
        [InlineData(FlowStyle.DD, "5003", "4")]      // flow 4 (a module: started by hand), AlgWebService1
        [InlineData(FlowStyle.DD, "5004", null)]     // the default flow
        [InlineData(FlowStyle.TD, "6001", null)]     // ECU flow 4, chip 172: status detection, read as 1325
        [InlineData(FlowStyle.TD, "6001", "1")]      // chip 172 outside flow 4: CodeReadChip
        [InlineData(FlowStyle.TD, "6003", null)]     // the ECU default flow
        public void RepairJobsRunToTheAlgorithmRequestAndShowTheRefusal(FlowStyle flow, string item, string startInFlow)
        {
            Open(flow, item);
            if (startInFlow != null)
            {
                // Cleared so that Unauthorized_Tip must come from the job started by hand and not
                // from one that ran on opening.
                dialogs.Seen.Clear();
                Private.Set(hex, "mFlowMode", startInFlow);
                // Under these flow modes the erase handler starts the flow's job; it is called
                // directly with the mode set.
                Private.Call(hex, "btnErase_Click", null, EventArgs.Empty);
                Wait();
            }
            Saw("Unauthorized_Tip");
            Assert.Contains(Lang.LangSwitch("SRestoreData_TIP"), Messages());
        }

        [Fact]
        public void EcuFlow4StopsWithADataErrorWhenTheChipReportsItIsLocked()
        {
            // Chip 172 is marked locked before opening, so the flow-4 job stops at DataError_TIP
            // before it reaches the restore step.
            Device(() => SpOpera.SetLock(172, 0));
            Open(FlowStyle.TD, "6001");
            Saw("DataError_TIP");
            Assert.DoesNotContain(Lang.LangSwitch("SRestoreData_TIP"), Messages());
        }

        [Fact]
        public void FaultCodesAreReadAndCleared()
        {
            // The bracketed description of a code comes with the opened database.
            Layout.OpenDatabase();
            SpOpera.StoreFaultCodes(Codes);
            Open(FlowStyle.DD, "5009", f => Reply(f, "IfClickRepair_TIP", DialogResult.No));
            // Cleared so that only the lines written by the fault-code read are checked.
            Private.Get<RichTextBox>(hex, "rtbMessage").Clear();
            Click("btnReadFaultCodes");
            Assert.Contains("Num 1:B1231:00-08 ", Messages());
            Assert.Contains("[Driver airbag resistance too high]", Messages());
            Assert.Contains("Num 2:P0100:00-01 ", Messages());
            // Reading leaves the codes on the device; only the clear button removes them.
            Assert.Equal(Codes, StoredCodes());
            Click("btnCearFaultCodes");
            Assert.Empty(StoredCodes());
        }

        [Theory]
        [InlineData("5005", "AllOperationsCompleted_TIP", null)]              // type 1: clear, compare the codes before and after, clear the codes
        [InlineData("5006", "FileSaveOKHexs_Tip", null)]                      // type 2: read the codes, then read and save the chip
        [InlineData("5007", "Unauthorized_Tip", null)]                        // type 3: read the chip and ask the algorithm service
        [InlineData("5008", "WaitMinutesOperation_TIP", "WaitMinutesOperation_TIP")]   // type 4: read, save, clear, then five minutes (cut short)
        [InlineData("5009", "AllOperationsCompleted_TIP", null)]              // type 5: read and clear the codes
        public void CollisionRecordsAndFaultCodeProjectsStartOnOpening(string item, string done, string cutAt)
        {
            Layout.OpenDatabase();
            SpOpera.StoreFaultCodes(Codes);
            // 0x800 bytes are stored on type 0x32 for the items that read the chip; for 5007 the
            // view must show them.
            Store(0x32, 0, Pattern(0x800));
            // For 5008, the five-minute wait is cut short once WaitMinutesOperation_TIP appears in
            // the log.
            Open(FlowStyle.DD, item, null, cutAt);
            Assert.Contains(Lang.LangSwitch(done), Messages());
            if (item == "5007")
                Assert.Equal(Pattern(0x800), View());
            if (item == "5005" || item == "5009")
                Assert.Empty(StoredCodes());
        }

        [Fact]
        public void VddStepsWithinTheChipLimitsAndGoesToTheChosenRail()
        {
            Open(FlowStyle.IC, "1003");
            Label label = Private.Get<Label>(hex, "lblVoltage");
            // The item starts at 4.6 V. Twelve steps up stop at the 5.5 V ceiling, and thirty
            // steps down stop at the 3.3 V floor.
            Assert.Equal(4.6.ToString("F1") + "V", label.Text);
            for (int i = 0; i < 12; i++)
                Click("btPlus");
            Assert.Equal(5.5.ToString("F1") + "V", label.Text);
            for (int i = 0; i < 30; i++)
                Click("btMinus");
            Assert.Equal(3.3.ToString("F1") + "V", label.Text);
            // Two steps of 0.1 from 3.3 give 3.5. The label is then blanked, and the selection
            // handler rewrites it from the kept value.
            Click("btPlus");
            Click("btPlus");
            label.Text = "";
            Private.Call(hex, "cbVoltage_SelectedIndexChanged", null, EventArgs.Empty);
            Assert.Equal(3.5.ToString("F1") + "V", label.Text);

            // The read job is cut at waite_minute_TIP, after it has set VDD and logged
            // SetVDDVoltage_TIP with 3.5.
            Click("btnRead", "waite_minute_TIP");
            Assert.Contains(Lang.LangSwitch("SetVDDVoltage_TIP").Replace("XXX", 3.5.ToString("F1")), Messages());
            // SpOpera's private voltages holds tenths of a volt per rail: 3.5 V on rail 1 reads
            // 35.
            byte[] rails = (byte[])typeof(SpOpera).GetField("voltages", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Assert.Equal(35, rails[1]);
        }

        [Fact]
        public void AdapterIsUpgradedWhenItReportsAnotherApplicationNumber()
        {
            // The adapter is first loaded with a "LOCK_APP_0005.bin" image.
            Assert.Equal(RetMsg.OK, Device(() => SpOpera.UpgradeAdapter("LOCK_APP_0005.bin", new byte[] { 5 })));
            Open(FlowStyle.IC, "1003");
            // With the view expecting "0009", the log shows AdapterNeedsUpgraded_TIP and the
            // upgrade fails with ERUpgradeAdapterErr.
            Private.Set(hex, "mAdapterAppNo", "0009");
            Click("btnRead", "waite_minute_TIP");
            Assert.Contains(Lang.LangSwitch("AdapterNeedsUpgraded_TIP"), Messages());
            Saw("ERUpgradeAdapterErr");

            // With "0006" the upgrade succeeds and the read goes on to complete; the adapter info
            // then carries 00 06 at bytes 10 and 11.
            Private.Set(hex, "mAdapterAppNo", "0006");
            Click("btnRead", "waite_minute_TIP");
            Assert.Contains(Lang.LangSwitch("AdapterUpgradeSuccessful_TIP"), Messages());
            Assert.Contains(Lang.LangSwitch("ReadComplete_TIP"), Messages());
            byte[] info = new byte[16];
            Device(() => SpOpera.GetDecryptAdapterInfo(ref info));
            Assert.Equal(new byte[] { 0x00, 0x06 }, info.Skip(10).Take(2));
        }

        [Fact]
        public void ViewAllShowsTheWholeLogReadOnlyAndExitClosesTheView()
        {
            RichTextBox shown = null;
            Open(FlowStyle.IC, "1001", f =>
            {
                if (!(f is FrmViewAll))
                    return null;
                shown = Private.Get<RichTextBox>(f, "rtbMessage");
                return DialogResult.Cancel;
            });
            // Two log lines are written through MessageTips, one with each flag value, so the
            // view-all copy is compared against a known log.
            Private.Call(hex, "MessageTips", "first line", true);
            Private.Call(hex, "MessageTips", "second line", false);
            Click("btnViewAll");
            // Trailing newlines are trimmed before comparing, so only the lines themselves must
            // match.
            Assert.Equal(Messages().TrimEnd('\n'), shown.Text.TrimEnd('\n'));
            Assert.True(shown.ReadOnly);

            Click("btnExit");
            // Exit clears Global.HexOpen and disposes the view.
            Assert.False(Global.HexOpen);
            Assert.True(hex.IsDisposed);
        }

        [Fact]
        public void ErrCodeShowsTheMessageOfTheServerCode()
        {
            Open(FlowStyle.IC, "1001");
            string[] keys = { "FileAbnormalData_Tip", "NetworkDataCheckErro_Tip", "Blacklisted_Tip", "Unauthorized_Tip", "OpenLocalDBErr_Tip", "UnknownError_Tip" };
            for (int i = 0; i < keys.Length; i++)
            {
                // The server code is the first byte; codes 0 to 5 map to the keys in the order
                // listed.
                Private.Call(hex, "ErrCode", new byte[] { (byte)i });
                Assert.Equal(Lang.LangSwitch(keys[i]), dialogs.Seen.Last());
            }
        }

        [Fact]
        public void ReadWriteRegionsFollowTheBufferOrder()
        {
            // Each region prints as flag:address+size in hex. For example, type 192 from 0x1000
            // with size 0x10000 becomes 0x8000 at 0x1000, then 0x4000 at 0xF0000000 and 0x4000 at
            // 0xF0800000, which adds up to 0x10000.
            Func<uint, uint, uint, string> regions = (type, start, size) => string.Join(" ", FrmHexBox.GetReadWriteRealAddr(0, type, start, size)
                .Select(r => r.m_nFlag + ":" + r.m_nBAddr.ToString("X") + "+" + r.m_nSize.ToString("X")));
            Assert.Equal("1:1000+8000 1:F0000000+4000 1:F0800000+4000", regions(192, 0x1000, 0x10000));
            // With start and size 0, the regions come from the type alone.
            Assert.Equal("1:0+F000 0:F000+1000 1:10000+40000", regions(218, 0, 0));
            Assert.Equal("1:0+80000 1:2000000+10000", regions(398, 0, 0));
            Assert.Equal("1:800000+8000", regions(0x3E9, 0x800000, 0x8000));
        }
    }
}
