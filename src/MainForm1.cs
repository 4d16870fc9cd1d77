/*
 * The main window of a desktop tool for a USB-attached device. The constructor runs a fixed
 * startup sequence: welcome dialog, decrypting a bundled database to disk, opening the device to
 * read its identity and service end date, and checking a remote file for a newer message number.
 * Window-message overrides react to the device being plugged in or removed, and to custom messages
 * that click five of the function buttons. Each function button sets Global.FlowStyle, shows a
 * picker dialog and, on OK, embeds a new FrmHexBox in plFill. State is shared mostly through
 * static Global fields, so DeviceArrival must succeed before Global.DevId, Global.EndDate or the
 * database are usable.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
using DrariLin.Interaction;
using CommTools;
using System.Drawing;
using DrariLin.WorkFlows;
using System.Reflection;
using System.Diagnostics;
using System.IO;
using DrariLin.Service;
using System.Collections.Generic;
using System.Linq;

namespace DrariLin
{
    public partial class MainForm1 : Form
    {
        #region 私有变量

        /// <summary>
        /// Window state recorded at the end of the last SizeChanged that did not return early. The
        /// resize handler compares against it, so the event fired when restoring from minimized
        /// (previous state Minimized) skips the rescale.
        /// </summary>
        private FormWindowState _previousState;
        /// <summary>
        /// Taken from the third '*'-separated field of the remote check file. Only when it exceeds
        /// nCurNo are the message text fetched and FrmMessage shown in Load.
        /// </summary>
        private int latestMessageNo;
        /// <summary>
        /// Local message number from the "MessageNo" config entry; it must parse as an integer or
        /// the constructor's catch ends the process.
        /// </summary>
        private int nCurNo;
        /// <summary>
        /// Raw text of the remote message number; it is passed to FrmMessage together with the
        /// message body.
        /// </summary>
        private string messageNo = "";
        /// <summary>
        /// Message body. It stays empty unless latestMessageNo &gt; nCurNo.
        /// </summary>
        private string message = "";

        #endregion

        #region 自适应窗体的参数
        
        //缩放控件记录控件的原始坐标和大小
        Dictionary<string, string> ControlsInfo = new Dictionary<string, string>();
        //定义窗体缩放前后的尺寸容器
        private double formWidth;
        /// <summary>
        /// formWidth and formHeight hold plAll's size as recorded once by GetAllInitInfo; they are
        /// the denominators of scaleX and scaleY.
        /// </summary>
        private double formHeight;

        /// <summary>
        /// Ratio of current to recorded container size, set by ControlsChangeInit before each
        /// ControlsChange. For example, plAll growing from 1008x642 to 1512x963 gives 1.5 on both
        /// axes.
        /// </summary>
        private double scaleX;
        private double scaleY;

        #endregion

        #region 构造函数
        /// <summary>
        /// Startup order matters: the form's Handle must exist for USB registration, Global.Client
        /// must exist before SoftInit reaches the server time query, and the control layout is
        /// recorded before any resize can happen.
        /// </summary>
        public MainForm1()
        {
            Log.WriteLog("启动软件");
            // Any exception in this sequence is logged, shown, and then the process is killed, so
            // the form is never shown half-initialised.
            try
            {
                //界面初始化
                InitializeComponent();

                //注册USB设备监控
                UsbNotification.RegisterUsbDeviceNotification(Handle);

                // Seeds the state comparison used by the first SizeChanged.
                _previousState = WindowState;

                //欢迎界面
                FrmInit frmInit = new FrmInit();
                frmInit.ShowInTaskbar = true;
                // The modal welcome dialog blocks here. A No result kills the process at once,
                // which skips FormClosing and its database cleanup.
                frmInit.ShowDialog(this);
                if (frmInit.DialogResult == DialogResult.No)
                {
                    Process.GetCurrentProcess().Kill();
                }
                frmInit.Dispose();

                // A non-modal startup window stays visible during the slow steps below. It is
                // closed only on the success path; on failure the process is killed anyway.
                FrmStartup startup = new FrmStartup();
                startup.ShowInTaskbar = true;
                startup.Show(this);

                // The SOAP client is created from the named endpoint configuration and shared
                // through Global; DeviceArrival uses it for the server time.
                Global.Client = new DrariLinServiceSoapClient("DrariLinServiceSoap");

                //自适应界面
                GetAllInitInfo(Controls[0]);

                //线程数据访问
                CheckForIllegalCrossThreadCalls = false;

                //安全认证初始化
                if (!SoftInit())
                {
                    // SoftInit returning false ends the program. Most of DeviceArrival's failure
                    // paths have already shown a tip by then.
                    Process.GetCurrentProcess().Kill();
                }

                // The check file's location is the "UpdateServer" config value followed by
                // "CheckFile". It is read as GB2312 text.
                string file = CommonTools.ReadConfig("UpdateServer") + CommonTools.ReadConfig("CheckFile");
                string sRet = Tools.GetTxtFile(file, "GB2312");
                // Index 2 must exist and parse as an integer. For example, "a*b*12" gives
                // messageNo "12". A shorter or non-numeric file throws, and the catch kills the
                // process.
                string[] split = sRet.Split(new char[1] { '*' });
                messageNo = split[2];
                latestMessageNo = Convert.ToInt32(messageNo);
                nCurNo = Convert.ToInt32(CommonTools.ReadConfig("MessageNo"));

                if (latestMessageNo > nCurNo)
                {
                    string url;

                    // Only the exact config value "EN" selects the English message file; any other
                    // value uses the default one.
                    if (CommonTools.ReadConfig("Lang") == "EN")
                    {
                        url = CommonTools.ReadConfig("UpdateServer") + "最新消息-英文版.txt";
                        message = Tools.GetTxtFile(url, "GB2312");
                    }
                    else
                    {
                        url = CommonTools.ReadConfig("UpdateServer") + "最新消息.txt";
                        message = Tools.GetTxtFile(url, "GB2312");
                    }
                }

                startup.Close();
            }
            catch (Exception ex)
            {
                Log.WriteLog("程序初始化失败 " + ex.Message);
                Dlg.ShowTips("程序初始化失败 " + ex.Message);
                Process.GetCurrentProcess().Kill();
            }
        }
        #endregion

        /// <summary>
        /// Replaces the designer's fixed captions with Lang lookups. The same block is repeated in
        /// btnOther_Click after a language change.
        /// </summary>
        private void MainForm1_Load(object sender, EventArgs e)
        {
            try
            {
                //初始化语言
                btnIC.Text = Lang.LangSwitch("btnIC");
                btnMcu.Text = Lang.LangSwitch("btnMcu");
                btnODO.Text = Lang.LangSwitch("btnODO");
                btnSRS.Text = Lang.LangSwitch("btnSRS");
                btnECU.Text = Lang.LangSwitch("btnECU");
                btnOther.Text = Lang.LangSwitch("btnOther");
                lblEndDate.Text = Lang.LangSwitch("lblEndDate");
                lblSoft.Text = Lang.LangSwitch("lblSoft");
                lblHard.Text = Lang.LangSwitch("lblHard");
                lblServiceQQ.Text = Lang.LangSwitch("lblServiceQQ");
                lblDevId.Text = Lang.LangSwitch("lblDevId");
                lblBootTips.Text = Lang.LangSwitch("lblBootTips");

                // Publishes this form's handle through Global; WndProc compares incoming messages
                // against the Global.MY_MSG_* values.
                Global.MainHandle = Handle;
                Text = Global.Title;

                Log.WriteLog("程序版本 " + Assembly.GetExecutingAssembly().GetName().Version.ToString());
                Log.WriteLog("软件版本 " + CommonTools.ReadConfig("Version"));
                // lblHardVer was already filled by IniStatus during the constructor's device read,
                // so this logs the device's hardware version.
                Log.WriteLog("硬件版本 " + lblHardVer.Text);
                Log.WriteLog("当前系统 " + Environment.OSVersion);

                // Uses the numbers compared in the constructor. The message dialog is modal, and
                // the main form finishes loading after it closes.
                if (latestMessageNo > nCurNo)
                {
                    FrmMessage frmMessage = new FrmMessage();
                    frmMessage.message = message;
                    frmMessage.messageNo = messageNo;
                    frmMessage.ShowInTaskbar =true;
                    frmMessage.ShowDialog(this);
                    frmMessage.Dispose();
                }
            }
            catch (Exception ex)
            {
                Dlg.ShowTips(ex.Message);
            }
        }

        #region 主要功能函数
        /// <summary>
        /// Sequential layout lets Marshal.PtrToStructure fill this from a device-change message.
        /// DefWndProc reads it from 8 bytes past LParam and uses only dbcc_name, which is
        /// marshalled inline as a string of up to 255 characters.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct DEV_BROADCAST_DEVICEINTERFACE
        {
            public int dbcc_size;
            public int dbcc_devicetype;
            public int dbcc_reserved;
            public Guid dbcc_classguid;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
            public string dbcc_name;
        }

        private struct DEV_BROADCAST_HDR
        {
            public uint dbch_size;
            public uint dbch_devicetype;
            public uint dbch_reserved;
        }

        private struct DEV_BROADCAST_VOLUME
        {
            public uint dbcv_size;
            public uint dbcv_devicetype;
            public uint dbcv_reserved;
            public uint dbcv_unitmask;
            public ushort dbcv_flags;
        }

        /// <summary>
        /// Runs after default processing and handles only WM_DEVICECHANGE; every other message
        /// passes through unchanged.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            base.DefWndProc(ref m);

            if (m.Msg == 0x0219)  // WM_DEVICECHANGE
            {
                string bus = "";
                string hardwareId = "";
                string guid = "";
                // The wParam event code selects the case. Event codes other than the two shown are
                // ignored.
                switch ((int)m.WParam)
                {
                    case 0x8004:  // USB设备拔出
                        {
                            DEV_BROADCAST_DEVICEINTERFACE removed = (DEV_BROADCAST_DEVICEINTERFACE)Marshal.PtrToStructure(m.LParam + 8, typeof(DEV_BROADCAST_DEVICEINTERFACE));
                            if (removed.dbcc_name != "")
                            {
                                // The interface name is split on '#' and needs at least four
                                // parts. Part 0 is the bus, part 1 the hardware id and part 3 the
                                // interface class GUID; for "a#b#c#d" these are a, b and d.
                                string[] split = removed.dbcc_name.Split('#');
                                if (split.Count() > 3)
                                {
                                    bus = split[0];
                                    hardwareId = split[1];
                                    guid = split[3];
                                    // Only a notification matching all three values counts as the
                                    // device. Any other USB device is ignored, and removal is
                                    // handled synchronously here.
                                    if (bus == "USB" && hardwareId == "VID_0403&PID_6001" && guid == "{219d0508-57a8-4ff5-97a1-bd86587c6c7e}")
                                    {
                                        Log.WriteLog("有设备拔出");
                                        //设备拔出
                                        DeviceRemove();
                                    }
                                }
                            }
                        }
                        break;
                    case 0x8000: // USB设备插上
                        {
                            DEV_BROADCAST_DEVICEINTERFACE arrived = (DEV_BROADCAST_DEVICEINTERFACE)Marshal.PtrToStructure(m.LParam + 8, typeof(DEV_BROADCAST_DEVICEINTERFACE));
                            if (arrived.dbcc_name != "")
                            {
                                string[] split = arrived.dbcc_name.Split('#');
                                if (split.Count() > 3)
                                {
                                    bus = split[0];
                                    hardwareId = split[1];
                                    guid = split[3];
                                    // Same three-way match as for removal, so only the expected
                                    // device triggers the full arrival sequence.
                                    if (bus == "USB" && hardwareId == "VID_0403&PID_6001" && guid == "{219d0508-57a8-4ff5-97a1-bd86587c6c7e}")
                                    {
                                        // Arrival writes to controls and shows dialogs, so it is
                                        // posted to this form's thread, as the start runs it. Its
                                        // retries (up to five, 1 s apart) hold the form meanwhile.
                                        BeginInvoke(new Action(Arrival));
                                    }
                                }
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Custom messages are checked before base processing, and each is then still passed to
        /// base.WndProc. PerformClick runs the same handler as a user click, including its
        /// Global.HexHandle guard.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == Global.MY_MSG_ModifyUI)
                IniStatus(false);

            if (m.Msg == Global.MY_MSG_OPEN_IC)
                btnIC.PerformClick();

            if (m.Msg == Global.MY_MSG_OPEN_MCU)
                btnMcu.PerformClick();

            if (m.Msg == Global.MY_MSG_OPEN_ODO)
                btnODO.PerformClick();

            if (m.Msg == Global.MY_MSG_OPEN_SRS)
                btnSRS.PerformClick();

            if (m.Msg == Global.MY_MSG_OPEN_ECU)
                btnECU.PerformClick();

            base.WndProc(ref m);
        }

        #region 获取控件宽高及字体大小
        /// <summary>
        /// 获取控件宽高及字体大小
        /// </summary>
        /// <param name="ctrlContainer"></param>
        protected void GetAllInitInfo(Control ctrlContainer)
        {
            // Only the form's direct child (plAll) sets the baseline size that later scale factors
            // divide by.
            if (ctrlContainer.Parent == this)
            {
                formWidth = Convert.ToDouble(ctrlContainer.Width);
                formHeight = Convert.ToDouble(ctrlContainer.Height);
            }

            foreach (Control ctrl in ctrlContainer.Controls)
            {
                if (ctrl.Name.Trim() != "")
                {
                    // Each control is stored as "centreX,centreY,width,height,fontSize". For
                    // example, btnIC at (82,10), size 115x55 and font 18 gives "139,37,115,55,18",
                    // because 115/2 and 55/2 use integer division.
                    string controlInfo = (ctrl.Left + ctrl.Width / 2) + "," + (ctrl.Top + ctrl.Height / 2) + "," + ctrl.Width + "," + ctrl.Height + "," + ctrl.Font.Size ;
                    // Dictionary.Add throws on a name that is already present, so this recording
                    // must run once per form; controls with blank names are not recorded.
                    ControlsInfo.Add(ctrl.Name, controlInfo);
                }

                // UserControl contents are not recorded and therefore keep their own layout when
                // the form is rescaled.
                if (!(ctrl is UserControl) && ctrl.Controls.Count > 0)
                    GetAllInitInfo(ctrl);
            }
        }
        #endregion
        #region 缩放改变大小
        private void ControlsChangeInit(Control ctrlContainer)
        {
            scaleX = Convert.ToDouble(ctrlContainer.Width) / formWidth;
            scaleY = Convert.ToDouble(ctrlContainer.Height) / formHeight;
        }

        /// <summary>
        /// Rescales every named control from its recorded centre and size. Children are handled
        /// before their parent is resized, and initInfo is fully overwritten for each control.
        /// </summary>
        private void ControlsChange(Control ctrlContainer)
        {
            double[] initInfo = new double[5];

            //遍历窗体中的控件，重新设置控件的值
            foreach (Control ctrl in ctrlContainer.Controls)
            {
                try
                {
                    if (ctrl.Name.Trim() != "")
                    {
                        if (!(ctrl is UserControl) && ctrl.Controls.Count > 0)
                            ControlsChange(ctrl);

                        // A control added after recording has no entry. The resulting
                        // KeyNotFoundException is caught below, and that control is left as it is.
                        string[] controlInfo = ControlsInfo[ctrl.Name].Split(',');

                        for (int i = 0; i < 5; i++)
                        {
                            initInfo[i] = Convert.ToDouble(controlInfo[i]);
                        }

                        // The centre is scaled and half the new size is subtracted. For btnIC at
                        // scale 1.5, width is 172.5 and left is 139*1.5-86.25=122.25, so 122.
                        // Convert.ToInt32 rounds halves to even, so 172.5 becomes 172.
                        double width = initInfo[2] * scaleX;
                        double height = initInfo[3] * scaleY;

                        ctrl.Left = Convert.ToInt32((initInfo[0] * scaleX) - width / 2);
                        ctrl.Top = Convert.ToInt32((initInfo[1] * scaleY) - height / 2);
                        ctrl.Width = Convert.ToInt32(width);
                        ctrl.Height = Convert.ToInt32(height);
                        // Font size uses the smaller factor so text does not outgrow either
                        // dimension, for example 18*min(1.5,1.2)=21.6. The new Font keeps only
                        // name and size, so bold style is lost; SizeChanged reapplies it.
                        ctrl.Font = new Font(ctrl.Font.Name, float.Parse((initInfo[4] * Math.Min(scaleX, scaleY)).ToString()));
                    }
                }
                catch
                {
                    // Any parse or layout error skips just this control, so the rest of the form
                    // still rescales.
                    continue;
                }
            }
        }
        #endregion

        /// <summary>
        /// Closes and detaches forms embedded by OpenFrm, which are child controls of plFill rather
        /// than top-level windows.
        /// </summary>
        private void CloseFrm()
        {
            Form frm;

            foreach (Control ctrl in plFill.Controls)
            {
                if (ctrl is Form)
                {
                    frm = (Form)ctrl;
                    
                    frm.Close();
                    
                    plFill.Controls.Remove(frm);
                }
            }
        }

        private void OpenFrm(Form frm)
        {
            // TopLevel must be false before Parent is set, because WinForms does not allow a
            // top-level form as a child control. Maximized with no border makes it fill plFill.
            frm.TopLevel = false;
            frm.WindowState = FormWindowState.Maximized;
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.Parent = plFill;
            frm.Show();
        }

        #endregion

        #region 功能函数
        /// <summary>
        /// 安全认证初始化
        /// </summary>
        /// <returns></returns>
        public bool SoftInit()
        {
            // Reads the whole encrypted file from the current directory. The (int) cast limits it
            // to sizes that fit in an int.
            string dbFile = Directory.GetCurrentDirectory() + "\\mfcdb.dll";
            using (FileStream reader = System.IO.File.OpenRead(dbFile))
            {
                BinaryReader br = new BinaryReader(reader);
                byte[] dbFileCipher = br.ReadBytes((int)reader.Length);
                byte[] data = null;

                //解密数据库文件
                if (Global.DevVer == 2)
                {
                    data = AesHelper.AesDecrypt(dbFileCipher, Global.DBkey);
                }
                else if (Global.DevVer == 3)
                {
                    data = AesHelper.AesDecrypt(dbFileCipher, Global.DBkey2);
                }

                dbFile = Environment.CurrentDirectory + "\\LC_DB\\data.mdb";

                // FileMode.Create overwrites any earlier copy. The decrypted database stays on
                // disk until FormClosing or the mode-switch failure path in DeviceArrival deletes
                // it.
                using (FileStream writer = new FileStream(dbFile, FileMode.Create))
                {
                    writer.Write(data, 0, data.Length);
                }
            }

            // Startup succeeds only if the device read, authorisation check and database open all
            // succeed.
            return DeviceArrival();
        }

        /// <summary>
        /// 读取设备信息初始化
        /// </summary>
        /// <returns></returns>
        public bool DeviceArrival()
        {
            // Makes up to five attempts, one second apart. A successful read breaks out with the
            // device still open; a failed read closes it before the pause. After five failures
            // retMsg holds the last attempt's code.
            bool bInit = false;
            RetMsg retMsg = RetMsg.Success;
            for (int i = 0; i < 5; i++)
            {
                if (!bInit)
                {
                    retMsg = Operation.DeviceOpen();
                    if (retMsg == RetMsg.Success)
                    {
                        try
                        {
                            // Fills Global.DevId, BootVer, HardVer and Status through out
                            // parameters. An exception is logged and counted as a failed attempt.
                            retMsg = Operation.ReadCOSInforPower(out Global.DevId, out Global.BootVer, out Global.HardVer, out Global.Status);
                            if (retMsg == RetMsg.Success)
                            {
                                bInit = true;
                                Log.WriteLog("读出到期时间：" + Global.EndDate);
                                break;
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.WriteLog("读设备信息时错误" + ex.Message);
                        }
                        Operation.DeviceClose();
                    }
                    Thread.Sleep(1000);
                }
            }

            // The last return code is translated through Lang for both the log and the tip, and
            // the status strip is repainted as disconnected.
            if (!bInit)
            {
                Global.LinkDevice = false;
                IniStatus(true);
                Log.WriteLog(Lang.LangSwitch(retMsg.ToString()));
                Dlg.ShowTips(Lang.LangSwitch("FailedLinkDevice_Tip") + "\r\n" + Lang.LangSwitch(retMsg.ToString()));
                return false;
            }

            //设备链接成功
            Global.LinkDevice = true;
            // A status byte of 0xB5 requires SwitchDeviceStatus before continuing. If that switch
            // fails, the device is closed, Tools.DeviceUpdate(true) is called and the decrypted
            // database is deleted.
            if (Global.Status == 0xB5)
            {
                //切换设备到产品态
                retMsg = Operation.SwitchDeviceStatus();
                if (retMsg != RetMsg.Success)
                {
                    Global.LinkDevice = false;
                    IniStatus(true);
                    Log.WriteLog(Lang.LangSwitch(retMsg.ToString()));
                    Dlg.ShowTips(Lang.LangSwitch("BoisSwitchFail_caption"));
                    Operation.DeviceClose();
                    Tools.DeviceUpdate(true);
                    File.Delete(Environment.CurrentDirectory + "\\LC_DB\\data.mdb");
                    return false;
                }
            }

            //完成读卡片信息
            retMsg = SpOpera.ReadEndDateCount(ref Global.OriginAuthInfo);
            if (retMsg != RetMsg.Success)
            {
                Operation.DeviceClose();
                Dlg.ShowTips(Lang.LangSwitch(((RetMsg)retMsg).ToString()));
                return false;
            }

            // The 16-byte allocation is replaced by the decryption result on the next statement.
            byte[] Data = new byte[16];

            //AES_128解密数据
            Data = AesHelper.AesDecrypt(Global.OriginAuthInfo, Global.key);

            // Byte 6 of the decrypted block must be 0xC5. Otherwise the device is rejected and
            // Global.DevId is overwritten with all F characters.
            if (Data[6] != 0xC5)
            {
                Global.DevId = "FFFFFFFFFFFFFFFF";
                Operation.DeviceClose();
                Dlg.ShowTips(Lang.LangSwitch("DATA_DeviceDoesNotMatch"));
                return false;
            }

            //取出到期时间
            Global.EndDate = Tools.ParseDate(Data);
            Global.Count = Data[2];

            IniStatus(false);

            //将设备ID写入配置文件
            CommonTools.WriteConfig("DevId", Global.DevId);

            // Pads to at least four hex digits and keeps the last four: HardVer 0x1A gives
            // "00001A", then "001A"; 0x12345 gives "2345".
            string hardware = "0000" + Convert.ToString(Global.HardVer, 16).ToUpper();
            hardware = hardware.Substring(hardware.Length - 4, 4);
            //将硬件版本写入配置文件
            CommonTools.WriteConfig("HardwareVersion", hardware);

            #region 设备状态检查
            // If DeviceCheck fails, the device is closed and startup fails without a tip from this
            // method.
            if (Flows.DeviceCheck() == false)
            {
                Global.LinkDevice = false;
                Operation.DeviceClose();
                return false;
            }

            Flows.ServiceCheck();

            #endregion

            #region 数据库读取
            // The device is closed before the database is opened; none of the remaining steps talk
            // to it.
            Operation.DeviceClose();

            try
            {
                if (!Database.OpenDataBase(Global.ConnStr))
                {
                    Dlg.ShowTips(Lang.LangSwitch("OpenDatabaseErr_Tip"));
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex.Message);
                Dlg.ShowTips(Lang.LangSwitch("OpenDatabaseErr_Tip") + "\r\n" + ex.Message);
                return false;
            }
            #endregion

            #region 服务状态检查
            // The expiry display runs only when Global.OpenAll is false and the device is linked.
            // Server time is preferred, and the local clock is used if the call throws.
            if (Global.OpenAll == false && Global.LinkDevice == true)
            {
                DateTime dt;

                try
                {
                    dt = Global.Client.GetDateTime(Global.DevId);
                    Log.WriteLog("获取系统时间:" + dt.ToString());
                }
                catch (Exception ex)
                {
                    Log.WriteLog("获取系统时间失败 " + ex.Message);
                    dt = DateTime.Now;
                }
            
                // Both sides are parsed with Convert.ToDateTime under the current culture. An end
                // date less than one month ahead shows the early warning; a past end date shows
                // the count warning; an end date equal to the reference time shows neither.
                if (Convert.ToDateTime(Global.EndDate) < dt.AddMonths(1) && Convert.ToDateTime(Global.EndDate) > dt)
                {
                    lblTips.Text = Lang.LangSwitch("PreWarning_TIP");
                    lblTips.Visible = true;
                }
                else if (Convert.ToDateTime(Global.EndDate) < dt)
                {
                    int Count = 0;

                    try
                    {
                        // Adds GetExpireCount over the enabled rows of five tables. The total
                        // replaces "%s" in the warning text, and a query error fails the whole
                        // arrival.
                        string sql = "SELECT 版本 FROM ODO WHERE 是否启用 = '是'";
                        Count += DataOperation.GetExpireCount(Convert.ToDateTime(Global.EndDate), sql);
                        sql = "SELECT 版本 FROM SRS WHERE 是否启用 = '是'";
                        Count += DataOperation.GetExpireCount(Convert.ToDateTime(Global.EndDate), sql);
                        sql = "SELECT 版本 FROM ECU WHERE 是否启用 = '是'";
                        Count += DataOperation.GetExpireCount(Convert.ToDateTime(Global.EndDate), sql);
                        sql = "SELECT 版本 FROM MCU WHERE 是否启用 = '是'";
                        Count += DataOperation.GetExpireCount(Convert.ToDateTime(Global.EndDate), sql);
                        sql = "SELECT 版本 FROM IC WHERE 是否启用 = '是'";
                        Count += DataOperation.GetExpireCount(Convert.ToDateTime(Global.EndDate), sql);
                    }
                    catch (Exception ex)
                    {
                        Log.WriteLog(ex.Message);
                        Dlg.ShowTips(ex.Message);
                        return false;
                    }
                    lblTips.Text = Lang.LangSwitch("Warning_TIP").Replace("%s", Count.ToString());
                    lblTips.Visible = true;
                }
            }
            #endregion

            IniStatus(false);

            return true;
        }
        /// <summary>
        /// Marks the device as gone and repaints the strip. DevId and EndDate are not cleared here,
        /// so IniStatus still shows the last end date.
        /// </summary>
        public void DeviceRemove()
        {
            Global.OriginAuthInfo = new byte[16];
            Global.LinkDevice = false;
            lblTips.Visible = false;

            IniStatus(true);
        }

        /// <summary>
        /// Repaints the bottom strip from Global fields. The device id box shows a "no device" tip
        /// whenever Global.LinkDevice is false.
        /// </summary>
        private void IniStatus(bool remove)
        {
            if (!Global.LinkDevice)
            {
                tbDevId.Text = Lang.LangSwitch("NoDevice_Tip");
            }
            else
            {
                tbDevId.Text = Global.DevId;
            }

            lblServiceDate.Text = Global.EndDate;

            //硬件版本
            lblHardVer.Text = "0000" + Convert.ToString(Global.HardVer, 16).ToUpper();
            // Same four-digit hex formatting as DeviceArrival uses for the config entry.
            lblHardVer.Text = lblHardVer.Text.Substring(lblHardVer.Text.Length - 4, 4);
            lblBOOT.Text = Global.BootVer;
            lblSoftVer.Text = CommonTools.ReadConfig("Version");
        }

        #endregion

        #region 消息处理函数
        /// <summary>
        /// Runs on the form's thread via BeginInvoke. It shows a connecting tip, then runs the full
        /// arrival sequence, and any failure returns the UI to the removed state.
        /// </summary>
        private void Arrival()
        {
            Log.WriteLog("有设备接入");
            tbDevId.Text = Lang.LangSwitch("ConnectingDevice_TIP");

            if (!DeviceArrival())
            {
                DeviceRemove();
            }
        }
        #endregion

        #region 界面按钮函数
        private void btnIC_Click(object sender, EventArgs e)
        {
            // While Global.HexHandle is set, all function buttons do nothing, including clicks
            // triggered through WndProc.
            if (Global.HexHandle) return;
            
            try
            {
                // Global.FlowStyle is set before the picker is created. ODO, SRS and ECU all use
                // FrmFourColumn and differ only in this value.
                Global.FlowStyle = FlowStyle.PPX;
                FrmThreeColumn frmThreeCells = new FrmThreeColumn();
                frmThreeCells.ShowInTaskbar = false;
                frmThreeCells.ShowDialog();
                if (frmThreeCells.DialogResult == DialogResult.OK)
                {
                    // The new hex form is stored in Global.FrmHex. Any previously embedded form is
                    // closed before it is placed in plFill.
                    Global.FrmHex = new FrmHexBox();
                    CloseFrm();
                    OpenFrm(Global.FrmHex);
                }
                frmThreeCells.Dispose();
            }
            catch (Exception ex)
            {
                Dlg.ShowTips(ex.Message);
            }
        }

        private void btnMcu_Click(object sender, EventArgs e)
        {
            if (Global.HexHandle) return;
            
            try
            {
                Global.FlowStyle = FlowStyle.PP;
                FrmMcuList frmMcuList = new FrmMcuList();
                frmMcuList.ShowInTaskbar = false;
                frmMcuList.ShowDialog();
                if (frmMcuList.DialogResult == DialogResult.OK)
                {
                    Global.FrmHex = new FrmHexBox();
                    CloseFrm();
                    OpenFrm(Global.FrmHex);
                }
                frmMcuList.Dispose();
            }
            catch (Exception ex)
            {
                Dlg.ShowTips(ex.Message);
            }
        }

        private void btnODO_Click(object sender, EventArgs e)
        {
            if (Global.HexHandle) return;
            
            try
            {
                Global.FlowStyle = FlowStyle.FICA;
                FrmFourColumn frmFourCells = new FrmFourColumn();
                frmFourCells.ShowInTaskbar = false;
                frmFourCells.ShowDialog();
                if (frmFourCells.DialogResult == DialogResult.OK)
                {
                    Global.FrmHex = new FrmHexBox();
                    CloseFrm();
                    OpenFrm(Global.FrmHex);
                }
                frmFourCells.Dispose();
            }
            catch (Exception ex)
            {
                Dlg.ShowTips(ex.Message);
            }
        }

        private void btnSRS_Click(object sender, EventArgs e)
        {
            if (Global.HexHandle) return;
            
            try
            {
                Global.FlowStyle = FlowStyle.DD;
                FrmFourColumn frmFourCells = new FrmFourColumn();
                frmFourCells.ShowInTaskbar = false;
                frmFourCells.ShowDialog();
                if (frmFourCells.DialogResult == DialogResult.OK)
                {
                    Global.FrmHex = new FrmHexBox();
                    CloseFrm();
                    OpenFrm(Global.FrmHex);
                }
                frmFourCells.Dispose();
            }
            catch (Exception ex)
            {
                Dlg.ShowTips(ex.Message);
            }
        }

        private void btnECU_Click(object sender, EventArgs e)
        {
            if (Global.HexHandle) return;
            
            try
            {
                Global.FlowStyle = FlowStyle.TD;
                FrmFourColumn frmFourCells = new FrmFourColumn();
                frmFourCells.ShowInTaskbar = false;
                frmFourCells.ShowDialog();
                if (frmFourCells.DialogResult == DialogResult.OK)
                {
                    Global.FrmHex = new FrmHexBox();
                    CloseFrm();
                    OpenFrm(Global.FrmHex);
                }
                frmFourCells.Dispose();
            }
            catch (Exception ex)
            {
                Dlg.ShowTips(ex.Message);
            }
        }

         private void btnOther_Click(object sender, EventArgs e)
        {
            // Unlike the other buttons, this handler has no try/catch. An OK result reloads every
            // caption, because the dialog may have changed the language Lang returns.
            if (Global.HexHandle) return;

            FrmOther frmOther = new FrmOther();
            frmOther.ShowInTaskbar = false;
            if (frmOther.ShowDialog() == DialogResult.OK)
            {
                //初始化语言
                btnIC.Text = Lang.LangSwitch("btnIC");
                btnMcu.Text = Lang.LangSwitch("btnMcu");
                btnODO.Text = Lang.LangSwitch("btnODO");
                btnSRS.Text = Lang.LangSwitch("btnSRS");
                btnECU.Text = Lang.LangSwitch("btnECU");
                btnOther.Text = Lang.LangSwitch("btnOther");
                lblEndDate.Text = Lang.LangSwitch("lblEndDate");
                lblSoft.Text = Lang.LangSwitch("lblSoft");
                lblHard.Text = Lang.LangSwitch("lblHard");
                lblServiceQQ.Text = Lang.LangSwitch("lblServiceQQ");
                lblDevId.Text = Lang.LangSwitch("lblDevId");
                lblBootTips.Text = Lang.LangSwitch("lblBootTips");
            }
            frmOther.Dispose();
        }

        private void lblHomepage_Click(object sender, EventArgs e)
        {
            // Passes the label text to explorer.exe, which opens it with the system's default
            // handler.
            Process.Start("explorer.exe", lblHomepage.Text);
        }

        private void lblHomepage_MouseMove(object sender, MouseEventArgs e)
        {
            // A new underlined Font is created on every mouse move over the label, and MouseLeave
            // switches back to a regular one.
            lblHomepage.Font = new Font(lblHomepage.Font, FontStyle.Underline);
        }

        private void lblHomepage_MouseLeave(object sender, EventArgs e)
        {
            lblHomepage.Font = new Font(lblHomepage.Font, FontStyle.Regular);
        }

        #endregion

        private void MainForm1_SizeChanged(object sender, EventArgs e)
        {
            // While Global.HexHandle is set, a resize only hides and reshows the form. It returns
            // without rescaling and without updating _previousState.
            if (Global.HexHandle)
            {
                Hide();
                Show();
                return;
            }
            else{

                // Rescaling is skipped when minimizing and on the restore that follows. The
                // embedded form is closed first because it is not in ControlsInfo, and it is
                // rebuilt afterwards if Global.HexOpen is set.
                if (WindowState != FormWindowState.Minimized && _previousState != FormWindowState.Minimized)
                {
                    CloseFrm();

                    //遍历
                    if (ControlsInfo.Count > 0)
                    {
                        ControlsChangeInit(Controls[0]);
                        ControlsChange(Controls[0]);
                    }

                    // Bold is reapplied because ControlsChange creates each control's new Font
                    // without style.
                    this.lblEndDate.Font = new System.Drawing.Font(this.lblEndDate.Font, FontStyle.Bold);
                    this.lblSoft.Font = new System.Drawing.Font(this.lblSoft.Font, FontStyle.Bold);
                    this.lblHard.Font = new System.Drawing.Font(this.lblHard.Font, FontStyle.Bold);
                    this.lblServiceQQ.Font = new System.Drawing.Font(this.lblServiceQQ.Font, FontStyle.Bold);
                    this.lblDevId.Font = new System.Drawing.Font(this.lblDevId.Font, FontStyle.Bold);
                    this.lblBootTips.Font = new System.Drawing.Font(this.lblBootTips.Font, FontStyle.Bold);

                    if (Global.HexOpen)
                    {
                        // The embedded hex form is recreated with the true argument rather than
                        // reused, and then placed back in plFill.
                        Global.FrmHex = new FrmHexBox(true);
                        OpenFrm(Global.FrmHex);
                    }
                }

                _previousState = this.WindowState;
            }
        }

        private void MainForm1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A No answer cancels the close and leaves everything running.
            if (Dlg.YesOrNoTips(Lang.LangSwitch("IfClose_TIP")) == DialogResult.No)//"关闭软件" "您确认关闭此软件？"
            {
                e.Cancel = true;
            }
            else
            {
                Log.WriteLog("关闭软件");
                // Closes the database before deleting the decrypted file. Errors are swallowed so
                // that shutdown always continues.
                try
                {
                    Database.CloseDataBase();

                    if (File.Exists(Environment.CurrentDirectory + "\\LC_DB\\data.mdb"))
                    {
                        File.Delete(Environment.CurrentDirectory + "\\LC_DB\\data.mdb");
                    }
                }
                catch (Exception)
                {
                }

                UsbNotification.UnregisterUsbDeviceNotification();
                // Environment.Exit ends the process directly after USB notifications are
                // unregistered.
                Environment.Exit(0);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Linked to the designer's hidden test button, which is not visible by default. It
            // opens FrmRegister modally and disposes it afterwards.
            FrmRegister frmRegister = new FrmRegister();
            frmRegister.ShowDialog();
            frmRegister.Dispose();
        }
    }
}
