namespace DrariLin
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new PanelEnhanced();
            this.pnBG9 = new System.Windows.Forms.Panel();
            this.pnBG7 = new System.Windows.Forms.Panel();
            this.pnBG6 = new System.Windows.Forms.Panel();
            this.pnBG8 = new System.Windows.Forms.Panel();
            this.pnBG5 = new System.Windows.Forms.Panel();
            this.pnBG4 = new System.Windows.Forms.Panel();
            this.pnBG2 = new System.Windows.Forms.Panel();
            this.pnBG1 = new System.Windows.Forms.Panel();
            this.pnBG3 = new System.Windows.Forms.Panel();
            this.pnBG0 = new System.Windows.Forms.Panel();
            this.lblLang = new System.Windows.Forms.Label();
            this.lblTips = new System.Windows.Forms.Label();
            this.btnOther = new System.Windows.Forms.Button();
            this.btnSRS = new System.Windows.Forms.Button();
            this.btnECU = new System.Windows.Forms.Button();
            this.btnODO = new System.Windows.Forms.Button();
            this.btnMcu = new System.Windows.Forms.Button();
            this.btnIC = new System.Windows.Forms.Button();
            this.lblHomepage = new System.Windows.Forms.Label();
            this.lblBOOT = new System.Windows.Forms.Label();
            this.tbDevId = new System.Windows.Forms.TextBox();
            this.tbQQ = new System.Windows.Forms.TextBox();
            this.lblHardVer = new System.Windows.Forms.Label();
            this.lblSoftVer = new System.Windows.Forms.Label();
            this.lblServiceDate = new System.Windows.Forms.Label();
            this.lblBootTips = new System.Windows.Forms.Label();
            this.lblDevId = new System.Windows.Forms.Label();
            this.lblServiceQQ = new System.Windows.Forms.Label();
            this.lblHard = new System.Windows.Forms.Label();
            this.lblSoft = new System.Windows.Forms.Label();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.BackgroundImage = global::DrariLin.Properties.Resources.DrariLin_BG;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.pnBG9);
            this.panel1.Controls.Add(this.pnBG7);
            this.panel1.Controls.Add(this.pnBG6);
            this.panel1.Controls.Add(this.pnBG8);
            this.panel1.Controls.Add(this.pnBG5);
            this.panel1.Controls.Add(this.pnBG4);
            this.panel1.Controls.Add(this.pnBG2);
            this.panel1.Controls.Add(this.pnBG1);
            this.panel1.Controls.Add(this.pnBG3);
            this.panel1.Controls.Add(this.pnBG0);
            this.panel1.Controls.Add(this.lblLang);
            this.panel1.Controls.Add(this.lblTips);
            this.panel1.Controls.Add(this.btnOther);
            this.panel1.Controls.Add(this.btnSRS);
            this.panel1.Controls.Add(this.btnECU);
            this.panel1.Controls.Add(this.btnODO);
            this.panel1.Controls.Add(this.btnMcu);
            this.panel1.Controls.Add(this.btnIC);
            this.panel1.Controls.Add(this.lblHomepage);
            this.panel1.Controls.Add(this.lblBOOT);
            this.panel1.Controls.Add(this.tbDevId);
            this.panel1.Controls.Add(this.tbQQ);
            this.panel1.Controls.Add(this.lblHardVer);
            this.panel1.Controls.Add(this.lblSoftVer);
            this.panel1.Controls.Add(this.lblServiceDate);
            this.panel1.Controls.Add(this.lblBootTips);
            this.panel1.Controls.Add(this.lblDevId);
            this.panel1.Controls.Add(this.lblServiceQQ);
            this.panel1.Controls.Add(this.lblHard);
            this.panel1.Controls.Add(this.lblSoft);
            this.panel1.Controls.Add(this.lblEndDate);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1008, 602);
            this.panel1.TabIndex = 111;
            // 
            // pnBG9
            // 
            this.pnBG9.BackColor = System.Drawing.Color.Silver;
            this.pnBG9.Location = new System.Drawing.Point(160, 105);
            this.pnBG9.Name = "pnBG9";
            this.pnBG9.Size = new System.Drawing.Size(10, 10);
            this.pnBG9.TabIndex = 143;
            this.pnBG9.Visible = false;
            this.pnBG9.MouseEnter += new System.EventHandler(this.pnBG5_MouseEnter);
            this.pnBG9.MouseLeave += new System.EventHandler(this.pnBG9_MouseLeave);
            // 
            // pnBG7
            // 
            this.pnBG7.BackColor = System.Drawing.Color.Silver;
            this.pnBG7.Location = new System.Drawing.Point(126, 105);
            this.pnBG7.Name = "pnBG7";
            this.pnBG7.Size = new System.Drawing.Size(10, 10);
            this.pnBG7.TabIndex = 140;
            this.pnBG7.Visible = false;
            this.pnBG7.MouseEnter += new System.EventHandler(this.pnBG5_MouseEnter);
            this.pnBG7.MouseLeave += new System.EventHandler(this.pnBG9_MouseLeave);
            // 
            // pnBG6
            // 
            this.pnBG6.BackColor = System.Drawing.Color.Silver;
            this.pnBG6.Location = new System.Drawing.Point(109, 105);
            this.pnBG6.Name = "pnBG6";
            this.pnBG6.Size = new System.Drawing.Size(10, 10);
            this.pnBG6.TabIndex = 141;
            this.pnBG6.Visible = false;
            this.pnBG6.MouseEnter += new System.EventHandler(this.pnBG5_MouseEnter);
            this.pnBG6.MouseLeave += new System.EventHandler(this.pnBG9_MouseLeave);
            // 
            // pnBG8
            // 
            this.pnBG8.BackColor = System.Drawing.Color.Silver;
            this.pnBG8.Location = new System.Drawing.Point(143, 105);
            this.pnBG8.Name = "pnBG8";
            this.pnBG8.Size = new System.Drawing.Size(10, 10);
            this.pnBG8.TabIndex = 142;
            this.pnBG8.Visible = false;
            this.pnBG8.MouseEnter += new System.EventHandler(this.pnBG5_MouseEnter);
            this.pnBG8.MouseLeave += new System.EventHandler(this.pnBG9_MouseLeave);
            // 
            // pnBG5
            // 
            this.pnBG5.BackColor = System.Drawing.Color.Silver;
            this.pnBG5.Location = new System.Drawing.Point(92, 105);
            this.pnBG5.Name = "pnBG5";
            this.pnBG5.Size = new System.Drawing.Size(10, 10);
            this.pnBG5.TabIndex = 139;
            this.pnBG5.Visible = false;
            this.pnBG5.MouseEnter += new System.EventHandler(this.pnBG5_MouseEnter);
            this.pnBG5.MouseLeave += new System.EventHandler(this.pnBG9_MouseLeave);
            // 
            // pnBG4
            // 
            this.pnBG4.BackColor = System.Drawing.Color.Silver;
            this.pnBG4.Location = new System.Drawing.Point(75, 105);
            this.pnBG4.Name = "pnBG4";
            this.pnBG4.Size = new System.Drawing.Size(10, 10);
            this.pnBG4.TabIndex = 138;
            this.pnBG4.Visible = false;
            this.pnBG4.MouseEnter += new System.EventHandler(this.pnBG5_MouseEnter);
            this.pnBG4.MouseLeave += new System.EventHandler(this.pnBG9_MouseLeave);
            // 
            // pnBG2
            // 
            this.pnBG2.BackColor = System.Drawing.Color.Silver;
            this.pnBG2.Location = new System.Drawing.Point(41, 105);
            this.pnBG2.Name = "pnBG2";
            this.pnBG2.Size = new System.Drawing.Size(10, 10);
            this.pnBG2.TabIndex = 137;
            this.pnBG2.Visible = false;
            this.pnBG2.MouseEnter += new System.EventHandler(this.pnBG5_MouseEnter);
            this.pnBG2.MouseLeave += new System.EventHandler(this.pnBG9_MouseLeave);
            // 
            // pnBG1
            // 
            this.pnBG1.BackColor = System.Drawing.Color.Silver;
            this.pnBG1.Location = new System.Drawing.Point(24, 105);
            this.pnBG1.Name = "pnBG1";
            this.pnBG1.Size = new System.Drawing.Size(10, 10);
            this.pnBG1.TabIndex = 137;
            this.pnBG1.Visible = false;
            this.pnBG1.MouseEnter += new System.EventHandler(this.pnBG5_MouseEnter);
            this.pnBG1.MouseLeave += new System.EventHandler(this.pnBG9_MouseLeave);
            // 
            // pnBG3
            // 
            this.pnBG3.BackColor = System.Drawing.Color.Silver;
            this.pnBG3.Location = new System.Drawing.Point(58, 105);
            this.pnBG3.Name = "pnBG3";
            this.pnBG3.Size = new System.Drawing.Size(10, 10);
            this.pnBG3.TabIndex = 137;
            this.pnBG3.Visible = false;
            this.pnBG3.MouseEnter += new System.EventHandler(this.pnBG5_MouseEnter);
            this.pnBG3.MouseLeave += new System.EventHandler(this.pnBG9_MouseLeave);
            // 
            // pnBG0
            // 
            this.pnBG0.BackColor = System.Drawing.Color.Silver;
            this.pnBG0.Location = new System.Drawing.Point(7, 105);
            this.pnBG0.Name = "pnBG0";
            this.pnBG0.Size = new System.Drawing.Size(10, 10);
            this.pnBG0.TabIndex = 136;
            this.pnBG0.Visible = false;
            this.pnBG0.MouseEnter += new System.EventHandler(this.pnBG5_MouseEnter);
            this.pnBG0.MouseLeave += new System.EventHandler(this.pnBG9_MouseLeave);
            // 
            // lblLang
            // 
            this.lblLang.AutoSize = true;
            this.lblLang.BackColor = System.Drawing.Color.Transparent;
            this.lblLang.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLang.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLang.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lblLang.Location = new System.Drawing.Point(965, 8);
            this.lblLang.Name = "lblLang";
            this.lblLang.Size = new System.Drawing.Size(35, 14);
            this.lblLang.TabIndex = 132;
            this.lblLang.Text = "lang";
            this.lblLang.Visible = false;
            this.lblLang.Click += new System.EventHandler(this.lblLang_Click);
            this.lblLang.MouseLeave += new System.EventHandler(this.lblLang_MouseLeave);
            this.lblLang.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblLang_MouseMove);
            // 
            // lblTips
            // 
            this.lblTips.BackColor = System.Drawing.Color.Transparent;
            this.lblTips.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTips.ForeColor = System.Drawing.Color.Red;
            this.lblTips.Location = new System.Drawing.Point(224, 116);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(536, 103);
            this.lblTips.TabIndex = 131;
            this.lblTips.Text = "该设备服务时间即将到期,新增菜单（菜单标注★）和技术支持即将无法使用，为了不影响您的业务，提醒您提前续费，详情请查看升级费用须知！";
            this.lblTips.Visible = false;
            // 
            // btnOther
            // 
            this.btnOther.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOther.Location = new System.Drawing.Point(815, 12);
            this.btnOther.Name = "btnOther";
            this.btnOther.Size = new System.Drawing.Size(115, 55);
            this.btnOther.TabIndex = 5;
            this.btnOther.Text = "其他";
            this.btnOther.UseVisualStyleBackColor = true;
            this.btnOther.Click += new System.EventHandler(this.btnOther_Click);
            // 
            // btnSRS
            // 
            this.btnSRS.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSRS.Location = new System.Drawing.Point(521, 12);
            this.btnSRS.Name = "btnSRS";
            this.btnSRS.Size = new System.Drawing.Size(115, 55);
            this.btnSRS.TabIndex = 3;
            this.btnSRS.Text = "气囊";
            this.btnSRS.UseVisualStyleBackColor = true;
            this.btnSRS.Click += new System.EventHandler(this.btnSRS_Click);
            // 
            // btnECU
            // 
            this.btnECU.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnECU.Location = new System.Drawing.Point(668, 12);
            this.btnECU.Name = "btnECU";
            this.btnECU.Size = new System.Drawing.Size(115, 55);
            this.btnECU.TabIndex = 4;
            this.btnECU.Text = "ECU";
            this.btnECU.UseVisualStyleBackColor = true;
            this.btnECU.Click += new System.EventHandler(this.btnECU_Click);
            // 
            // btnODO
            // 
            this.btnODO.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnODO.Location = new System.Drawing.Point(374, 12);
            this.btnODO.Name = "btnODO";
            this.btnODO.Size = new System.Drawing.Size(115, 55);
            this.btnODO.TabIndex = 2;
            this.btnODO.Text = "仪表";
            this.btnODO.UseVisualStyleBackColor = true;
            this.btnODO.Click += new System.EventHandler(this.btnODO_Click);
            // 
            // btnMcu
            // 
            this.btnMcu.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMcu.Location = new System.Drawing.Point(227, 12);
            this.btnMcu.Name = "btnMcu";
            this.btnMcu.Size = new System.Drawing.Size(115, 55);
            this.btnMcu.TabIndex = 1;
            this.btnMcu.Text = "MCU";
            this.btnMcu.UseVisualStyleBackColor = true;
            this.btnMcu.Click += new System.EventHandler(this.btnMcu_Click);
            // 
            // btnIC
            // 
            this.btnIC.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnIC.Location = new System.Drawing.Point(80, 12);
            this.btnIC.Name = "btnIC";
            this.btnIC.Size = new System.Drawing.Size(115, 55);
            this.btnIC.TabIndex = 0;
            this.btnIC.Text = "存储器";
            this.btnIC.UseVisualStyleBackColor = true;
            this.btnIC.Click += new System.EventHandler(this.btnIC_Click);
            // 
            // lblHomepage
            // 
            this.lblHomepage.AutoSize = true;
            this.lblHomepage.BackColor = System.Drawing.Color.Transparent;
            this.lblHomepage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblHomepage.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblHomepage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblHomepage.Location = new System.Drawing.Point(411, 427);
            this.lblHomepage.Name = "lblHomepage";
            this.lblHomepage.Size = new System.Drawing.Size(184, 16);
            this.lblHomepage.TabIndex = 125;
            this.lblHomepage.Text = "http://www.vendor.example";
            this.lblHomepage.Click += new System.EventHandler(this.lblHomepage_Click);
            this.lblHomepage.MouseLeave += new System.EventHandler(this.lblHomepage_MouseLeave);
            this.lblHomepage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblHomepage_MouseMove);
            // 
            // lblBOOT
            // 
            this.lblBOOT.AutoSize = true;
            this.lblBOOT.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBOOT.Location = new System.Drawing.Point(805, 571);
            this.lblBOOT.Name = "lblBOOT";
            this.lblBOOT.Size = new System.Drawing.Size(64, 16);
            this.lblBOOT.TabIndex = 124;
            this.lblBOOT.Text = "       ";
            // 
            // tbDevId
            // 
            this.tbDevId.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbDevId.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbDevId.Location = new System.Drawing.Point(504, 571);
            this.tbDevId.Name = "tbDevId";
            this.tbDevId.ReadOnly = true;
            this.tbDevId.Size = new System.Drawing.Size(157, 19);
            this.tbDevId.TabIndex = 123;
            // 
            // tbQQ
            // 
            this.tbQQ.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbQQ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbQQ.Location = new System.Drawing.Point(225, 572);
            this.tbQQ.Name = "tbQQ";
            this.tbQQ.ReadOnly = true;
            this.tbQQ.Size = new System.Drawing.Size(122, 19);
            this.tbQQ.TabIndex = 122;
            this.tbQQ.Text = "123456789";
            // 
            // lblHardVer
            // 
            this.lblHardVer.AutoSize = true;
            this.lblHardVer.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblHardVer.Location = new System.Drawing.Point(805, 530);
            this.lblHardVer.Name = "lblHardVer";
            this.lblHardVer.Size = new System.Drawing.Size(64, 16);
            this.lblHardVer.TabIndex = 121;
            this.lblHardVer.Text = "       ";
            // 
            // lblSoftVer
            // 
            this.lblSoftVer.AutoSize = true;
            this.lblSoftVer.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSoftVer.Location = new System.Drawing.Point(501, 530);
            this.lblSoftVer.Name = "lblSoftVer";
            this.lblSoftVer.Size = new System.Drawing.Size(72, 16);
            this.lblSoftVer.TabIndex = 120;
            this.lblSoftVer.Text = "        ";
            // 
            // lblServiceDate
            // 
            this.lblServiceDate.AutoSize = true;
            this.lblServiceDate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblServiceDate.Location = new System.Drawing.Point(223, 530);
            this.lblServiceDate.Name = "lblServiceDate";
            this.lblServiceDate.Size = new System.Drawing.Size(72, 16);
            this.lblServiceDate.TabIndex = 119;
            this.lblServiceDate.Text = "        ";
            // 
            // lblBootTips
            // 
            this.lblBootTips.AutoSize = true;
            this.lblBootTips.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBootTips.Location = new System.Drawing.Point(755, 571);
            this.lblBootTips.Name = "lblBootTips";
            this.lblBootTips.Size = new System.Drawing.Size(61, 16);
            this.lblBootTips.TabIndex = 118;
            this.lblBootTips.Text = "BOOT：";
            // 
            // lblDevId
            // 
            this.lblDevId.AutoSize = true;
            this.lblDevId.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDevId.Location = new System.Drawing.Point(421, 571);
            this.lblDevId.Name = "lblDevId";
            this.lblDevId.Size = new System.Drawing.Size(95, 16);
            this.lblDevId.TabIndex = 117;
            this.lblDevId.Text = "设  备ID：";
            // 
            // lblServiceQQ
            // 
            this.lblServiceQQ.AutoSize = true;
            this.lblServiceQQ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblServiceQQ.Location = new System.Drawing.Point(123, 571);
            this.lblServiceQQ.Name = "lblServiceQQ";
            this.lblServiceQQ.Size = new System.Drawing.Size(111, 16);
            this.lblServiceQQ.TabIndex = 116;
            this.lblServiceQQ.Text = "技术服务QQ：";
            // 
            // lblHard
            // 
            this.lblHard.AutoSize = true;
            this.lblHard.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblHard.Location = new System.Drawing.Point(723, 530);
            this.lblHard.Name = "lblHard";
            this.lblHard.Size = new System.Drawing.Size(93, 16);
            this.lblHard.TabIndex = 115;
            this.lblHard.Text = "硬件版本：";
            // 
            // lblSoft
            // 
            this.lblSoft.AutoSize = true;
            this.lblSoft.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSoft.Location = new System.Drawing.Point(422, 530);
            this.lblSoft.Name = "lblSoft";
            this.lblSoft.Size = new System.Drawing.Size(93, 16);
            this.lblSoft.TabIndex = 114;
            this.lblSoft.Text = "软件版本：";
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEndDate.Location = new System.Drawing.Point(107, 530);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(127, 16);
            this.lblEndDate.TabIndex = 113;
            this.lblEndDate.Text = "服务到期日期：";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(0, 23);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(67, 23);
            this.button1.TabIndex = 112;
            this.button1.Text = "测试";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 602);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DrariLin";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lblTips;
        private System.Windows.Forms.Button btnOther;
        private System.Windows.Forms.Button btnSRS;
        private System.Windows.Forms.Button btnECU;
        private System.Windows.Forms.Button btnODO;
        private System.Windows.Forms.Button btnMcu;
        private System.Windows.Forms.Button btnIC;
        private System.Windows.Forms.Label lblHomepage;
        private System.Windows.Forms.Label lblBOOT;
        private System.Windows.Forms.TextBox tbDevId;
        private System.Windows.Forms.TextBox tbQQ;
        private System.Windows.Forms.Label lblHardVer;
        private System.Windows.Forms.Label lblSoftVer;
        private System.Windows.Forms.Label lblServiceDate;
        private System.Windows.Forms.Label lblBootTips;
        private System.Windows.Forms.Label lblDevId;
        private System.Windows.Forms.Label lblServiceQQ;
        private System.Windows.Forms.Label lblHard;
        private System.Windows.Forms.Label lblSoft;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label lblLang;
        private PanelEnhanced panel1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel pnBG4;
        private System.Windows.Forms.Panel pnBG2;
        private System.Windows.Forms.Panel pnBG1;
        private System.Windows.Forms.Panel pnBG3;
        private System.Windows.Forms.Panel pnBG0;
        private System.Windows.Forms.Panel pnBG9;
        private System.Windows.Forms.Panel pnBG7;
        private System.Windows.Forms.Panel pnBG6;
        private System.Windows.Forms.Panel pnBG8;
        private System.Windows.Forms.Panel pnBG5;
    }
}
