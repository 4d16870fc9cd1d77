namespace DrariLin
{
    partial class MainForm1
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm1));
            this.plAll = new System.Windows.Forms.Panel();
            this.plBottom = new System.Windows.Forms.Panel();
            this.lblBOOT = new System.Windows.Forms.Label();
            this.tbDevId = new System.Windows.Forms.TextBox();
            this.tbQQ = new System.Windows.Forms.TextBox();
            this.lblBootTips = new System.Windows.Forms.Label();
            this.lblDevId = new System.Windows.Forms.Label();
            this.lblServiceQQ = new System.Windows.Forms.Label();
            this.lblHardVer = new System.Windows.Forms.Label();
            this.lblSoftVer = new System.Windows.Forms.Label();
            this.lblServiceDate = new System.Windows.Forms.Label();
            this.lblHard = new System.Windows.Forms.Label();
            this.lblSoft = new System.Windows.Forms.Label();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.plTop = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.btnOther = new System.Windows.Forms.Button();
            this.btnSRS = new System.Windows.Forms.Button();
            this.btnECU = new System.Windows.Forms.Button();
            this.btnODO = new System.Windows.Forms.Button();
            this.btnMcu = new System.Windows.Forms.Button();
            this.btnIC = new System.Windows.Forms.Button();
            this.plFill = new PanelEnhanced();
            this.lblHomepage = new System.Windows.Forms.Label();
            this.lblTips = new System.Windows.Forms.Label();
            this.plAll.SuspendLayout();
            this.plBottom.SuspendLayout();
            this.plTop.SuspendLayout();
            this.plFill.SuspendLayout();
            this.SuspendLayout();
            // 
            // plAll
            // 
            this.plAll.Controls.Add(this.plFill);
            this.plAll.Controls.Add(this.plBottom);
            this.plAll.Controls.Add(this.plTop);
            this.plAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plAll.Location = new System.Drawing.Point(0, 0);
            this.plAll.Name = "plAll";
            this.plAll.Size = new System.Drawing.Size(1008, 642);
            this.plAll.TabIndex = 0;
            // 
            // plBottom
            // 
            this.plBottom.Controls.Add(this.lblBOOT);
            this.plBottom.Controls.Add(this.tbDevId);
            this.plBottom.Controls.Add(this.tbQQ);
            this.plBottom.Controls.Add(this.lblBootTips);
            this.plBottom.Controls.Add(this.lblDevId);
            this.plBottom.Controls.Add(this.lblServiceQQ);
            this.plBottom.Controls.Add(this.lblHardVer);
            this.plBottom.Controls.Add(this.lblSoftVer);
            this.plBottom.Controls.Add(this.lblServiceDate);
            this.plBottom.Controls.Add(this.lblHard);
            this.plBottom.Controls.Add(this.lblSoft);
            this.plBottom.Controls.Add(this.lblEndDate);
            this.plBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.plBottom.Location = new System.Drawing.Point(0, 592);
            this.plBottom.Name = "plBottom";
            this.plBottom.Size = new System.Drawing.Size(1008, 50);
            this.plBottom.TabIndex = 200;
            // 
            // lblBOOT
            // 
            this.lblBOOT.AutoSize = true;
            this.lblBOOT.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBOOT.Location = new System.Drawing.Point(821, 6);
            this.lblBOOT.Name = "lblBOOT";
            this.lblBOOT.Size = new System.Drawing.Size(54, 12);
            this.lblBOOT.TabIndex = 133;
            this.lblBOOT.Text = "       ";
            // 
            // tbDevId
            // 
            this.tbDevId.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbDevId.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbDevId.Location = new System.Drawing.Point(520, 6);
            this.tbDevId.Name = "tbDevId";
            this.tbDevId.ReadOnly = true;
            this.tbDevId.Size = new System.Drawing.Size(157, 14);
            this.tbDevId.TabIndex = 132;
            // 
            // tbQQ
            // 
            this.tbQQ.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbQQ.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbQQ.Location = new System.Drawing.Point(241, 7);
            this.tbQQ.Name = "tbQQ";
            this.tbQQ.ReadOnly = true;
            this.tbQQ.Size = new System.Drawing.Size(122, 14);
            this.tbQQ.TabIndex = 131;
            this.tbQQ.Text = "100000000";
            // 
            // lblBootTips
            // 
            this.lblBootTips.AutoSize = true;
            this.lblBootTips.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBootTips.Location = new System.Drawing.Point(771, 6);
            this.lblBootTips.Name = "lblBootTips";
            this.lblBootTips.Size = new System.Drawing.Size(46, 12);
            this.lblBootTips.TabIndex = 130;
            this.lblBootTips.Text = "BOOT：";
            // 
            // lblDevId
            // 
            this.lblDevId.AutoSize = true;
            this.lblDevId.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDevId.Location = new System.Drawing.Point(437, 6);
            this.lblDevId.Name = "lblDevId";
            this.lblDevId.Size = new System.Drawing.Size(72, 12);
            this.lblDevId.TabIndex = 129;
            this.lblDevId.Text = "设  备ID：";
            // 
            // lblServiceQQ
            // 
            this.lblServiceQQ.AutoSize = true;
            this.lblServiceQQ.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblServiceQQ.Location = new System.Drawing.Point(139, 6);
            this.lblServiceQQ.Name = "lblServiceQQ";
            this.lblServiceQQ.Size = new System.Drawing.Size(84, 12);
            this.lblServiceQQ.TabIndex = 128;
            this.lblServiceQQ.Text = "技术服务QQ：";
            // 
            // lblHardVer
            // 
            this.lblHardVer.AutoSize = true;
            this.lblHardVer.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.lblHardVer.Location = new System.Drawing.Point(822, 27);
            this.lblHardVer.Name = "lblHardVer";
            this.lblHardVer.Size = new System.Drawing.Size(54, 12);
            this.lblHardVer.TabIndex = 127;
            this.lblHardVer.Text = "       ";
            // 
            // lblSoftVer
            // 
            this.lblSoftVer.AutoSize = true;
            this.lblSoftVer.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSoftVer.Location = new System.Drawing.Point(519, 27);
            this.lblSoftVer.Name = "lblSoftVer";
            this.lblSoftVer.Size = new System.Drawing.Size(61, 12);
            this.lblSoftVer.TabIndex = 126;
            this.lblSoftVer.Text = "        ";
            // 
            // lblServiceDate
            // 
            this.lblServiceDate.AutoSize = true;
            this.lblServiceDate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblServiceDate.Location = new System.Drawing.Point(235, 27);
            this.lblServiceDate.Name = "lblServiceDate";
            this.lblServiceDate.Size = new System.Drawing.Size(61, 12);
            this.lblServiceDate.TabIndex = 125;
            this.lblServiceDate.Text = "        ";
            // 
            // lblHard
            // 
            this.lblHard.AutoSize = true;
            this.lblHard.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblHard.Location = new System.Drawing.Point(749, 27);
            this.lblHard.Name = "lblHard";
            this.lblHard.Size = new System.Drawing.Size(70, 12);
            this.lblHard.TabIndex = 124;
            this.lblHard.Text = "硬件版本：";
            // 
            // lblSoft
            // 
            this.lblSoft.AutoSize = true;
            this.lblSoft.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSoft.Location = new System.Drawing.Point(440, 27);
            this.lblSoft.Name = "lblSoft";
            this.lblSoft.Size = new System.Drawing.Size(70, 12);
            this.lblSoft.TabIndex = 123;
            this.lblSoft.Text = "软件版本：";
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEndDate.Location = new System.Drawing.Point(127, 27);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(96, 12);
            this.lblEndDate.TabIndex = 122;
            this.lblEndDate.Text = "服务到期日期：";
            // 
            // plTop
            // 
            this.plTop.BackColor = System.Drawing.SystemColors.Control;
            this.plTop.Controls.Add(this.button1);
            this.plTop.Controls.Add(this.btnOther);
            this.plTop.Controls.Add(this.btnSRS);
            this.plTop.Controls.Add(this.btnECU);
            this.plTop.Controls.Add(this.btnODO);
            this.plTop.Controls.Add(this.btnMcu);
            this.plTop.Controls.Add(this.btnIC);
            this.plTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.plTop.Location = new System.Drawing.Point(0, 0);
            this.plTop.Name = "plTop";
            this.plTop.Size = new System.Drawing.Size(1008, 80);
            this.plTop.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(12, 31);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(63, 23);
            this.button1.TabIndex = 12;
            this.button1.Text = "测试";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnOther
            // 
            this.btnOther.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOther.Location = new System.Drawing.Point(817, 10);
            this.btnOther.Name = "btnOther";
            this.btnOther.Size = new System.Drawing.Size(115, 55);
            this.btnOther.TabIndex = 11;
            this.btnOther.Text = "其他";
            this.btnOther.UseVisualStyleBackColor = true;
            this.btnOther.Click += new System.EventHandler(this.btnOther_Click);
            // 
            // btnSRS
            // 
            this.btnSRS.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSRS.Location = new System.Drawing.Point(523, 10);
            this.btnSRS.Name = "btnSRS";
            this.btnSRS.Size = new System.Drawing.Size(115, 55);
            this.btnSRS.TabIndex = 9;
            this.btnSRS.Text = "气囊";
            this.btnSRS.UseVisualStyleBackColor = true;
            this.btnSRS.Click += new System.EventHandler(this.btnSRS_Click);
            // 
            // btnECU
            // 
            this.btnECU.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnECU.Location = new System.Drawing.Point(670, 10);
            this.btnECU.Name = "btnECU";
            this.btnECU.Size = new System.Drawing.Size(115, 55);
            this.btnECU.TabIndex = 10;
            this.btnECU.Text = "ECU";
            this.btnECU.UseVisualStyleBackColor = true;
            this.btnECU.Click += new System.EventHandler(this.btnECU_Click);
            // 
            // btnODO
            // 
            this.btnODO.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnODO.Location = new System.Drawing.Point(376, 10);
            this.btnODO.Name = "btnODO";
            this.btnODO.Size = new System.Drawing.Size(115, 55);
            this.btnODO.TabIndex = 8;
            this.btnODO.Text = "仪表";
            this.btnODO.UseVisualStyleBackColor = true;
            this.btnODO.Click += new System.EventHandler(this.btnODO_Click);
            // 
            // btnMcu
            // 
            this.btnMcu.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMcu.Location = new System.Drawing.Point(229, 10);
            this.btnMcu.Name = "btnMcu";
            this.btnMcu.Size = new System.Drawing.Size(115, 55);
            this.btnMcu.TabIndex = 7;
            this.btnMcu.Text = "MCU";
            this.btnMcu.UseVisualStyleBackColor = true;
            this.btnMcu.Click += new System.EventHandler(this.btnMcu_Click);
            // 
            // btnIC
            // 
            this.btnIC.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnIC.Location = new System.Drawing.Point(82, 10);
            this.btnIC.Name = "btnIC";
            this.btnIC.Size = new System.Drawing.Size(115, 55);
            this.btnIC.TabIndex = 6;
            this.btnIC.Text = "存储器";
            this.btnIC.UseVisualStyleBackColor = true;
            this.btnIC.Click += new System.EventHandler(this.btnIC_Click);
            // 
            // plFill
            // 
            this.plFill.BackgroundImage = global::DrariLin.Properties.Resources.QualaVex_BG_;
            this.plFill.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.plFill.Controls.Add(this.lblHomepage);
            this.plFill.Controls.Add(this.lblTips);
            this.plFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plFill.Location = new System.Drawing.Point(0, 80);
            this.plFill.Name = "plFill";
            this.plFill.Size = new System.Drawing.Size(1008, 512);
            this.plFill.TabIndex = 2;
            // 
            // lblHomepage
            // 
            this.lblHomepage.AutoSize = true;
            this.lblHomepage.BackColor = System.Drawing.Color.Transparent;
            this.lblHomepage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblHomepage.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblHomepage.ForeColor = System.Drawing.Color.Aqua;
            this.lblHomepage.Location = new System.Drawing.Point(418, 434);
            this.lblHomepage.Name = "lblHomepage";
            this.lblHomepage.Size = new System.Drawing.Size(184, 16);
            this.lblHomepage.TabIndex = 133;
            this.lblHomepage.Text = "http://www.vendor.example";
            this.lblHomepage.Click += new System.EventHandler(this.lblHomepage_Click);
            this.lblHomepage.MouseLeave += new System.EventHandler(this.lblHomepage_MouseLeave);
            this.lblHomepage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblHomepage_MouseMove);
            // 
            // lblTips
            // 
            this.lblTips.BackColor = System.Drawing.Color.Transparent;
            this.lblTips.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTips.ForeColor = System.Drawing.Color.Red;
            this.lblTips.Location = new System.Drawing.Point(238, 12);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(536, 103);
            this.lblTips.TabIndex = 132;
            this.lblTips.Text = "该设备服务时间即将到期,新增菜单（菜单标注★）和技术支持即将无法使用，为了不影响您的业务，提醒您提前续费，详情请查看升级费用须知！";
            this.lblTips.Visible = false;
            // 
            // MainForm1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 642);
            this.Controls.Add(this.plAll);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MainForm1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm1_FormClosing);
            this.Load += new System.EventHandler(this.MainForm1_Load);
            this.SizeChanged += new System.EventHandler(this.MainForm1_SizeChanged);
            this.plAll.ResumeLayout(false);
            this.plBottom.ResumeLayout(false);
            this.plBottom.PerformLayout();
            this.plTop.ResumeLayout(false);
            this.plFill.ResumeLayout(false);
            this.plFill.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel plAll;
        private System.Windows.Forms.Panel plBottom;
        private System.Windows.Forms.Panel plTop;
        private System.Windows.Forms.Button btnOther;
        private System.Windows.Forms.Button btnSRS;
        private System.Windows.Forms.Button btnECU;
        private System.Windows.Forms.Button btnODO;
        private System.Windows.Forms.Button btnMcu;
        private System.Windows.Forms.Button btnIC;
        private System.Windows.Forms.Label lblHardVer;
        private System.Windows.Forms.Label lblSoftVer;
        private System.Windows.Forms.Label lblServiceDate;
        private System.Windows.Forms.Label lblHard;
        private System.Windows.Forms.Label lblSoft;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.Label lblBOOT;
        private System.Windows.Forms.TextBox tbDevId;
        private System.Windows.Forms.TextBox tbQQ;
        private System.Windows.Forms.Label lblBootTips;
        private System.Windows.Forms.Label lblDevId;
        private System.Windows.Forms.Label lblServiceQQ;
        private PanelEnhanced plFill;
        private System.Windows.Forms.Label lblTips;
        private System.Windows.Forms.Label lblHomepage;
        private System.Windows.Forms.Button button1;
    }
}
