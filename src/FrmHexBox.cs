/*
 * Hosts a hex editor that works as the front end for reading, writing, checking, erasing, locking
 * and board-info jobs on a target chip, with five workflows selected by Global.FlowStyle. On load,
 * InitUI localises the labels and calls LoadConfig, which fills the chip fields (size, type, base
 * address) from the workflow's table. It then sets the voltage limits, lays out the visible
 * buttons in a row and, on a first open, starts that workflow's main job. Each button reads its
 * settings from the form and starts a background thread stored in the shared Global.WorkThread.
 * The buffer passes between the editor and those jobs through GetHexData, mReadData and
 * mWriteData, and survives a rebuilt form through Global.HexData and Global.HexMessage.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DrariLin.Interaction;
using System.Xml;
using DrariLin.WorkFlows;
using CommTools;

namespace DrariLin
{
    public partial class FrmHexBox : Form
    {
        /// <summary>
        /// Base file name for saves, built in InitUI from the workflow prefix and the three list
        /// selections. It stays empty when the workflow matches none of the five branches.
        /// </summary>
        private string mSaveName               = "";
        /// <summary>
        /// Filled by PPXLoad from the chosen table row, each parsed from hexadecimal text;
        /// mChipSize also sets the length of the blank editor buffer.
        /// </summary>
        private uint mChipSize, mChipType, mBAddr;
        private string mCarSeries, mCarType;
        private string mAutoName;
        private uint mAlgNum;
        private string mFlowMode;
        /// <summary>
        /// Crystal setting; the default 8 is replaced from cbXTAL's text at the start of most
        /// operations.
        /// </summary>
        private ushort mXTAL                   = 8;
        private int mXPSize, mDTA;
        /// <summary>
        /// mWriteData is taken from the editor in btnWrite_Click just before the write thread
        /// starts, and is set back to null if the user rejects an all-zero write.
        /// </summary>
        private byte[] mReadData, mWriteData;
        /// <summary>
        /// Overwritten by Tools.GetVoltage in InitUI, together with the VDD initial, minimum and
        /// maximum values.
        /// </summary>
        private string mAdapterAppNo           = "0004";
        private byte mVoltageID                = 1;
        /// <summary>
        /// Voltages are kept in tenths of a volt: 45 is displayed as 4.5V because the label divides
        /// by 10.
        /// </summary>
        private byte mIniVDD                   = 45, mIniVcc, mIniVpp;
        /// <summary>
        /// mMinVDD and mMaxVDD are the exclusive bounds that stop btMinus and btPlus; both are
        /// replaced by Tools.GetVoltage before the user can press either button.
        /// </summary>
        private byte mMinVDD                   = 33;
        private byte mMaxVDD                   = 55;
        /// <summary>
        /// mVDD is the value the plus and minus buttons change; mVcc and mVpp are only displayed,
        /// so they read 0.0V unless something else sets them.
        /// </summary>
        private byte mVDD, mVcc, mVpp;
        /// <summary>
        /// Each flag mirrors its checkbox through the CheckedChanged handlers.
        /// </summary>
        private bool m12V, mBDM, mOUT8_5V;
        /// <summary>
        /// True only when the form is rebuilt through the bool constructor: InitUI then restores
        /// the message log and skips the automatic first action.
        /// </summary>
        private bool mResize;
        private byte[] mKey                    = new byte[16];
        private byte mVer                      = 0xFF;
        /// <summary>
        /// In the PP workflow, a chip type in this list relabels the Erase button. The 13 entries
        /// are exactly the union of mArrEEPROM and mArrDFLASH below.
        /// </summary>
        private readonly uint[] mArrBtnErase   = { 0xAC, 0x100, 0x108, 0x107, 0x396, 0x397, 0x10A, 0x10B, 0x104, 0x105, 0x101, 0x102, 0x52D };
        /// <summary>
        /// Each of these six types also appears in mArrBtnErase.
        /// </summary>
        private readonly uint[] mArrEEPROM     = { 0xAC, 0x107, 0x396, 0x10A, 0x104, 0x101 };
        /// <summary>
        /// Each of these seven types also appears in mArrBtnErase, and none is shared with
        /// mArrEEPROM.
        /// </summary>
        private readonly uint[] mArrDFLASH     = { 0x100, 0x108, 0x397, 0x10B, 0x105, 0x102, 0x52D };
        private readonly uint[] mWaitAfterRead    = { 0x4FE, 0x4F9, 0x4FB, 0x4FC, 0x4FD, 0x502, 0x4FF, 0x500, 0x501, 0x4BD, 0x4BE, 0x4BF, 0x4C0, 0x4CA, 0x4C9, 0x4D8, 
                                                    0x4D9, 0x4F6, 0x4F5, 0x4F4, 0x4F7, 0x647, 0x4B5, 0x4BB, 0x4B8, 0x4B9, 0x4BA, 0x4C6, 0x4C7, 0x4C5, 0x4C8, 0x4BC };
        /// <summary>
        /// In the DD workflow, a car type in this set skips the repair job on open: "5" reads and
        /// clears fault codes, and "1" to "4" clear collision records.
        /// </summary>
        private readonly string[] mFaultCodeCarTypes  = { "1", "2", "3", "4", "5" };
        private readonly string[] mRedFaultCodes  = { "B1231", "B1342", "B1401", "B1406", "B1421", "B1422", "B1425", "B1426", "B1620", "B1650", "B1651", "B1652", "B1659", "B1193", "B1000", "B1004", "B1932", "B193F", "U3000", "B1061", "B1201", "B1200", "B1206", "B127F", "B1216", "B1095", "B1098", "B10D0", "U127F", "B284B", "B12B5", "B1B00", "B1215", "B121C", "B121B", "B1218", "B1062", "B1061", "B10EF", "B158F", "B1592" };
        private readonly uint[] mCombinChip    = { 0xFF0000, 0xFF0001, 0xFF0003, 0xFF0004, 0xFF0005 };
        private readonly uint[] mSetVoltageChipTypes = { 0x4B4, 0x4B5, 0x4B6, 0x4B7, 0x4B8, 0x4B9, 0x4BA, 0x4BB, 0x4BC, 0x4BD, 0x4BE, 0x4BF, 0x4C2, 0x4C3, 0x4C4, 0x4C5, 
                                                    0x4C6, 0x4C7, 0x4C8, 0x4C9, 0x4CA, 0x4D8, 0x4D9, 0x4DB, 0x4DC, 0x4DD, 0x4DE, 0x4F4, 0x4F5, 0x4F6, 0x4F7, 0x4F8, 
                                                    0x4F9, 0x4FA, 0x4FB, 0x4FC, 0x4FD, 0x4FE, 0x4FF, 0x500, 0x501, 0x502, 0x506, 0x507, 0x508, 0x509, 0x50A, 0x50B, 
                                                    0x50C, 0x50D, 0x50E, 0x50F, 0x510, 0x511, 0x512, 0x513, 0x514, 0x515, 0x516, 0x517, 0x518, 0x519, 0x51A, 0x51B, 
                                                    0x523, 0xFF0003, 0xFF0005, 0xFF0004 };

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.ProgressBar pgBar;
        private System.Windows.Forms.Label lblItem;
        private System.Windows.Forms.Label lblChipSize;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.Button btnErase;
        private System.Windows.Forms.Button btnCheck;
        /// <summary>
        /// Editor for the working buffer; a null ByteProvider means nothing is loaded, and
        /// btnSave_Click returns early in that case.
        /// </summary>
        private Be.Windows.Forms.HexBox hexBox;
        private System.Windows.Forms.Button btnWriteFlashAndData;
        private System.Windows.Forms.Panel plTop;
        private System.Windows.Forms.Panel plALL;
        private System.Windows.Forms.Panel plMiddle;
        private System.Windows.Forms.Panel plBottom;
        private System.Windows.Forms.RichTextBox rtbMessage;
        private System.Windows.Forms.Button btnReadBoardInfo;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Panel plMid;
        private System.Windows.Forms.Panel plBar;
        private System.Windows.Forms.Panel plInfo;
        private System.Windows.Forms.Label lblPercent;
        private System.Windows.Forms.Button btnDoLock;
        private System.Windows.Forms.Button btnUnLock;
        private System.Windows.Forms.Button btnClearBoardInfo;
        private System.Windows.Forms.Panel plMidRight;
        private System.Windows.Forms.Panel plMidLeft;
        private System.Windows.Forms.TabControl tcParam;
        private System.Windows.Forms.TabPage tpParam1;
        private System.Windows.Forms.ComboBox cbXTAL;
        private System.Windows.Forms.Label lblVoltage;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btMinus;
        private System.Windows.Forms.TextBox tbBA;
        private System.Windows.Forms.TextBox tbSize;
        private System.Windows.Forms.Button btPlus;
        private System.Windows.Forms.Label lblXTAL;
        private System.Windows.Forms.ComboBox cbVoltage;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox ck12V;
        private System.Windows.Forms.CheckBox ckBDM;
        private System.Windows.Forms.CheckBox ckOut8_5V;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnBegin;
        private System.Windows.Forms.Button btnViewAll;
        private System.Windows.Forms.Button btnClearCollisionRecords;
        private System.Windows.Forms.Button btnCearFaultCodes;
        private System.Windows.Forms.Button btnReadFaultCodes;

        /// <summary>
        /// Normal entry: clears the shared message and buffer, so PPXLoad shows a zero-filled
        /// chip-sized buffer and no earlier log is restored.
        /// </summary>
        public FrmHexBox()
        {
            InitializeComponent();
            Global.HexMessage       = "";
            Global.HexData          = null;
            mResize                 = false;
        }

        /// <summary>
        /// Rebuild entry: leaves Global.HexMessage and Global.HexData as they are, so InitUI and
        /// PPXLoad restore the earlier log and buffer, and sets mResize so the first action is not
        /// repeated.
        /// </summary>
        public FrmHexBox(bool resize)
        {
            InitializeComponent();
            mResize = resize;
        }

        private void FrmHexBox_Load(object sender, EventArgs e)
        {
            // Marks the editor as open in shared state; btnExit_Click clears the flag again.
            Global.HexOpen = true;
            InitUI();
        }

        /// <summary>
        /// Runs once per load. The order matters: labels are localised first because LoadConfig may
        /// replace btnErase.Text with a workflow label. LoadConfig must set mChipType before
        /// Tools.GetVoltage reads it, and button positions are set before an automatic
        /// PerformClick.
        /// </summary>
        private void InitUI()
        {
            try
            {
                lblItem.Text                   = Lang.LangSwitch("lblItem_hex");// "当前编程项目:\t";
                this.Text                      = Lang.LangSwitch("HexBox");
                lblChipSize.Text               = Lang.LangSwitch("HEXChipSize_TXT");// "芯片容量: \t";
                btnOpen.Text                   = Lang.LangSwitch("btnOpen_hex");// "文件载入";
                btnSave.Text                   = Lang.LangSwitch("btnSave_hex");// "文件保存";
                btnRead.Text                   = Lang.LangSwitch("btnRead_hex");
                btnWrite.Text                  = Lang.LangSwitch("btnWrite_hex");
                btnCheck.Text                  = Lang.LangSwitch("btnCheck_hex");
                btnDoLock.Text                 = Lang.LangSwitch("btnDoLock_hex");// "锁定芯片";
                btnUnLock.Text                 = Lang.LangSwitch("btnUnLock_hex");// "解锁芯片";
                btnErase.Text                  = Lang.LangSwitch("btnErase_hex");
                btnWriteFlashAndData.Text      = Lang.LangSwitch("WriteFlashData_Button");
                btnReadBoardInfo.Text          = Lang.LangSwitch("btnReadBoardInfo");
                btnClearBoardInfo.Text         = Lang.LangSwitch("btnClearBoardInfo");
                btnReadFaultCodes.Text         = Lang.LangSwitch("btnReadFaultCodes");
                btnCearFaultCodes.Text         = Lang.LangSwitch("btnCearFaultCodes");
                btnClearCollisionRecords.Text  = Lang.LangSwitch("btnClearCollisionRecords");
                btnExit.Text                   = Lang.LangSwitch("btnExit");
                btnViewAll.Text                = Lang.LangSwitch("FrmHexBox_btnViewAll");

                // A failed load (missing module, or an exception inside the loader) closes the
                // form instead of showing it half set up.
                if (!LoadConfig())
                {
                    this.Invoke(new Action(() => { Close(); }));
                    btnExit.Focus();
                    return;
                }
                // Restores the log captured before the form was rebuilt; only done on the rebuild
                // path.
                if (mResize) rtbMessage.Rtf = Global.HexMessage;
                // The prefix depends on the workflow, and FICA uses Global.RepairPlace instead of
                // a fixed word. The three list selections follow, joined by underscores.
                if (Global.FlowStyle == FlowStyle.IC) 
                    mSaveName = "IC_"  + Global.SecondList + "_" + Global.ThirdList + "_" + Global.FourthList;
                else if (Global.FlowStyle == FlowStyle.PP) 
                    mSaveName = "MCU_" + Global.SecondList + "_" + Global.ThirdList + "_" + Global.FourthList;
                else if (Global.FlowStyle == FlowStyle.FICA)
                    mSaveName = Global.RepairPlace + "_" + Global.SecondList + "_" + Global.ThirdList + "_" + Global.FourthList;
                else if (Global.FlowStyle == FlowStyle.DD)
                    mSaveName = "气囊_" + Global.SecondList + "_" + Global.ThirdList + "_" + Global.FourthList;
                else if (Global.FlowStyle == FlowStyle.TD)
                    mSaveName = "ECU_" + Global.SecondList + "_" + Global.ThirdList + "_" + Global.FourthList;
                // Turns characters that Windows rejects in file names, plus the comma, into
                // hyphens. For example "A/B:C" becomes "A-B-C".
                mSaveName = mSaveName.Replace(':', '-').Replace('*', '-').Replace('<', '-').Replace('>', '-').Replace('|', '-').Replace(',', '-').Replace('\\', '-').Replace('/', '-');
                // Picks the third crystal entry by default, so cbXTAL must have at least three
                // items.
                cbXTAL.Text = cbXTAL.Items[2].ToString();
                cbVoltage.Text = cbVoltage.Items[0].ToString();
                mVoltageID = 1;
                // Uses the chip type loaded by LoadConfig and voltage set 1 to get the initial,
                // minimum and maximum VDD and the adapter number.
                Tools.GetVoltage(mChipType, mVoltageID, out mIniVDD, out mMinVDD, out mMaxVDD, out mAdapterAppNo);
                mVDD = mIniVDD;
                // Example: an initial value of 45 shows as "4.5V".
                lblVoltage.Text = (mIniVDD / 10.0).ToString("F1") + "V";
                ControlEnable(true);
                // Visible buttons are placed left to right at y = 30, 80 pixels wide with a 5
                // pixel gap: x = 10, 95, 180 and so on. A hidden button takes no slot, so if
                // btnOpen is hidden, btnSave starts at 10.
                int p = 10; //在page面板中的位置
                if (btnOpen.Visible)
                {
                    btnOpen.Location = new Point(p, 30);
                    btnOpen.Width = 80;
                    p += 85;
                }
                if (btnSave.Visible)
                {
                    btnSave.Location = new Point(p, 30);
                    btnSave.Width = 80;
                    p += 85;
                }
                if (btnRead.Visible)
                {
                    btnRead.Location = new Point(p, 30);
                    btnRead.Width = 80;
                    p += 85;
                }
                if (btnWrite.Visible)
                {
                    btnWrite.Location = new Point(p, 30);
                    btnWrite.Width = 80;
                    p += 85;
                }
                if (btnErase.Visible)
                {
                    btnErase.Location = new Point(p, 30);
                    btnErase.Width = 80;
                    p += 85;
                }
                if (btnCheck.Visible)
                {
                    btnCheck.Location = new Point(p, 30);
                    btnCheck.Width = 80;
                    p += 85;
                }
                if (btnDoLock.Visible)
                {
                    btnDoLock.Location = new Point(p, 30);
                    btnDoLock.Width = 80;
                    p += 85;
                }
                if (btnUnLock.Visible)
                {
                    btnUnLock.Location = new Point(p, 30);
                    btnUnLock.Width = 80;
                    p += 85;
                }
                if (btnReadBoardInfo.Visible)
                {
                    btnReadBoardInfo.Location = new Point(p, 30);
                    btnReadBoardInfo.Width = 80;
                    p += 85;
                }
                if (btnClearBoardInfo.Visible)
                {
                    btnClearBoardInfo.Location = new Point(p, 30);
                    btnClearBoardInfo.Width = 80;
                    p += 85;
                }
                if (btnWriteFlashAndData.Visible)
                {
                    btnWriteFlashAndData.Location = new Point(p, 30);
                    btnWriteFlashAndData.Width = 80;
                    p += 85;
                }
                if(btnBegin.Visible)
                {
                    btnBegin.Location = new Point(p, 30);
                    btnBegin.Width = 80;
                    p += 85;
                }
                if(btnStop.Visible)
                {
                    btnStop.Location = new Point(p, 30);
                    btnStop.Width = 80;
                    p += 85;
                }
                if(btnReadFaultCodes.Visible)
                {
                    btnReadFaultCodes.Location = new Point(p, 30);
                    btnReadFaultCodes.Width = 80;
                    p += 85;
                }
                if(btnCearFaultCodes.Visible)
                {
                    btnCearFaultCodes.Location = new Point(p, 30);
                    btnCearFaultCodes.Width = 80;
                    p += 85;
                }
                if(btnClearCollisionRecords.Visible)
                {
                    btnClearCollisionRecords.Location = new Point(p, 30);
                    btnClearCollisionRecords.Width = 80;
                    p += 85;
                }
                if (btnExit.Visible)
                {
                    btnExit.Location = new Point(p, 30);
                    btnExit.Width = 80;
                    p += 85;
                }
                // Automatic first action, only on a fresh open: a rebuilt form keeps whatever
                // state the earlier run left.
                if (!mResize)
                {
                    if (Global.FlowStyle == FlowStyle.FICA)
                    {
                        // Car series "4" is left for the user to start by hand; any other series
                        // starts the Erase button's workflow job (AdjustMileage in FICA) at once.
                        if (mCarSeries != "4")
                        {
                            btnErase.PerformClick();
                        }
                    }
                    else if (Global.FlowStyle == FlowStyle.DD)
                    {
                        // mFaultCodeCarTypes holds "1" to "5". Type "5" reads and then clears fault codes
                        // directly. Types "1" to "4" go through the collision-records button,
                        // which picks a variant by the same value.
                        if (mFaultCodeCarTypes.Contains(mCarType))
                        {
                            if (mCarType == "5")
                            {
                                // Car type "5" runs the combined read-and-clear job on its own
                                // thread instead of using a button.
                                Global.WorkThread = new Thread(ReadClearFaultCodes);
                                Global.WorkThread.IsBackground = true;
                                Global.WorkThread.Start();
                            }
                            else
                            {
                                btnClearCollisionRecords.PerformClick();
                            }

                        }
                        else if (mCarSeries != "4")
                        {
                            // Car types outside the fault-code set start the airbag repair through
                            // the Erase button unless the series is "4".
                            btnErase.PerformClick();
                        }
                    }
                    else if (Global.FlowStyle == FlowStyle.TD)
                    {
                        // TD always starts the ECU repair job on open.
                        btnErase.PerformClick();
                    }
                }
                btnExit.Focus();
            }
            catch (Exception ex)
            {
                // Any failure during setup is logged, shown to the user, and closes the form.
                Log.WriteLog(ex.Message);
                Dlg.ShowTips(this, ex.Message);
                this.Invoke(new Action(() => { Close(); }));
            }
        }

        /// <summary>
        /// Calls the loader for the current workflow and returns false as soon as it fails. A
        /// workflow outside the five returns true without loading anything. PP sets the erase label
        /// after PPLoad because it needs the loaded mChipType; the other workflows set it first.
        /// </summary>
        private bool LoadConfig()
        {
            if (Global.FlowStyle == FlowStyle.IC)
            {
                if (!PPXLoad())
                    return false;
            }
            else if (Global.FlowStyle == FlowStyle.PP)
            {
                if (!PPLoad())
                    return false;
                // Chip types in mArrBtnErase erase by partition, so the button takes the partition
                // label.
                if (mArrBtnErase.Contains(mChipType))
                {
                    btnErase.Text = Lang.LangSwitch("btnErase_Partition");
                }
            }
            else if (Global.FlowStyle == FlowStyle.FICA)
            {
                btnErase.Text = Lang.LangSwitch("btnEraseFICA_hex");
                if (!FICALoad())
                    return false;
            }
            else if (Global.FlowStyle == FlowStyle.DD)
            {
                btnErase.Text = Lang.LangSwitch("Repair_btn");
                if (!DDLoad())
                    return false;
            }
            else if (Global.FlowStyle == FlowStyle.TD)
            {
                btnErase.Text = Lang.LangSwitch("Repair_btn");
                if (!TDLoad())
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 打开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            string filePath = "";
            // Opens .bin or .DF files and passes the bytes and path to OpenFile.
            byte[] tbuf = FileHandle.OpenFile(out filePath, "File(*.bin;*.DF)|*.bin;*.DF");
            OpenFile(tbuf, filePath);
        }

        /// <summary>
        /// 拖动文件
        /// </summary>
        private void hexBox_DragDrop(object sender, DragEventArgs e)
        {
            // Only a single dropped file is loaded; a drop of several files is ignored.
            var fileName = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (fileName.Length == 1)
            {
                byte[] tbuf = FileHandle.ReadFileData(fileName[0]);
                OpenFile(tbuf, fileName[0]);
            }
        }

        private void hexBox_DragEnter(object sender, DragEventArgs e)
        {
            // Shows the drop cursor only for file drops, so other dragged data cannot reach
            // hexBox_DragDrop.
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.All : DragDropEffects.None;
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (hexBox.ByteProvider == null) return;
            // The saved name is mSaveName, a space, and the local time as yyyy-MM-dd HH-mm-ss;
            // hyphens replace colons so the name stays a valid file name. A false result is
            // treated as the user cancelling.
            if (FileHandle.SaveFile(this, false, Global.DevId, mChipType, GetHexData(), mSaveName + " " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss")))
            {
                MessageTips(Lang.LangSwitch("FileSaveOKHexs_Tip"), true);
                Dlg.ShowTips(Lang.LangSwitch("FileSaveOKHexs_Tip"));
            }
            else
                MessageTips(Lang.LangSwitch("DATA_UserCancel"), false);
        }

        /// <summary>
        /// 读取
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            Log.WriteLog("读取数据操作");
            // The crystal value is read again at each operation, so a change in the combo box
            // applies to the next run; non-numeric text makes Convert.ToUInt16 throw here, before
            // the thread starts.
            mXTAL = Convert.ToUInt16(cbXTAL.Text);
            // Chip type 0x335 gets a long-wait notice before the read starts; btnErase_Click does
            // the same in the FICA workflow.
            if (mChipType == 0x335)
            {
                Dlg.ShowTips(Lang.LangSwitch("WaitLongTime_Tip"));
            }
            // Work runs on a background thread so the form stays responsive. Global.WorkThread
            // holds only the latest thread, and as a background thread it does not keep the
            // process alive.
            Global.WorkThread = new Thread(Read);
            Global.WorkThread.IsBackground = true;
            Global.WorkThread.Start();
        }

        /// <summary>
        /// 写入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnWrite_Click(object sender, EventArgs e)
        {
            Log.WriteLog("写入数据操作");
            mXTAL = Convert.ToUInt16(cbXTAL.Text);
            // The write buffer is snapshotted from the editor now, so edits made after this point
            // do not affect the running write.
            mWriteData = GetHexData();
            // A buffer with no non-zero byte asks for confirmation. A zero-length buffer also
            // counts as all zero, since the loop never runs.
            bool allZero = true;
            for (int i = 0; i < mWriteData.Length; i++)
                if (mWriteData[i] != 0x00)
                {
                    allZero = false;
                    break;
                }
            if (allZero)
            {
                if (Dlg.YesOrNoTips(Lang.LangSwitch("AllZero_TIP")) == DialogResult.No)
                {
                    // Clearing mWriteData on refusal keeps a declined buffer from being left in
                    // place for a later job.
                    mWriteData = null;
                    MessageTips(Lang.LangSwitch("UserCancelHexs_Tip"), false);
                    return;
                }
            }
            Global.WorkThread = new Thread(Write);
            Global.WorkThread.IsBackground = true;
            Global.WorkThread.Start();
        }

        /// <summary>
        /// 校验
        /// </summary>
        private void btnCheck_Click(object sender, EventArgs e)
        {
            Log.WriteLog("数据校验操作");
            mXTAL = Convert.ToUInt16(cbXTAL.Text);
            MessageTips(Lang.LangSwitch("VerifyData_Tip"), true);
            Global.WorkThread = new Thread(CheckChip);
            Global.WorkThread.IsBackground = true;
            Global.WorkThread.Start();
        }

        private void btnReadBoardInfo_Click(object sender, EventArgs e)
        {
            Log.WriteLog("读取版本信息操作");
            mXTAL = Convert.ToUInt16(cbXTAL.Text);
            Global.WorkThread = new Thread(ReadBoardInfo);
            Global.WorkThread.IsBackground = true;
            Global.WorkThread.Start();
        }

        private void btnClearBoardInfo_Click(object sender, EventArgs e)
        {
            Log.WriteLog("清除版本信息操作");
            mXTAL = Convert.ToUInt16(cbXTAL.Text);
            Global.WorkThread = new Thread(ClearBoardInfo);
            Global.WorkThread.IsBackground = true;
            Global.WorkThread.Start();
        }

        /// <summary>
        /// Clears the open flag and closes the form, then sends the main window a workflow-specific
        /// message through Tools.SendMessage. The five ifs are separate, but only one can match the
        /// current FlowStyle.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            Global.HexOpen = false;
            Close();
            if (Global.FlowStyle == FlowStyle.IC)
            {
                Tools.SendMessage((int)Global.MainHandle, Global.MY_MSG_OPEN_IC, 0, 0);
            }
            if (Global.FlowStyle == FlowStyle.PP)
            {
                Tools.SendMessage((int)Global.MainHandle, Global.MY_MSG_OPEN_MCU, 0, 0);
            }
            if (Global.FlowStyle == FlowStyle.FICA)
            {
                Tools.SendMessage((int)Global.MainHandle, Global.MY_MSG_OPEN_ODO, 0, 0);
            }
            if (Global.FlowStyle == FlowStyle.DD)
            {
                Tools.SendMessage((int)Global.MainHandle, Global.MY_MSG_OPEN_SRS, 0, 0);
            }
            if (Global.FlowStyle == FlowStyle.TD)
            {
                Tools.SendMessage((int)Global.MainHandle, Global.MY_MSG_OPEN_ECU, 0, 0);
            }
        }

        private void hexBox_MouseDown(object sender, MouseEventArgs e)
        {
            // 不允许右键菜单
            if (e.Button == MouseButtons.Right) hexBox.ContextMenu = new ContextMenu();
        }

        private void hexBox_KeyDown(object sender, KeyEventArgs e)
        {
            // 不允许HexBox控件的Backspace
            if (e.KeyData == Keys.Back) e.Handled = true;
        }

        private void FrmHexBox_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// 擦除
        /// </summary>
        private void btnErase_Click(object sender, EventArgs e)
        {
            mXTAL = Convert.ToUInt16(cbXTAL.Text);
            if (Global.FlowStyle == FlowStyle.IC)
            {
                Log.WriteLog("IC芯片擦除操作");
                Global.WorkThread = new Thread(ErasureData);
                Global.WorkThread.IsBackground = true;
                Global.WorkThread.Start();
            }
            if (Global.FlowStyle == FlowStyle.PP)
            {
                Log.WriteLog("MCU芯片擦除操作");
                Global.WorkThread = new Thread(ErasureData);
                Global.WorkThread.IsBackground = true;
                Global.WorkThread.Start();
            }
            if (Global.FlowStyle == FlowStyle.FICA)
            {
                Log.WriteLog("仪表调教操作");
                if (mChipType == 0x335)
                {
                    Dlg.ShowTips(this, Lang.LangSwitch("WaitLongTime_Tip"));
                }
                Global.WorkThread = new Thread(AdjustMileage);
                Global.WorkThread.IsBackground = true;
                Global.WorkThread.Start();
            }
            if (Global.FlowStyle == FlowStyle.DD)
            {
                Log.WriteLog("气囊修复操作");
                Global.WorkThread = new Thread(AirBagRepair);
                Global.WorkThread.IsBackground = true;
                Global.WorkThread.Start();
            }
            if (Global.FlowStyle == FlowStyle.TD)
            {
                Log.WriteLog("ECU修复操作");
                Global.WorkThread = new Thread(ECURepair);
                Global.WorkThread.IsBackground = true;
                Global.WorkThread.Start();
            }
        }

        private void btnWriteFlashAndData_Click(object sender, EventArgs e)
        {
            mXTAL = Convert.ToUInt16(cbXTAL.Text);
        }

        /// <summary>
        /// Lock and unlock do not read cbXTAL again, so they use the crystal value left by the last
        /// operation, or the default 8.
        /// </summary>
        private void btnLock_Click(object sender, EventArgs e)
        {
            Global.WorkThread = new Thread(DoLock);
            Global.WorkThread.IsBackground = true;
            Global.WorkThread.Start();
        }

        private void btnUnLock_Click(object sender, EventArgs e)
        {
            Global.WorkThread = new Thread(UnLock);
            Global.WorkThread.IsBackground = true;
            Global.WorkThread.Start();
        }

        private void FrmHexBox_Activated(object sender, EventArgs e)
        {
            // Sends keyboard focus back to the editor whenever the form is activated.
            hexBox.Focus();
        }

        /// <summary>
        /// Steps VDD up by 0.1V and only acts when VDD is the selected rail. mVDD is taken again
        /// from the label text without its trailing "V": "4.5V" gives 45. If 45 is below mMaxVDD of
        /// 55, the label becomes "4.6V" and mVDD becomes 46. At the maximum the click does nothing.
        /// </summary>
        private void btPlus_Click(object sender, EventArgs e)
        {
            string str = lblVoltage.Text.Substring(0, lblVoltage.Text.Length - 1);
            double v = Convert.ToDouble(str);
            if (cbVoltage.Text == "VDD")
            {
                mVDD = (byte)(v * 10);
                if (mVDD < mMaxVDD)
                {
                    v += 0.1;
                    // Rounding to one decimal stops floating-point drift from reaching the label
                    // after repeated steps.
                    v = Math.Round(v, 1);//v四舍五入 保留一位小数
                    lblVoltage.Text = v.ToString("F1") + "V";
                    mVDD += 1;
                }
            }
        }

        /// <summary>
        /// Mirror of btPlus_Click with a lower bound: "5.0V" gives 50, and since 50 is above
        /// mMinVDD of 33 the label becomes "4.9V" and mVDD becomes 49.
        /// </summary>
        private void btMinus_Click(object sender, EventArgs e)
        {
            string str = lblVoltage.Text.Substring(0, lblVoltage.Text.Length - 1);
            double v = Convert.ToDouble(str);
            if (cbVoltage.Text == "VDD")
            {
                mVDD = (byte)(v * 10);
                if (mVDD > mMinVDD)
                {
                    v -= 0.1;
                    v = Math.Round(v, 1);
                    lblVoltage.Text = v.ToString("F1") + "V";
                    mVDD -= 1;
                }
            }
        }

        /// <summary>
        /// Shows the stored value for the selected rail; switching back to VDD shows mVDD as it was
        /// last set by the plus and minus buttons.
        /// </summary>
        private void cbVoltage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbVoltage.Text == "VDD")
            {
                double v = mVDD / 10.0;
                lblVoltage.Text = v.ToString("F1") + "V";
            }
            else if (cbVoltage.Text == "VCC")
            {
                double v = mVcc / 10.0;
                lblVoltage.Text = v.ToString("F1") + "V";
            }
            else if (cbVoltage.Text == "VPP")
            {
                double v = mVpp / 10.0;
                lblVoltage.Text = v.ToString("F1") + "V";
            }
        }

        private void ck12V_CheckedChanged(object sender, EventArgs e)
        {
            if (ck12V.Checked)
            {
                m12V = true;
            }
            else
            {
                m12V = false;
            }
        }

        private void ckBDM_CheckedChanged(object sender, EventArgs e)
        {
            if (ckBDM.Checked)
            {
                mBDM = true;
            }
            else
            {
                mBDM = false;
            }
        }

        private void ckOut8_5V_CheckedChanged(object sender, EventArgs e)
        {
            if (ckOut8_5V.Checked)
            {
                mOUT8_5V = true;
            }
            else
            {
                mOUT8_5V = false;
            }
        }

        /// <summary>
        /// Reads the crystal value, then connects to the target board on a worker thread.
        /// </summary>
        private void btnBegin_Click(object sender, EventArgs e)
        {
            Log.WriteLog("开始连接目标板");
            mXTAL = Convert.ToUInt16(cbXTAL.Text);
            Global.WorkThread = new Thread(Begin);
            Global.WorkThread.IsBackground = true;
            Global.WorkThread.Start();
        }

        /// <summary>
        /// Powers the device off and closes it on the UI thread, then re-enables Exit, which may
        /// have been disabled during a run.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            Operation.PowerOffDevice();
            Operation.DeviceClose();
            btnExit.Enabled = true;
            MessageTips("上电关闭成功", true);
        }
        private void btnViewALL_Click(object sender, EventArgs e)
        {
            // Opens a modal window with a copy of the current log; the dialog is disposed when it
            // closes.
            var view = new FrmViewAll() { MSG = rtbMessage.Rtf, ShowInTaskbar = false};
            view.ShowDialog(this);
            view.Dispose();
        }
        private void rtbMessage_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the log opens the same full view as the button.
            btnViewAll.PerformClick();
        }
        private void btnReadFaultCodes_Click(object sender, EventArgs e)
        {
            Global.WorkThread = new Thread(ReadFaultCodes);
            Global.WorkThread.IsBackground = true;
            Global.WorkThread.Start();
        }

        private void btnCearFaultCodes_Click(object sender, EventArgs e)
        {
            Global.WorkThread = new Thread(ClearFaultCodes);
            Global.WorkThread.IsBackground = true;
            Global.WorkThread.Start();
        }
        private void btnClearCollisionRecords_Click(object sender, EventArgs e)
        {
            // Each car type "1" to "4" has its own clearing routine; any other value starts no
            // thread.
            if (mCarType == "1")
            {
                Global.WorkThread = new Thread(() => ClearCollisionRecords());
                Global.WorkThread.IsBackground = true;
                Global.WorkThread.Start();
            }
            else if (mCarType == "2")
            {
                Global.WorkThread = new Thread(() => ClearCollisionRecords_1());
                Global.WorkThread.IsBackground = true;
                Global.WorkThread.Start();
            }
            else if (mCarType == "3")
            {
                Global.WorkThread = new Thread(() => ClearCollisionRecords_2());
                Global.WorkThread.IsBackground = true;
                Global.WorkThread.Start();
            }
            else if (mCarType == "4")
            {
                Global.WorkThread = new Thread(() => ClearCollisionRecords_3());
                Global.WorkThread.IsBackground = true;
                Global.WorkThread.Start();
            }
        }

        /// <summary>
        /// 闪存IC芯片
        /// </summary>
        /// <returns></returns>
        private bool PPXLoad()
        {
            Log.WriteLog("IC配置文件加载");
            try
            {
                if (Global.xmlPPX == null)
                {
                    using (FileStream fs = File.OpenRead("LC_DB\\PPX.dll"))
                    {
                        BinaryReader br = new BinaryReader(fs);
                        byte[] buffer = br.ReadBytes((int)fs.Length);
                        // The file is AES-decrypted with Global.DBkey before it is parsed as UTF-8
                        // XML.
                        byte[] buffer1 = AesHelper.AesDecrypt(buffer, Global.DBkey);
                        string text = Encoding.UTF8.GetString(buffer1);
                        // Line breaks and tabs are stripped so the text becomes one compact XML
                        // string before LoadXml.
                        text = text.Replace("\r\n", "");//加载XML文件到内存中
                        text = text.Replace("\t", "");
                        Global.xmlPPX = new XmlDocument();
                        Global.xmlPPX.LoadXml(text);
                    }
                }
                XmlNodeList nodes = Global.xmlPPX.SelectNodes("//Table//Row");
                bool bFind = false;
                foreach (XmlNode node in nodes)
                {
                    // Both sides are compared as integers, so leading zeros or surrounding
                    // whitespace in TypeGUID do not stop a match.
                    if (Convert.ToInt32(node.SelectSingleNode("TypeGUID").InnerText) == Convert.ToInt32(Global.ItemID))//根据ItemID找到对应XML对象
                    {
                        bFind = true;
                        string outerXml = node.OuterXml;
                        // The matched row is reloaded as its own document, so "//Row" selects this
                        // row instead of the first row of the whole table.
                        XmlDocument childNode = new XmlDocument();
                        childNode.LoadXml(outerXml);
                        XmlNode oneNode = childNode.SelectSingleNode("//Row");
                        // Size, ChipType, BA and xpSize are hexadecimal text: Size "8000" gives
                        // 32768 bytes. xpDataTranstion is parsed as decimal.
                        mChipSize = Convert.ToUInt32(oneNode.SelectSingleNode("Size").InnerText, 16);
                        mAutoName = oneNode.SelectSingleNode("AutoName").InnerText;//当前加载的芯片名称
                        mChipType = Convert.ToUInt32(oneNode.SelectSingleNode("ChipType").InnerText, 16);
                        mBAddr = Convert.ToUInt32(oneNode.SelectSingleNode("BA").InnerText, 16);//起始地址
                        mXPSize = Convert.ToInt32(oneNode.SelectSingleNode("xpSize").InnerText, 16);
                        mDTA = Convert.ToInt32(oneNode.SelectSingleNode("xpDataTranstion").InnerText);
                        // Stops at the first matching row; any later duplicate with the same
                        // TypeGUID is ignored.
                        break;
                    }
                }
                if (!bFind)
                {
                    Dlg.ShowTips(Lang.LangSwitch("UnfindModule"));
                    return false;
                }
                // A zero-filled buffer of the chip's size is the default view; a buffer kept in
                // Global.HexData is shown instead when one exists.
                byte[] Data = new byte[mChipSize];
                if (Global.HexData != null)
                    HexShow(Global.HexData);
                else
                    HexShow(Data);
                // Appends the chip name to the localised prefix that InitUI set before calling
                // LoadConfig.
                lblItem.Text = lblItem.Text + mAutoName;
                // Shows the chip capacity as a readable size, formatted by
                // CommonTools.ConvertFileSize.
                lblChipSize.Text = Lang.LangSwitch("HEXChipSize_TXT") + CommonTools.ConvertFileSize(mChipSize);
                return true;
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex.Message);
                return false;
            }
        }
    }
}
