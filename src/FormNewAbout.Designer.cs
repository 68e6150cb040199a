namespace GardaNo._0
{
    partial class FormNewAbout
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
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.RB39PB = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.RB39PB)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(263, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "RB39 V1.1.0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(263, 46);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(143, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "CopyRight (C) 2011-2022";
            // 
            // RB39PB
            // 
            this.RB39PB.Location = new System.Drawing.Point(12, 29);
            this.RB39PB.Name = "RB39PB";
            this.RB39PB.Size = new System.Drawing.Size(96, 20);
            this.RB39PB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.RB39PB.TabIndex = 4;
            this.RB39PB.TabStop = false;
            // 
            // FormNewAbout
            // 
            this.ClientSize = new System.Drawing.Size(446, 117);
            this.Controls.Add(this.RB39PB);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNewAbout";
            this.ShowIcon = false;
            this.Text = "关于";
            ((System.ComponentModel.ISupportInitialize)(this.RB39PB)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox RB39PB;
    }
}
