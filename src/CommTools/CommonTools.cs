/*
 * Static helpers for app settings, hex text, a 16-bit additive checksum, ASCII bytes, size text
 * and byte filling. Every config read and write reopens the executable's config file, so a read
 * sees the last saved value.
 */
using System;
using System.Configuration;
using System.Reflection;
using System.Text;

namespace CommTools
{
    /// <summary>
    /// 通用工具：配置读写、十六进制转换、校验和
    /// </summary>
    public static class CommonTools
    {
        /// <summary>
        /// 本程序的配置文件（DrariLin.exe.config），每次重新打开，读到的总是已保存的值
        /// </summary>
        private static Configuration OpenConfig()
        {
            return ConfigurationManager.OpenExeConfiguration(Assembly.GetExecutingAssembly().Location);
        }

        public static string ReadConfig(string key)
        {
            KeyValueConfigurationElement item = OpenConfig().AppSettings.Settings[key];
            // A missing key yields null, not an empty string.
            return item == null ? null : item.Value;
        }

        public static void WriteConfig(string key, string value)
        {
            Configuration config = OpenConfig();
            if (config.AppSettings.Settings[key] == null)
                config.AppSettings.Settings.Add(key, value);
            else
                config.AppSettings.Settings[key].Value = value;
            config.Save(ConfigurationSaveMode.Modified);
        }

        public static string ByteToHexStr(byte[] data)
        {
            // BitConverter gives "0A-1B", and removing the dashes leaves "0A1B".
            return BitConverter.ToString(data).Replace("-", "");
        }

        public static byte[] StrToHexByte(string hex)
        {
            hex = hex.Replace(" ", "");
            // An odd digit count gets a trailing space so the last digit stands alone: "ABC" gives
            // 0xAB, 0x0C. Non-hex characters make Convert.ToByte throw.
            if (hex.Length % 2 != 0)
                hex += " ";
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2).Trim(), 16);
            return bytes;
        }

        /// <summary>
        /// 16位累加和
        /// </summary>
        public static ushort CalcChecksum(byte[] data)
        {
            ushort sum = 0;
            foreach (byte b in data)
                sum += b;
            return sum;
        }

        public static byte[] GetStrAsc(string s)
        {
            return Encoding.ASCII.GetBytes(s);
        }

        public static string ConvertFileSize(uint size)
        {
            // 1536 becomes "1.5KB" and 1048576 becomes "1MB".
            if (size >= 1024 * 1024)
                return (size / 1024.0 / 1024.0).ToString("0.##") + "MB";
            if (size >= 1024)
                return (size / 1024.0).ToString("0.##") + "KB";
            return size + "B";
        }

        /// <summary>
        /// 把 data 中从 offset 开始的 size 个字节置为 value
        /// </summary>
        public static void SetAddress(ref byte[] data, uint size, uint offset, uint value)
        {
            // Only the low byte of value is stored, so 0x1FF writes 0xFF. A range that runs past
            // the array end throws IndexOutOfRangeException after the earlier bytes are already
            // written.
            for (uint i = 0; i < size; i++)
                data[offset + i] = (byte)value;
        }
    }
}
