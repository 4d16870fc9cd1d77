namespace DrariLin
{
    partial class FrmMcuList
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
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.tbSelect = new System.Windows.Forms.TextBox();
            this.lblSelect = new System.Windows.Forms.Label();
            this.lblThird = new System.Windows.Forms.Label();
            this.lblSecond = new System.Windows.Forms.Label();
            this.lblFirst = new System.Windows.Forms.Label();
            this.lstThird = new System.Windows.Forms.ListBox();
            this.lstSecond = new System.Windows.Forms.ListBox();
            this.lstFirst = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Location = new System.Drawing.Point(680, 348);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 40);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.Location = new System.Drawing.Point(560, 348);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 40);
            this.btnOK.TabIndex = 8;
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
            this.tbSelect.TabIndex = 7;
            this.tbSelect.TextChanged += new System.EventHandler(this.tbSelect_TextChanged);
            // 
            // lblSelect
            // 
            this.lblSelect.AutoSize = true;
            this.lblSelect.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSelect.Location = new System.Drawing.Point(12, 339);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.Size = new System.Drawing.Size(88, 16);
            this.lblSelect.TabIndex = 6;
            this.lblSelect.Text = "型号搜索:";
            // 
            // lblThird
            // 
            this.lblThird.AutoSize = true;
            this.lblThird.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblThird.Location = new System.Drawing.Point(436, 9);
            this.lblThird.Name = "lblThird";
            this.lblThird.Size = new System.Drawing.Size(49, 19);
            this.lblThird.TabIndex = 5;
            this.lblThird.Text = "型号";
            // 
            // lblSecond
            // 
            this.lblSecond.AutoSize = true;
            this.lblSecond.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSecond.Location = new System.Drawing.Point(194, 9);
            this.lblSecond.Name = "lblSecond";
            this.lblSecond.Size = new System.Drawing.Size(49, 19);
            this.lblSecond.TabIndex = 4;
            this.lblSecond.Text = "系列";
            // 
            // lblFirst
            // 
            this.lblFirst.AutoSize = true;
            this.lblFirst.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFirst.Location = new System.Drawing.Point(11, 9);
            this.lblFirst.Name = "lblFirst";
            this.lblFirst.Size = new System.Drawing.Size(49, 19);
            this.lblFirst.TabIndex = 3;
            this.lblFirst.Text = "厂商";
            // 
            // lstThird
            // 
            this.lstThird.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lstThird.FormattingEnabled = true;
            this.lstThird.ItemHeight = 16;
            this.lstThird.Location = new System.Drawing.Point(436, 37);
            this.lstThird.Name = "lstThird";
            this.lstThird.Size = new System.Drawing.Size(334, 292);
            this.lstThird.TabIndex = 2;
            this.lstThird.SelectedIndexChanged += new System.EventHandler(this.lstThird_SelectedIndexChanged);
            this.lstThird.DoubleClick += new System.EventHandler(this.lstThird_DoubleClick);
            // 
            // lstSecond
            // 
            this.lstSecond.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lstSecond.FormattingEnabled = true;
            this.lstSecond.ItemHeight = 16;
            this.lstSecond.Location = new System.Drawing.Point(194, 37);
            this.lstSecond.Name = "lstSecond";
            this.lstSecond.Size = new System.Drawing.Size(232, 292);
            this.lstSecond.TabIndex = 1;
            this.lstSecond.SelectedIndexChanged += new System.EventHandler(this.lstSecond_SelectedIndexChanged);
            // 
            // lstFirst
            // 
            this.lstFirst.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lstFirst.FormattingEnabled = true;
            this.lstFirst.ItemHeight = 16;
            this.lstFirst.Location = new System.Drawing.Point(11, 37);
            this.lstFirst.Name = "lstFirst";
            this.lstFirst.Size = new System.Drawing.Size(173, 292);
            this.lstFirst.TabIndex = 0;
            this.lstFirst.SelectedIndexChanged += new System.EventHandler(this.lstFirst_SelectedIndexChanged);
            // 
            // FrmMcuList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(782, 405);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tbSelect);
            this.Controls.Add(this.lblSelect);
            this.Controls.Add(this.lblThird);
            this.Controls.Add(this.lblSecond);
            this.Controls.Add(this.lblFirst);
            this.Controls.Add(this.lstThird);
            this.Controls.Add(this.lstSecond);
            this.Controls.Add(this.lstFirst);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMcuList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选项列表";
            this.Load += new System.EventHandler(this.FrmMcuList_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMcuList_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox tbSelect;
        private System.Windows.Forms.Label lblSelect;
        private System.Windows.Forms.Label lblThird;
        private System.Windows.Forms.Label lblSecond;
        private System.Windows.Forms.Label lblFirst;
        private System.Windows.Forms.ListBox lstThird;
        private System.Windows.Forms.ListBox lstSecond;
        private System.Windows.Forms.ListBox lstFirst;
    }
}
