using System;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace GardaNo._0
{
    public partial class FormModifyMM : Form
    {
        #region 密码设置窗体
        /// <summary>
        /// Reads the stored password and language once. The OK handler compares against this
        /// snapshot, so a password saved elsewhere while the dialog is open is not seen.
        /// </summary>
        public FormModifyMM()
        {
            //构造
            InitializeComponent();
            pwd = Properties.Settings.Default.passWord;
            lang = Properties.Settings.Default.lang;
            ChangeFormLanguage(lang);

        }
        #endregion 密码设置窗
        string pwd = "";
        string oldPwd="";
        string newPwd="";
        string ckNewPwd="";
        string lang="";
        private void btn_OK_Click(object sender, EventArgs e)
        {
            //修改密码
            oldPwd = tB_CurMM.Text;
            newPwd = tB_ModifyMM.Text;
            ckNewPwd = tB_CheckedMM.Text;
            // Exact, case-sensitive match against the stored hash. Whitespace is not trimmed.
            if (HashPassword(oldPwd, pwd).Equals(pwd))//输入当前密码正确
            {
                if (newPwd.Equals(ckNewPwd))//两次输入的新密码一致
                {

                    // Saved, as its hash, only when the old password matched and both new entries
                    // agree. Any string is accepted as the new password.
                    Properties.Settings.Default.passWord = HashPassword(newPwd, "");
                    Properties.Settings.Default.Save();

                    if (lang == "Chinese")
                    {
                        MessageBox.Show("密码设置成功!", "提示");
                        // Setting DialogResult closes the modal dialog. The mismatch branches
                        // leave it open for another try.
                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        MessageBox.Show("Successful!", "Tips");
                        this.DialogResult = DialogResult.OK;
                    }
                }
                else
                {
                    if (lang == "Chinese")
                    {
                        MessageBox.Show("新密码不一致!", "提示");
                    }
                    else
                    {
                        MessageBox.Show("New password doesn't match !", "Tips");
                    }

                }
            }
            else
            {
                if (lang == "Chinese")
                {
                    MessageBox.Show("原密码错误!", "提示");
                }
                else
                {
                    MessageBox.Show("Old password doesn't match!", "Tips");
                }            
            }
        }

        #region"取消" 按钮“
        /// <summary>
        /// Closes without touching the stored settings.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            //关闭窗口，与原来的操作没有发生任何改变。
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion “取消” 按钮“

        #region 其他函數
        /// <summary>
        /// The settings keep a password as "salt:hash" (Base64, PBKDF2 with SHA-256), never as
        /// itself; the empty password, which asks for none at start, stays empty. With a stored
        /// hash its salt is used again, so the result equals it only for the right password.
        /// </summary>
        internal static string HashPassword(string password, string stored)
        {
            if (password == "")
            {
                return "";
            }
            byte[] salt = new byte[16];
            if (stored == "")
            {
                using (RNGCryptoServiceProvider random = new RNGCryptoServiceProvider())
                {
                    random.GetBytes(salt);
                }
            }
            else
            {
                salt = Convert.FromBase64String(stored.Split(':')[0]);
            }
            using (Rfc2898DeriveBytes hash = new Rfc2898DeriveBytes(password, salt, 10000, HashAlgorithmName.SHA256))
            {
                return Convert.ToBase64String(salt) + ":" + Convert.ToBase64String(hash.GetBytes(32));
            }
        }

        /// <summary>
        /// 更改窗体语言
        /// </summary>
        /// <param name="lang">"Chinese"=中文,"English"=英文</param>
        private void ChangeFormLanguage(string lang)
        {
            // Any value other than "Chinese" falls through to English text.
            if (lang == "Chinese")
            {
                this.Text = "密码设置";
                this.label_CurMM.Text = "原密码";
                this.label_ModifyMM.Text = "密码";
                this.label_CheckedMM.Text = "确认";
                this.btn_OK.Text = "确定";
                this.btn_Cancel.Text = "取消";
            }
            else
            {
                this.Text = "Password Setting";
                this.label_CurMM.Text = "Old Password";
                this.label_ModifyMM.Text = "New Password";
                this.label_CheckedMM.Text = "Confirm Password";
                this.btn_OK.Text = "OK";
                this.btn_Cancel.Text = "Cancel";
            }

        }
        #endregion  其他函數

    }
}
