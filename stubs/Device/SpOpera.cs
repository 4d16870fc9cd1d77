using System;
namespace CommTools
{
    public static class SpOpera
    {
        public static RetMsg FT_OpenCom(uint baud) { return RetMsg.INPUT_ERROR; }
        public static RetMsg FT_CloseCom() { return RetMsg.INPUT_ERROR; }
        public static bool FT_IsOpen() { return false; }
        public static RetMsg OpenPower(uint nChipType) { return RetMsg.INPUT_ERROR; }
        public static RetMsg ClosePower() { return RetMsg.INPUT_ERROR; }
        public static RetMsg DeviceCheck(uint nChipType, int timeoutMs) { return RetMsg.INPUT_ERROR; }
        public static RetMsg DetectingDeviceStatus(uint nChipType, int timeoutMs) { return RetMsg.INPUT_ERROR; }
        public static RetMsg EnterSafeMode(uint nChipType, out byte[] data, int timeoutMs) { data = null; return RetMsg.INPUT_ERROR; }
        public static RetMsg WriteKey(uint nType, byte[] key, out byte[] data, int timeoutMs) { data = null; return RetMsg.INPUT_ERROR; }
        public static RetMsg ReadFaultCodes(uint nChipType, out byte[] data, int timeoutMs) { data = null; return RetMsg.INPUT_ERROR; }
        public static RetMsg ClearFaultCodes(uint nChipType, int timeoutMs) { return RetMsg.INPUT_ERROR; }
        public static RetMsg ClearCollisionRecords(uint nChipType, int timeoutMs) { return RetMsg.INPUT_ERROR; }
        public static RetMsg ReadDeviceInfo(uint nChipType, out byte[] data, int timeoutMs) { data = null; return RetMsg.INPUT_ERROR; }
        public static RetMsg SetLock(uint nType, uint len) { return RetMsg.INPUT_ERROR; }
        public static RetMsg SetUnLock(uint nType, uint len) { return RetMsg.INPUT_ERROR; }
        public static RetMsg ReadCheckData(out byte[] outData, byte[] inData) { outData = null; return RetMsg.INPUT_ERROR; }
        public static RetMsg SwitchBIOSAPP(ref int switchFlag) { return RetMsg.INPUT_ERROR; }
        public static RetMsg ReadCOSInforPower(ref byte[] data16) { return RetMsg.INPUT_ERROR; }
        public static RetMsg EraseChip(uint nChipType, uint EP, uint DF) { return RetMsg.INPUT_ERROR; }
        public static RetMsg EraseChip(uint nChipType, uint len) { return RetMsg.INPUT_ERROR; }
        public static RetMsg ReadChipRealSize(out uint nSize, uint nChipType) { nSize = 0; return RetMsg.INPUT_ERROR; }
        public static RetMsg ReadAuthorize(ref byte[] data16) { return RetMsg.INPUT_ERROR; }
        public static RetMsg ReadBoardInfo(uint nType, uint nOper, out byte[] data) { data = null; return RetMsg.INPUT_ERROR; }
        public static RetMsg LinkBoard(uint nType, byte series, byte type, byte[] param, out byte[] data) { data = null; return RetMsg.INPUT_ERROR; }
        public static RetMsg NewPowerOnDevice(uint nType, byte vcc, byte vpp, byte swich, out byte[] data) { data = null; return RetMsg.INPUT_ERROR; }
        public static RetMsg ICCheck(uint nType, byte series, byte type, out byte[] data) { data = null; return RetMsg.INPUT_ERROR; }
        public static RetMsg StartupCheck(uint start, uint size, byte map, uint nType) { return RetMsg.INPUT_ERROR; }
        public static RetMsg Measure12VOutputVoltage(uint nType, out byte[] outData) { outData = null; return RetMsg.INPUT_ERROR; }
        public static RetMsg ReadEndDateCount(ref byte[] data) { return RetMsg.INPUT_ERROR; }
        public static RetMsg WriteEndDateCount(byte[] data) { return RetMsg.INPUT_ERROR; }
        public static RetMsg BlockEraseData(uint nType, uint start, uint end, int timeoutMs) { return RetMsg.INPUT_ERROR; }
        public static RetMsg SetVoltageValue(byte volId, byte value, int timeoutMs) { return RetMsg.INPUT_ERROR; }
        public static RetMsg DeviceRead(ref byte[] buffer, uint nChipType, uint blockSize, uint startAddr) { return RetMsg.INPUT_ERROR; }
        public static RetMsg DeviceWrite(uint nChipType, uint startAddr, byte[] buffer) { return RetMsg.INPUT_ERROR; }
        public static RetMsg GetDecryptAdapterInfo(ref byte[] info16) { return RetMsg.INPUT_ERROR; }
    }
}
