// Stand-in for the USB chip programmer (FTDI serial device, VID_0403&PID_6001) and its driver.
// It keeps the whole device in memory: the port and power, the programmer's own info (serial
// number, boot and hardware version, BIOS/APP status), the licence token (empty until stored),
// the adapter, and per chip type the chip memory, its lock and key, plus the module's fault codes.
// Calls on a closed port fail with ECTimeOut; chip calls without target power fail with FUN_ERROR.
// The licence token starts empty; only WriteEndDateCount stores one (a test's own call, or
// Flows.WriteDevice with what the vendor server granted).
using System;
using System.Collections.Generic;
using System.Text;
using DrariLin;

namespace CommTools
{
    /// <summary>
    /// 编程器设备操作（替身：设备状态保存在内存中）
    /// </summary>
    public static class SpOpera
    {
        private const byte StatusBios = 0xB5;
        private const byte StatusApp = 0xB6;
        private const int PageSize = 0x1000;
        /// <summary>
        /// 未写入数据的芯片报告的实际长度（大于 4096，即“未分区”）
        /// </summary>
        private const uint EmptySize = 0xFFFF;

        private static readonly byte[] serialNo = { 0x44, 0x52, 0x4C, 0x00, 0x00, 0x00, 0x12, 0x34 };
        private static readonly byte[] adapterSN = { 0x41, 0x44, 0x50, 0x00, 0x00, 0x00, 0x56, 0x78 };
        private static readonly ushort BootVer = 0x0103;
        private static readonly ushort HardVer = 0x0120;

        private static bool isOpen;
        private static bool powered;
        private static byte status;
        private static byte[] token;
        private static ushort adapterAppNo;
        private static byte[] voltages;
        private static byte[] faultCodes;
        private static Dictionary<uint, Dictionary<uint, byte[]>> memory;
        private static Dictionary<uint, uint[]> written;
        private static HashSet<uint> locked;
        private static HashSet<uint> noKey;

        static SpOpera()
        {
            Reset();
        }

        /// <summary>
        /// Back to a fresh device: port closed, no power, BIOS status, no licence token, blank
        /// unlocked chips with their keys, adapter application 0006, no fault codes.
        /// </summary>
        public static void Reset()
        {
            isOpen = false;
            powered = false;
            status = StatusBios;
            token = new byte[16];
            adapterAppNo = 0x0006;
            voltages = new byte[7];
            faultCodes = new byte[0];
            memory = new Dictionary<uint, Dictionary<uint, byte[]>>();
            written = new Dictionary<uint, uint[]>();
            locked = new HashSet<uint>();
            noKey = new HashSet<uint>();
        }

        /// <summary>
        /// Stores the module's fault codes, 4 bytes a code (2 code bytes, 2 status bytes).
        /// </summary>
        public static void StoreFaultCodes(byte[] codes)
        {
            faultCodes = (byte[])codes.Clone();
        }

        #region 端口与电源
        public static RetMsg FT_OpenCom(uint baud)
        {
            // This stub ignores the baud rate and always succeeds, even with no programmer
            // attached, whereas a real open of the USB serial device fails when no device is
            // present.
            isOpen = true;
            return RetMsg.OK;
        }

        public static RetMsg FT_CloseCom()
        {
            if (!isOpen)
                return RetMsg.ECTimeOut;
            isOpen = false;
            powered = false;
            return RetMsg.OK;
        }

        public static bool FT_IsOpen()
        {
            return isOpen;
        }

        public static RetMsg OpenPower(uint nChipType)
        {
            if (!isOpen)
                return RetMsg.ECTimeOut;
            powered = true;
            return RetMsg.OK;
        }

        public static RetMsg ClosePower()
        {
            if (!isOpen)
                return RetMsg.ECTimeOut;
            powered = false;
            return RetMsg.OK;
        }

        /// <summary>
        /// 新的上电方式：按给定的 VCC/VPP 上电，返回设置的两个值
        /// </summary>
        public static RetMsg NewPowerOnDevice(uint nType, byte vcc, byte vpp, byte swich, out byte[] data)
        {
            data = null;
            if (!isOpen)
                return RetMsg.ECTimeOut;
            powered = true;
            data = new byte[] { vcc, vpp };
            return RetMsg.OK;
        }

        /// <summary>
        /// 设置端口电压（vol_id 0-6，单位 0.1V）
        /// </summary>
        public static RetMsg SetVoltageValue(byte volId, byte value, int timeoutMs)
        {
            if (!isOpen)
                return RetMsg.ECTimeOut;
            if (volId >= voltages.Length)
                return RetMsg.INVILED_PARAM;
            voltages[volId] = value;
            return RetMsg.OK;
        }

        /// <summary>
        /// 12V 输出电压：两字节小端，单位 0.01V
        /// </summary>
        public static RetMsg Measure12VOutputVoltage(uint nType, out byte[] outData)
        {
            outData = null;
            RetMsg ret = CheckPower();
            if (ret != RetMsg.OK)
                return ret;
            // This stub always reports a fixed 12.00 V (1200 in 0.01 V units, little-endian) once
            // the port is open and powered, while a real programmer reports the voltage it
            // actually measures on its output.
            ushort centiVolt = 1200;
            outData = new byte[] { (byte)centiVolt, (byte)(centiVolt >> 8) };
            return RetMsg.OK;
        }
        #endregion

        #region 编程器信息与授权
        /// <summary>
        /// 0-7 序列号，8-9 BOOT 版本（低字节在前），10-11 硬件版本（小端），12 状态，
        /// 13 当前是否为 APP，14-15 APP/BIOS 有效
        /// </summary>
        public static RetMsg ReadCOSInforPower(ref byte[] data16)
        {
            if (!isOpen)
                return RetMsg.ECTimeOut;
            data16 = new byte[16];
            Buffer.BlockCopy(serialNo, 0, data16, 0, 8);
            data16[8] = (byte)BootVer;
            data16[9] = (byte)(BootVer >> 8);
            data16[10] = (byte)HardVer;
            data16[11] = (byte)(HardVer >> 8);
            data16[12] = status;
            data16[13] = (byte)(status == StatusApp ? 1 : 0);
            data16[14] = 1;
            data16[15] = 1;
            return RetMsg.OK;
        }

        /// <summary>
        /// BIOS 态切换到 APP 态，switchFlag 返回 1 表示已切换
        /// </summary>
        public static RetMsg SwitchBIOSAPP(ref int switchFlag)
        {
            if (!isOpen)
                return RetMsg.ECTimeOut;
            switchFlag = status == StatusBios ? 1 : 0;
            status = StatusApp;
            return RetMsg.OK;
        }

        /// <summary>
        /// 授权信息即设备中保存的 16 字节密文
        /// </summary>
        public static RetMsg ReadAuthorize(ref byte[] data16)
        {
            if (!isOpen)
                return RetMsg.ECTimeOut;
            data16 = (byte[])token.Clone();
            return RetMsg.OK;
        }

        public static RetMsg ReadEndDateCount(ref byte[] data)
        {
            if (!isOpen)
                return RetMsg.ECTimeOut;
            data = (byte[])token.Clone();
            return RetMsg.OK;
        }

        /// <summary>
        /// 保存 16 字节到期信息密文。端口关闭时也可写（测试在程序打开设备前写入）
        /// </summary>
        public static RetMsg WriteEndDateCount(byte[] data)
        {
            if (data == null || data.Length != 16)
                return RetMsg.INPUT_ERROR;
            token = (byte[])data.Clone();
            return RetMsg.OK;
        }

        /// <summary>
        /// 校验数据：输入数据用 Global.key 加密后的前 16 字节
        /// </summary>
        public static RetMsg ReadCheckData(out byte[] outData, byte[] inData)
        {
            outData = null;
            if (!isOpen)
                return RetMsg.ECTimeOut;
            if (inData == null || inData.Length == 0)
                return RetMsg.INPUT_ERROR;
            outData = new byte[16];
            Buffer.BlockCopy(AesHelper.AesEncrypt(inData, Global.key), 0, outData, 0, 16);
            return RetMsg.OK;
        }

        /// <summary>
        /// 适配器信息：0-7 序列号，10-11 程序编号（高字节在前）
        /// </summary>
        public static RetMsg GetDecryptAdapterInfo(ref byte[] info16)
        {
            RetMsg ret = CheckPower();
            if (ret != RetMsg.OK)
                return ret;
            info16 = new byte[16];
            Buffer.BlockCopy(adapterSN, 0, info16, 0, 8);
            info16[10] = (byte)(adapterAppNo >> 8);
            info16[11] = (byte)adapterAppNo;
            return RetMsg.OK;
        }

        /// <summary>
        /// 升级适配器程序。fileName 是升级文件中的名字（如 LOCK_APP_0006.bin），末尾四位十六进制
        /// 即新的程序编号；升级后 GetDecryptAdapterInfo 报告该编号
        /// </summary>
        public static RetMsg UpgradeAdapter(string fileName, byte[] data)
        {
            RetMsg ret = CheckPower();
            if (ret != RetMsg.OK)
                return ret;
            string name = fileName.TrimEnd('\0').Split('.')[0];
            ushort appNo;
            if (data == null || data.Length == 0 || name.Length < 4 ||
                !ushort.TryParse(name.Substring(name.Length - 4), System.Globalization.NumberStyles.HexNumber, null, out appNo))
                return RetMsg.ERUpgradeAdapterErr;
            adapterAppNo = appNo;
            return RetMsg.OK;
        }
        #endregion

        #region 器件操作
        /// <summary>
        /// 检查器件：擦除或解锁后的芯片没有密钥，返回 ECNoEncryption，直到 WriteKey
        /// </summary>
        public static RetMsg DeviceCheck(uint nChipType, int timeoutMs)
        {
            RetMsg ret = CheckPower();
            if (ret != RetMsg.OK)
                return ret;
            return noKey.Contains(nChipType) ? RetMsg.ECNoEncryption : RetMsg.OK;
        }

        public static RetMsg WriteKey(uint nType, byte[] key, out byte[] data, int timeoutMs)
        {
            data = null;
            RetMsg ret = CheckPower();
            if (ret != RetMsg.OK)
                return ret;
            if (key == null || key.Length != 16)
                return RetMsg.INPUT_ERROR;
            noKey.Remove(nType);
            data = new byte[] { (byte)(BootVer >> 8), (byte)BootVer };
            return RetMsg.OK;
        }

        /// <summary>
        /// 器件状态：已加锁（加密）返回 ECNoErr，未加锁返回 ECNoEncryption
        /// </summary>
        public static RetMsg DetectingDeviceStatus(uint nChipType, int timeoutMs)
        {
            RetMsg ret = CheckPower();
            if (ret != RetMsg.OK)
                return ret;
            return locked.Contains(nChipType) ? RetMsg.ECNoErr : RetMsg.ECNoEncryption;
        }

        /// <summary>
        /// 器件信息：ASCII 文本，后面以 0xFF 填充到 32 字节
        /// </summary>
        public static RetMsg ReadDeviceInfo(uint nChipType, out byte[] data, int timeoutMs)
        {
            data = null;
            RetMsg ret = CheckPower();
            if (ret != RetMsg.OK)
                return ret;
            byte[] text = Encoding.ASCII.GetBytes("SN " + CommonTools.ByteToHexStr(serialNo) + " TYPE " + nChipType.ToString("X4"));
            data = new byte[32];
            for (int i = 0; i < data.Length; i++)
                data[i] = i < text.Length ? text[i] : (byte)0xFF;
            return RetMsg.OK;
        }

        /// <summary>
        /// 进入安全模式（OBD），返回一个状态字节 0
        /// </summary>
        public static RetMsg EnterSafeMode(uint nChipType, out byte[] data, int timeoutMs)
        {
            data = null;
            RetMsg ret = CheckPower();
            if (ret != RetMsg.OK)
                return ret;
            data = new byte[1];
            return RetMsg.OK;
        }

        public static RetMsg ReadBoardInfo(uint nType, uint nOper, out byte[] data)
        {
            data = null;
            RetMsg ret = CheckPower();
            if (ret != RetMsg.OK)
                return ret;
            data = Encoding.ASCII.GetBytes("BOARD " + nType.ToString("X4"));
            return RetMsg.OK;
        }

        public static RetMsg LinkBoard(uint nType, byte series, byte type, byte[] param, out byte[] data)
        {
            data = null;
            RetMsg ret = CheckPower();
            if (ret != RetMsg.OK)
                return ret;
            data = new byte[] { series, type };
            return RetMsg.OK;
        }

        public static RetMsg ICCheck(uint nType, byte series, byte type, out byte[] data)
        {
            data = null;
            RetMsg ret = CheckPower();
            if (ret != RetMsg.OK)
                return ret;
            data = new byte[] { series, type };
            return RetMsg.OK;
        }

        public static RetMsg StartupCheck(uint start, uint size, byte map, uint nType)
        {
            return CheckPower();
        }
        #endregion

        #region 故障码
        public static RetMsg ReadFaultCodes(uint nChipType, out byte[] data, int timeoutMs)
        {
            data = null;
            RetMsg ret = CheckPower();
            if (ret != RetMsg.OK)
                return ret;
            data = (byte[])faultCodes.Clone();
            return RetMsg.OK;
        }

        public static RetMsg ClearFaultCodes(uint nChipType, int timeoutMs)
        {
            RetMsg ret = CheckPower();
            if (ret != RetMsg.OK)
                return ret;
            faultCodes = new byte[0];
            return RetMsg.OK;
        }

        /// <summary>
        /// 清除碰撞记录：替身不保存碰撞记录，没有可清除的内容
        /// </summary>
        public static RetMsg ClearCollisionRecords(uint nChipType, int timeoutMs)
        {
            return CheckPower();
        }
        #endregion

        #region 芯片读写擦除
        /// <summary>
        /// 读 blockSize 字节；未写过或已擦除的字节为 0xFF，加锁的芯片拒绝读取
        /// </summary>
        public static RetMsg DeviceRead(ref byte[] buffer, uint nChipType, uint blockSize, uint startAddr)
        {
            RetMsg ret = CheckPower();
            if (ret != RetMsg.OK)
                return ret;
            if (locked.Contains(nChipType))
                return RetMsg.ECCheckFailed;
            buffer = new byte[blockSize];
            Dictionary<uint, byte[]> pages;
            memory.TryGetValue(nChipType, out pages);
            for (uint i = 0; i < blockSize; i++)
            {
                uint addr = startAddr + i;
                byte[] page;
                buffer[i] = pages != null && pages.TryGetValue(addr / PageSize, out page) ? page[addr % PageSize] : (byte)0xFF;
            }
            return RetMsg.OK;
        }

        /// <summary>
        /// 写入数据；加锁的芯片须先解锁才能写（Tools.GetNotes "notes 4"）
        /// </summary>
        public static RetMsg DeviceWrite(uint nChipType, uint startAddr, byte[] buffer)
        {
            RetMsg ret = CheckPower();
            if (ret != RetMsg.OK)
                return ret;
            if (buffer == null)
                return RetMsg.INPUT_ERROR;
            if (locked.Contains(nChipType))
                return RetMsg.ECCheckFailed;
            Dictionary<uint, byte[]> pages;
            if (!memory.TryGetValue(nChipType, out pages))
            {
                pages = new Dictionary<uint, byte[]>();
                memory[nChipType] = pages;
            }
            for (uint i = 0; i < buffer.Length; i++)
            {
                uint addr = startAddr + i;
                byte[] page;
                if (!pages.TryGetValue(addr / PageSize, out page))
                {
                    page = new byte[PageSize];
                    for (int j = 0; j < PageSize; j++)
                        page[j] = 0xFF;
                    pages[addr / PageSize] = page;
                }
                page[addr % PageSize] = buffer[i];
            }
            uint end = startAddr + (uint)buffer.Length;
            uint[] range;
            if (written.TryGetValue(nChipType, out range))
                written[nChipType] = new uint[] { Math.Min(range[0], startAddr), Math.Max(range[1], end) };
            else
                written[nChipType] = new uint[] { startAddr, end };
            return RetMsg.OK;
        }

        /// <summary>
        /// 实际长度：加锁为 0，未写入为 EmptySize，否则为擦除后写入数据的范围
        /// </summary>
        public static RetMsg ReadChipRealSize(out uint nSize, uint nChipType)
        {
            nSize = 0;
            RetMsg ret = CheckPower();
            if (ret != RetMsg.OK)
                return ret;
            uint[] range;
            if (locked.Contains(nChipType))
                nSize = 0;
            else if (written.TryGetValue(nChipType, out range))
                nSize = range[1] - range[0];
            else
                nSize = EmptySize;
            return RetMsg.OK;
        }

        /// <summary>
        /// 擦除并分区（EP 个 256 字节 EEPROM，DF 为数据 FLASH）：整片擦除
        /// </summary>
        public static RetMsg EraseChip(uint nChipType, uint EP, uint DF)
        {
            RetMsg ret = CheckPower();
            if (ret != RetMsg.OK)
                return ret;
            EraseAll(nChipType);
            return RetMsg.OK;
        }

        public static RetMsg EraseChip(uint nChipType, uint len)
        {
            return EraseChip(nChipType, 0U, 0U);
        }

        /// <summary>
        /// 擦除一段：从 start 起 len 字节（调用方传入块的起始地址和长度，见 FrmHexBox.RepairAndLock.cs 流程4）
        /// </summary>
        public static RetMsg BlockEraseData(uint nType, uint start, uint len, int timeoutMs)
        {
            RetMsg ret = CheckPower();
            if (ret != RetMsg.OK)
                return ret;
            Dictionary<uint, byte[]> pages;
            if (!memory.TryGetValue(nType, out pages))
                return RetMsg.OK;
            for (uint i = 0; i < len; i++)
            {
                uint addr = start + i;
                byte[] page;
                if (pages.TryGetValue(addr / PageSize, out page))
                    page[addr % PageSize] = 0xFF;
            }
            return RetMsg.OK;
        }

        /// <summary>
        /// 加锁（加密）：之后拒绝读写，实际长度报告为 0
        /// </summary>
        public static RetMsg SetLock(uint nType, uint len)
        {
            RetMsg ret = CheckPower();
            if (ret != RetMsg.OK)
                return ret;
            locked.Add(nType);
            return RetMsg.OK;
        }

        /// <summary>
        /// 解锁：同时擦除芯片的全部数据（Tools.GetNotes "notes 4"）
        /// </summary>
        public static RetMsg SetUnLock(uint nType, uint len)
        {
            RetMsg ret = CheckPower();
            if (ret != RetMsg.OK)
                return ret;
            EraseAll(nType);
            return RetMsg.OK;
        }
        #endregion

        /// <summary>
        /// 整片擦除：数据、加锁与密钥都被清除
        /// </summary>
        private static void EraseAll(uint nChipType)
        {
            memory.Remove(nChipType);
            written.Remove(nChipType);
            locked.Remove(nChipType);
            noKey.Add(nChipType);
        }

        private static RetMsg CheckPower()
        {
            if (!isOpen)
                return RetMsg.ECTimeOut;
            return powered ? RetMsg.OK : RetMsg.FUN_ERROR;
        }
    }
}
