/*
 * Main window of the tool. The constructor may hand off to an updater and exit; otherwise it
 * refreshes background images from the web service, records the layout, decrypts the database file
 * and connects the device through SoftInit and DeviceArrival. DefWndProc watches USB plug events
 * for one device and routes them to Arrival or DeviceRemove. Both of those update shared state in
 * Global (LinkDevice, DevId, EndDate, HardVer, BootVer), which IniStatus copies onto the labels.
 * The category buttons set Global.FlowStyle and open modal forms. A timer and ten indicator panels
 * rotate the background images. Closing deletes the decrypted database and ends the process.
 */
using CommTools;
using DrariLin.Interaction;
using DrariLin.Service;
using DrariLin.WorkFlows;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using DialogResult = System.Windows.Forms.DialogResult;

namespace DrariLin
{
    public partial class MainForm : Form
    {
        double formWidth; //窗体原始宽度
        double formHeight; //窗体原始高度
        double scaleX;//水平缩放比例
        double scaleY;//垂直缩放比例
        /// <summary>
        /// Candidate serial ports filled by GetComInfo: either the single configured port or every
        /// port found on the machine.
        /// </summary>
        private List<String> PortList;
        /// <summary>
        /// Number of background images in rotation, capped at 10 so that it never exceeds the
        /// indicator panels pnBG0 to pnBG9.
        /// </summary>
        private int count;

        /// <summary>
        /// Managed layout of the Win32 device-interface broadcast, read by DefWndProc on plug and
        /// unplug. The name is marshalled as an inline string of up to 255 characters and later
        /// split on '#'.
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

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct DEV_BROADCAST_HDR
        {
            public uint dbch_size;
            public uint dbch_devicetype;
            public uint dbch_reserved;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct DEV_BROADCAST_VOLUME
        {
            public uint dbcv_size;
            public uint dbcv_devicetype;
            public uint dbcv_reserved;
            public uint dbcv_unitmask;
            public ushort dbcv_flags;
        }

        public MainForm()
        {
            this.ControlsInfo = new Dictionary<string, string>();
            Log.WriteLog("启动软件");
            // Any exception during start-up is logged, shown to the user, and then the process is
            // killed, so the form never opens half-initialised.
            try
            {
                /*升级判断*/
                if (Directory.Exists("flag"))
                {
                    Directory.Delete("flag");

                    var lang = CommonTools.ReadConfig("Lang");
                    if (lang == "CN")
                    {
                        lang = "cn";
                    }
                    if (lang == "EN")
                    {
                        lang = "en";
                    }

                    System.Diagnostics.Process.Start("UpdateSoft.exe", " " + lang + " 00.00.00 0000");
                    System.Diagnostics.Process.GetCurrentProcess().Kill();

                }
                
                InitializeComponent();
                // Reading Handle forces the window to be created, so the USB notification
                // registration has a window to post WM_DEVICECHANGE to.
                UsbNotification.RegisterUsbDeviceNotification(this.Handle);
                // FrmInit is shown while the slow start-up steps run and is closed only after
                // SoftInit succeeds.
                FrmInit frm = new FrmInit();
                frm.ShowInTaskbar = true;
                frm.Show(this);

                #region 从服务器加载图片
                Global.Client = new DrariLinServiceSoapClient("DrariLinServiceSoap");
                try
                {
                    string ver = CommonTools.ReadConfig("ver");
                    String[] FileNames = null;
                    object[] bytes = null;
                    // The current image version is sent by reference and may come back changed.
                    // The new images replace the old ones only when rc is "1" and at least one
                    // file is returned, so a service with no update leaves the local images and
                    // the stored version untouched.
                    var rc = Global.Client.LoadFiles(0, ref ver, out FileNames, out bytes);
                    if (rc == "1" && FileNames.Count() > 0)
                    {
                        //删除原目录中文件
                        List<String> SourceFiles = new List<string>();
                        SourceFiles = Tools.GetFileList(@"image\DrariLin\", ref SourceFiles);
                        // Only .bmp files are deleted, which matches the filter MainForm_Load uses
                        // when it loads the rotation images.
                        if (SourceFiles.Count > 0)
                        {
                            foreach (var item in SourceFiles)
                            {
                                if (Path.GetExtension(item).ToLower() == ".bmp")
                                {
                                    File.Delete(item);
                                }
                            }
                        }
                        CommonTools.WriteConfig("ver", ver);
                        string imageDir = Path.GetFullPath(@"image/DrariLin/");
                        for (int i = 0; i < FileNames.Count(); i++)
                        {
                            // Each returned name is resolved against the image folder and written
                            // only if the full path still lies inside it. For example, a name like
                            // "..\x.bmp" resolves outside the folder and is logged and skipped.
                            string target = Path.GetFullPath(Path.Combine(imageDir, FileNames[i]));
                            if (!target.StartsWith(imageDir, StringComparison.OrdinalIgnoreCase))
                            {
                                Log.WriteLog("文件名无效 " + FileNames[i]);
                                continue;
                            }
                            File.WriteAllBytes(target, (byte[])bytes[i]);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failed download is only logged, and start-up continues with whatever
                    // images are already on disk.
                    Log.WriteLog(ex.Message);
                }
                // This must run exactly once, after InitializeComponent: Dictionary.Add throws on
                // a repeated control name, and ControlsChange looks up every named control
                // recorded here.
                GetAllInitInfo(this.Controls[0]);  //记录窗体和其控件的初始位置和大小 
                #endregion


                Control.CheckForIllegalCrossThreadCalls = false;

                // SoftInit returns the result of DeviceArrival, so a device that cannot be linked
                // at start-up ends the process.
                if (!SoftInit())
                {
                    Process.GetCurrentProcess().Kill();
                }

                frm.Close();
            }
            catch (Exception e)
            {
                Log.WriteLog("程序初始化失败 " + e.Message);
                Dlg.ShowTips("程序初始化失败 " + e.Message);
                Process.GetCurrentProcess().Kill();
            }
        }
        /// <summary>
        /// Keyed by control name. Each value is "centreX,centreY,width,height,fontSize" as recorded
        /// at start-up, the baseline for every later rescale.
        /// </summary>
        private Dictionary<string, string> ControlsInfo;


        /// <summary>
        /// 获取可写入端口
        /// </summary>
        private void GetComInfo()
        {
            PortList = new List<string>();
            string sNum = CommonTools.ReadConfig("ComNum");

            // A non-empty ComNum setting pins the port list to that one entry. Otherwise
            // Tools.GetSerialPort is tried, and SerialPort.GetPortNames is used only when it
            // returns null.
            if (sNum != "")
            {
                PortList.Add(sNum);
            }
            else
            {
                PortList = Tools.GetSerialPort();
                if (PortList == null)
                {
                    PortList = System.IO.Ports.SerialPort.GetPortNames().ToList();
                }
            }
        }


        #region 窗体及其控件自适应分辨率

        /// <summary>
        /// Walks the control tree depth first and records each named control's centre, size and
        /// font size. Children of UserControl instances are not entered, so they keep their own
        /// layout.
        /// </summary>
        protected void GetAllInitInfo(Control ctrlContainer)
        {
            //记录窗体初始宽高
            if (ctrlContainer.Parent == this)
            {
                this.formWidth = Convert.ToDouble(ctrlContainer.Width);   //窗体宽度
                this.formHeight = Convert.ToDouble(ctrlContainer.Height);   //窗体高度
            }

            foreach (Control ctrl in ctrlContainer.Controls)
            {
                if (ctrl.Name.Trim() != "")
                {
                    // Centres use integer halving. For example, btnIC at Left 80 and Width 115
                    // gives 80 + 57 = 137, and Top 12 with Height 55 gives 39, so it is stored as
                    // "137,39,115,55,18".
                    this.ControlsInfo.Add(ctrl.Name, ctrl.Left + ctrl.Width / 2 + "," + (ctrl.Top + ctrl.Height / 2) + "," + ctrl.Width + "," + ctrl.Height + "," + ctrl.Font.Size);
                }

                if (ctrl is UserControl || ctrl.Controls.Count <= 0) continue;
                GetAllInitInfo(ctrl);
            }
        }


        /// <summary>
        /// 变化前的缩放比例
        /// </summary>
        /// <param name="ctrlContainer"></param>
        private void ControlsChangeInit(Control ctrlContainer)
        {
            // Scale factors compare the container's current size with the recorded baseline. For
            // example, growing panel1 from 1008 wide to 1512 gives scaleX 1.5.
            scaleX = (Convert.ToDouble(ctrlContainer.Width)) / (this.formWidth);
            scaleY = Convert.ToDouble(ctrlContainer.Height) / this.formHeight;
        }

        private void ControlsChange(Control ctrlContainer)
        {
            //根据窗体缩放的比例确定控件的值
            foreach (Control ctrl in ctrlContainer.Controls)
            {
                if (ctrl.Name.Trim() != "")  //排除掉窗体和一些预定义控件
                {
                    var ctrlInfoArray = new double[5];
                    // Children are rescaled before their parent, using the same UserControl
                    // exclusion as GetAllInitInfo so that every visited control has an entry.
                    if (!(ctrl is UserControl) && ctrl.Controls.Count > 0)
                    {
                        this.ControlsChange(ctrl);  //先把控件::子控件递归处理了
                    }

                    string[] ctrlInfoString = this.ControlsInfo[ctrl.Name].Split(',');
                    for (int i = 0; i < 5; i++)
                    {
                        ctrlInfoArray[i] = Convert.ToDouble(ctrlInfoString[i]);
                    }
                    // Position is rebuilt from the scaled centre, not the old corner. With scale
                    // 1.5, btnIC gets width 172.5 and Left = 137*1.5 - 86.25, which rounds to 119.
                    var newWidth = ctrlInfoArray[2] * this.scaleX;
                    var newHeight = ctrlInfoArray[3] * this.scaleY;
                    ctrl.Left = Convert.ToInt32((ctrlInfoArray[0] * this.scaleX) - newWidth / 2);
                    ctrl.Top = Convert.ToInt32((ctrlInfoArray[1] * this.scaleY) - newHeight / 2);
                    ctrl.Width = Convert.ToInt32(newWidth);
                    ctrl.Height = Convert.ToInt32(newHeight);
                    // Font size scales by the smaller of the two factors so text still fits when
                    // the aspect ratio changes; 18 at scales 1.5 and 1.2 becomes 21.6. The new
                    // Font carries only name and size, so any style such as bold is lost here.
                    ctrl.Font = new System.Drawing.Font(ctrl.Font.Name, float.Parse((ctrlInfoArray[4] * (scaleX < scaleY ? scaleX : scaleY)).ToString()));

                }
            }
        }

        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            // Minimised or hidden windows are skipped, and this early return also stops re-entry
            // while the form is hidden during the rescale below.
            if (WindowState == FormWindowState.Minimized || !Visible)
            { return; }
            else
            {
                // The form is hidden while every control is moved and resized, and shown again
                // after the fonts are restored.
                Hide();
                if (this.ControlsInfo.Count > 0)
                {
                    this.ControlsChangeInit(this.Controls[0]);
                    this.ControlsChange(this.Controls[0]);
                }

                // Bold is reapplied to the caption labels because ControlsChange replaced their
                // fonts with regular ones.
                lblEndDate.Font = new Font(lblEndDate.Font, FontStyle.Bold);
                lblSoft.Font = new Font(lblSoft.Font, FontStyle.Bold);
                lblHard.Font = new Font(lblHard.Font, FontStyle.Bold);
                lblServiceQQ.Font = new Font(lblServiceQQ.Font, FontStyle.Bold);
                lblDevId.Font = new Font(lblDevId.Font, FontStyle.Bold);
                lblBootTips.Font = new Font(lblBootTips.Font, FontStyle.Bold);
                Show();
            }

        }
        #endregion

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Button and caption texts are looked up by control name through Lang.LangSwitch;
            // btnOther_Click and lblLang_Click repeat the same list.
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

            Global.MainHandle = this.Handle;
            this.Text = Global.Title;
            DirectoryInfo dirInfo = new DirectoryInfo(@"image\DrariLin\");
            foreach (FileInfo item in dirInfo.GetFiles())
            {
                // The last four characters of the name are compared case-insensitively, so only
                // .bmp files join Global.ImgList, in the order GetFiles returns them.
                if (item.Name.Substring(item.Name.Length - 4, 4).ToLower() == ".bmp")
                {
                    Global.ImgList.Add(Image.FromFile(item.FullName));
                }
            }
            if (Global.ImgList.Count > 0)
            {
                panel1.BackgroundImage = Global.ImgList[0];
            }
            // The rotation is capped at 10 because there are ten indicator panels and timer1_Tick
            // reads the index as a single digit from the panel name.
            count = Global.ImgList.Count > 10 ? 10 : Global.ImgList.Count;
            // With one image or none, the indicators stay hidden and the timer is never started,
            // so the background stays fixed.
            if (count > 1)
            {
                for (int i = 0; i < count; i++)
                {
                    Control[] ctl = this.Controls.Find("pnBG" + i, true);
                    ctl[0].Visible = true;
                }
                Control[] ctl1 = this.Controls.Find("pnBG0", true);
                ctl1[0].Visible = true;
                // Green marks the indicator whose image is on screen; timer1_Tick finds the
                // current image by looking for this colour.
                ctl1[0].BackColor = Color.Green;
                // The design-time one-second interval is replaced with ten seconds between images.
                timer1.Interval = 10000;
                timer1.Start();
            }

            #region 显示版本信息

            Log.WriteLog("程序版本 " + Assembly.GetExecutingAssembly().GetName().Version.ToString());
            Log.WriteLog("软件版本 " + CommonTools.ReadConfig("Version"));
            // lblHardVer already holds the padded hex version at this point, because DeviceArrival
            // ran IniStatus during the constructor.
            Log.WriteLog("硬件版本 " + lblHardVer.Text);
            Log.WriteLog("当前系统 " + Environment.OSVersion);
            #endregion

        }

        //监听方法  
        protected override void DefWndProc(ref Message m)
        {
            base.DefWndProc(ref m);
            if (m.Msg == 0x0219)// 设备改变 WM_DEVICECHANGE = 0x0219; 
            {
                string bus = "";
                string hardwareId = "";
                string guid = "";

                switch (m.WParam.ToInt32())
                {
                    case 0x8004:  //拔出  DBT_DEVICEREMOVECOMPLETE = 0x8004    
                        // The device path in dbcc_name splits on '#' into at least four parts.
                        // Part 0 is the bus, part 1 the hardware id and part 3 the interface class
                        // GUID. All three must match the fixed values before removal is acted on.
                        DEV_BROADCAST_DEVICEINTERFACE removed = (DEV_BROADCAST_DEVICEINTERFACE)Marshal.PtrToStructure(m.LParam + 8, typeof(DEV_BROADCAST_DEVICEINTERFACE));
                        if (removed.dbcc_name != "")
                        {
                            string[] strDevName = removed.dbcc_name.Split('#');

                            if (strDevName.Count() > 3)
                            {
                                bus = strDevName[0];
                                hardwareId = strDevName[1];
                                guid = strDevName[3];

                                if (bus == "USB" && hardwareId == "VID_0403&PID_6001" && guid == "{219d0508-57a8-4ff5-97a1-bd86587c6c7e}")
                                {
                                    Log.WriteLog("有设备拔出");
                                    // Removal is handled inline because DeviceRemove only resets
                                    // state and labels.
                                    DeviceRemove();
                                }
                            }
                        }
                        break;
                    case 0x8000:
                        DEV_BROADCAST_DEVICEINTERFACE arrived = (DEV_BROADCAST_DEVICEINTERFACE)Marshal.PtrToStructure(m.LParam + 8, typeof(DEV_BROADCAST_DEVICEINTERFACE));//DBT_DEVICEARRIVAL = 0x8000		
                        if (arrived.dbcc_name != "")  //该设备为USB串口
                        {
                            string[] strDevName = arrived.dbcc_name.Split('#');
                            if (strDevName.Count() > 3)
                            {
                                bus = strDevName[0];
                                hardwareId = strDevName[1];
                                guid = strDevName[3];
                                if (bus == "USB" && hardwareId == "VID_0403&PID_6001" && guid == "{219d0508-57a8-4ff5-97a1-bd86587c6c7e}")
                                {
                                    // Arrival is queued with BeginInvoke so the message returns at
                                    // once. DeviceArrival can block for up to about ten seconds of
                                    // retries.
                                    BeginInvoke(new Action(Arrival));
                                }
                            }
                        }
                        break;
                }
            }
        }

        //启动线程
        private void Arrival()
        {
            Log.WriteLog("有设备接入");
            tbDevId.Text = Lang.LangSwitch("ConnectingDevice_TIP");

            // Any failure in DeviceArrival falls back to the removed state so the labels show no
            // device.
            if (!DeviceArrival())
            {
                DeviceRemove();
            }

        }

        protected override void WndProc(ref Message m)
        {
            // Global.MY_MSG_ModifyUI is a custom message that refreshes the device labels from
            // Global before normal processing continues.
            if (m.Msg == Global.MY_MSG_ModifyUI) //消息  
            {
                IniStatus(false);
            }
            base.WndProc(ref m);
        }
        private void button1_Click(object sender, EventArgs e)
        {
        }

        //窗体关闭
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Log.WriteLog("关闭软件");
        }

        /// <summary>
        /// Connects and validates the device in stages, and on success leaves Global holding the
        /// device id, versions, end date and count. Each failure path shows a message, closes the
        /// device where it was opened and returns false. Both SoftInit and Arrival depend on that
        /// return value.
        /// </summary>
        public bool DeviceArrival()
        {
            Boolean connect = false;
            RetMsg result = RetMsg.FUN_ERROR;
            // Up to ten attempts, one second apart. On success the loop breaks before the sleep,
            // and the device stays open for the steps below.
            for (int j = 0; j < 10; j++)
            {
                if (!connect)
                {

                    result = Operation.DeviceOpen();//打开设备
                    if (result == RetMsg.EOK)
                    {
                        try
                        {
                            result = Operation.ReadCOSInforPower(out Global.DevId, out Global.BootVer, out Global.HardVer, out Global.Status);
                            if (result == RetMsg.EOK)
                            {
                                connect = true;
                                Log.WriteLog("读出到期时间：" + Global.EndDate);
                                break;
                            }
                            // EEXSIT sets j to 10, so the loop ends after this pass without
                            // further retries.
                            if (result == RetMsg.EEXSIT)
                            {
                                j = 10;
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.WriteLog("读设备信息时错误" + ex.Message);
                        }
                        // A read that failed or threw closes the device before the next attempt
                        // reopens it.
                        Operation.DeviceClose();
                    }
                    Thread.Sleep(1000);
                }
            }

            if (!connect)
            {
                Global.LinkDevice = false;

                IniStatus(true);
                Log.WriteLog(Lang.LangSwitch(result.ToString()));
                Dlg.ShowTips(Lang.LangSwitch("FailedLinkDevice_Tip") + "\r\n" + Lang.LangSwitch(result.ToString()));
                return false;
            }
            Global.LinkDevice = true;
            // A device reporting status 0xB4 must be switched first. If the switch fails, USB
            // notifications are unregistered and Tools.DeviceUpdate(true) is started.
            if (Global.Status == 0xB4)
            {
                result = Operation.SwitchDeviceStatus();
                if (result != RetMsg.EOK)
                {
                    UsbNotification.UnregisterUsbDeviceNotification();
                    Global.LinkDevice = false;
                    IniStatus(true);
                    Log.WriteLog(Lang.LangSwitch(result.ToString()));
                    Dlg.ShowTips(Lang.LangSwitch("BoisSwitchFail_caption"));
                    Operation.DeviceClose();  //关闭设备
                    Tools.DeviceUpdate(true);//更新设备程序
                    return false;
                }
            }
            result = SpOpera.ReadEndDateCount(ref Global.OriginAuthInfo);
            if (result != RetMsg.EOK)
            {
                Operation.DeviceClose();
                Dlg.ShowTips(Lang.LangSwitch(result.ToString()));
                return false;
            }
            // OriginAuthInfo is decrypted with Global.key. Byte 6 must equal 0xC5; otherwise the
            // device id is replaced by all F characters and the device is rejected.
            byte[] Data = AesHelper.AesDecrypt(Global.OriginAuthInfo, Global.key);
            if (Data[6] != 0xC5)
            {
                Global.DevId = "FFFFFFFFFFFFFFFF";
                Operation.DeviceClose();
                Dlg.ShowTips(Lang.LangSwitch("DATA_DeviceDoesNotMatch"));
                return false;
            }
            // The end date comes from the decrypted block through Tools.ParseDate, and
            // Global.Count is taken from byte 2.
            Global.EndDate = Tools.ParseDate(Data);
            Global.Count = Data[2];
            IniStatus(false);
            CommonTools.WriteConfig("DevId", Global.DevId);
            // The hardware version is padded in hex and the last four digits kept. For example,
            // 0x1A3 gives "00001A3" and then "01A3", while 0x12345 would keep only "2345".
            String HardVer = "0000" + Convert.ToString(Global.HardVer, 16).ToUpper();
            HardVer = HardVer.Substring(HardVer.Length - 4, 4);
            CommonTools.WriteConfig("HardwareVersion", HardVer);

            #region 设备信任check
            // A failed trust check marks the device unlinked and closes it; the service check
            // result is not tested.
            if (!Flows.DeviceCheck())
            {
                Global.LinkDevice = false;
                Operation.DeviceClose();
                return false;
            }
            #endregion

            #region 设备服务check
            Flows.ServiceCheck();
            #endregion
            // Device access ends here; the steps below use only the database and the web service.
            Operation.DeviceClose();  //关闭设备
            #region 设备信息加载
            try
            {
                if (!Database.OpenDataBase(Global.ConnStr)) //打开数据库
                {
                    Dlg.ShowTips(Lang.LangSwitch("OpenDatabaseErr_Tip"));
                    return false;
                }
            }
            catch (Exception e)
            {
                Log.WriteLog(e.Message);
                Dlg.ShowTips(Lang.LangSwitch("OpenDatabaseErr_Tip") + "\r\n" + e.Message);
                return false;
            }
            #endregion

            if (!Global.OpenAll && Global.LinkDevice)
            {
                #region 到期提示
                DateTime now;
                try
                {
                    // Server time is preferred for the expiry test, and local time is used only
                    // when the call throws.
                    now = Global.Client.GetDateTime(Global.DevId);
                    Log.WriteLog("获取系统时间:" + now.ToString());
                }
                catch (Exception e)
                {
                    Log.WriteLog("获取系统时间失败 " + e.Message);
                    now = DateTime.Now;
                }
                // With an end date 20 days ahead, the first branch shows the pre-warning. With an
                // end date 5 days past, the second branch counts expired items. An end date
                // exactly equal to now matches neither.
                if (Convert.ToDateTime(Global.EndDate) < now.AddMonths(1) && Convert.ToDateTime(Global.EndDate) > now)
                {
                    lblTips.Text = Lang.LangSwitch("PreWarning_TIP");
                    lblTips.Visible = true;
                }
                else if (Convert.ToDateTime(Global.EndDate) < now)
                {
                    // Each SELECT reads the version column of enabled rows (是否启用 = '是') in one
                    // category table. The five counts are summed and put in place of %s in the
                    // warning.
                    int sum = 0;
                    try
                    {
                        string sql = "SELECT 版本 FROM ODO WHERE 是否启用 = '是'";
                        sum += DataOperation.GetExpireCount(Convert.ToDateTime(Global.EndDate), sql);
                        sql = "SELECT 版本 FROM SRS WHERE 是否启用 = '是'";
                        sum += DataOperation.GetExpireCount(Convert.ToDateTime(Global.EndDate), sql);
                        sql = "SELECT 版本 FROM ECU WHERE 是否启用 = '是'";
                        sum += DataOperation.GetExpireCount(Convert.ToDateTime(Global.EndDate), sql);
                        sql = "SELECT 版本 FROM MCU WHERE 是否启用 = '是'";
                        sum += DataOperation.GetExpireCount(Convert.ToDateTime(Global.EndDate), sql);
                        sql = "SELECT 版本 FROM IC WHERE 是否启用 = '是'";
                        sum += DataOperation.GetExpireCount(Convert.ToDateTime(Global.EndDate), sql);
                    }
                    catch (Exception e)
                    {
                        Log.WriteLog(e.Message);
                        Dlg.ShowTips(e.Message);
                        return false;
                    }

                    lblTips.Text = Lang.LangSwitch("Warning_TIP").Replace("%s", sum.ToString());
                    lblTips.Visible = true;
                }
                #endregion
            }
            IniStatus(false);
            return true;
        }

        public void DeviceRemove()
        {
            // The auth block is reset to 16 zero bytes so that nothing read from the removed
            // device remains in Global.OriginAuthInfo.
            Global.OriginAuthInfo = new byte[16];
            Global.LinkDevice = false;
            lblTips.Visible = false;
            IniStatus(true);
        }

        private void IniStatus(bool remove)
        {
            // Only the device id text depends on LinkDevice. The date and version labels always
            // show whatever Global currently holds.
            if (Global.LinkDevice)
            { tbDevId.Text = Global.DevId; }
            else
            {
                tbDevId.Text = Lang.LangSwitch("NoDevice_Tip");
            }

            lblServiceDate.Text = Global.EndDate;
            // Uses the same four-digit hex padding as DeviceArrival, so the label and the
            // HardwareVersion setting agree.
            lblHardVer.Text = "0000" + Convert.ToString(Global.HardVer, 16).ToUpper();
            lblHardVer.Text = lblHardVer.Text.Substring(lblHardVer.Text.Length - 4, 4);
            lblBOOT.Text = Global.BootVer;
            lblSoftVer.Text = CommonTools.ReadConfig("Version");
        }


        /// <summary>
        /// 软件加载
        /// </summary>
        /// <returns></returns>
        public bool SoftInit()
        {
            // mfcdb.dll is read whole from the working directory and AES-decrypted with
            // Global.DBkey when DevVer is 2 or Global.DBkey2 when it is 3.
            String dbFile = System.IO.Directory.GetCurrentDirectory() + "\\mfcdb.dll";
            using (System.IO.FileStream fs = System.IO.File.OpenRead(dbFile))
            {
                System.IO.BinaryReader br = new System.IO.BinaryReader(fs);
                byte[] bt = br.ReadBytes((int)fs.Length);
                byte[] me = null;
                if (Global.DevVer == 2)
                {
                    me = AesHelper.AesDecrypt(bt, Global.DBkey);
                }
                else if (Global.DevVer == 3)
                {
                    me = AesHelper.AesDecrypt(bt, Global.DBkey2);
                }

                dbFile = System.Environment.CurrentDirectory + "\\LC_DB\\data.mdb";
                // FileMode.Create overwrites any earlier copy at LC_DB\data.mdb;
                // MainForm_FormClosing deletes this file on exit.
                using (System.IO.FileStream writer = new System.IO.FileStream(dbFile, System.IO.FileMode.Create))
                {
                    writer.Write(me, 0, me.Length);
                }
            }

            // The database file is written before the device is connected, because DeviceArrival
            // opens the database once the device checks pass.
            return DeviceArrival();
        }



        private void lblHomepage_MouseMove(object sender, MouseEventArgs e)
        {
            // The underline on hover and the regular font on leave together make the label look
            // like a link.
            lblHomepage.Font = new System.Drawing.Font(lblHomepage.Font, FontStyle.Underline);

        }

        private void lblHomepage_Click(object sender, EventArgs e)
        {
            // The label text itself is passed to explorer.exe, so whatever the label shows is what
            // gets opened.
            System.Diagnostics.Process.Start("explorer.exe", lblHomepage.Text);

        }

        private void lblHomepage_MouseLeave(object sender, EventArgs e)
        {
            lblHomepage.Font = new System.Drawing.Font(lblHomepage.Font, FontStyle.Regular);
        }

        private void btnODO_Click(object sender, EventArgs e)
        {
            try
            {
                // FrmFourColumn serves the ODO, SRS and ECU buttons, which differ only in the
                // Global.FlowStyle set before the form is built.
                Global.FlowStyle = FlowStyle.FICA; //仪表
                FrmFourColumn frm = new FrmFourColumn();
                frm.ShowInTaskbar = false;
                // ShowDialog blocks until the form closes, and the form is disposed explicitly
                // because a dialog is not disposed on close.
                frm.ShowDialog();
                frm.Dispose();
            }
            catch (Exception ex)
            {
                Dlg.ShowTips(ex.Message);
            }
        }

        private void btnIC_Click(object sender, EventArgs e)
        {
            try
            {
                // IC uses FlowStyle.PPX with the three-column form.
                Global.FlowStyle = FlowStyle.PPX;//IC
                FrmThreeColumn frm = new FrmThreeColumn();
                frm.ShowInTaskbar = false;
                frm.ShowDialog();
                frm.Dispose();
            }
            catch (Exception ex)
            {
                Dlg.ShowTips(ex.Message);
            }
        }

        private void btnMcu_Click(object sender, EventArgs e)
        {
            try
            {
                // MCU uses FlowStyle.PP with its own list form.
                Global.FlowStyle = FlowStyle.PP;//MCU
                FrmMcuList frm = new FrmMcuList();
                frm.ShowInTaskbar = false;
                frm.ShowDialog();
                frm.Dispose();
            }
            catch (Exception ex)
            {
                Dlg.ShowTips(ex.Message);
            }
        }

        private void btnSRS_Click(object sender, EventArgs e)
        {
            try
            {
                Global.FlowStyle = FlowStyle.DD;//气囊
                FrmFourColumn frm = new FrmFourColumn();
                frm.ShowInTaskbar = false;
                frm.ShowDialog();
                frm.Dispose();
            }
            catch (Exception ex)
            {
                Dlg.ShowTips(ex.Message);
            }
        }

        private void btnECU_Click(object sender, EventArgs e)
        {
            try
            {
                Global.FlowStyle = FlowStyle.TD;//ECU
                FrmFourColumn frm = new FrmFourColumn();
                frm.ShowInTaskbar = false;
                frm.ShowDialog();
                frm.Dispose();
            }
            catch (Exception ex)
            {
                Dlg.ShowTips(ex.Message);
            }
        }

        private void btnOther_Click(object sender, EventArgs e)
        {
            FrmOther frm = new FrmOther();
            frm.ShowInTaskbar = false;

            // Texts are re-read only when FrmOther returns OK, so a language change made there
            // takes effect on this form.
            if (frm.ShowDialog() == DialogResult.OK)
            {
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
            frm.Dispose();
        }

        private void lblLang_Click(object sender, EventArgs e)
        {
            // Any stored value other than "CN" switches to "CN". Both the config file and
            // Lang.CH_EN are updated so LangSwitch and later starts agree.
            if (CommonTools.ReadConfig("Lang") == "CN")
            {
                CommonTools.WriteConfig("Lang", "EN");
                Lang.CH_EN = "EN";
            }
            else
            {
                CommonTools.WriteConfig("Lang", "CN");
                Lang.CH_EN = "CN";
            }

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

        private void lblLang_MouseMove(object sender, MouseEventArgs e)
        {
            lblLang.Font = new System.Drawing.Font(lblHomepage.Font, FontStyle.Bold | FontStyle.Underline);
        }

        private void lblLang_MouseLeave(object sender, EventArgs e)
        {
            lblLang.Font = new System.Drawing.Font(lblHomepage.Font, FontStyle.Regular);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // If no indicator is green, BGname stays "pnBG0" and the next image shown is index
                // 1.
                String BGname = "pnBG0";
                for (int i = 0; i < count; i++)
                {
                    Control[] ctl = this.Controls.Find("pnBG" + i, true);
                    if (ctl[0].BackColor == Color.Green)
                    {
                        BGname = ctl[0].Name;
                        ctl[0].BackColor = Color.Silver;
                        break;
                    }

                }
                // The index is the single character after "pnBG", which is why count is capped at
                // 10. For example, with count 3 and pnBG2 green, index 2 is not below 2, so the
                // rotation wraps to pnBG0 and image 0.
                var BGIndex = Convert.ToInt32(BGname.Substring(4, 1));
                if (BGIndex < (count - 1))
                {
                    panel1.BackgroundImage = Global.ImgList[BGIndex + 1];
                    Control[] ctl = this.Controls.Find("pnBG" + (BGIndex + 1), true);
                    ctl[0].BackColor = Color.Green;
                }
                else
                {
                    pnBG0.BackColor = Color.Green;
                    panel1.BackgroundImage = Global.ImgList[0];
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex.Message);
            }


        }

        /// <summary>
        /// This handler is shared by all ten indicators. Hovering stops the rotation, marks the
        /// hovered panel green and shows its image, so rotation later resumes from that position.
        /// </summary>
        private void pnBG5_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                timer1.Enabled = false;

                for (int i = 0; i < count; i++)
                {
                    Control[] ctl = this.Controls.Find("pnBG" + i, true);
                    ctl[0].BackColor = Color.Silver;
                }
                ((Panel)sender).BackColor = Color.Green;
                String name = ((Panel)sender).Name;
                var Index = Convert.ToInt32(name.Substring(4, 1));
                panel1.BackgroundImage = Global.ImgList[Index];
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Shared leave handler for all indicators; it restarts the rotation from the panel last
        /// hovered.
        /// </summary>
        private void pnBG9_MouseLeave(object sender, EventArgs e)
        {
            timer1.Start();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Log.WriteLog("关闭软件");

            // Closing the database first lets the decrypted data.mdb be deleted. Any error in
            // either step is ignored so that shutdown always continues.
            try
            {
                Database.CloseDataBase();
                if (File.Exists(System.Environment.CurrentDirectory + "\\LC_DB\\data.mdb"))
                {
                    File.Delete(System.Environment.CurrentDirectory + "\\LC_DB\\data.mdb");
                }
            }
            catch (Exception)
            {

            }
            UsbNotification.UnregisterUsbDeviceNotification();
            // The process ends here with exit code 0, right after the USB notifications are
            // unregistered.
            System.Environment.Exit(0);
        }
    }
}
