/*
 * Lets the user choose Chinese or English. The constructor reads the stored language, captions the
 * form in it and checks the matching radio button. OK writes the choice to the settings without
 * saving them, and Cancel writes nothing.
 */
using System;
using System.Windows.Forms;

namespace GardaNo._0
{
    public partial class FormLanguage : Form
    {
        #region 语言设置窗体
        /// <summary>
        /// OK stores the chosen language in the settings; FormMain relabels and saves.
        /// </summary>
        public FormLanguage()
        {
            InitializeComponent();
            lang = Properties.Settings.Default.lang;
            ChangeFormLanguage(lang);
            rB_Chinese.Checked = lang == "Chinese";
            // Any value other than Chinese, an empty one included, checks English, so exactly one
            // button starts checked.
            rB_English.Checked = lang != "Chinese";
        }
        #endregion 语言设置窗体
        string lang = "";
        private void btn_OK_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.lang = rB_Chinese.Checked ? "Chinese" : "English";
            this.DialogResult = DialogResult.OK;
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void ChangeFormLanguage(string lang)
        {
            if (lang == "Chinese")
            {
                this.Text = "语言";
                this.btn_OK.Text = "确定";
                this.btn_Cancel.Text = "取消";
            }
            else
            {
                this.Text = "Language";
                this.btn_OK.Text = "OK";
                this.btn_Cancel.Text = "Cancel";
            }
        }
    }
}
