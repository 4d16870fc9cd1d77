using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DrariLin.Interaction;
using Be.Windows.Forms;
using CommTools;

namespace DrariLin
{
    public partial class FrmHexBox : Form
    {
        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::DrariLin.FrmHexBox));
            this.btnOpen = new Button();
            this.pgBar = new System.Windows.Forms.ProgressBar();
            this.lblItem = new Label();
            this.lblChipSize = new Label();
            this.btnSave = new Button();
            this.btnRead = new Button();
            this.btnWrite = new Button();
            this.btnErase = new Button();
            this.btnCheck = new Button();
            this.btnWriteFlashAndData = new Button();
            this.plTop = new Panel();
            this.btnClearCollisionRecords = new Button();
            this.btnCearFaultCodes = new Button();
            this.btnReadFaultCodes = new Button();
            this.btnStop = new Button();
            this.btnBegin = new Button();
            this.btnClearBoardInfo = new Button();
            this.btnUnLock = new Button();
            this.btnDoLock = new Button();
            this.btnExit = new Button();
            this.btnReadBoardInfo = new Button();
            this.plALL = new Panel();
            this.plMiddle = new Panel();
            this.plMid = new Panel();
            this.plMidLeft = new System.Windows.Forms.Panel();
            this.hexBox = new Be.Windows.Forms.HexBox();
            this.plMidRight = new Panel();
            this.tcParam = new System.Windows.Forms.TabControl();
            this.tpParam1 = new System.Windows.Forms.TabPage();
            this.ckOut8_5V = new CheckBox();
            this.ckBDM = new CheckBox();
            this.ck12V = new CheckBox();
            this.cbXTAL = new ComboBox();
            this.lblVoltage = new Label();
            this.label1 = new Label();
            this.btMinus = new Button();
            this.tbBA = new TextBox();
            this.tbSize = new TextBox();
            this.btPlus = new Button();
            this.lblXTAL = new Label();
            this.cbVoltage = new ComboBox();
            this.label2 = new Label();
            this.plBottom = new Panel();
            this.plInfo = new Panel();
            this.btnViewAll = new Button();
            this.rtbMessage = new System.Windows.Forms.RichTextBox();
            this.plBar = new Panel();
            this.lblPercent = new Label();
            this.plTop.SuspendLayout();
            this.plALL.SuspendLayout();
            this.plMiddle.SuspendLayout();
            this.plMid.SuspendLayout();
            this.plMidLeft.SuspendLayout();
            this.plMidRight.SuspendLayout();
            this.tcParam.SuspendLayout();
            this.tpParam1.SuspendLayout();
            this.plBottom.SuspendLayout();
            this.plInfo.SuspendLayout();
            this.plBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOpen
            // 
            this.btnOpen.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOpen.Location = new System.Drawing.Point(10, 33);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(43, 40);
            this.btnOpen.TabIndex = 0;
            this.btnOpen.Text = "打开";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // pgBar
            // 
            this.pgBar.Location = new System.Drawing.Point(7, 3);
            this.pgBar.Name = "pgBar";
            this.pgBar.Size = new System.Drawing.Size(918, 23);
            this.pgBar.TabIndex = 12;
            // 
            // lblItem
            // 
            this.lblItem.AutoSize = true;
            this.lblItem.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblItem.ForeColor = System.Drawing.Color.Blue;
            this.lblItem.Location = new System.Drawing.Point(10, 6);
            this.lblItem.Name = "lblItem";
            this.lblItem.Size = new System.Drawing.Size(69, 19);
            this.lblItem.TabIndex = 14;
            this.lblItem.Text = "label1";
            // 
            // lblChipSize
            // 
            this.lblChipSize.AutoSize = true;
            this.lblChipSize.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblChipSize.ForeColor = System.Drawing.Color.Blue;
            this.lblChipSize.Location = new System.Drawing.Point(707, 6);
            this.lblChipSize.Name = "lblChipSize";
            this.lblChipSize.Size = new System.Drawing.Size(69, 19);
            this.lblChipSize.TabIndex = 15;
            this.lblChipSize.Text = "label1";
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.Location = new System.Drawing.Point(59, 33);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(44, 40);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnRead
            // 
            this.btnRead.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRead.Location = new System.Drawing.Point(109, 33);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(45, 40);
            this.btnRead.TabIndex = 2;
            this.btnRead.Text = "读取";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnWrite.Location = new System.Drawing.Point(160, 33);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(43, 40);
            this.btnWrite.TabIndex = 3;
            this.btnWrite.Text = "写入";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // btnErase
            // 
            this.btnErase.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnErase.Location = new System.Drawing.Point(209, 33);
            this.btnErase.Name = "btnErase";
            this.btnErase.Size = new System.Drawing.Size(44, 40);
            this.btnErase.TabIndex = 4;
            this.btnErase.Text = "擦除";
            this.btnErase.UseVisualStyleBackColor = true;
            this.btnErase.Click += new System.EventHandler(this.btnErase_Click);
            // 
            // btnCheck
            // 
            this.btnCheck.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCheck.Location = new System.Drawing.Point(259, 33);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(43, 40);
            this.btnCheck.TabIndex = 5;
            this.btnCheck.Text = "校验";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // btnWriteFlashAndData
            // 
            this.btnWriteFlashAndData.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnWriteFlashAndData.Location = new System.Drawing.Point(537, 32);
            this.btnWriteFlashAndData.Name = "btnWriteFlashAndData";
            this.btnWriteFlashAndData.Size = new System.Drawing.Size(61, 40);
            this.btnWriteFlashAndData.TabIndex = 10;
            this.btnWriteFlashAndData.Text = "Write Flash+Data";
            this.btnWriteFlashAndData.UseVisualStyleBackColor = true;
            this.btnWriteFlashAndData.Click += new System.EventHandler(this.btnWriteFlashAndData_Click);
            // 
            // plTop
            // 
            this.plTop.Controls.Add(this.btnClearCollisionRecords);
            this.plTop.Controls.Add(this.btnCearFaultCodes);
            this.plTop.Controls.Add(this.btnReadFaultCodes);
            this.plTop.Controls.Add(this.btnStop);
            this.plTop.Controls.Add(this.btnBegin);
            this.plTop.Controls.Add(this.btnClearBoardInfo);
            this.plTop.Controls.Add(this.btnUnLock);
            this.plTop.Controls.Add(this.btnDoLock);
            this.plTop.Controls.Add(this.btnExit);
            this.plTop.Controls.Add(this.btnReadBoardInfo);
            this.plTop.Controls.Add(this.btnCheck);
            this.plTop.Controls.Add(this.btnWriteFlashAndData);
            this.plTop.Controls.Add(this.btnOpen);
            this.plTop.Controls.Add(this.lblItem);
            this.plTop.Controls.Add(this.btnErase);
            this.plTop.Controls.Add(this.lblChipSize);
            this.plTop.Controls.Add(this.btnWrite);
            this.plTop.Controls.Add(this.btnSave);
            this.plTop.Controls.Add(this.btnRead);
            this.plTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.plTop.Location = new System.Drawing.Point(0, 0);
            this.plTop.Name = "plTop";
            this.plTop.Size = new System.Drawing.Size(992, 91);
            this.plTop.TabIndex = 22;
            // 
            // btnClearCollisionRecords
            // 
            this.btnClearCollisionRecords.Location = new System.Drawing.Point(789, 31);
            this.btnClearCollisionRecords.Name = "btnClearCollisionRecords";
            this.btnClearCollisionRecords.Size = new System.Drawing.Size(57, 40);
            this.btnClearCollisionRecords.TabIndex = 15;
            this.btnClearCollisionRecords.Text = "清除碰撞记录";
            this.btnClearCollisionRecords.UseVisualStyleBackColor = true;
            this.btnClearCollisionRecords.Visible = false;
            this.btnClearCollisionRecords.Click += new System.EventHandler(this.btnClearCollisionRecords_Click);
            // 
            // btnCearFaultCodes
            // 
            this.btnCearFaultCodes.Location = new System.Drawing.Point(745, 31);
            this.btnCearFaultCodes.Name = "btnCearFaultCodes";
            this.btnCearFaultCodes.Size = new System.Drawing.Size(39, 40);
            this.btnCearFaultCodes.TabIndex = 14;
            this.btnCearFaultCodes.Text = "清故障码";
            this.btnCearFaultCodes.UseVisualStyleBackColor = true;
            this.btnCearFaultCodes.Visible = false;
            this.btnCearFaultCodes.Click += new System.EventHandler(this.btnCearFaultCodes_Click);
            // 
            // btnReadFaultCodes
            // 
            this.btnReadFaultCodes.Location = new System.Drawing.Point(704, 31);
            this.btnReadFaultCodes.Name = "btnReadFaultCodes";
            this.btnReadFaultCodes.Size = new System.Drawing.Size(37, 40);
            this.btnReadFaultCodes.TabIndex = 13;
            this.btnReadFaultCodes.Text = "读故障码";
            this.btnReadFaultCodes.UseVisualStyleBackColor = true;
            this.btnReadFaultCodes.Visible = false;
            this.btnReadFaultCodes.Click += new System.EventHandler(this.btnReadFaultCodes_Click);
            // 
            // btnStop
            // 
            this.btnStop.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStop.Location = new System.Drawing.Point(654, 31);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(44, 40);
            this.btnStop.TabIndex = 12;
            this.btnStop.Text = "停止";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnBegin
            // 
            this.btnBegin.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBegin.Location = new System.Drawing.Point(604, 31);
            this.btnBegin.Name = "btnBegin";
            this.btnBegin.Size = new System.Drawing.Size(44, 40);
            this.btnBegin.TabIndex = 11;
            this.btnBegin.Text = "开始";
            this.btnBegin.UseVisualStyleBackColor = true;
            this.btnBegin.Click += new System.EventHandler(this.btnBegin_Click);
            // 
            // btnClearBoardInfo
            // 
            this.btnClearBoardInfo.Font = new System.Drawing.Font("宋体", 9F);
            this.btnClearBoardInfo.Location = new System.Drawing.Point(472, 32);
            this.btnClearBoardInfo.Name = "btnClearBoardInfo";
            this.btnClearBoardInfo.Size = new System.Drawing.Size(59, 40);
            this.btnClearBoardInfo.TabIndex = 9;
            this.btnClearBoardInfo.Text = "清除版本信息";
            this.btnClearBoardInfo.UseVisualStyleBackColor = true;
            this.btnClearBoardInfo.Click += new System.EventHandler(this.btnClearBoardInfo_Click);
            // 
            // btnUnLock
            // 
            this.btnUnLock.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnUnLock.Location = new System.Drawing.Point(357, 33);
            this.btnUnLock.Name = "btnUnLock";
            this.btnUnLock.Size = new System.Drawing.Size(44, 40);
            this.btnUnLock.TabIndex = 7;
            this.btnUnLock.Text = "解锁";
            this.btnUnLock.UseVisualStyleBackColor = true;
            this.btnUnLock.Click += new System.EventHandler(this.btnUnLock_Click);
            // 
            // btnDoLock
            // 
            this.btnDoLock.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnDoLock.Location = new System.Drawing.Point(308, 33);
            this.btnDoLock.Name = "btnDoLock";
            this.btnDoLock.Size = new System.Drawing.Size(43, 40);
            this.btnDoLock.TabIndex = 6;
            this.btnDoLock.Text = "加锁";
            this.btnDoLock.UseVisualStyleBackColor = true;
            this.btnDoLock.Click += new System.EventHandler(this.btnLock_Click);
            // 
            // btnExit
            // 
            this.btnExit.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExit.Location = new System.Drawing.Point(928, 30);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(57, 40);
            this.btnExit.TabIndex = 10;
            this.btnExit.Text = "退出";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnReadBoardInfo
            // 
            this.btnReadBoardInfo.Font = new System.Drawing.Font("宋体", 9F);
            this.btnReadBoardInfo.Location = new System.Drawing.Point(407, 32);
            this.btnReadBoardInfo.Name = "btnReadBoardInfo";
            this.btnReadBoardInfo.Size = new System.Drawing.Size(59, 40);
            this.btnReadBoardInfo.TabIndex = 8;
            this.btnReadBoardInfo.Text = "读取版本信息";
            this.btnReadBoardInfo.UseVisualStyleBackColor = true;
            this.btnReadBoardInfo.Click += new System.EventHandler(this.btnReadBoardInfo_Click);
            // 
            // plALL
            // 
            this.plALL.Controls.Add(this.plMiddle);
            this.plALL.Controls.Add(this.plBottom);
            this.plALL.Controls.Add(this.plTop);
            this.plALL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plALL.Location = new System.Drawing.Point(0, 0);
            this.plALL.Name = "plALL";
            this.plALL.Size = new System.Drawing.Size(992, 536);
            this.plALL.TabIndex = 23;
            // 
            // plMiddle
            // 
            this.plMiddle.Controls.Add(this.plMid);
            this.plMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plMiddle.Location = new System.Drawing.Point(0, 91);
            this.plMiddle.Name = "plMiddle";
            this.plMiddle.Size = new System.Drawing.Size(992, 278);
            this.plMiddle.TabIndex = 24;
            // 
            // plMid
            // 
            this.plMid.Controls.Add(this.plMidLeft);
            this.plMid.Controls.Add(this.plMidRight);
            this.plMid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plMid.Location = new System.Drawing.Point(0, 0);
            this.plMid.Name = "plMid";
            this.plMid.Size = new System.Drawing.Size(992, 278);
            this.plMid.TabIndex = 13;
            // 
            // plMidLeft
            // 
            this.plMidLeft.Controls.Add(this.hexBox);
            this.plMidLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plMidLeft.Location = new System.Drawing.Point(0, 0);
            this.plMidLeft.Name = "plMidLeft";
            this.plMidLeft.Size = new System.Drawing.Size(715, 278);
            this.plMidLeft.TabIndex = 12;
            // 
            // hexBox
            // 
            this.hexBox.AllowDrop = true;
            this.hexBox.BackColor = System.Drawing.Color.DarkGray;
            this.hexBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.hexBox.BuiltInContextMenu.CopyMenuItemText = "复制";
            this.hexBox.BuiltInContextMenu.CutMenuItemText = "剪切";
            this.hexBox.BuiltInContextMenu.PasteMenuItemText = "粘贴";
            this.hexBox.BuiltInContextMenu.SelectAllMenuItemText = "全选";
            this.hexBox.ColumnInfoVisible = true;
            this.hexBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hexBox.Font = new System.Drawing.Font("宋体", 13F);
            this.hexBox.GroupSize = 2;
            this.hexBox.LineInfoVisible = true;
            this.hexBox.Location = new System.Drawing.Point(0, 0);
            this.hexBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.hexBox.Name = "hexBox";
            this.hexBox.ShadowSelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(60)))), ((int)(((byte)(188)))), ((int)(((byte)(255)))));
            this.hexBox.Size = new System.Drawing.Size(715, 278);
            this.hexBox.StringViewVisible = true;
            this.hexBox.TabIndex = 10;
            this.hexBox.UseFixedBytesPerLine = true;
            this.hexBox.VScrollBarVisible = true;
            this.hexBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.hexBox_DragDrop);
            this.hexBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.hexBox_DragEnter);
            this.hexBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.hexBox_KeyDown);
            this.hexBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.hexBox_MouseDown);
            // 
            // plMidRight
            // 
            this.plMidRight.Controls.Add(this.tcParam);
            this.plMidRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.plMidRight.Location = new System.Drawing.Point(715, 0);
            this.plMidRight.Name = "plMidRight";
            this.plMidRight.Size = new System.Drawing.Size(277, 278);
            this.plMidRight.TabIndex = 11;
            // 
            // tcParam
            // 
            this.tcParam.Controls.Add(this.tpParam1);
            this.tcParam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcParam.Location = new System.Drawing.Point(0, 0);
            this.tcParam.Name = "tcParam";
            this.tcParam.SelectedIndex = 0;
            this.tcParam.Size = new System.Drawing.Size(277, 278);
            this.tcParam.TabIndex = 25;
            // 
            // tpParam1
            // 
            this.tpParam1.Controls.Add(this.ckOut8_5V);
            this.tpParam1.Controls.Add(this.ckBDM);
            this.tpParam1.Controls.Add(this.ck12V);
            this.tpParam1.Controls.Add(this.cbXTAL);
            this.tpParam1.Controls.Add(this.lblVoltage);
            this.tpParam1.Controls.Add(this.label1);
            this.tpParam1.Controls.Add(this.btMinus);
            this.tpParam1.Controls.Add(this.tbBA);
            this.tpParam1.Controls.Add(this.tbSize);
            this.tpParam1.Controls.Add(this.btPlus);
            this.tpParam1.Controls.Add(this.lblXTAL);
            this.tpParam1.Controls.Add(this.cbVoltage);
            this.tpParam1.Controls.Add(this.label2);
            this.tpParam1.Location = new System.Drawing.Point(4, 22);
            this.tpParam1.Name = "tpParam1";
            this.tpParam1.Padding = new System.Windows.Forms.Padding(3);
            this.tpParam1.Size = new System.Drawing.Size(269, 252);
            this.tpParam1.TabIndex = 0;
            this.tpParam1.Text = "参数";
            this.tpParam1.UseVisualStyleBackColor = true;
            // 
            // ckOut8_5V
            // 
            this.ckOut8_5V.AutoSize = true;
            this.ckOut8_5V.Location = new System.Drawing.Point(129, 35);
            this.ckOut8_5V.Name = "ckOut8_5V";
            this.ckOut8_5V.Size = new System.Drawing.Size(66, 16);
            this.ckOut8_5V.TabIndex = 27;
            this.ckOut8_5V.Text = "OUT8_5V";
            this.ckOut8_5V.UseVisualStyleBackColor = true;
            this.ckOut8_5V.Visible = false;
            this.ckOut8_5V.CheckedChanged += new System.EventHandler(this.ckOut8_5V_CheckedChanged);
            // 
            // ckBDM
            // 
            this.ckBDM.AutoSize = true;
            this.ckBDM.Location = new System.Drawing.Point(129, 20);
            this.ckBDM.Name = "ckBDM";
            this.ckBDM.Size = new System.Drawing.Size(66, 16);
            this.ckBDM.TabIndex = 26;
            this.ckBDM.Text = "BDM上拉";
            this.ckBDM.UseVisualStyleBackColor = true;
            this.ckBDM.Visible = false;
            this.ckBDM.CheckedChanged += new System.EventHandler(this.ckBDM_CheckedChanged);
            // 
            // ck12V
            // 
            this.ck12V.AutoSize = true;
            this.ck12V.Location = new System.Drawing.Point(129, 5);
            this.ck12V.Name = "ck12V";
            this.ck12V.Size = new System.Drawing.Size(66, 16);
            this.ck12V.TabIndex = 25;
            this.ck12V.Text = "12V电源";
            this.ck12V.UseVisualStyleBackColor = true;
            this.ck12V.Visible = false;
            this.ck12V.CheckedChanged += new System.EventHandler(this.ck12V_CheckedChanged);
            // 
            // cbXTAL
            // 
            this.cbXTAL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbXTAL.FormattingEnabled = true;
            this.cbXTAL.Items.AddRange(new object[] {
            "4",
            "8",
            "16",
            "24",
            "32"});
            this.cbXTAL.Location = new System.Drawing.Point(95, 52);
            this.cbXTAL.Name = "cbXTAL";
            this.cbXTAL.Size = new System.Drawing.Size(53, 20);
            this.cbXTAL.TabIndex = 1;
            this.cbXTAL.Visible = false;
            // 
            // lblVoltage
            // 
            this.lblVoltage.AutoSize = true;
            this.lblVoltage.Location = new System.Drawing.Point(52, 32);
            this.lblVoltage.Name = "lblVoltage";
            this.lblVoltage.Size = new System.Drawing.Size(17, 12);
            this.lblVoltage.TabIndex = 24;
            this.lblVoltage.Text = "0V";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(47, 182);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 17;
            this.label1.Text = "开始地址";
            this.label1.Visible = false;
            // 
            // btMinus
            // 
            this.btMinus.Location = new System.Drawing.Point(10, 27);
            this.btMinus.Name = "btMinus";
            this.btMinus.Size = new System.Drawing.Size(37, 23);
            this.btMinus.TabIndex = 23;
            this.btMinus.Text = "-";
            this.btMinus.UseVisualStyleBackColor = true;
            this.btMinus.Click += new System.EventHandler(this.btMinus_Click);
            // 
            // tbBA
            // 
            this.tbBA.Location = new System.Drawing.Point(106, 179);
            this.tbBA.Name = "tbBA";
            this.tbBA.Size = new System.Drawing.Size(100, 21);
            this.tbBA.TabIndex = 18;
            this.tbBA.Visible = false;
            // 
            // tbSize
            // 
            this.tbSize.Location = new System.Drawing.Point(106, 202);
            this.tbSize.Name = "tbSize";
            this.tbSize.Size = new System.Drawing.Size(100, 21);
            this.tbSize.TabIndex = 20;
            this.tbSize.Visible = false;
            // 
            // btPlus
            // 
            this.btPlus.Location = new System.Drawing.Point(86, 27);
            this.btPlus.Name = "btPlus";
            this.btPlus.Size = new System.Drawing.Size(37, 23);
            this.btPlus.TabIndex = 22;
            this.btPlus.Text = "+";
            this.btPlus.UseVisualStyleBackColor = true;
            this.btPlus.Click += new System.EventHandler(this.btPlus_Click);
            // 
            // lblXTAL
            // 
            this.lblXTAL.AutoSize = true;
            this.lblXTAL.Location = new System.Drawing.Point(12, 55);
            this.lblXTAL.Name = "lblXTAL";
            this.lblXTAL.Size = new System.Drawing.Size(59, 12);
            this.lblXTAL.TabIndex = 0;
            this.lblXTAL.Text = "XTAL[MHz]";
            this.lblXTAL.Visible = false;
            // 
            // cbVoltage
            // 
            this.cbVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVoltage.FormattingEnabled = true;
            this.cbVoltage.Items.AddRange(new object[] {
            "VDD"});
            this.cbVoltage.Location = new System.Drawing.Point(10, 6);
            this.cbVoltage.Name = "cbVoltage";
            this.cbVoltage.Size = new System.Drawing.Size(113, 20);
            this.cbVoltage.TabIndex = 21;
            this.cbVoltage.SelectedIndexChanged += new System.EventHandler(this.cbVoltage_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(73, 205);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 19;
            this.label2.Text = "长度";
            this.label2.Visible = false;
            // 
            // plBottom
            // 
            this.plBottom.Controls.Add(this.plInfo);
            this.plBottom.Controls.Add(this.plBar);
            this.plBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.plBottom.Location = new System.Drawing.Point(0, 369);
            this.plBottom.Name = "plBottom";
            this.plBottom.Size = new System.Drawing.Size(992, 167);
            this.plBottom.TabIndex = 23;
            // 
            // plInfo
            // 
            this.plInfo.Controls.Add(this.btnViewAll);
            this.plInfo.Controls.Add(this.rtbMessage);
            this.plInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plInfo.Location = new System.Drawing.Point(0, 32);
            this.plInfo.Name = "plInfo";
            this.plInfo.Size = new System.Drawing.Size(992, 135);
            this.plInfo.TabIndex = 14;
            // 
            // btnViewAll
            // 
            this.btnViewAll.Location = new System.Drawing.Point(938, 6);
            this.btnViewAll.Name = "btnViewAll";
            this.btnViewAll.Size = new System.Drawing.Size(47, 23);
            this.btnViewAll.TabIndex = 14;
            this.btnViewAll.Text = "全览";
            this.btnViewAll.UseVisualStyleBackColor = true;
            this.btnViewAll.Click += new System.EventHandler(this.btnViewALL_Click);
            // 
            // rtbMessage
            // 
            this.rtbMessage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.rtbMessage.Location = new System.Drawing.Point(0, 0);
            this.rtbMessage.Name = "rtbMessage";
            this.rtbMessage.ReadOnly = true;
            this.rtbMessage.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.rtbMessage.Size = new System.Drawing.Size(992, 135);
            this.rtbMessage.TabIndex = 0;
            this.rtbMessage.Text = "";
            this.rtbMessage.DoubleClick += new System.EventHandler(this.rtbMessage_DoubleClick);
            // 
            // plBar
            // 
            this.plBar.Controls.Add(this.lblPercent);
            this.plBar.Controls.Add(this.pgBar);
            this.plBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.plBar.Location = new System.Drawing.Point(0, 0);
            this.plBar.Name = "plBar";
            this.plBar.Size = new System.Drawing.Size(992, 32);
            this.plBar.TabIndex = 13;
            // 
            // lblPercent
            // 
            this.lblPercent.AutoSize = true;
            this.lblPercent.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPercent.Location = new System.Drawing.Point(931, 7);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(21, 14);
            this.lblPercent.TabIndex = 13;
            this.lblPercent.Text = "0%";
            // 
            // FrmHexBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(992, 536);
            this.ControlBox = false;
            this.Controls.Add(this.plALL);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmHexBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "16进制编辑器";
            this.Activated += new System.EventHandler(this.FrmHexBox_Activated);
            this.Load += new System.EventHandler(this.FrmHexBox_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FrmHexBox_KeyUp);
            this.plTop.ResumeLayout(false);
            this.plTop.PerformLayout();
            this.plALL.ResumeLayout(false);
            this.plMiddle.ResumeLayout(false);
            this.plMid.ResumeLayout(false);
            this.plMidLeft.ResumeLayout(false);
            this.plMidRight.ResumeLayout(false);
            this.tcParam.ResumeLayout(false);
            this.tpParam1.ResumeLayout(false);
            this.tpParam1.PerformLayout();
            this.plBottom.ResumeLayout(false);
            this.plInfo.ResumeLayout(false);
            this.plBar.ResumeLayout(false);
            this.plBar.PerformLayout();
            this.ResumeLayout(false);

        }
        private void SaveReadData()
        {
            // The time part uses hyphens because colons are not allowed in Windows file names. Two
            // saves within the same second produce the same name.
            FileHandle.SaveFile(this, true, Global.DevId, mChipType, mReadData, mSaveName + " " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
            MessageTips(CommTools.Lang.LangSwitch("FileSaveOKHexs_Tip"), true);
        }

        public class CAddrSub
        {
            public uint m_nFlag;
            public uint m_nBAddr;
            public uint m_nSize;
            public byte m_bByte;
            public CAddrSub()
            {
                this.m_nFlag = 0;
                this.m_nBAddr = 0;
                this.m_nSize = 0;
                this.m_bByte = 0;
            }
            /// <summary>
            /// Stores the arguments exactly as given, with no check on address or size.
            /// </summary>
            public CAddrSub(uint nFlag, uint nBAddr, uint nSize, byte bByte)
            {
                this.m_nFlag = nFlag;
                this.m_nBAddr = nBAddr;
                this.m_nSize = nSize;
                this.m_bByte = bByte;
            }
        }
    }
}
