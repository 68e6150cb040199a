/*
 * Lets the user pick the serial port from the names the system reports. The constructor captions
 * the form in the stored language, fills the drop-down and preselects the port it was given. OK
 * copies the selection into the public portName field and saves it as the stored port; Cancel
 * changes neither. The caller reads portName after the dialog closes.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace GardaNo._0
{
    public partial class FormCom : Form
    {
        #region 通讯端口窗体
        /// <summary>
        /// Lists the serial ports with the current one selected. OK keeps the choice in portName
        /// and in the settings.
        /// </summary>
        public FormCom(string portName)
        {
            InitializeComponent();
            // Set before the list is filled, so portName still holds the caller's port if OK is
            // pressed with nothing selected.
            this.portName = portName;
            lang = Properties.Settings.Default.lang;
            ChangeFormLanguage(lang);
            cbB_Port.Items.AddRange(SerialPort.GetPortNames());
            // A port missing from the list, or null, leaves the drop-down with no selection.
            cbB_Port.SelectedItem = portName;
        }
        #endregion 通讯端口窗体
        public string portName;
        string lang = "";
        private void btn_OK_Click(object sender, EventArgs e)
        {
            // With no selection, OK still closes with OK but leaves portName and the settings as
            // they were.
            if (cbB_Port.SelectedItem != null)
            {
                portName = cbB_Port.SelectedItem.ToString();
                Properties.Settings.Default.comPort = portName;
                Properties.Settings.Default.Save();
            }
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
                this.Text = "通讯端口";
                this.label_Port.Text = "端口";
                this.btn_OK.Text = "确定";
                this.btn_Cancel.Text = "取消";
            }
            else
            {
                this.Text = "Communication Port";
                this.label_Port.Text = "Port";
                this.btn_OK.Text = "OK";
                this.btn_Cancel.Text = "Cancel";
            }
        }
    }
}
