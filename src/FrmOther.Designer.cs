namespace DrariLin
{
    partial class FrmOther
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
            this.gbLang = new System.Windows.Forms.GroupBox();
            this.rbEN = new System.Windows.Forms.RadioButton();
            this.rbCN = new System.Windows.Forms.RadioButton();
            this.btnUpdateSoft = new System.Windows.Forms.Button();
            this.btnDeviceUpdate = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbLang.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbLang
            // 
            this.gbLang.Controls.Add(this.rbEN);
            this.gbLang.Controls.Add(this.rbCN);
            this.gbLang.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbLang.Location = new System.Drawing.Point(14, 12);
            this.gbLang.Name = "gbLang";
            this.gbLang.Size = new System.Drawing.Size(330, 70);
            this.gbLang.TabIndex = 0;
            this.gbLang.TabStop = false;
            this.gbLang.Text = "语言";
            // 
            // rbEN
            // 
            this.rbEN.AutoSize = true;
            this.rbEN.Location = new System.Drawing.Point(180, 30);
            this.rbEN.Name = "rbEN";
            this.rbEN.Size = new System.Drawing.Size(82, 20);
            this.rbEN.TabIndex = 1;
            this.rbEN.Text = "English";
            this.rbEN.UseVisualStyleBackColor = true;
            // 
            // rbCN
            // 
            this.rbCN.AutoSize = true;
            this.rbCN.Checked = true;
            this.rbCN.Location = new System.Drawing.Point(30, 30);
            this.rbCN.Name = "rbCN";
            this.rbCN.Size = new System.Drawing.Size(58, 20);
            this.rbCN.TabIndex = 0;
            this.rbCN.TabStop = true;
            this.rbCN.Text = "中文";
            this.rbCN.UseVisualStyleBackColor = true;
            // 
            // btnUpdateSoft
            // 
            this.btnUpdateSoft.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUpdateSoft.Location = new System.Drawing.Point(14, 96);
            this.btnUpdateSoft.Name = "btnUpdateSoft";
            this.btnUpdateSoft.Size = new System.Drawing.Size(155, 40);
            this.btnUpdateSoft.TabIndex = 1;
            this.btnUpdateSoft.Text = "软件更新";
            this.btnUpdateSoft.UseVisualStyleBackColor = true;
            this.btnUpdateSoft.Click += new System.EventHandler(this.btnUpdateSoft_Click);
            // 
            // btnDeviceUpdate
            // 
            this.btnDeviceUpdate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDeviceUpdate.Location = new System.Drawing.Point(189, 96);
            this.btnDeviceUpdate.Name = "btnDeviceUpdate";
            this.btnDeviceUpdate.Size = new System.Drawing.Size(155, 40);
            this.btnDeviceUpdate.TabIndex = 2;
            this.btnDeviceUpdate.Text = "设备更新";
            this.btnDeviceUpdate.UseVisualStyleBackColor = true;
            this.btnDeviceUpdate.Click += new System.EventHandler(this.btnDeviceUpdate_Click);
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.Location = new System.Drawing.Point(94, 156);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 40);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Location = new System.Drawing.Point(214, 156);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 40);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmOther
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(358, 212);
            this.Controls.Add(this.gbLang);
            this.Controls.Add(this.btnUpdateSoft);
            this.Controls.Add(this.btnDeviceUpdate);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOther";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "其他";
            this.Load += new System.EventHandler(this.FrmOther_Load);
            this.gbLang.ResumeLayout(false);
            this.gbLang.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gbLang;
        private System.Windows.Forms.RadioButton rbEN;
        private System.Windows.Forms.RadioButton rbCN;
        private System.Windows.Forms.Button btnUpdateSoft;
        private System.Windows.Forms.Button btnDeviceUpdate;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
