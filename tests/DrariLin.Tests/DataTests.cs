/*
 * Runs the program's data layer against the shipped database and data files. The encrypted
 * database is decrypted into LC_DB/data.mdb when the program starts. Because xUnit creates a new
 * instance for each test, the constructor runs before every test: it closes the database, resets
 * the device and fixes Global.EndDate, so each test starts from the same state. SoftInitTips
 * grants a licence, builds the main window and runs SoftInit with every dialog answered, then
 * returns the tips label text. The list, search and profile tests open the database themselves
 * through Layout.OpenDatabase.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CommTools;
using Xunit;

namespace DrariLin.Tests
{
    /// <summary>
    /// The database and the data files the build ships: the start's database open (MainForm1.SoftInit),
    /// the expiry warning, the list rules (★, expired count, search), the chip profiles of the hex
    /// view, the fault-code texts and the close.
    /// </summary>
    public class DataTests
    {
        /// <summary>
        /// The licence end that versions are compared with. The constructor writes it to
        /// Global.EndDate as yyyy-MM-dd.
        /// </summary>
        private static readonly DateTime EndDate = new DateTime(2027, 1, 1);
        /// <summary>
        /// The decrypted working copy, which the start rebuilds when it is missing.
        /// </summary>
        private static readonly string DbFile = Path.Combine(Layout.Dir, "LC_DB", "data.mdb");
        /// <summary>
        /// The encrypted database as shipped; it decrypts with Global.DBkey2.
        /// </summary>
        private static readonly string CipherDb = Path.Combine(Layout.Dir, "mfcdb.dll");

        public DataTests()
        {
            // Relative paths then resolve against the build output.
            Directory.SetCurrentDirectory(Layout.Dir);
            Database.CloseDataBase();
            SpOpera.Reset();
            Global.LinkDevice = false;
            Global.OpenAll = false;
            Global.isTest = false;
            Global.Client = null;
            Global.EndDate = EndDate.ToString("yyyy-MM-dd");
            Lang.CH_EN = "CN";
        }

        private static MainForm1 MainWindow()
        {
            MainForm1 form = Layout.MainWindow();
            // Cleared so that the text read after SoftInit holds only what the start wrote.
            Private.Get<Label>(form, "lblTips").Text = "";
            return form;
        }

        private static string SoftInitTips(DateTime licenceEnd, out bool started)
        {
            Licence.Grant(licenceEnd);
            MainForm1 form = MainWindow();
            // The dialog handler stays in place only while SoftInit runs, so a message box cannot
            // block the test.
            using (Dialogs.OkElseCancel())
                started = form.SoftInit();
            return Private.Get<Label>(form, "lblTips").Text;
        }

        [Fact]
        public void StartBehindLicenceDecryptsAndOpensTheDatabase()
        {
            // Removing the working copy forces the start to decrypt it again from CipherDb.
            File.Delete(DbFile);
            string tips = SoftInitTips(DateTime.Now.AddYears(1), out bool started);

            Assert.True(started);
            Assert.Equal("", tips);
            Assert.Contains("AT24C02", DataOperation.GetListData("SELECT 型号 FROM IC"));
            // The rebuilt file must be a whole number of 4096-byte units: 8192 passes, 8200 fails.
            Assert.Equal(0, new FileInfo(DbFile).Length % 4096);
        }

        [Fact]
        public void StartWithUndecryptableDatabaseShowsOpenDatabaseErrAndStops()
        {
            byte[] shipped = File.ReadAllBytes(CipherDb);
            try
            {
                // Decrypts with DBkey2 and encrypts again under Global.key. Decrypting the result
                // with DBkey2 then gives unusable bytes, so the open must fail.
                File.WriteAllBytes(CipherDb, AesHelper.AesEncrypt(AesHelper.AesDecrypt(shipped, Global.DBkey2), Global.key));
                Licence.Grant(DateTime.Now.AddYears(1));
                MainForm1 form = MainWindow();
                using (Dialogs dialogs = Dialogs.OkElseCancel())
                {
                    // SoftInit returns false, which stops the start.
                    Assert.False(form.SoftInit());
                    Assert.True(dialogs.SawText("OpenDatabaseErr_Tip"));
                }
            }
            finally
            {
                // The shipped bytes go back in finally, so later tests can still decrypt the
                // database.
                File.WriteAllBytes(CipherDb, shipped);
            }

            // Without the decrypted file the open fails too, and creates no empty database.
            File.Delete(DbFile);
            // With no decrypted file the open returns false, and the next assert checks that no
            // empty database file was created.
            Assert.False(Database.OpenDataBase(Global.ConnStr));
            Assert.False(File.Exists(DbFile));
        }

        [Fact]
        public void ExpiryWarningIsThePreWarningWithinAMonthAndTheExpiredCountAfter()
        {
            // An end ten days away is within a month, so the start shows the pre-warning and still
            // goes on.
            Assert.Equal(Lang.LangSwitch("PreWarning_TIP"), SoftInitTips(DateTime.Now.AddDays(10), out bool started));
            Assert.True(started);

            // Ended on 2026-01-01: the enabled items of version 2027-06-01 (one in each of ODO, SRS,
            // ECU, MCU, IC; not the disabled ODO one) cannot be used.
            Assert.Equal(Lang.LangSwitch("Warning_TIP").Replace("%s", "5"), SoftInitTips(new DateTime(2026, 1, 1), out started));
            Assert.True(started);
        }

        [Fact]
        public void ItemsNewerThanTheEndDateAreStarredAndCountedUnlessOpenAll()
        {
            Layout.OpenDatabase();
            // Grouping by model and version lists each pair once, even when several rows share it.
            const string sql = "SELECT 型号,版本 FROM IC WHERE 是否启用 = '是' GROUP BY 型号,版本";

            List<string> list = DataOperation.GetListDataWithStar(EndDate, false, sql);
            // The star marks an item whose version is later than the end date; only one item is
            // past it.
            Assert.Contains("PCF7953★", list);
            Assert.Contains("AT24C02", list);
            Assert.Single(list, s => s.Contains("★"));
            // With OpenAll true no item gets a star, whatever its version.
            Assert.DoesNotContain(DataOperation.GetListDataWithStar(EndDate, true, sql), s => s.Contains("★"));
            // A version on the end date itself is still covered.
            Assert.DoesNotContain(DataOperation.GetListDataWithStar(new DateTime(2027, 6, 1), false, sql), s => s.Contains("★"));

            // Only the enabled ODO row that is newer than the end date is counted. With the end
            // moved to the newest version the count is 0.
            Assert.Equal(1, DataOperation.GetExpireCount(EndDate, "SELECT 版本 FROM ODO WHERE 是否启用 = '是'"));
            Assert.Equal(0, DataOperation.GetExpireCount(new DateTime(2027, 6, 1), "SELECT 版本 FROM ODO WHERE 是否启用 = '是'"));
        }

        [Fact]
        public void SearchFillsTheListsWithTheMatchAndItsStarredStyle()
        {
            Layout.OpenDatabase();
            Global.FlowStyle = FlowStyle.FICA;
            using (FrmFourColumn frm = new FrmFourColumn())
            using (Dialogs.OkElseCancel())
            {
                // The form is never shown, so its Load event never fires; the handler is called
                // directly.
                Private.Call(frm, "FrmFourColumn_Load", frm, EventArgs.Empty);
                // Setting the text runs the search: each list selects the first match, and the
                // fourth list shows the starred version because it is past the end date.
                Private.Get<TextBox>(frm, "tbSelect").Text = "高尔";

                Assert.Equal("欧洲车系", Private.Get<ListBox>(frm, "lstFirst").Text);
                Assert.Equal("大众", Private.Get<ListBox>(frm, "lstSecond").Text);
                Assert.Equal("高尔夫", Private.Get<ListBox>(frm, "lstThird").Text);
                Assert.Equal("2020款★", Private.Get<ListBox>(frm, "lstFourth").Text);
            }

            const string search = "SELECT 版本,series,factory,type,style FROM ODO WHERE 是否启用 = '是' and type like '%o%'";
            // Returns the type of each matching row in query order. The out values are taken from
            // the first match, Corolla. With no match the list is empty and all four outs are
            // empty strings.
            List<string> codes = DataOperation.GetSearchItemInfoFour(search, EndDate, false, true, out string ser, out string fact, out string code, out string style);
            Assert.Equal(new[] { "Corolla", "Golf", "Focus" }, codes);
            Assert.Equal(new[] { "Asian", "Toyota", "Corolla", "2016" }, new[] { ser, fact, code, style });
            Assert.Empty(DataOperation.GetSearchItemInfoFour(search.Replace("%o%", "%none%"), EndDate, false, true, out ser, out fact, out code, out style));
            Assert.Equal("", ser + fact + code + style);
        }

        [Fact]
        public void EveryItemIsFoundInItsProfileAndAnUnknownItemShowsUnfindModule()
        {
            Layout.OpenDatabase();
            // The cached profile documents are cleared so that each loader reads its file again.
            Global.xmlPPX = Global.xmlPP = Global.xmlFICA = Global.xmlDD = Global.xmlTD = null;
            // Each table is paired with the FrmHexBox loader that reads that table's profile.
            var profiles = new[] { ("IC", "PPXLoad"), ("MCU", "PPLoad"), ("ODO", "FICALoad"), ("SRS", "DDLoad"), ("ECU", "TDLoad") };
            foreach (var (table, loader) in profiles)
            {
                foreach (string id in DataOperation.GetListData("SELECT ID FROM " + table))
                {
                    Global.ItemID = id;
                    using (FrmHexBox hex = new FrmHexBox())
                    {
                        // Every ID in every table must load and give a chip size above zero. The
                        // table and ID in the message name the failing item.
                        Assert.True((bool)Private.Call(hex, loader), table + " " + id);
                        Assert.True(Private.Get<uint>(hex, "mChipSize") > 0);
                    }
                }
            }

            // The combined IC chip, an MCU DFLASH part and an airbag module of flow 4.
            Assert.Equal(new object[] { 0x48200u, 0xFF0000u, 0u }, Loaded("PPXLoad", "1004", "mChipSize", "mChipType", "mBAddr"));
            // The expected values are typed (uint or string), because object equality fails on an
            // int that has the same number.
            Assert.Equal(new object[] { 0x8000u, 0x100u, 0x100000u }, Loaded("PPLoad", "2002", "mChipSize", "mChipType", "mBAddr"));
            Assert.Equal(new object[] { 0x335u, 102u, "4", "2" }, Loaded("FICALoad", "4002", "mChipType", "mAlgNum", "mCarSeries", "mCarType"));
            Assert.Equal(new object[] { 0x8000u, 203u, "4", "4" }, Loaded("DDLoad", "5003", "mChipSize", "mAlgNum", "mCarSeries", "mFlowMode"));

            // ID 9999 is in no table, so the loader returns false and shows UnfindModule.
            Global.ItemID = "9999";
            using (FrmHexBox hex = new FrmHexBox())
            using (Dialogs dialogs = Dialogs.OkElseCancel())
            {
                Assert.False((bool)Private.Call(hex, "TDLoad"));
                Assert.True(dialogs.SawText("UnfindModule"));
            }
        }

        /// <summary>
        /// Sets the item ID, runs the loader on a new hex view, and returns the named private
        /// fields in the order given.
        /// </summary>
        private static object[] Loaded(string loader, string id, params string[] fields)
        {
            Global.ItemID = id;
            using (FrmHexBox hex = new FrmHexBox())
            {
                Assert.True((bool)Private.Call(hex, loader));
                return fields.Select(f => Private.Get<object>(hex, f)).ToArray();
            }
        }

        [Fact]
        public void FaultCodeRecordBecomesTextFromObdDtc()
        {
            Layout.OpenDatabase();

            // The first two bytes give the code in the OBD-II layout: the top two bits of 0x92
            // (10) pick B, the next two (01) give 1, and the nibbles 2, 3, 1 follow, so 0x92 0x31
            // becomes B1231. The last two bytes become 00-01. The Chinese text is followed by the
            // English text in brackets.
            Assert.Equal("B1231:00-01 驾驶员侧气囊电阻过高[Driver airbag resistance too high]", Tools.GetFaultCodesInfo(new byte[] { 0x92, 0x31, 0x00, 0x01 }, out string sae));
            Assert.Equal("B1231", sae);
            // A code with no text in the table still gives the code and suffix, followed by empty
            // brackets.
            Assert.Equal("P0001:00-00 []", Tools.GetFaultCodesInfo(new byte[] { 0x00, 0x01, 0x00, 0x00 }, out sae));
        }

        [Fact]
        public void ClosedDatabaseHoldsNoFileAndCanBeDeleted()
        {
            Layout.OpenDatabase();
            // While the database is open, one of this process's descriptors points at data.mdb.
            Assert.Contains(OpenFiles(), f => f.EndsWith("data.mdb"));

            Database.CloseDataBase();
            // After the close no descriptor points at data.mdb.
            Assert.DoesNotContain(OpenFiles(), f => f.EndsWith("data.mdb"));
            File.Delete(DbFile);
            Assert.False(File.Exists(DbFile));
        }

        /// <summary>
        /// readlink from libc writes the target path of a /proc/self/fd entry into buf and returns
        /// its length, or -1 on failure.
        /// </summary>
        [DllImport("libc")]
        private static extern long readlink(string path, byte[] buf, ulong size);

        /// <summary>The files this process holds open (Linux /proc).</summary>
        private static List<string> OpenFiles()
        {
            var files = new List<string>();
            foreach (string fd in Directory.GetFiles("/proc/self/fd"))
            {
                // readlink does not add a terminator, so only the n bytes it returned are decoded.
                // A failed entry adds an empty string. A path longer than 4096 bytes is cut off.
                byte[] buf = new byte[4096];
                long n = readlink(fd, buf, (ulong)buf.Length);
                files.Add(n > 0 ? System.Text.Encoding.UTF8.GetString(buf, 0, (int)n) : "");
            }
            return files;
        }
    }
}
