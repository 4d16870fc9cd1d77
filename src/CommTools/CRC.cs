/*
 * Computes a Modbus-style CRC16 over the first len bytes of data and writes it into crcOut, low
 * byte first.
 */
namespace CommTools
{
    /// <summary>
    /// CRC16 校验（Modbus：多项式 0xA001，初值 0xFFFF），结果低字节在前
    /// </summary>
    public static class CRC
    {
        public static bool CRC16CheckSum(byte[] data, int len, byte[] crcOut, int crcLen)
        {
            // Bad arguments return false and leave crcOut untouched.
            if (data == null || crcOut == null || len < 0 || len > data.Length || crcLen < 2 || crcOut.Length < 2)
                return false;
            ushort crc = 0xFFFF;
            for (int i = 0; i < len; i++)
            {
                crc ^= data[i];
                for (int j = 0; j < 8; j++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            // For example, 01 03 00 00 00 01 gives 0x0A84, which is stored as 84 0A.
            crcOut[0] = (byte)(crc & 0xFF);
            crcOut[1] = (byte)(crc >> 8);
            return true;
        }
    }
}
