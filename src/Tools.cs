/*
 * Static helpers shared across the program. They build a checksum list of every file under the
 * working directory, fetch files and text over HTTP, and launch helper programs. They also
 * transform bytes and build key blocks for stored data, parse dates and fault codes returned by
 * the device, and extract one entry from a packed container file. Other helpers read and write XML
 * nodes, find serial ports through WMI, resize images, look up wiring notes and edit '|'-delimited
 * parameter strings. No state is shared between methods; each works only on its arguments, the
 * working directory or the named file. GetUpdateFileList depends on GetFileList for its recursive
 * walk, and GetSerialPort is a fixed call into GetHardwareInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.Drawing;
using System.Management;
using DrariLin.Interaction;
using System.Xml;
using CommTools;

namespace DrariLin
{
    /// <summary>
    ///常用静态工具集成类
    /// </summary>
    public static class Tools
    {
        /// <summary>
        /// 生成升级文件列表
        /// </summary>
        public static void GetUpdateFileList()
        {
            List<string> FileList = new List<string>();
            StringBuilder sb = new StringBuilder();
            // path ends in a backslash so it can both name the output file and be stripped from
            // each absolute entry to turn it into a relative name.
            string path = Directory.GetCurrentDirectory() + "\\";
            // The walk starts at the working directory, so entries come back as absolute paths
            // under path. The list is taken before the old updatelist.txt is deleted, so that
            // entry, if present, is in the list, fails to open below, and is reported and skipped.
            FileList = GetFileList(Directory.GetCurrentDirectory(), ref FileList);

            // With no files found nothing is written, and any existing updatelist.txt is left
            // untouched.
            if (FileList.Count > 0)
            {
                // Deleting first makes the AppendAllText after the loop create a fresh file
                // instead of extending the previous list.
                if (System.IO.File.Exists(path + "updatelist.txt"))
                {
                    System.IO.File.Delete(path + "updatelist.txt");
                }

                // Lines are written in the order GetFileList produced, which is depth first in the
                // order the file system enumerates entries.
                foreach (string file in FileList)
                {
                    // Entries are absolute, so this replace changes a name only if it happens to
                    // contain a dot-backslash segment; the relative name comes from the
                    // Replace(path, "") further down.
                    var rfile = file.Replace(".\\", "");
                    var crc = "";
                    // Any open, read or checksum failure shows a tip and skips the file, so the
                    // list can have fewer lines than FileList with no other signal to the caller.
                    try
                    {
                        // The using block closes the file handle even when reading or the checksum
                        // call throws.
                        using (var fs = System.IO.File.OpenRead(file))
                        {
                            var bin = new System.IO.BinaryReader(fs);
                            // The whole file is read into memory at once, and the int cast limits
                            // this to files whose length fits in an int.
                            var bytes = bin.ReadBytes((int)fs.Length);
                            // CRC16CheckSum writes two checksum bytes into crcByte; BitConverter
                            // renders them in array order, so {0x1A, 0x2B} becomes "1A-2B" and
                            // then "1A2B" once the dashes are removed.
                            byte[] crcByte = new byte[2];
                            if (CommTools.CRC.CRC16CheckSum(bytes, bytes.Length, crcByte, 2))
                            {
                                crc = BitConverter.ToString(crcByte).Replace("-", "");
                            }
                            else
                            {
                                // A false return from the checksum routine is shown to the user as
                                // a tip rather than thrown.
                                Dlg.ShowTips("校验数据失败");
                                // continue skips the append below, so a file whose checksum fails
                                // gets no line at all.
                                continue;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // The exception message is shown, not logged, and the loop moves on to the
                        // next file.
                        Dlg.ShowTips(e.Message);
                        continue;
                    }
                    // Each line is the path relative to the working directory, a tab, four hex
                    // digits and CRLF, for example sub\a.dll, a tab, 1A2B.
                    sb.Append(rfile.Replace(path, "") + "\t" + crc + "\r\n");
                }
                // The whole list is written in one call after the loop, so per-file failures never
                // leave a half-written list from this run.
                System.IO.File.AppendAllText(path + "updatelist.txt", sb.ToString());
            }
        }
        /// <summary>
        /// Recursively adds every file below dir to fileList and returns that same list instance. A
        /// dir that does not exist adds nothing. Every entry that is not an existing file is
        /// treated as a directory and descended into. If a folder vanishes between listing and
        /// recursion, the Exists check at the top of that call skips it.
        /// </summary>
        public static List<string> GetFileList(string dir, ref List<string> fileList)
        {
            if (Directory.Exists(dir))
            {
                foreach (string d in Directory.GetFileSystemEntries(dir))
                {
                    if (File.Exists(d))
                    {
                        // Paths are added as GetFileSystemEntries returns them, which is absolute
                        // when dir is absolute.
                        fileList.Add(d);
                    }
                    else
                    {
                        // The return value is ignored here because the recursion appends straight
                        // into the shared list.
                        GetFileList(d, ref fileList);
                    }
                }
            }

            // Returning the list lets callers assign the result, but it is the same object that
            // was passed in.
            return fileList;
        }

        /// <summary>
        /// 从URL下载文件
        /// </summary>
        /// <param name="URL"></param>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static bool DownloadFile(string URL, string filename)
        {
            // Network failures and HTTP error statuses surface as exceptions from GetResponse
            // before the try, so the method never returns false; true means the file was written.
            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(URL);
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            // The response stream is closed in the finally block together with the response.
            Stream st = response.GetResponseStream();
            byte[] stBytes = new byte[1];
            try
            {
                using (MemoryStream tmpStream = new MemoryStream())
                {
                    // The whole body is buffered in memory before the disk is touched, so an
                    // interrupted transfer throws here and leaves any existing file at filename
                    // unchanged.
                    st.CopyTo(tmpStream);
                    // The initial one-byte array is always replaced here before it is written.
                    stBytes = tmpStream.ToArray();
                }
                // Creates any missing parent folders so the write does not fail on a new path.
                Directory.CreateDirectory(Path.GetDirectoryName(filename));
                // WriteAllBytes overwrites an existing file completely.
                File.WriteAllBytes(filename, stBytes);
            }
            finally
            {
                // Cleanup runs even when the copy or the write throws; the Abort after the finally
                // block is reached only on success.
                st.Close();
                st.Dispose();
                response.Close();
            }
            // Abort is called after the response is already closed, once the file is on disk.
            request.Abort();
            return true;
        }

        /// <summary>
        /// 刷新设备
        /// </summary>
        public static void DeviceUpdate(bool close)
        {
            // The log entry is written before the launch, so it appears even if starting the
            // program fails.
            Log.WriteLog("刷新硬件");
            // DeviceUpdate.exe is resolved against the working directory and started without
            // waiting for it to finish.
            System.Diagnostics.Process.Start(@"DeviceUpdate.exe");

            if (close)
            {
                // Kill ends this process at once, without running finally blocks or shutdown
                // handlers, so callers should save state before passing close as true.
                System.Diagnostics.Process.GetCurrentProcess().Kill();
            }
        }
        /// <summary>
        /// 更新软件
        /// </summary>
        public static void UpdateSoft()
        {
            Log.WriteLog("更新软件");
            // The updater is resolved against the working directory and is not waited for.
            System.Diagnostics.Process.Start(@"UpdateSoft.exe");

            // Unlike DeviceUpdate, the current process is always killed right after the launch, so
            // any unsaved state is lost.
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }
        /// <summary>
        /// 加密存储
        /// </summary>
        /// <param name="str">ecu_data</param>
        /// <param name="key">key</param>
        /// <returns></returns>
        public static int Encryption(string str, int key)
        {
            int ii = 0;
            // str must be at least eight characters, with two-digit decimal fields at positions 0,
            // 3 and 6, such as "01-02-03". Shorter input throws from Substring, and non-numeric
            // fields throw from Convert.ToInt32.
            string tt = str.Substring(0, 2);
            string tt1 = str.Substring(3, 2);
            string tt2 = str.Substring(6, 2);
            int tt3 = Convert.ToInt32(tt);
            int tt4 = Convert.ToInt32(tt1);
            int tt5 = Convert.ToInt32(tt2);
            // Precedence decides the order: the product modulo 256 comes first, the key-weighted
            // sum is added, the total is multiplied by 888, and only then is (key * 99999) % 128
            // added. Worked for "01-02-03" and key 1: 1*2*3*999999 = 5999994, mod 256 gives 122,
            // plus 6 gives 128, times 888 gives 113664, and 99999 % 128 adds 31, for 113695. The
            // arithmetic is unchecked int, so large keys wrap silently.
            ii = (tt3 * tt4 * tt5 * key * 999999 % 256 + key * tt3 + key * tt4 + key * tt5) *
                 888 + key * 99999 % 128;

            return ii;
        }
        /// <summary>
        /// 解析从底层返回的日期
        /// </summary>
        /// <param name="pData"></param>
        /// <returns></returns>
        public static string ParseDate(byte[] pData)
        {
            string year = "";
            string month = "";
            // The year is a fixed base plus pData[3], so pData must hold at least six bytes: year
            // offset at index 3, month at 4 and day at 5.
            int data_year = 2026;
            data_year += pData[3];
            year = data_year.ToString();
            // A zero or out-of-range month returns the fixed fallback date string instead of
            // throwing.
            if (pData[4] > 12 || pData[4] == 0) //如果月份大于12或者等于0就
            {
                return "2015-01-01";
            }
            // Left-pads to two digits by prefixing zeros and keeping the last two characters, so 3
            // becomes "003" and then "03".
            month = "00" + pData[4].ToString();
            month = month.Substring(month.Length - 2, 2);
            year = year + "-" + month;

            // The day check is only 1 to 31 and does not depend on the month, so day 31 passes for
            // any valid month.
            if (pData[5] > 31 || pData[5] == 0) //如果日期大于31月份大于12或者等于0就
            {
                return "2015-01-01";
            }
            // The month variable is reused for the day. The result has the form year-MM-DD, so
            // month 3 and day 7 end in "-03-07".
            month = "00" + pData[5].ToString();
            month = month.Substring(month.Length - 2, 2);
            year = year + "-" + month;
            return year;
        }

        /// <summary>
        /// 文件数据加密
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static byte[] JiaMi(byte[] data, int len)
        {
            // Only the first len bytes are transformed, into a new array that leaves data
            // untouched; len must not exceed data.Length.
            byte[] rdata = new byte[len];
            for (int i = 0; i < len; i++)
            {
                // XOR with 0x0F followed by inversion equals XOR with 0xF0. For example, 0x12
                // becomes 0x1D and then 0xE2.
                rdata[i] = (byte)(data[i] ^ 0x0F);
                rdata[i] = (byte)~rdata[i];
            }
            return rdata;
        }

        /// <summary>
        /// 文件数据解密
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static byte[] JieMi(byte[] data, int len)
        {
            // Reverses JiaMi by applying the same two steps in the opposite order. Each step is
            // its own inverse, so either method undoes the other.
            byte[] rdata = new byte[len];
            for (int i = 0; i < len; i++)
            {
                // Continuing the JiaMi example, 0xE2 inverts to 0x1D, and XOR with 0x0F on the
                // next line gives back 0x12.
                rdata[i] = (byte)~data[i];
                rdata[i] = (byte)(rdata[i] ^ 0x0F);
            }
            return rdata;
        }

        /// <summary>
        /// 加密存储数据库
        /// </summary>
        /// <param name="pbyData"></param>
        /// <param name="strID"></param>
        /// <param name="nChipType"></param>
        /// <returns></returns>
        public static byte[] EncryptSaveData(byte[] pbyData, string strID, uint nChipType)
        {
            // The result is pbyData copied unchanged, followed by a 16-byte block, so its length
            // is always pbyData.Length + 16.
            byte[] result = new byte[pbyData.Length + 16];
            // The key material depends on the whole data checksum, so any change to pbyData
            // changes the appended block.
            ushort nCS = CommonTools.CalcChecksum(pbyData);
            // The checksum is XORed with a fixed mask and inverted; the ushort cast keeps only the
            // low 16 bits of the int that the operators produce.
            nCS = (ushort)~(nCS ^ 0x6B64);
            // X2 gives at least two hex digits, and the zero prefix with the last-four cut
            // normalizes this to exactly four. For example, 0x00AB gives "AB", then "0000AB", then
            // "00AB".
            string strKey = nCS.ToString("X2");
            strKey = "0000" + strKey;
            strKey = strKey.Substring(strKey.Length - 4, 4);

            // Doubling twice repeats the four digits four times, giving a 16-character key string
            // such as "00AB00AB00AB00AB".
            strKey = strKey + strKey;
            strKey = strKey + strKey;

            // The block starts zeroed, so bytes 12 to 15 stay zero.
            byte[] byKey = new byte[16];
            byte[] byID = CommonTools.StrToHexByte(strID);
            // strID must convert to at least eight bytes or BlockCopy throws; bytes after the
            // eighth are ignored.
            Buffer.BlockCopy(byID, 0, byKey, 0, 8);
            // Bytes 8, 9 and 11 hold the low three bytes of nChipType in little-endian order, with
            // the constant 2 at byte 10; the top byte of nChipType is not used.
            byKey[8] = (byte)(nChipType & 0xff);
            byKey[9] = (byte)((nChipType >> 8) & 0xff);
            byKey[10] = 2;
            byKey[11] = (byte)((nChipType >> 16) & 0xff);
            // The block is encrypted under the key string derived from the checksum above. The
            // copy further down takes exactly 16 bytes of the result, so it must be at least that
            // long.
            byKey = AesHelper.AesEncrypt(byKey, CommonTools.GetStrAsc(strKey));
            Buffer.BlockCopy(pbyData, 0, result, 0, pbyData.Length);
            // The encrypted block goes straight after the data, at offset pbyData.Length.
            Buffer.BlockCopy(byKey, 0, result, pbyData.Length, 16);
            return result;
        }

        /// <summary>
        /// 判断数据是否全部为为某个值
        /// </summary>
        /// <param name="data">数据</param>
        /// <param name="start">开始位置</param>
        /// <param name="end">截止位置</param>
        /// <param name="value">值</param>
        /// <returns>true:是，false未全部为某个值</returns>
        public static bool IsAllBe(byte[] data, int start, int end, byte value)
        {
            // Both bounds are inclusive, so start 0 and end 3 checks four bytes. If start exceeds
            // end, the loop never runs and the method returns true. end must be below data.Length.
            for (int i = start; i <= end; i++)
            {
                // Returns at the first differing byte without scanning the rest.
                if (data[i] != value)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 读取指定的文件
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public static bool GetFileOne(string filePath, out string FileName, out int dwFileAddress, out int dwFileLength, out byte[] fileData)
        {
            int nFileCount = -1;
            // nUnitLength is the size of one entry record; the data area starts after all records
            // plus the 4-byte count.
            int nUnitLength = 532;
            dwFileAddress = dwFileLength = 0;
            // Header layout, all integers little-endian: bytes 0 to 3 hold the entry count, 4 to
            // 263 a 260-byte UTF-16 name, 264 to 267 the data address, 268 to 271 the data length
            // and 272 to 275 the checksum.
            byte[] AllData = FileHandle.ReadFileData(filePath);
            // 276 bytes is the minimum that holds the count and the first record's fields read
            // below; every out value is set before returning false.
            if (AllData == null || AllData.Length < 276)
            {
                FileName = "";
                fileData = new byte[0];
                return false;
            }
            // Shifting the top byte into bit 24 gives a negative int when its high bit is set,
            // which the range check below rejects.
            nFileCount = (AllData[3] << 24) | (AllData[2] << 16) | (AllData[1] << 8) | AllData[0];
            byte[] data = new byte[260];
            // The name field is copied out separately so that only its 260 bytes are decoded.
            Buffer.BlockCopy(AllData, 4, data, 0, 260);
            // Offset of the data area. For example, 2 entries give 2*532+4 = 1068, and the entry's
            // bytes start dwFileAddress bytes beyond that. It is computed in int before the checks
            // but used only after they pass.
            int n = (nFileCount * nUnitLength) + 4;

            // All 260 bytes are decoded, so the name keeps any trailing NUL characters that pad
            // the field; callers may need to trim them.
            FileName = System.Text.UnicodeEncoding.Unicode.GetString(data);
            dwFileAddress = (AllData[267] << 24) | (AllData[266] << 16) | (AllData[265] << 8) | AllData[264];
            dwFileLength = (AllData[271] << 24) | (AllData[270] << 16) | (AllData[269] << 8) | AllData[268];
            // The stored checksum is read as a full 32-bit value, although only 16 bits are
            // computed below.
            int wFileCheckSum = (AllData[275] << 24) | (AllData[274] << 16) | (AllData[273] << 8) | AllData[272];

            // Any negative field, or an entry that would run past the end of AllData, returns
            // false; the long cast keeps the sum from overflowing int. FileName, address and
            // length keep their parsed values on this failure.
            if (nFileCount < 0 || dwFileAddress < 0 || dwFileLength < 0 ||
                (long)nFileCount * nUnitLength + 4 + dwFileAddress + dwFileLength > AllData.Length)
            {
                fileData = new byte[0];
                return false;
            }

            fileData = new byte[dwFileLength];
            // Copies exactly dwFileLength bytes starting at the data area offset plus the entry's
            // address.
            Buffer.BlockCopy(AllData, n + dwFileAddress, fileData, 0, dwFileLength);
            byte[] CheckSumdata = new byte[2];
            // If the checksum computation fails, the method returns false with fileData already
            // filled in.
            if (!CRC.CRC16CheckSum(fileData, dwFileLength, CheckSumdata, 2))
            {
                return false;
            }
            else
            {
                // The two CRC bytes are combined low byte first and compared with the stored
                // 32-bit value, so a match needs the stored upper two bytes to be zero.
                int wCheckSum = (CheckSumdata[1] << 8) | CheckSumdata[0];
                if (wFileCheckSum != wCheckSum)
                    return false;
            }

            // true means the header is in range and the checksum matched.
            return true;
        }
        #region "xml"
        /// <summary>
        /// 写xml文件
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="strNode"></param>
        /// <param name="value"></param>
        public static void WriteXml(string xml, string strNode, string value)
        {
            // Loads, edits and saves the whole file. strNode is an XPath expression, and only its
            // first match is changed.
            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the file are not fetched
            // during Load.
            doc.XmlResolver = null;
            doc.Load(xml);
            // SelectSingleNode returns null when nothing matches; the next line then throws
            // NullReferenceException and nothing is saved.
            XmlNode node = doc.SelectSingleNode(strNode);
            // Setting InnerText replaces all children of the node, including nested elements, with
            // a single text node.
            node.InnerText = value;
            // Save rewrites the file in place with the same path used for loading.
            doc.Save(xml);
        }
        /// <summary>
        /// 读取XML
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="strNode"></param>
        /// <returns></returns>
        public static string ReadXml(string xml, string strNode)
        {
            // Reads the first node matching the XPath in strNode, with the same resolver setting
            // as WriteXml.
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(xml);
            // A missing node makes node null, so the return throws NullReferenceException.
            XmlNode node = doc.SelectSingleNode(strNode);
            // InnerText concatenates the text of all descendants, not just the node's own text.
            return node.InnerText;
        }
        #endregion

        /// <summary>
        /// Win32 SendMessage with every argument declared as a 32-bit int, so handles and
        /// parameters are passed as int values.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern int SendMessage(int hWnd, int Msg, int wParam, int lParam);

        /// <summary>
        /// 获取txt文件的内容
        /// </summary>
        /// <param name="URL"></param>
        /// <param name="Encode"></param>
        /// <returns></returns>
        public static string GetTxtFile(string URL, string Encode)
        {
            // Fetches the whole body as text. Network failures and HTTP error statuses throw from
            // GetResponse.
            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(URL);
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            Stream st = response.GetResponseStream();
            // Encode is an encoding name accepted by Encoding.GetEncoding, for example "utf-8"; an
            // unknown name throws here.
            StreamReader reader = new StreamReader(st, Encoding.GetEncoding(Encode));
            try
            {
                // The return value is computed before finally runs, so closing the reader, stream
                // and response does not change it.
                return reader.ReadToEnd();
            }
            finally
            {
                reader.Close();
                st.Close();
                response.Close();
            }
        }

        public static uint GetDF(uint EP)
        {
            // Unsigned arithmetic: EP 0 gives 128 and EP 2 gives 112, while for EP above 16, 8 *
            // EP exceeds 128 and the subtraction wraps to a large value.
            uint df = 128 - 8 * EP;
            // EP 1 is special-cased to 116 instead of the 120 the formula gives.
            if (EP == 1)
            {
                df = 116;
            }
            return df;
        }

        #region"获取设备硬件信息"

        //定义枚举类型
        public enum HardwareEnum
        {
            /// <summary>
            /// Member names are used verbatim as WMI class names because GetHardwareInfo builds its
            /// query from the enum's ToString, so renaming a member changes the class that is
            /// queried.
            /// </summary>
            Win32_Processor, // CPU 处理器
            Win32_PhysicalMemory, // 物理内存条
            Win32_Keyboard, // 键盘
            Win32_PointingDevice, // 点输入设备，包括鼠标。
            Win32_FloppyDrive, // 软盘驱动器
            Win32_DiskDrive, // 硬盘驱动器
            Win32_CDROMDrive, // 光盘驱动器
            Win32_BaseBoard, // 主板
            Win32_BIOS, // BIOS 芯片
            Win32_ParallelPort, // 并口
            Win32_SerialPort, // 串口
            Win32_SerialPortConfiguration, // 串口配置
            Win32_SoundDevice, // 多媒体设置，一般指声卡。
            Win32_SystemSlot, // 主板插槽 (ISA & PCI & AGP)
            Win32_USBController, // USB 控制器
            Win32_NetworkAdapter, // 网络适配器
            Win32_NetworkAdapterConfiguration, // 网络适配器设置
            Win32_Printer, // 打印机
            Win32_PrinterConfiguration, // 打印机设置
            Win32_PrintJob, // 打印机任务
            Win32_TCPIPPrinterPort, // 打印机端口
            Win32_POTSModem, // MODEM
            Win32_POTSModemToSerialPort, // MODEM 端口
            Win32_DesktopMonitor, // 显示器
            Win32_DisplayConfiguration, // 显卡
            Win32_DisplayControllerConfiguration, // 显卡设置
            Win32_VideoController, // 显卡细节。
            Win32_VideoSettings, // 显卡支持的显示模式。

            Win32_TimeZone, // 时区
            Win32_SystemDriver, // 驱动程序
            Win32_DiskPartition, // 磁盘分区
            Win32_LogicalDisk, // 逻辑磁盘
            Win32_LogicalDiskToPartition, // 逻辑磁盘所在分区及始末位置。
            Win32_LogicalMemoryConfiguration, // 逻辑内存配置
            Win32_PageFile, // 系统页文件信息
            Win32_PageFileSetting, // 页文件设置
            Win32_BootConfiguration, // 系统启动配置
            Win32_ComputerSystem, // 计算机信息简要
            Win32_OperatingSystem, // 操作系统信息
            Win32_StartupCommand, // 系统自动启动程序
            Win32_Service, // 系统安装的服务
            Win32_Group, // 系统管理组
            Win32_GroupUser, // 系统组帐号
            Win32_UserAccount, // 用户帐号
            Win32_Process, // 系统进程
            Win32_Thread, // 系统线程
            Win32_Share, // 共享
            Win32_NetworkClient, // 已安装的网络客户端
            Win32_NetworkProtocol, // 已安装的网络协议
            Win32_PnPEntity//all device
        }

        //定义功能
        public static List<string> GetSerialPort()
        {
            // Queries every Plug and Play device by Name; the port filtering happens inside
            // GetHardwareInfo, so the result lists only matching USB serial port names, or null if
            // WMI fails.
            return GetHardwareInfo(HardwareEnum.Win32_PnPEntity, "Name");
        }
        //定义功能方法
        public static List<string> GetHardwareInfo(HardwareEnum hardType, string propKey)
        {
            // strs collects matches. The finally block clears only this local after the return
            // value has been taken, so callers still receive the list.
            List<string> strs = new List<string>();try
            {
                // The enum name goes straight into the WQL query, selecting every instance of that
                // WMI class.
                string strSql = "select  *  from  " + hardType;
                // The using block disposes the searcher; the collection and the objects read from
                // it are not disposed here.
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(strSql))
                {
                    ManagementObjectCollection moc = searcher.Get();
                    foreach (ManagementBaseObject mbo in moc)
                    {
                        // This filter applies to every hardType: only values containing COM pass,
                        // so other classes usually yield few or no entries.
                        if (mbo.Properties[propKey].Value != null && mbo.Properties[propKey].Value.ToString().Contains("COM"))
                        {
                            // The full device name is kept, not only its COM part.
                            string name = mbo.Properties[propKey].Value.ToString();//COM1  COM2  ...
                            // Convert.ToString accepts a null value. A class that lacks a
                            // Manufacturer property makes the indexer throw, and the catch below
                            // then returns null.
                            string Manufacturer = Convert.ToString(mbo.Properties["Manufacturer"].Value);//设备制造者

                            // Only entries whose manufacturer equals this fixed string exactly and
                            // whose name contains USB Serial Port are kept.
                            if (Manufacturer == "FTDI")
                            {
                                if(name.Contains("USB Serial Port"))
                                    strs.Add(name);
                            }
                        }
                    }
                }
                // Reached only if enumeration completes; any failure while querying or reading a
                // property goes to the catch.
                return strs;
            }
            catch (Exception ex)
            {
                // Errors are logged and reported as null, not as an empty list, so callers must
                // check for null.
                Log.WriteLog("获取硬件信息异常：" + ex.Message);
                return null;
            }
            finally
            {
                strs = null;
            }
        }
        #endregion

        /// <summary>
        /// 图片按比例压缩处理 
        /// </summary>
        /// <param name="image">原图</param>
        /// <param name="width">设置图片宽度</param>
        /// <param name="height">设置图片高度</param>
        /// <returns>处理后的图片</returns>
        public static Bitmap ResizeImage(Image image, int width, int height)
        {
            // The source is stretched to exactly width by height, so the aspect ratio is kept only
            // when the caller passes proportional sizes. The caller owns the returned bitmap and
            // must dispose it.
            Bitmap bm = new Bitmap(width, height);
            // The Graphics object is disposed before the bitmap is returned, so drawing is
            // finished when the caller gets it.
            using (Graphics gr = Graphics.FromImage(bm))
            {
                //设置画布的描绘质量  
                gr.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                gr.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                gr.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                // The source rectangle covers the whole image in pixels and the destination covers
                // the whole bitmap, so the image is scaled, not cropped.
                gr.DrawImage(image, new Rectangle(0, 0, width, height), new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
            }
            return bm;
        }


        /// <summary>
        /// 去掉数据后面多余的0xFF
        /// </summary>
        /// <param name="data">byte[]</param>
        /// <returns></returns>
        public static byte[] TrimEnd0xFF(byte[] data)
        {
            // Null or zero-length input is returned as is.
            if (data == null || data.Length == 0)
                return data;

            // For example, {0x01, 0xFF, 0x02, 0xFF, 0xFF} gives index 2, so the result is the
            // first three bytes. Only trailing 0xFF bytes are removed; interior ones stay.
            int lastIndex = Array.FindLastIndex(data, b => b != 0xFF); // 找最后一个不是 0xFF 的位置
            if (lastIndex == -1)
                return new byte[0]; // 全是 0xFF，返回空
            // With nothing to trim, the same array instance is returned rather than a copy, so
            // later writes by the caller affect the input.
            if (lastIndex == data.Length - 1)
                return data; // 没有多余 FF

            // Copies the bytes up to and including lastIndex into a new, shorter array.
            byte[] result = new byte[lastIndex + 1];
            Array.Copy(data, result, lastIndex + 1);
            return result;
        }

        /// <summary>
        /// 注意事项
        /// </summary>
        /// <param name="notes_code"></param>
        /// <returns></returns>
        public static string GetNotes(string notes_code)
        {
            // Unknown codes pass through every branch unchanged, so callers get their input back
            // as the text.
            string notes = notes_code;
            // Codes match exactly, including the space and lower case; "Notes 7" or "notes07"
            // would fall through.
            if (notes_code == "notes 1")
            {
                notes = @"Before wiring, please carefully check the number of pins on the CPU, and then select the corresponding wiring diagram. Choosing the wrong diagram for wiring may damage the CPU. Additionally, the encryption device takes a long time to read, so please be patient and do not interrupt or interfere, otherwise it may lead to data reading failure or even loss!";
            }
            else if (notes_code == "notes 2")
            {
                // Doubled quotes inside a verbatim string produce a single quote character in the
                // text.
                notes = @"This chip has two types of defined pins, and their appearance is currently indistinguishable. If the wiring prompt in Figure 1 indicates ""Device not found"", then choose the wiring in Figure 2; otherwise, if it directly prompts ""Encrypted"", it means the encrypted chip cannot read data.";
            }
            else if (notes_code == "notes 3")
            {
                notes = @"This CPU requires power supply to the computer board to read and write data. The power-on pins need to be measured manually. The supply voltage is mostly 12V, so do not directly connect the CPU to a 12V power supply. Before wiring, be sure to verify the number of pins on the CPU and choose the corresponding wiring diagram for wiring.";
            }
            else if (notes_code == "notes 4")
            {
                notes = @"1. A dedicated decryption adapter is required to first read data from all four sectors; 2. The encrypted device must be unlocked before writing, and unlocking will erase all data on the device; 3. To write data to a brand new or unlocked device, data from all four sectors, including the OPTB0_7 sector, must be written; 4. After writing to the device, it can be locked for encryption, and once encrypted, data cannot be read.";
            }
            else if (notes_code == "notes 5")
            {
                notes = @"This option is for original vehicle data recovery mode. It restores the original vehicle configuration data without requiring a password. If the data has been previously recovered or the original vehicle data is missing, this option is not applicable. Please use the password-based recovery option instead.";
            }
            else if (notes_code == "notes 6")
            {
                notes = @"If the watch uses a 9S12HA48, it is mostly an encrypted CPU, making it impossible to read data, and thus impossible to adjust. The main characteristic of encrypted watches is that before 2014, the speedometer scale was pure white, while after 2014, it was mostly red and white.";
            }
            else if (notes_code == "notes 7")
            {
                notes = @"The instrument may not accumulate mileage after the power is cut off, but it will return to normal within 1-60KM of driving. Additionally, some solder joints are located near small components, so do not solder for too long or repeatedly solder back and forth to avoid damaging the components and affecting the instrument.";
            }
            else if (notes_code == "notes 8")
            {
                notes = @"If the wiring on the back of this Odyssey model is used to read data, there is a certain risk of causing damage to the instrument panel. Therefore, the current recommendation is to disassemble the instrument panel or drill a hole in the panel to read and write data.";
            }
            else if (notes_code == "notes 9")
            {
                notes = @"If the wiring on the back of this model of Elysion is used to read data, there is a certain risk of causing instrument damage. Therefore, the current temporary suggestion is to disassemble the instrument or drill a hole in the panel to read and write data.";
            }
            else if (notes_code == "notes 10")
            {
                notes = @"Currently, there is no wiring diagram for this meter, and for the time being, the only option is to remove the meter needles. However, the quality of this motor is average, so it is best to use a dedicated needle-pulling tool to assist in the removal process to avoid damaging the motor.";
            }
            else if (notes_code == "notes 11")
            {
                notes = @"There may be situations where the instrument cannot read the mileage. However, if it prompts to enter the mileage, it is recommended that the customer save the original data and then use a replacement chip to write the original data for direct calibration. If the calibration mileage does not pop up, first check whether the data is incorrect due to poor soldering. If the data is correct, send it to the manufacturer for processing.";
            }
            else if (notes_code == "notes 12")
            {
                notes = @"Currently, there is no wiring diagram for this meter, and for the time being, the only option is to remove the meter needles (or dig a hole). However, due to the average quality of this motor, it is recommended to use a specialized needle-pulling tool for assistance during removal to avoid damaging the motor.";
            }
            else if (notes_code == "notes 13")
            {
                notes = @"Please carefully check whether the instrument in your hand is consistent with the wiring diagram. If there is any discrepancy, take a photo and send it to the manufacturer for contact. Additionally, be sure to weld the 8-gauge wire properly and avoid short-circuiting to surrounding wires, as this may cause the instrument to malfunction.";
            }
            else if (notes_code == "notes 14")
            {
                notes = @"Currently, there is no wiring diagram for this meter. If you choose to disassemble the meter's needles, the quality of the motor is generally average. When doing so, it is best to use a dedicated needle-pulling tool for assistance to avoid damaging the motor.";
            }
            else if (notes_code == "notes 15")
            {
                notes = @"This vehicle only requires the body computer to be processed, not the instrument panel. The body computer is located above the pedals. In the same year, there was another business model, the GL8, which required the instrument panel to be processed (with four horizontal pointers arranged).";
            }
            else if (notes_code == "notes 16")
            {
                notes = @"This vehicle only requires the body computer to be processed, not the instrument panel. The body computer is located above the pedals. In the same year, there was another business model of GL8 with a large LCD screen for the instrument panel, and its body computer is encrypted by NEC, making it currently impossible to read data.";
            }
            else if (notes_code == "notes 17")
            {
                notes = @"The vehicle needs to have its instrument panel and BSI processed. The BSI has an anti-theft feature, so please pay more attention when operating it. Additionally, the mileage displayed on both the instrument panel and BSI should be the same; otherwise, only the BSI mileage will be shown. When adjusting the mileage, the BSI also needs to be processed.";
            }
            else if (notes_code == "notes 18")
            {
                notes = @"The vehicle requires attention to the instrument panel and BSI, which is equipped with anti-theft features and is relatively difficult to disassemble. Any loss or damage to the data in the BSI will result in the vehicle being unable to start, so it needs to be handled carefully.";
            }
            else if (notes_code == "notes 19")
            {
                notes = @"This model only requires the body computer (CBCU3-E) to be processed. There is a 24C32 chip inside the instrument panel, but it does not need to be processed. The body computer is located behind the passenger toolbox. Since the Auman GTL models after the second half of 2016 are mostly new models, only the instrument panel needs to be processed. Regardless of the model, you can first confirm the chip model by dismantling the instrument panel, as the body computer is relatively difficult to dismantle.";
            }
            else if (notes_code == "notes 20")
            {
                notes = @"The instrument may not accumulate mileage after the power is cut off, but it will return to normal within 1-60KM of driving. Additionally, some solder joints are located near small components, so do not solder for too long or repeatedly solder back and forth, as this may damage the components and affect the instrument.";
            }
            else if (notes_code == "notes 21")
            {
                notes = @"The watch hands are relatively difficult to pull out, and directly pulling them may easily pull out the shaft. It is recommended to use a dedicated pin extractor tool for assistance. Additionally, there is another model, 93C56, so after disassembly, make sure to check the chip model before proceeding.";
            }
            else if (notes_code == "notes 22")
            {
                notes = @"The mileage displayed by the vehicle is generally accurate with little error. If the displayed value differs significantly from the actual value (recorded before disassembly), do not operate it lightly. It is recommended to recheck the welding and confirm that there is no faulty welding before reading again.";
            }
            else if (notes_code == "notes 23")
            {
                notes = @"The vehicle requires adjustments to the instrument panel and the onboard computer, which is located behind the passenger seat toolbox. For safety, the instrument panel should be customized according to your needs, while the onboard computer should be set to 0 by default.";
            }
            else if (notes_code == "notes 24")
            {
                notes = @"The vehicle requires adjustments to the instrument panel and the onboard computer, which is located under the steering wheel or behind the passenger toolbox. Additionally, for safety, the instrument panel should be customized according to your needs, while the onboard computer should be set to 0 by default.";
            }
            else if (notes_code == "notes 25")
            {
                notes = @"The vehicle requires adjustments to the instrument panel and the body computer. The body computer is located behind the passenger toolbox (for older models) or under the steering wheel (for newer models). Additionally, for safety, the instrument panel should be adjusted according to your desired inputs, while the body computer is set to 0 by default.";
            }
            else if (notes_code == "notes 26")
            {
                notes = @"The vehicle requires processing of the instrument panel and BSI. Due to the wide range of model years, there may be some differences in the appearance of the instrument panel and BSI. As long as the instrument panel and BSI chips match and the displayed mileage is correct, the operation can proceed. Additionally, the BSI is equipped with anti-theft features, so it needs to be handled carefully during processing.";
            }
            else if (notes_code == "notes 27")
            {
                notes = @"There are many different models of Dayun vehicles, but there are only a few types of instrument panels. Most of them have the same appearance, but some of the chips are different. Therefore, when the instruments are in hand, it is necessary to carefully compare whether they are consistent.";
            }
            else if (notes_code == "notes 28")
            {
                notes = @"After 2013, many models of the Refine M5 share the same appearance. Some use CPUs, while others use eight-pin chips. So first, let's check if there are any 24-series eight-pin chips. If there are, we should deal with the eight-pin IC. If there are no eight-pin chips, we should deal with the CPU.";
            }
            else if (notes_code == "notes 29")
            {
                notes = @"This model only requires the body computer (CBCU3-E) to be processed. There is a 24C32 chip inside the instrument panel, but it does not need to be processed. The body computer is located behind the passenger toolbox. After the second half of 2016, Auman EST models are mostly new models. It is only necessary to process the instrument panel. Regardless of the model, you can first confirm the chip model by dismantling the instrument panel, as the body computer is relatively difficult to dismantle.";
            }
            else if (notes_code == "notes 30")
            {
                notes = @"Most of the gauges in Delong automobiles have similar or even identical appearances, but they use a variety of chips. Therefore, basically, many of them require disassembly to confirm the chip. Additionally, some adjustments to this vehicle model may not be retained, and support for such models is currently unavailable.";
            }
            else if (notes_code == "notes 31")
            {
                notes = @"This meter has two wiring diagrams. Before wiring, be sure to refer to the corresponding wiring diagram. If the wiring is incorrect, the data may not be read out, and in severe cases, it may cause the meter to malfunction. Additionally, some meters are encrypted, and for these meters, the data cannot be read out and support is not available!";
            }
            else if (notes_code == "notes 32")
            {
                notes = @"There are various types of chips used in the instrument panel of this vehicle model, so it is necessary to identify the chip model before proceeding further. Prioritize looking for eight-pin IC chips, and if none are found, then check for CPUs to avoid reading incorrect data.";
            }
            else if (notes_code == "notes 33")
            {
                notes = @"The vehicle requires processing of the instrument panel and BCM. The BCM is located above the pedals in the driver's cab. It is important to clearly identify the model of the body computer's chip. Some may be model 95320, in which case the menu for model 95320 should be selected for processing.";
            }
            else if (notes_code == "notes 34")
            {
                notes = @"The vehicle requires processing of the instrument panel and the body control module (BCM). The BCM is located above the pedals in the driver's cab. It is important to carefully identify the model of the body computer's chip. Some may be 24C16, in which case the menu for 24C16 should be selected for processing.";
            }
            else if (notes_code == "notes 35")
            {
                notes = @"The vehicle requires adjustments to the instrument panel and the body computer, which is located beside the passenger door. For safety reasons, the body computer adjusts based on its required inputs, while the instrument panel is set to 0 by default. Additionally, the vehicle displays either kilometers or miles, with the device reading in kilometers.";
            }
            else if (notes_code == "notes 36")
            {
                notes = @"The vehicle requires processing of the instrument panel and BCM. Before processing, it is necessary to disassemble the BCM to check if there is a 95320. There is a model that does not have a 95320 but only a 70FFXX CPU. If this model is encountered, a filter needs to be added. Filters are available for purchase on Taobao, along with instructions for use.";
            }
            else if (notes_code == "notes 37")
            {
                notes = @"This instrument has a common problem of losing data on its own, so it is best to confirm whether the original vehicle instrument is working properly before handling it. Common abnormalities include: speedometer abnormalities, display of messy codes, and abnormal gear display. Because it is an old model, if there is data loss, it may be difficult to find the same data.";
            }
            else if (notes_code == "notes 38")
            {
                notes = @"There are at least two types of this meter. If the back of the dashboard is smooth, it is a 93C66, and the chip is located on the front of the meter. For the other type, which has 9S12XHY256 on the back, you need to handle the 9S12XHY256. Therefore, before operating, you need to identify which type of meter it is, and then select the corresponding menu to handle it.";
            }
            else if (notes_code == "notes 39")
            {
                notes = @"Please first use a tin sucker to remove the solder from pins 1, 2, 3, 4, 6, 7, and 8, while retaining pin 5 (to avoid chip falling off). Then, connect the wires to the corresponding pins according to the wiring diagram. Be sure not to touch the solder pads, as this may prevent data from being read or damage the instrument. Remember to restore the original state after data reading and writing are complete.";
            }
            else if (notes_code == "notes 40")
            {
                notes = @"The vehicle requires adjustments to the instrument panel and the onboard computer, which is located beneath the steering wheel. For safety, the instrument panel is adjusted according to the desired input, while the onboard computer is set to 0 by default.";
            }
            else if (notes_code == "notes 41")
            {
                // Unlike most branches this is a regular string literal, so any backslash in it is
                // read as an escape.
                notes = "1. There are many types of Johnson Controls instruments. Users should assess risks on their own and bear any responsibilities arising from it! 2. Check the meter number, and note that the back cover of the instrument does not come with screws. 3. Prioritize handling the resistors that need to be removed before connecting wires. 4. Kilometer readings and writes are direct, with no data storage. 5. After completion, restore the resistors to their original state. Wired resistors are prone to damage, which may cause the instrument to malfunction or display ERROR messages. 6. When reading data, do not insert the wrong cable or power the instrument, as this may prevent data from being read or cause data loss.";
            }
            else if (notes_code == "notes 42")
            {
                notes = @"The vehicle requires handling of the instrument panel and BSI, which has anti-theft features. Please exercise caution during operation. Due to the variety of models, there may be differences in some instrument panels and BSI, so it is essential to verify on-site whether the chip model matches the device prompt.";
            }
            else if (notes_code == "notes 43")
            {
                notes = @"The vehicle requires processing of the instrument panel and the body control module (BCM), which is located under the steering wheel in the driver's cab. There is a 5ABD chip on the front of the instrument panel that does not require processing; only the 5BBD chip on the back needs to be processed. Some body computers have a 95640 chip that can be read but not written. In such cases, replacing the chip is sufficient.";
            }
            else if (notes_code == "notes 44")
            {
                notes = @"The vehicle requires attention to the instrument panel and BSI, which is equipped with anti-theft features and is relatively difficult to disassemble. Any loss or damage to the data in the BSI will result in the vehicle being unable to start, so it needs to be handled carefully";
            }
            else if (notes_code == "notes 45")
            {
                notes = @"The vehicle requires attention to the instrument panel and BSI. Special care should be taken when the BSI is undergoing anti-theft operations. Due to the variety of models, there may be differences in some instrument panels and BSI boards. For some instruments, the IC (Integrated Circuit) is located on the front of the board; therefore, it is essential to verify on-site whether the chip model matches the device prompt.";
            }
            else if (notes_code == "notes 46")
            {
                notes = @"This vehicle requires processing of the instrument panel and body computer, which is located above the clutch pedal. However, some vehicles do not require processing of the body computer, and their body computer appearance varies to some extent, and they also do not have the eight-pin chip S64F.";
            }
            else if (notes_code == "notes 47")
            {
                notes = @"This car only needs to handle the integrated body controller, which is located behind the instrument panel. In addition, the connecting cable between the instrument panel and the body controller is very short, so be careful not to tear it when disassembling.";
            }
            else if (notes_code == "notes 48")
            {
                notes = @"There are various types of this instrument, and the correct reading of kilometers is the standard. The 5 pins for wiring are counted from left to right, with the first pin being white, the second pin being empty, and the third pin being orange, blue, and black in sequence.";
            }
            else if (notes_code == "notes 49")
            {
                notes = @"This car only needs to handle the integrated body controller, which is located behind the instrument panel. In addition, the connecting cable between the instrument panel and the body computer is relatively short, so be careful when disassembling to avoid tearing it.";
            }
            else if (notes_code == "notes 50")
            {
                notes = @"This car only needs to handle the left body controller, which is located approximately above the left foot of the cab. In addition, when reading data, it is necessary to confirm the chip model before starting to read and write, some of which are 25512.";
            }
            else if (notes_code == "notes 51")
            {
                notes = @"The car needs to handle the instrument panel and BCM, with the BCM located behind the passenger glove box. In addition, the CPU of some instruments may be encrypted, which makes it impossible to read, and this type of processing is not yet supported.";
            }
            else if (notes_code == "notes 52")
            {
                notes = @"The airbag needs to repair the IC (25160) and CPU (SPC560P50L3). If the device prompts ""Data Exception ····"" and the chip is RS16 or RS64, please use the 25XX pad on the back of the C02 adapter for reading and writing. When soldering, pay attention to the chip direction (pin 1 on the left side of the notch) and do not solder it backwards.";
            }
            else if (notes_code == "notes 53")
            {
                notes = @"The airbag needs to repair the IC (25640) and CPU (SPC560P50L3). If the device prompts ""data abnormality..."" and the chip is RS16 or RS64, please use the 25XX pad on the back of the C02 adapter for reading and writing. When soldering, pay attention to the chip direction (the left side of the notch is pin 1) and do not solder it backwards.";
            }
            else if (notes_code == "notes 54")
            {
                notes = @"If the device prompts ""Data Exception ····"" and the chip is RS16 or RS64, please use the 25XX pad on the back of the C02 adapter for reading and writing. When soldering, pay attention to the chip direction (pin 1 on the left side of the notch) and do not solder it backwards.";
            }
            else if (notes_code == "notes 55")
            {
                notes = @"This option is the direct repair mode for the corresponding number. Before repairing, please check if the airbag number is consistent, otherwise it may cause the repair to fail! In addition, this menu cannot read data. If you need to read data, enter the MCU and select the corresponding JTAG mode of the model to read it (data reading requires prying the foot).";
            }
            else if (notes_code == "notes 56")
            {
                notes = @"If the device prompts ""Data Exception..."", please use the 25XX solder pad on the back of the C02 adapter to solder the chip for reading and writing. When soldering, pay attention to the chip direction (the left side of the notch is pin 1) and do not solder it backwards.";
            }
            else if (notes_code == "notes 57")
            {
                // The \r\n escape in this regular string inserts a real line break between the two
                // paragraphs.
                notes = "Before reading data, pay attention to checking the chip model. The same airbag number has different chip models. This option is only used for data reading and writing, and there is currently no algorithm available. If you need data processing, please contact technical support.\r\nThis encryption device needs to read all data, which takes a long time to read and write. Please be patient. The read and write process ensures stable power supply and connection of the device.";
            }
            else if (notes_code == "notes 58")
            {
                notes = @"Warning!!! The computer board must be placed upright, upside down or sideways, which may cause U3000 malfunction.1. Before repairing, use the D04 adapter to read the VIN code and configuration through OBD/BENCH, and backup and save them;2. The wiring diagrams for OBD options and wiring options are different, please pay attention to distinguishing them. Connect the wires according to the wiring diagram, check for errors, and then click ""Next"".3. After each step is completed, wait for three minutes and then remove the thread. When removing the thread, do not touch the ends together. After repairing, read the VIN and compare the configuration with the original car to see if they are the same, and finally check if the code is successful.";
            }
            else if (notes_code == "notes 59")
            {
                notes = "1. Cracking and reading carries risks, and the number of operations should be minimized as much as possible. 2. Prioritize reading DFLASH data, and backup data must be read for all four regions. 3. After cracking and reading all backed up data, writing data requires unlocking (the chip will be completely erased after unlocking) before writing. After writing, you can click on lock to restore encryption.";
            }
            else if (notes_code == "notes 60")
            {
                notes = @"Warning: The chip needs to be erased before writing data, so please backup all area data before writing data. If there is a message indicating a data read failure (with correct wiring) or if all data read returns 0x00, it indicates that the chip has been encrypted.";
            }
            // This check is separate from the chain above, but its code can never equal any of the
            // notes codes, so at most one branch assigns.
            if (notes_code == "注意事项 1")
            {
                notes = @"注意事项";
            }

            // Returns either the matched text or the original code.
            return notes;

        }

        /// <summary>
        /// 获取故障码
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string GetFaultCodesInfo(byte[] code, out string base_code)
        {
            // code needs at least four bytes: bytes 0 and 1 encode the fault code, and bytes 2 and
            // 3 are rendered as the status text, so {0xAA, 0xBB} there becomes "AA-BB".
            string pending = BitConverter.ToString(code, 2, 2);//故障代码状态;
            string info1 = "";
            string info2 = "";
            string dtc = "";
            // The top two bits of code[0] pick the letter. A byte shifted right by six is always 0
            // to 3, so one of the four branches always matches.
            byte kind = (byte)(code[0] >> 6);
            if (kind == 0)//P0000表示碳氢化合物,P3000表示碳氢化合物机油控制系统故障码
            {
                dtc = "P";
            }
            else if (kind == 1)//C0000表示底盘故障,C3000表示底盘故障
            {
                dtc = "C";
            }
            else if (kind == 2)//B0000表示车身故障,3000为保留代码
            {
                dtc = "B";
            }
            else if (kind == 3)//U0000表示网络连接,U3000表示网络连接故障
            {
                dtc = "U";
            }
            // The remaining 14 bits give four hex digits: two bits, then three nibbles. Worked:
            // code[0] 0x01 and code[1] 0x23 give kind 0 and digits 0, 1, 2, 3, so dtc is "P0123";
            // code[0] 0xC1 gives "U0123".
            byte SD1 = (byte)((code[0] >> 4) & 0x03);
            byte SD2 = (byte)(code[0] & 0x0F);
            byte SD3 = (byte)((code[1] >> 4) & 0x0F);
            byte SD4 = (byte)(code[1] & 0x0F);
            dtc = dtc + SD1.ToString("X") + SD2.ToString("X") + SD3.ToString("X") + SD4.ToString("X");
            // base_code receives the bare code before the text lookup, so it is set even when the
            // lookup finds nothing.
            base_code = dtc;

            // dtc holds only one letter and hex digits, so the formatted query always compares
            // DtcCode against a code of that shape.
            string strQuery = string.Format("SELECT Info1,Info2 FROM OBDDTC WHERE DtcCode= '{0}'", dtc);
            // The two descriptions come back through out parameters and are used as returned.
            DataOperation.GetFaultCodesInfo(strQuery, out info1, out info2);


            // The result is the code, a colon, the status, a space, then the first text with the
            // second in brackets, such as "P0123:AA-BB text[detail]".
            return dtc + ":" + pending + " " + info1 + "[" + info2 + "]";
        }

        /// <summary>
        /// Get设备参数
        /// </summary>
        /// <param name="param">从下位机获取的默认参数</param>
        /// <param name="no">参数编号</param>
        /// <returns></returns>
        public static string GetParam(string param, int no)
        {

            // Fields are '|'-separated and zero-based, so "a|b|c" with no 1 gives "b".
            string[] values = param.Split(new char[] { '|' });
            // An index at or past the field count takes the else branch instead of throwing; a
            // negative no throws IndexOutOfRangeException.
            if (no < values.Length)
            {
                return values[no];
            }
            else
            {
                return "";
            }

        }
        /// <summary>
        /// Set设备参数
        /// </summary>
        /// <param name="param"></param>
        /// <param name="no"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string SetParam(string param, int no, string value)
        {
            // The output always has exactly ten fields. Existing ones are copied, missing ones are
            // left blank, fields past the tenth are dropped, and field no is replaced by value.
            // Worked: "a|b" with no 3 and value "x" gives "a|b||x||||||".
            string r = "";

            string[] values = param.Split(new char[] { '|' });
            int pLength = values.Length;
            // A no outside 0 to 9 matches no slot, so the string is only normalized to ten fields.
            for (int i = 0; i < 10; i++)
            {
                // Within the existing fields, either the new value or the old one is copied.
                if (i < pLength)
                {
                    if (i == no)
                    {
                        r += value + "|";
                    }
                    else
                    {
                        r += values[i] + "|";
                    }
                }
                else
                {
                    // Beyond the existing fields, a slot stays blank unless it is the target
                    // index.
                    if (i == no)
                    {
                        r += value + "|";
                    }
                    else
                    {
                        r += "|";
                    }
                }
            }
            // Every field was appended with a trailing separator, so removing the last character
            // leaves nine separators between ten fields.
            r = r.Substring(0, r.Length - 1);
            return r;
        }

        /// <summary>
        /// 根据芯片类型获取电压值
        /// </summary>
        /// <param name="nChipType">芯片类型</param>
        /// <param name="voltageID">电压类型</param>
        /// <param name="value">电压值</param>
        /// <returns>operation status</returns>
        public static bool GetVoltage(uint nChipType, byte voltageID, out byte value, out byte min_value, out byte max_value, out string AdapterFileNo)
        {
            // The defaults are set first so every out parameter is assigned on all paths; any
            // voltageID other than 1, or a chip type not listed, returns them unchanged.
            value = 45;
            min_value = 33;
            max_value = 55;
            AdapterFileNo = "0006";
            if (voltageID == 1)
            {
                value = 45;
                // For voltage ID 1, chip types in this list raise value by one; min, max and the
                // adapter file number stay at the defaults.
                uint[] nVol = new uint[]
                {
                    0xFF0004,
                    0x4B8,
                    0x4B9,
                    0x4BB,
                    0x4BC,
                };

                // Contains is the LINQ extension from the System.Linq using and does an exact
                // match on the uint chip type.
                if (nVol.Contains(nChipType))
                {
                    value = 46;
                    min_value = 33;
                    max_value = 55;
                    AdapterFileNo = "0006";
                    return true;
                }
            }
            // true is returned on every path, so the result cannot tell a listed chip from the
            // defaults.
            return true;
        }

    }
}
