/*
 * Drives the program's device code the way the program does: MainForm1 at device arrival,
 * Flows.DeviceCheck, the FrmHexBox steps before a chip job, and the Operation calls on chip
 * memory. The constructor calls SpOpera.Reset and clears the device globals, so each test starts
 * with the device closed and no licence. A call made before the device is opened times out.
 * Licence.Grant writes the end-date token the device checks. HexView gives each test a hex view
 * with the adapter number and VDD that its load would set. DeviceStatus reads the status byte and
 * requires the read to succeed, so it needs an open device.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CommTools;
using DrariLin.Service;
using DrariLin.WorkFlows;
using Xunit;

namespace DrariLin.Tests
{
    /// <summary>
    /// The programmer device stand-in as the program drives it: the device link at start
    /// (MainForm1.DeviceArrival), the steps before a chip job (FrmHexBox) and the chip memory.
    /// </summary>
    public class DeviceTests
    {
        private const uint VoltageChip = 0x4B4;   // goes through the adapter and VDD steps
        private const uint EepromChip = 0x107;
        /// <summary>
        /// The ID the device reports once a licence is granted. Without one it reports
        /// FFFFFFFFFFFFFFFF.
        /// </summary>
        private const string SerialNo = "44524C0000001234";

        public DeviceTests()
        {
            Directory.SetCurrentDirectory(Layout.Dir);
            SpOpera.Reset();
            Global.LinkDevice = false;
            Global.IsActive = false;
            Global.DevId = "";
            Global.EndDate = "";
            Global.Count = 0;
            Global.HardVer = 0;
            Global.OriginAuthInfo = new byte[16];
        }

        /// <summary>MainForm1 with the client it makes before the start (the program's endpoint).</summary>
        private static MainForm1 MainWindow()
        {
            MainForm1 form = Layout.MainWindow();
            // Builds the client from the endpoint configuration named DrariLinServiceSoap in the
            // config file.
            Global.Client = new DrariLinServiceSoapClient("DrariLinServiceSoap");
            return form;
        }

        /// <summary>The hex view with the adapter number and VDD its load sets for the chip.</summary>
        private static FrmHexBox HexView(uint chipType)
        {
            FrmHexBox hex = new FrmHexBox();
            // Reads the voltage entry of the chip with 1 as the second argument. The minimum and
            // maximum are not used; only vdd and the adapter number are copied into the view.
            Tools.GetVoltage(chipType, 1, out byte vdd, out byte min, out byte max, out string adapterNo);
            Private.Set(hex, "mAdapterAppNo", adapterNo);
            Private.Set(hex, "mVDD", vdd);
            return hex;
        }

        private static string Tips(FrmHexBox hex)
        {
            return Private.Get<RichTextBox>(hex, "rtbMessage").Text;
        }

        private static byte DeviceStatus()
        {
            Assert.Equal(RetMsg.OK, Operation.ReadCOSInforPower(out string id, out string boot, out int hard, out byte status));
            return status;
        }

        [Fact]
        public void DeviceArrival_WithoutLicence_LinksDeviceAndStopsAtDeviceDoesNotMatch()
        {
            MainForm1 form = MainWindow();
            using (Dialogs dialogs = Dialogs.OkElseCancel())
            {
                // Without a licence token the device still links and its information is read, but
                // DeviceArrival returns false with DeviceDoesNotMatch. The end date stays empty.
                Assert.False(form.DeviceArrival());
                Assert.True(dialogs.SawText("DATA_DeviceDoesNotMatch"));
            }
            Assert.True(Global.LinkDevice);
            Assert.Equal("FFFFFFFFFFFFFFFF", Global.DevId);
            Assert.Equal("0103", Global.BootVer);
            Assert.Equal(0x0120, Global.HardVer);
            Operation.DeviceOpen();
            Assert.Equal(0xB6, DeviceStatus());
            Assert.Equal("", Global.EndDate);
        }

        [Fact]
        public void DeviceArrival_BehindLicence_ReachesEndDateCountAndSettings()
        {
            Licence.Grant(new DateTime(2027, 3, 15), 7);
            MainForm1 form = MainWindow();
            using (Dialogs dialogs = Dialogs.OkElseCancel())
            {
                // The return value is not checked; only the absence of the mismatch dialog and the
                // values read back count.
                form.DeviceArrival();
                Assert.False(dialogs.SawText("DATA_DeviceDoesNotMatch"));
            }
            Assert.Equal("2027-03-15", Global.EndDate);
            Assert.Equal(7, Global.Count);
            Assert.Equal(SerialNo, Global.DevId);
            // The ID and the hardware version are written to the config file. The version is
            // written as four hex digits, so 0x0120 becomes 0120.
            Assert.Equal(SerialNo, CommonTools.ReadConfig("DevId"));
            Assert.Equal("0120", CommonTools.ReadConfig("HardwareVersion"));
        }

        [Fact]
        public void FlowsDeviceCheck_AcceptsDeviceHardwareVersionInRangeOfUpgradeFile()
        {
            Operation.DeviceOpen();
            // Fills the globals that Flows.DeviceCheck reads, directly from the open device.
            Operation.ReadCOSInforPower(out Global.DevId, out Global.BootVer, out Global.HardVer, out Global.Status);
            Global.LinkDevice = true;
            string log = Path.Combine(Layout.Dir, "log", DateTime.Now.ToString("yyyy-MM-dd") + ".log");
            // Remembers the log's current length, so only the text this check writes is searched.
            // The log name comes from today's date.
            int start = File.Exists(log) ? File.ReadAllText(log).Length : 0;
            using (Dialogs dialogs = Dialogs.OkElseCancel())
            {
                Assert.True(Flows.DeviceCheck());
                Assert.False(dialogs.SawText("HardwareUpgrade_TIP"));
            }
            string written = File.ReadAllText(log).Substring(start);
            // The upgrade file was read and its version parsed: the flow went on to the update check.
            Assert.Contains("检查更新", written);
            Assert.DoesNotContain("设备校验时报错", written);
        }

        [Theory]
        [InlineData("0100-01FF", "0200", "DeviceUpdate")]   // the upgrade file (0120) fits the range: the device updater
        [InlineData("0200-02FF", "0100", "UpdateSoft")]     // it does not: the tip, then the software updater
        public void FlowsDeviceCheck_StartsAnUpdaterAndEndsWhenTheHardwareVersionIsOutOfRange(string range, string hardVer, string updater)
        {
            string record = Path.Combine(Layout.Dir, updater + ".args.txt");
            File.Delete(record);
            int exitCode;
            // This runs in a child process, which ends with a non-zero exit code. The child takes
            // the range the upgrade file should give and the device hardware version.
            string output = StartTests.RunChild(out exitCode, "3", "devicecheck", range, hardVer);
            Assert.NotEqual(0, exitCode);
            // An updater that starts writes its <name>.args.txt record; the test waits up to 10
            // seconds for it.
            Assert.True(SpinWait.SpinUntil(() => File.Exists(record), 10000), updater + " was not started");
            // The HardwareUpgrade tip shows only on the software-updater path.
            Assert.Equal(updater == "UpdateSoft", output.Contains(Lang.LangSwitch("HardwareUpgrade_TIP")));
        }

        [Fact]
        public void BasicOperation_RunsEveryStepAndWritesKeyToErasedChip()
        {
            Licence.Grant(new DateTime(2027, 3, 15));
            Operation.DeviceOpen();
            // The chip must be powered for the erase. It is powered off again, so the erase leaves
            // it blank without a key.
            Operation.PowerOnDevice(VoltageChip);
            Operation.EraseChip(VoltageChip, 0x100);
            Operation.PowerOffDevice();
            FrmHexBox hex = HexView(VoltageChip);
            using (Dialogs.OkElseCancel())
                Assert.Equal(RetMsg.OK, hex.BasicOperation(hex, VoltageChip, true, 0, 0));
            string tips = Tips(hex);
            // XXXXXX is replaced before XXXX. In the other order XXXX would match inside XXXXXX
            // and leave two stray X characters.
            Assert.Contains(Lang.LangSwitch("AdapterInfo_TIP").Replace("XXXXXX", "414450000000" + "5678").Replace("XXXX", "0006"), tips);
            // 45 is the VDD in tenths of a volt, so the tip shows 4.5.
            Assert.Contains(Lang.LangSwitch("SetVDDVoltage_TIP").Replace("XXX", (45 / 10.0).ToString("F1")), tips);
            // The chip type is printed as four hex digits: 0x4B4 becomes 04B4.
            Assert.Contains(Lang.LangSwitch("Device_information_TIP") + "SN " + SerialNo + " TYPE 04B4", tips);
            Assert.Contains(Lang.LangSwitch("Decrypting_TIP"), tips);
            Assert.Equal("2027-03-15", Global.EndDate);
            Assert.Equal(0xB6, DeviceStatus());
            // The check passes after the operation, so the key reached the erased chip.
            Assert.Equal(RetMsg.OK, Operation.CheckDevice(VoltageChip));
        }

        [Fact]
        public void ODOBasicOperation_PassesDeviceCheckButStopsAtChipWithoutKey()
        {
            Licence.Grant(new DateTime(2027, 3, 15));
            FrmHexBox hex = HexView(1274);
            // On a chip that still holds its key the ODO steps pass. After the erase they stop
            // with ECNoEncryption, and CheckDevice fails too.
            Assert.Equal(RetMsg.OK, hex.ODOBasicOperation(hex, 1274));
            Assert.Equal(0xB6, DeviceStatus());
            Operation.EraseChip(1274, 0x100);
            Assert.Equal(RetMsg.ECNoEncryption, hex.ODOBasicOperation(hex, 1274));
            Assert.Equal(RetMsg.FUN_ERROR, Operation.CheckDevice(1274));
        }

        [Fact]
        public void ReadFaultCodesBasicOperation_MeasuresVoltageThenCodesReadAndClear()
        {
            Licence.Grant(new DateTime(2027, 3, 15));
            FrmHexBox hex = HexView(0x360);
            Assert.Equal(RetMsg.OK, hex.ReadFaultCodesBasicOperation(hex, 0x360));
            // Convert.ToString(12.0) gives 12, so the tip must read 12V exactly.
            Assert.Contains(Lang.LangSwitch("Current_output_voltage_TIP") + Convert.ToString(12.0) + "V", Tips(hex));
            Assert.Contains(Lang.LangSwitch("Device_information_TIP") + "SN " + SerialNo, Tips(hex));
            byte[] codes;
            Assert.Equal(RetMsg.OK, Operation.ReadFaultCodes(0x360, out codes));
            Assert.Empty(codes);
            // Stores two 4-byte records, so the next read returns 8 bytes. After the clear the
            // read is empty again.
            SpOpera.StoreFaultCodes(new byte[] { 0x91, 0x23, 0x00, 0x08, 0xD0, 0x01, 0x00, 0x09 });
            Operation.ReadFaultCodes(0x360, out codes);
            Assert.Equal(8, codes.Length);
            Assert.Equal(RetMsg.OK, Operation.ClearFaultCodes(0x360));
            Operation.ReadFaultCodes(0x360, out codes);
            Assert.Empty(codes);
        }

        [Fact]
        public void BasicOperation_RefusesMissingOrBadTokenAndZeroCount()
        {
            FrmHexBox hex = HexView(VoltageChip);
            // With no token written the steps fail, and the device keeps reporting
            // FFFFFFFFFFFFFFFF.
            Assert.Equal(RetMsg.ECCheckFailed, hex.BasicOperation(hex, VoltageChip, true, 0, 0));
            Assert.Equal("FFFFFFFFFFFFFFFF", Global.DevId);
            // A token made with 0xC4 as its third argument is written without error, but the steps
            // still refuse it.
            Assert.Equal(RetMsg.OK, SpOpera.WriteEndDateCount(Licence.Token(new DateTime(2027, 3, 15), 10, 0xC4)));
            Assert.Equal(RetMsg.ECCheckFailed, hex.BasicOperation(hex, VoltageChip, true, 0, 0));
            // A valid token with a count of 0 gives ECOffline, and the end date is not set.
            Licence.Grant(new DateTime(2027, 3, 15), 0);
            Assert.Equal(RetMsg.ECOffline, hex.BasicOperation(hex, VoltageChip, true, 0, 0));
            Assert.Equal("", Global.EndDate);
        }

        [Fact]
        public void ChipMemory_ReadsWhatWasWrittenAndErasedBytesAreFF()
        {
            Licence.Grant(new DateTime(2027, 3, 15));
            FrmHexBox hex = HexView(EepromChip);
            Assert.Equal(RetMsg.OK, hex.ODOBasicOperation(hex, EepromChip));
            uint realSize;
            Operation.ReadDeviceRealSize(out realSize, EepromChip);
            // Before the write the reported size is above 4096. After writing 0x800 bytes from
            // address 0 it is 0x800.
            Assert.True(realSize > 4096);
            // Byte i holds i mod 256, so a shift or a lost block shows up in the compare.
            byte[] data = Enumerable.Range(0, 0x800).Select(i => (byte)i).ToArray();
            Assert.Equal(RetMsg.OK, hex.HexWriteDataAddrSub(data, EepromChip, 0, 0, 0, 0x800));
            byte[] read;
            Assert.Equal(RetMsg.OK, hex.HexReadDataAddrSub(out read, EepromChip, 0, 0, 0, 0x800));
            Assert.Equal(data, read);
            Operation.ReadDeviceRealSize(out realSize, EepromChip);
            Assert.Equal(0x800u, realSize);
            // Erases 0x100 bytes from 0x100: bytes 0x100 to 0x1FF become FF, and the data from
            // 0x200 on is kept.
            Assert.Equal(RetMsg.OK, Operation.BlockEraseData(EepromChip, 0x100, 0x100));
            hex.HexReadDataAddrSub(out read, EepromChip, 0, 0, 0, 0x800);
            Assert.All(read.Skip(0x100).Take(0x100), b => Assert.Equal(0xFF, b));
            Assert.Equal(data.Skip(0x200), read.Skip(0x200));
            // The erase with 8 and Tools.GetDF(8) leaves the whole 0x800 range at FF.
            Assert.Equal(RetMsg.OK, Operation.EraseChip(EepromChip, 8, Tools.GetDF(8)));
            hex.HexReadDataAddrSub(out read, EepromChip, 0, 0, 0, 0x800);
            Assert.All(read, b => Assert.Equal(0xFF, b));
        }

        [Fact]
        public void LockedChip_RefusesReadsUntilUnlockErasesIt()
        {
            Licence.Grant(new DateTime(2027, 3, 15));
            FrmHexBox hex = HexView(EepromChip);
            hex.ODOBasicOperation(hex, EepromChip);
            hex.HexWriteDataAddrSub(new byte[0x100], EepromChip, 0, 0, 0, 0x100);
            // Once locked, reads fail with ECCheckFailed and the reported size is 0. Unlocking
            // erases the chip: all bytes read back as FF, and with the key gone CheckDevice gives
            // ECNoEncryption.
            Assert.Equal(RetMsg.OK, Operation.SetLock(EepromChip, 0x100));
            byte[] read;
            Assert.Equal(RetMsg.ECCheckFailed, hex.HexReadDataAddrSub(out read, EepromChip, 0, 0, 0, 0x100));
            uint realSize;
            Operation.ReadDeviceRealSize(out realSize, EepromChip);
            Assert.Equal(0u, realSize);
            Assert.Equal(RetMsg.OK, Operation.SetUnLock(EepromChip, 0x100));
            Assert.Equal(RetMsg.OK, hex.HexReadDataAddrSub(out read, EepromChip, 0, 0, 0, 0x100));
            Assert.All(read, b => Assert.Equal(0xFF, b));
            Assert.Equal(RetMsg.ECNoEncryption, Operation.CheckDevice(EepromChip));
        }

        [Fact]
        public void ClosedDevice_RefusesCallsAndUnpoweredChipRefusesChipCalls()
        {
            Licence.Grant(new DateTime(2027, 3, 15));
            FrmHexBox hex = HexView(EepromChip);
            // The device has not been opened yet, so the status read, the power-on and the read
            // all time out.
            Assert.Equal(RetMsg.ECTimeOut, Operation.ReadCOSInforPower(out string id, out string boot, out int hard, out byte status));
            Assert.Equal(RetMsg.ECTimeOut, Operation.PowerOnDevice(EepromChip));
            byte[] read;
            Assert.Equal(RetMsg.ECTimeOut, hex.HexReadDataAddrSub(out read, EepromChip, 0, 0, 0, 0x100));
            // ODOBasicOperation opens the device itself and returns OK.
            Assert.Equal(RetMsg.OK, hex.ODOBasicOperation(hex, EepromChip));
            Operation.PowerOffDevice();
            // After power-off the device still answers, so a chip read fails with FUN_ERROR rather
            // than a timeout.
            Assert.Equal(RetMsg.FUN_ERROR, hex.HexReadDataAddrSub(out read, EepromChip, 0, 0, 0, 0x100));
            Operation.DeviceClose();
            Assert.False(SpOpera.FT_IsOpen());
            // Once the device is closed, calls time out again.
            Assert.Equal(RetMsg.ECTimeOut, Operation.GetAuthorInfo());
        }
    }
}
