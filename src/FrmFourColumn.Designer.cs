namespace DrariLin
{
    partial class FrmFourColumn
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFourColumn));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.tbSelect = new System.Windows.Forms.TextBox();
            this.lblSelect = new System.Windows.Forms.Label();
            this.lblFourth = new System.Windows.Forms.Label();
            this.lblThird = new System.Windows.Forms.Label();
            this.lblSecond = new System.Windows.Forms.Label();
            this.lblFirst = new System.Windows.Forms.Label();
            this.lstFourth = new System.Windows.Forms.ListBox();
            this.lstThird = new System.Windows.Forms.ListBox();
            this.lstSecond = new System.Windows.Forms.ListBox();
            this.lstFirst = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Location = new System.Drawing.Point(750, 348);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 40);
            this.btnCancel.TabIndex = 23;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.Location = new System.Drawing.Point(598, 348);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 40);
            this.btnOK.TabIndex = 22;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tbSelect
            // 
            this.tbSelect.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbSelect.Location = new System.Drawing.Point(14, 367);
            this.tbSelect.Name = "tbSelect";
            this.tbSelect.Size = new System.Drawing.Size(251, 26);
            this.tbSelect.TabIndex = 21;
            this.tbSelect.TextChanged += new System.EventHandler(this.tbSelect_TextChanged);
            //
            // lblSelect
            // 
            this.lblSelect.AutoSize = true;
            this.lblSelect.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSelect.Location = new System.Drawing.Point(12, 339);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.Size = new System.Drawing.Size(324, 16);
            this.lblSelect.TabIndex = 20;
            this.lblSelect.Text = "车型搜索(如吉利帝豪，就输入“帝豪”):";
            // 
            // lblFourth
            // 
            this.lblFourth.AutoSize = true;
            this.lblFourth.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFourth.Location = new System.Drawing.Point(643, 9);
            this.lblFourth.Name = "lblFourth";
            this.lblFourth.Size = new System.Drawing.Size(49, 19);
            this.lblFourth.TabIndex = 19;
            this.lblFourth.Text = "年款";
            // 
            // lblThird
            // 
            this.lblThird.AutoSize = true;
            this.lblThird.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblThird.Location = new System.Drawing.Point(348, 9);
            this.lblThird.Name = "lblThird";
            this.lblThird.Size = new System.Drawing.Size(49, 19);
            this.lblThird.TabIndex = 18;
            this.lblThird.Text = "车型";
            // 
            // lblSecond
            // 
            this.lblSecond.AutoSize = true;
            this.lblSecond.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSecond.Location = new System.Drawing.Point(111, 9);
            this.lblSecond.Name = "lblSecond";
            this.lblSecond.Size = new System.Drawing.Size(49, 19);
            this.lblSecond.TabIndex = 17;
            this.lblSecond.Text = "厂商";
            // 
            // lblFirst
            // 
            this.lblFirst.AutoSize = true;
            this.lblFirst.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFirst.Location = new System.Drawing.Point(11, 9);
            this.lblFirst.Name = "lblFirst";
            this.lblFirst.Size = new System.Drawing.Size(49, 19);
            this.lblFirst.TabIndex = 16;
            this.lblFirst.Text = "车系";
            // 
            // lstFourth
            // 
            this.lstFourth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.lstFourth.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lstFourth.FormattingEnabled = true;
            this.lstFourth.ItemHeight = 20;
            this.lstFourth.Items.AddRange(new object[] {
            "R5F10DPJJ   2018- 2表针"});
            this.lstFourth.Location = new System.Drawing.Point(642, 37);
            this.lstFourth.Name = "lstFourth";
            this.lstFourth.Size = new System.Drawing.Size(334, 292);
            this.lstFourth.TabIndex = 15;
            this.lstFourth.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lstFirst_DrawItem);
            this.lstFourth.SelectedIndexChanged += new System.EventHandler(this.lstFourth_SelectedIndexChanged);
            this.lstFourth.DoubleClick += new System.EventHandler(this.lstFourth_DoubleClick);
            this.lstFourth.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lstFourth_MouseMove);
            // 
            // lstThird
            // 
            this.lstThird.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.lstThird.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lstThird.FormattingEnabled = true;
            this.lstThird.ItemHeight = 20;
            this.lstThird.Items.AddRange(new object[] {
            "沃德收割机"});
            this.lstThird.Location = new System.Drawing.Point(345, 37);
            this.lstThird.Name = "lstThird";
            this.lstThird.Size = new System.Drawing.Size(289, 292);
            this.lstThird.TabIndex = 14;
            this.lstThird.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lstFirst_DrawItem);
            this.lstThird.SelectedIndexChanged += new System.EventHandler(this.lstThird_SelectedIndexChanged);
            // 
            // lstSecond
            // 
            this.lstSecond.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.lstSecond.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lstSecond.FormattingEnabled = true;
            this.lstSecond.ItemHeight = 20;
            this.lstSecond.Items.AddRange(new object[] {
            "沃德"});
            this.lstSecond.Location = new System.Drawing.Point(113, 37);
            this.lstSecond.Name = "lstSecond";
            this.lstSecond.Size = new System.Drawing.Size(223, 292);
            this.lstSecond.TabIndex = 13;
            this.lstSecond.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lstFirst_DrawItem);
            this.lstSecond.SelectedIndexChanged += new System.EventHandler(this.lstSecond_SelectedIndexChanged);
            // 
            // lstFirst
            // 
            this.lstFirst.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.lstFirst.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lstFirst.FormattingEnabled = true;
            this.lstFirst.ItemHeight = 20;
            this.lstFirst.Items.AddRange(new object[] {
            "国产车系",
            "亚洲车系",
            "美洲车系",
            "欧洲车系",
            "其它车型",
            "M摩托车"});
            this.lstFirst.Location = new System.Drawing.Point(11, 37);
            this.lstFirst.Name = "lstFirst";
            this.lstFirst.Size = new System.Drawing.Size(96, 292);
            this.lstFirst.TabIndex = 12;
            this.lstFirst.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lstFirst_DrawItem);
            this.lstFirst.SelectedIndexChanged += new System.EventHandler(this.lstFirst_SelectedIndexChanged);
            // 
            // FrmFourColumn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 405);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tbSelect);
            this.Controls.Add(this.lblSelect);
            this.Controls.Add(this.lblFourth);
            this.Controls.Add(this.lblThird);
            this.Controls.Add(this.lblSecond);
            this.Controls.Add(this.lblFirst);
            this.Controls.Add(this.lstFourth);
            this.Controls.Add(this.lstThird);
            this.Controls.Add(this.lstSecond);
            this.Controls.Add(this.lstFirst);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFourColumn";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选项列表";
            this.Load += new System.EventHandler(this.FrmFourColumn_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmFourColumn_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FrmFourColumn_KeyUp);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox tbSelect;
        private System.Windows.Forms.Label lblSelect;
        private System.Windows.Forms.Label lblFourth;
        private System.Windows.Forms.Label lblThird;
        private System.Windows.Forms.Label lblSecond;
        private System.Windows.Forms.Label lblFirst;
        private System.Windows.Forms.ListBox lstFourth;
        private System.Windows.Forms.ListBox lstThird;
        private System.Windows.Forms.ListBox lstSecond;
        private System.Windows.Forms.ListBox lstFirst;
    }
}
