namespace DrariLin
{
    partial class FrmStartup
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
            this.lblStartup = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblStartup
            // 
            this.lblStartup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStartup.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStartup.Location = new System.Drawing.Point(0, 0);
            this.lblStartup.Name = "lblStartup";
            this.lblStartup.Size = new System.Drawing.Size(320, 90);
            this.lblStartup.TabIndex = 0;
            this.lblStartup.Text = "正在启动...";
            this.lblStartup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmStartup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 90);
            this.ControlBox = false;
            this.Controls.Add(this.lblStartup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmStartup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DrariLin";
            this.Load += new System.EventHandler(this.FrmStartup_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblStartup;
    }
}
