/*
 * Shows an about box whose title follows the language setting and whose version label depends on
 * FormMain.Country.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace GardaNo._0
{
    public partial class FormNewAbout : Form
    {
        public FormNewAbout()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterParent;
            string lang = Properties.Settings.Default.lang;
            this.Text = lang == "Chinese" ? "关于" : "About";
            this.RB39PB.Image = Properties.Resources.RB39;
            // A Country containing "FCC" shows RB39, any other shows RB639.
            this.label3.Text = FormMain.Country.Contains("FCC") ? "RB39 V1.1.2" : "RB639 V1.1.2";
            
        }
    }
}
