/*
 * Drives the three selection paths of MainForm1 through reflection on a main window built without
 * its start. Each selection list, detail form and message box is answered by one Dialogs answerer.
 * The tests then check the Global fields the pick leaves (lists, item, adapter, diagram, repair
 * place) and whether a hex view was docked. The constructor repeats the start's licence steps, so
 * starred rows and refusals behave as on a real start. Dispose restores the language and DevVer
 * from the config and deletes the opened database copy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using CommTools;
using DrariLin.WorkFlows;
using Xunit;

namespace DrariLin.Tests
{
    /// <summary>
    /// Picking a module from the main window's buttons (MainForm1): FrmThreeColumn (IC),
    /// FrmMcuList (MCU) and FrmFourColumn (ODO), each followed by FrmDetail, on the shipped database.
    /// The device end date is 2026-12-31, so the rows of version 2027-06-01 carry a ★.
    /// </summary>
    public class SelectTests : IDisposable
    {
        public SelectTests()
        {
            // The start (MainForm1.SoftInit, DeviceArrival): the database decrypted and opened, the
            // end date read from the device's licence token, then the server's activation.
            Layout.OpenDatabase();
            SpOpera.Reset();
            // Granted before the token is read, so the end date read back is the one granted here.
            Licence.Grant(new DateTime(2026, 12, 31));
            Operation.DeviceOpen();
            // The token is read only while the device is open, then decrypted with Global.key and
            // parsed into Global.EndDate, against which rows are starred.
            SpOpera.ReadEndDateCount(ref Global.OriginAuthInfo);
            Operation.DeviceClose();
            Global.EndDate = Tools.ParseDate(AesHelper.AesDecrypt(Global.OriginAuthInfo, Global.key));
            Global.LinkDevice = true;
            Licence.Activate();
            Global.OpenAll = false;
            Global.isTest = false;
            // Under 3 the picked view is docked in the main window; the DevVer 2 test shows the
            // modal path instead.
            Global.DevVer = 3;
            Global.HexHandle = false;
            // Empty so that each test starts with no earlier pick; within one test, a second click
            // still sees the lists the first one set.
            Global.FirstList = Global.SecondList = Global.ThirdList = Global.FourthList = Global.RepairPlace = "";
            Lang.CH_EN = "CN";
        }

        public void Dispose()
        {
            // Language and DevVer are taken back from the config rather than from saved fields.
            Lang.CH_EN = CommonTools.ReadConfig("Lang");
            Global.DevVer = Convert.ToInt32(CommonTools.ReadConfig("DevVer"));
            Global.LinkDevice = false;
            Global.IsActive = false;
            Global.FrmHex = null;
            Database.CloseDataBase();
            // Removes the data.mdb left in LC_DB by opening the database.
            File.Delete(Path.Combine(Layout.Dir, "LC_DB", "data.mdb"));
        }

        /// <summary>
        /// Clicks a button of MainForm1 (built without its constructor, which runs the whole start).
        /// The selection dialog it opens is handed to pick once shown, and cancelled if pick leaves it
        /// open; FrmDetail goes to detail (OK when null); message boxes get OK, other forms Cancel.
        /// </summary>
        private static Dialogs Click(string handler, Action<Form> pick, Func<FrmDetail, DialogResult> detail = null)
        {
            MainForm1 main = Layout.MainWindow();
            // Cleared so that a view from an earlier click is not taken for this one.
            Global.FrmHex = null;
            // pick runs inside the dialog's loop, so its exception is kept here and rethrown with
            // its own stack once the handler returns.
            Exception failed = null;
            using (Dialogs dialogs = new Dialogs(f =>
            {
                if (Dialogs.IsMessageBox(f))
                    return DialogResult.OK;
                if (f is FrmDetail)
                    return detail == null ? DialogResult.OK : detail((FrmDetail)f);
                if (!(f is FrmThreeColumn || f is FrmMcuList || f is FrmFourColumn))
                    return DialogResult.Cancel;
                // Run from the dialog's own message loop, not inside the timer's tick, so that the
                // dialogs it opens in turn are answered.
                f.BeginInvoke(new Action(() =>
                {
                    try { pick(f); }
                    catch (Exception ex) { failed = ex; }
                    // Any pick that leaves the list undecided cancels it, so ShowDialog returns
                    // and the handler can finish.
                    if (f.DialogResult != DialogResult.OK)
                        f.DialogResult = DialogResult.Cancel;
                }));
                // Null leaves the list open for the posted pick to act on.
                return null;
            }))
            {
                Private.Call(main, handler, main, EventArgs.Empty);
                if (failed != null)
                    ExceptionDispatchInfo.Capture(failed).Throw();
                // A view made by the click must be docked in the main window's plFill panel.
                if (Global.FrmHex != null)
                    Assert.Same(Private.Get<Control>(main, "plFill"), Global.FrmHex.Parent);
                // Returned after disposal; callers only read Seen.
                return dialogs;
            }
        }

        private static ListBox List(Form form, string name)
        {
            return Private.Get<ListBox>(form, name);
        }

        private static void Ok(Form form)
        {
            Private.Get<Button>(form, "btnOK").PerformClick();
        }

        private static string[] Lists(Form form)
        {
            return new[] { List(form, "lstFirst").Text, List(form, "lstSecond").Text, List(form, "lstThird").Text };
        }

        [Fact]
        public void IcPickedByTheListsShowsItsDetailsAndOpensTheHexView()
        {
            string adapter = null, notice = null, label = null;
            bool picture = false;
            Click("btnIC_Click", f =>
            {
                // The label's text is taken before picking, to check that it comes from
                // lblFirst_IC.
                label = Private.Get<Label>(f, "lblFirst").Text;
                List(f, "lstFirst").Text = "FLASH";
                List(f, "lstSecond").Text = "华邦";
                List(f, "lstThird").Text = "W25Q32";
                Ok(f);
            }, d =>
            {
                adapter = Private.Get<TextBox>(d, "tbAdapter").Text;
                notice = Private.Get<TextBox>(d, "tbNotice").Text;
                picture = Private.Get<PictureBox>(d, "picDiagram").Image != null;
                return DialogResult.OK;
            });

            Assert.Equal(Lang.LangSwitch("lblFirst_IC"), label);
            // The IC list's three columns land in Second, Third and Fourth, and FirstList stays
            // empty.
            Assert.Equal(new[] { "", "FLASH", "华邦", "W25Q32" }, new[] { Global.FirstList, Global.SecondList, Global.ThirdList, Global.FourthList });
            Assert.Equal(new[] { "1002", "DL-A01", "IC_02.bmp" }, new[] { Global.ItemID, Global.Adapter, Global.Diagram });
            Assert.Equal("DL-A01", adapter);
            Assert.Equal("读取时间较长，请耐心等待", notice);
            Assert.True(picture);
            Assert.NotNull(Global.FrmHex);
        }

        [Theory]
        [InlineData("CN", "飞思卡尔")]
        [InlineData("EN", "Freescale")]
        public void McuPickedBySearchInEitherLanguageIsShownAgain(string lang, string factory)
        {
            Lang.CH_EN = lang;
            string[] found = null, shown = null;
            // Typing DFLASH in the search box selects the matching row across the three lists.
            Click("btnMcu_Click", f =>
            {
                Private.Get<TextBox>(f, "tbSelect").Text = "DFLASH";
                found = Lists(f);
                Ok(f);
            });
            // The second click only reads the lists and leaves the dialog open, so it is
            // cancelled; the lists still show the first pick.
            Click("btnMcu_Click", f => shown = Lists(f));

            // The factory column follows the language: the same search finds the row under CN or
            // EN.
            string[] pick = { factory, "HCS12X", "MC9S12XEP100 DFLASH" };
            Assert.Equal(pick, found);
            Assert.Equal(pick, new[] { Global.SecondList, Global.ThirdList, Global.FourthList });
            Assert.Equal("2002", Global.ItemID);
            Assert.Equal(pick, shown);
        }

        [Fact]
        public void UnderDevVer2TheDialogOpensTheHexViewModallyAndStaysOpen()
        {
            Global.DevVer = 2;
            DialogResult result = DialogResult.Abort;
            Dialogs dialogs = Click("btnMcu_Click", f =>
            {
                Private.Get<TextBox>(f, "tbSelect").Text = "DFLASH";
                Ok(f);
                // OK under DevVer 2 shows FrmHexBox modally from the list and leaves the list's
                // result at None.
                result = f.DialogResult;
            });

            Assert.Contains("FrmHexBox", dialogs.Seen);
            Assert.Equal(DialogResult.None, result);
            Assert.Equal("2002", Global.ItemID);
            // No view is docked, so Global.FrmHex stays null.
            Assert.Null(Global.FrmHex);
        }

        [Fact]
        public void OdoPickedBySearchThroughFourColumnTakesTheRepairPlace()
        {
            string tip = null;
            Click("btnODO_Click", f =>
            {
                Private.Get<TextBox>(f, "tbSelect").Text = "CS3";
                // Hovering shows the entry's whole text as a tip (lstFourth_MouseMove).
                Private.Call(List(f, "lstFourth"), "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 5, 5, 0));
                tip = Private.Get<Control>(Private.Get<ToolTip>(f, "toolTip"), "tooltip_window").Text;  // Mono's tip window
                Ok(f);
            }, d =>
            {
                // The name typed into the detail form becomes Global.RepairPlace once OK is
                // pressed.
                Private.Get<TextBox>(d, "tbName").Text = "王师傅";
                Private.Get<Button>(d, "btnOK").PerformClick();
                return DialogResult.OK;
            });

            // Unlike the IC path, the ODO list fills all four lists, FirstList included.
            Assert.Equal(new[] { "国产车系", "长安", "CS35", "2018款" }, new[] { Global.FirstList, Global.SecondList, Global.ThirdList, Global.FourthList });
            Assert.Equal("4001", Global.ItemID);
            Assert.Equal("王师傅", Global.RepairPlace);
            Assert.Equal("2018款", tip);
            Assert.NotNull(Global.FrmHex);
        }

        [Fact]
        public void OkIsRefusedWithoutDeviceOrActivationForAStarOrNoItemAndWhenTheDetailsAreCancelled()
        {
            var results = new List<DialogResult>();
            string starred = null, starType = null;
            Form list = null;
            Dialogs dialogs = Click("btnIC_Click", f =>
            {
                list = f;
                // Each OK below misses one condition, and every one must leave the result at None.
                Global.LinkDevice = false;
                Ok(f);
                results.Add(f.DialogResult);
                Global.LinkDevice = true;
                Global.IsActive = false;
                Ok(f);
                results.Add(f.DialogResult);
                Global.IsActive = true;
                // The PCF search lands on a row whose version is past the device end date, so it
                // shows ★ and OK is refused with EndDate_tips.
                Private.Get<TextBox>(f, "tbSelect").Text = "PCF";
                starred = List(f, "lstThird").Text;
                starType = List(f, "lstFirst").Text;
                Ok(f);
                results.Add(f.DialogResult);
                // A search matching nothing makes OK do nothing, without a message box.
                Private.Get<TextBox>(f, "tbSelect").Text = "XYZ";
                Ok(f);
                results.Add(f.DialogResult);
                // Clearing the search brings a selectable row back, so OK reaches FrmDetail, whose
                // Cancel still refuses.
                Private.Get<TextBox>(f, "tbSelect").Text = "";
                Ok(f);
                results.Add(f.DialogResult);
            }, d => DialogResult.Cancel);

            Assert.Equal("PCF7953★", starred);
            Assert.Equal("加密芯片", starType);
            Assert.All(results, r => Assert.Equal(DialogResult.None, r));
            Assert.Equal(new[] { "FrmThreeColumn", Lang.LangSwitch("NoDevice_Tip"), Lang.LangSwitch("Unauthorized_Tip"), Lang.LangSwitch("EndDate_tips"), "FrmDetail" }, dialogs.Seen);
            Assert.Null(Global.FrmHex);
            // A list left undisposed after its message boxes ends the program from the finalizer.
            Assert.True(list.IsDisposed);
        }
    }
}
