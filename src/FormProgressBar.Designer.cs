namespace GardaNo._0
{
    partial class FormProgressBar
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
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.pB_btnStart = new System.Windows.Forms.Button();
            this.pB_btnCancel = new System.Windows.Forms.Button();
            this.lab_progress = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.BackColor = System.Drawing.SystemColors.Control;
            this.progressBar.Location = new System.Drawing.Point(21, 34);
            this.progressBar.Margin = new System.Windows.Forms.Padding(2);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(338, 25);
            // 
            // pB_btnStart
            // 
            this.pB_btnStart.AutoSize = true;
            this.pB_btnStart.Font = new System.Drawing.Font("宋体", 9F);
            this.pB_btnStart.Location = new System.Drawing.Point(80, 73);
            this.pB_btnStart.Margin = new System.Windows.Forms.Padding(2);
            this.pB_btnStart.Name = "pB_btnStart";
            this.pB_btnStart.Size = new System.Drawing.Size(59, 26);
            this.pB_btnStart.Text = "开始";
            this.pB_btnStart.UseVisualStyleBackColor = true;
            this.pB_btnStart.Click += new System.EventHandler(this.pB_btnStart_Click);
            // 
            // pB_btnCancel
            // 
            this.pB_btnCancel.AutoSize = true;
            this.pB_btnCancel.Font = new System.Drawing.Font("宋体", 9F);
            this.pB_btnCancel.Location = new System.Drawing.Point(232, 73);
            this.pB_btnCancel.Margin = new System.Windows.Forms.Padding(2);
            this.pB_btnCancel.Name = "pB_btnCancel";
            this.pB_btnCancel.Size = new System.Drawing.Size(58, 26);
            this.pB_btnCancel.Text = "取消";
            this.pB_btnCancel.UseVisualStyleBackColor = true;
            this.pB_btnCancel.Click += new System.EventHandler(this.pB_btnCancel_Click);
            // 
            // lab_progress
            // 
            this.lab_progress.AutoSize = true;
            this.lab_progress.Font = new System.Drawing.Font("宋体", 9F);
            this.lab_progress.Location = new System.Drawing.Point(272, 16);
            this.lab_progress.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lab_progress.Name = "lab_progress";
            this.lab_progress.Size = new System.Drawing.Size(0, 12);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F);
            this.label1.Location = new System.Drawing.Point(18, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 12);
            // 
            // FormProgressBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(376, 119);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lab_progress);
            this.Controls.Add(this.pB_btnCancel);
            this.Controls.Add(this.pB_btnStart);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormProgressBar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "进度";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormProgressBar_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Button pB_btnStart;
        private System.Windows.Forms.Button pB_btnCancel;
        private System.Windows.Forms.Label lab_progress;
        private System.Windows.Forms.Label label1;
    }
}
