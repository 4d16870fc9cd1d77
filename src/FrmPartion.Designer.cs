namespace DrariLin
{
    partial class FrmPartion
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
            this.lblEP = new System.Windows.Forms.Label();
            this.nudEP = new System.Windows.Forms.NumericUpDown();
            this.lblEPSize = new System.Windows.Forms.Label();
            this.lblDF = new System.Windows.Forms.Label();
            this.lblDFValue = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudEP)).BeginInit();
            this.SuspendLayout();
            // 
            // lblEP
            // 
            this.lblEP.AutoSize = true;
            this.lblEP.Location = new System.Drawing.Point(20, 24);
            this.lblEP.Name = "lblEP";
            this.lblEP.Size = new System.Drawing.Size(95, 12);
            this.lblEP.TabIndex = 0;
            this.lblEP.Text = "EP (x256 Byte)";
            // 
            // nudEP
            // 
            this.nudEP.Location = new System.Drawing.Point(125, 20);
            this.nudEP.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            this.nudEP.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudEP.Name = "nudEP";
            this.nudEP.Size = new System.Drawing.Size(60, 21);
            this.nudEP.TabIndex = 1;
            this.nudEP.Value = new decimal(new int[] { 16, 0, 0, 0 });
            this.nudEP.ValueChanged += new System.EventHandler(this.nudEP_ValueChanged);
            // 
            // lblEPSize
            // 
            this.lblEPSize.AutoSize = true;
            this.lblEPSize.Location = new System.Drawing.Point(195, 24);
            this.lblEPSize.Name = "lblEPSize";
            this.lblEPSize.Size = new System.Drawing.Size(65, 12);
            this.lblEPSize.TabIndex = 2;
            this.lblEPSize.Text = "4096 Byte";
            // 
            // lblDF
            // 
            this.lblDF.AutoSize = true;
            this.lblDF.Location = new System.Drawing.Point(20, 58);
            this.lblDF.Name = "lblDF";
            this.lblDF.Size = new System.Drawing.Size(17, 12);
            this.lblDF.TabIndex = 3;
            this.lblDF.Text = "DF";
            // 
            // lblDFValue
            // 
            this.lblDFValue.AutoSize = true;
            this.lblDFValue.Location = new System.Drawing.Point(125, 58);
            this.lblDFValue.Name = "lblDFValue";
            this.lblDFValue.Size = new System.Drawing.Size(11, 12);
            this.lblDFValue.TabIndex = 4;
            this.lblDFValue.Text = "0";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(60, 95);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 28);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(160, 95);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 28);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmPartion
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(300, 140);
            this.Controls.Add(this.lblEP);
            this.Controls.Add(this.nudEP);
            this.Controls.Add(this.lblEPSize);
            this.Controls.Add(this.lblDF);
            this.Controls.Add(this.lblDFValue);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPartion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "分区擦除";
            this.Load += new System.EventHandler(this.FrmPartion_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudEP)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblEP;
        private System.Windows.Forms.NumericUpDown nudEP;
        private System.Windows.Forms.Label lblEPSize;
        private System.Windows.Forms.Label lblDF;
        private System.Windows.Forms.Label lblDFValue;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
