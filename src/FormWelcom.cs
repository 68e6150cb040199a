/*
 * Gates the program behind the stored password. The constructor loads the stored value and
 * language. OK hashes the typed text with FormModifyMM.HashPassword, passing the stored value as
 * the second argument, and closes with Yes only when the result equals that value. A mismatch
 * shows a message in the stored language, clears the box and keeps the dialog open for another
 * try; Cancel closes with Cancel.
 */
using System;
using System.Windows.Forms;

namespace GardaNo._0
{
    public partial class FormWelcom : Form
    {
        #region 登录窗体
        /// <summary>
        /// Asks for the stored password at start. Only the right one closes the dialog with Yes.
        /// </summary>
        public FormWelcom()
        {
            InitializeComponent();
            pwd = Properties.Settings.Default.passWord;
            lang = Properties.Settings.Default.lang;
            ChangeFormLanguage(lang);
        }
        #endregion 登录窗体
        string pwd = "";
        string lang = "";
        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (FormModifyMM.HashPassword(tB_MM.Text, pwd).Equals(pwd))//密码正确
            {
                this.DialogResult = DialogResult.Yes;
            }
            else
            {
                if (lang == "Chinese")
                {
                    MessageBox.Show("密码错误!", "提示");
                }
                else
                {
                    MessageBox.Show("Wrong password!", "Tips");
                }
                // Clearing the box makes each retry start empty rather than append to the wrong
                // text.
                tB_MM.Clear();
            }
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void ChangeFormLanguage(string lang)
        {
            if (lang == "Chinese")
            {
                this.Text = "登录";
                this.label_MM.Text = "密码";
                this.btn_OK.Text = "确定";
                this.btn_Cancel.Text = "取消";
            }
            else
            {
                this.Text = "Login";
                this.label_MM.Text = "Password";
                this.btn_OK.Text = "OK";
                this.btn_Cancel.Text = "Cancel";
            }
        }
    }
}
