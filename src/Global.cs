/*
 * Holds process-wide state as public static fields that forms read and write directly. It covers
 * device and licence status, fixed byte keys, and window handles with their custom message
 * numbers. It also holds the current item selection, the connection string and XML documents, and
 * the web service client. Field values live for the whole process, so a value written by one form
 * is what the next form reads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Xml;
using CommTools;
using DrariLin.Service;

namespace DrariLin
{
    /// <summary>
    /// 全局变量
    /// </summary>
    public static class Global
    {
        #region 设备信息
        public static bool LinkDevice = false;
        public static bool IsActive = false;
        public static bool OpenAll = false;
        public static string DevId = "";
        public static string BootVer = "";
        public static int HardVer = 0;
        public static byte Status = 0;
        public static string EndDate = "";
        public static int Count = 0;
        public static byte[] OriginAuthInfo = new byte[16];
        /// <summary>
        /// 允许的硬件版本范围（十六进制，最小-最大）
        /// </summary>
        public static string MinHardVer = "0100-01FF";
        public static string BAUD1 = "115200";
        /// <summary>
        /// Read once when the class first initialises. A config value that Convert.ToInt32 cannot
        /// parse throws there, and every later use of Global then fails with
        /// TypeInitializationException. FrmThreeColumn opens the hex editor when this is 2.
        /// </summary>
        public static int DevVer = Convert.ToInt32(CommonTools.ReadConfig("DevVer"));
        public static bool isTest = false;
        #endregion

        #region 密钥
        public static byte[] key = { 0x44, 0x72, 0x61, 0x72, 0x69, 0x4C, 0x69, 0x6E, 0x2D, 0x54, 0x6F, 0x6B, 0x65, 0x6E, 0x2D, 0x31 };
        public static byte[] key1 = { 0x44, 0x72, 0x61, 0x72, 0x69, 0x4C, 0x69, 0x6E, 0x2D, 0x41, 0x6C, 0x67, 0x6F, 0x2D, 0x2D, 0x32 };
        public static byte[] DBkey = { 0x44, 0x72, 0x61, 0x72, 0x69, 0x4C, 0x69, 0x6E, 0x2D, 0x44, 0x61, 0x74, 0x61, 0x2D, 0x2D, 0x33 };
        /// <summary>
        /// Assigns the same array, not a copy, so writing a byte through DBkey2 also changes DBkey.
        /// </summary>
        public static byte[] DBkey2 = DBkey;
        #endregion

        #region 界面与流程
        public static string Title = "DrariLin";
        public static IntPtr MainHandle = IntPtr.Zero;
        public static Thread WorkThread;
        public static FlowStyle FlowStyle = FlowStyle.PPX;
        public static FrmHexBox FrmHex;
        public static bool HexHandle = false;
        public static bool HexOpen = false;
        public static byte[] HexData;
        public static string HexMessage = "";
        public static List<Image> ImgList = new List<Image>();

        /// <summary>
        /// WM_USER is the Windows base for window-private messages. The MY_MSG values below are
        /// 0x0464 to 0x0469 and must stay distinct.
        /// </summary>
        public const int WM_USER = 0x0400;
        public static int MY_MSG_ModifyUI = WM_USER + 100;
        public static int MY_MSG_OPEN_IC = WM_USER + 101;
        public static int MY_MSG_OPEN_MCU = WM_USER + 102;
        public static int MY_MSG_OPEN_ODO = WM_USER + 103;
        public static int MY_MSG_OPEN_SRS = WM_USER + 104;
        public static int MY_MSG_OPEN_ECU = WM_USER + 105;
        #endregion

        #region 选择的项目
        /// <summary>
        /// On OK, FrmThreeColumn clears all four and stores type, factory and model in SecondList,
        /// ThirdList and FourthList. FirstList is only cleared there.
        /// </summary>
        public static string FirstList = "";
        public static string SecondList = "";
        public static string ThirdList = "";
        public static string FourthList = "";
        /// <summary>
        /// Filled from the chosen row by DataOperation.GetItemInfo in FrmThreeColumn.
        /// </summary>
        public static string ItemID = "";
        public static string Adapter = "";
        public static string Diagram = "";
        public static string Notice = "";
        public static string RepairPlace = "";
        #endregion

        #region 数据
        /// <summary>
        /// The data source is a relative path, so it resolves against the process's current
        /// directory.
        /// </summary>
        public static string ConnStr = "Data Source=LC_DB/data.mdb;FailIfMissing=True";
        public static XmlDocument xmlPPX;
        public static XmlDocument xmlPP;
        public static XmlDocument xmlFICA;
        public static XmlDocument xmlDD;
        public static XmlDocument xmlTD;
        #endregion

        #region 服务器
        /// <summary>
        /// Client stays null until something assigns it, while Header exists from class
        /// initialisation.
        /// </summary>
        public static DrariLinServiceSoapClient Client;
        public static ClientVerify Header = new ClientVerify();
        #endregion
    }
}
