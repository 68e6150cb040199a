namespace GardaNo._0
{
    partial class FormModifyMM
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
            this.label_CurMM = new System.Windows.Forms.Label();
            this.label_ModifyMM = new System.Windows.Forms.Label();
            this.label_CheckedMM = new System.Windows.Forms.Label();
            this.tB_CurMM = new System.Windows.Forms.TextBox();
            this.tB_ModifyMM = new System.Windows.Forms.TextBox();
            this.tB_CheckedMM = new System.Windows.Forms.TextBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_CurMM
            // 
            this.label_CurMM.Location = new System.Drawing.Point(12, 29);
            this.label_CurMM.Name = "label_CurMM";
            this.label_CurMM.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label_CurMM.Size = new System.Drawing.Size(139, 23);
            this.label_CurMM.Text = "原始密码";
            this.label_CurMM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ModifyMM
            // 
            this.label_ModifyMM.Location = new System.Drawing.Point(12, 81);
            this.label_ModifyMM.Name = "label_ModifyMM";
            this.label_ModifyMM.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label_ModifyMM.Size = new System.Drawing.Size(136, 23);
            this.label_ModifyMM.Text = "修改密码";
            this.label_ModifyMM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_CheckedMM
            // 
            this.label_CheckedMM.Location = new System.Drawing.Point(12, 127);
            this.label_CheckedMM.Name = "label_CheckedMM";
            this.label_CheckedMM.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label_CheckedMM.Size = new System.Drawing.Size(139, 23);
            this.label_CheckedMM.Text = "密码确认";
            this.label_CheckedMM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tB_CurMM
            // 
            this.tB_CurMM.Location = new System.Drawing.Point(157, 30);
            this.tB_CurMM.Name = "tB_CurMM";
            this.tB_CurMM.Size = new System.Drawing.Size(169, 25);
            // 
            // tB_ModifyMM
            // 
            this.tB_ModifyMM.Location = new System.Drawing.Point(157, 79);
            this.tB_ModifyMM.Name = "tB_ModifyMM";
            this.tB_ModifyMM.Size = new System.Drawing.Size(169, 25);
            // 
            // tB_CheckedMM
            // 
            this.tB_CheckedMM.Location = new System.Drawing.Point(157, 128);
            this.tB_CheckedMM.Name = "tB_CheckedMM";
            this.tB_CheckedMM.Size = new System.Drawing.Size(169, 25);
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(84, 179);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(81, 29);
            this.btn_OK.Text = "确定";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(281, 178);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 30);
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // FormModifyMM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(437, 241);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.tB_CheckedMM);
            this.Controls.Add(this.tB_ModifyMM);
            this.Controls.Add(this.tB_CurMM);
            this.Controls.Add(this.label_CheckedMM);
            this.Controls.Add(this.label_ModifyMM);
            this.Controls.Add(this.label_CurMM);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormModifyMM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "密码设置";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_CurMM;
        private System.Windows.Forms.Label label_ModifyMM;
        private System.Windows.Forms.Label label_CheckedMM;
        private System.Windows.Forms.TextBox tB_CurMM;
        private System.Windows.Forms.TextBox tB_ModifyMM;
        private System.Windows.Forms.TextBox tB_CheckedMM;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
