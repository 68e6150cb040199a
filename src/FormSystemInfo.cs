/*
 * Shows a modal dialog for editing four fields of a DataSystemInfo: time-out timer, voice
 * annunciation, VOX level and VOX delay. The constructor runs loadData, which clamps the caller's
 * values in place and copies them into a private buffer object. It then runs bindTheControls,
 * which fills each combo box and binds its SelectedValue to the buffer. Edits reach the caller's
 * object only when OK runs saveData. The clamping in loadData is written to the caller's object
 * even if the dialog is cancelled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GardaNo._0.Data;

namespace GardaNo._0
{
    public class FormSystemInfo : Form
    {
        public FormSystemInfo(DataSystemInfo data)
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterParent;
            this.systemInfoDat = data;
            // loadData must run before bindTheControls so that each binding's first read of
            // bufForDat already holds the clamped source values.
            loadData();
            bindTheControls();
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Copy the buffer back before setting DialogResult, because setting it on a modal form
            // closes the dialog.
            saveData();
            DialogResult = DialogResult.OK;

        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 通过 List<> 拿到传过来的控件的值
        /// </summary>
        private void bindTheControls()
        {
            //VoxLv
            List<IntListInt> voxLvList = new List<IntListInt>(){
                    new IntListInt(){ str = 0, value = 0 },
                    new IntListInt(){ str = 1, value = 1 },
                    new IntListInt(){ str = 2, value = 2 },
                    new IntListInt(){ str = 3, value = 3 }
                    };
            // Items carry values 0 to 3. loadData clamps VoxLevel only below 0, so a stored level
            // above 3 matches no item.
            this.cbB_VoxLv.DataSource = voxLvList;
            this.cbB_VoxLv.ValueMember = "value";
            this.cbB_VoxLv.DisplayMember = "str";
            // OnPropertyChanged writes bufForDat.VoxLevel on every selection change rather than on
            // validation, so the buffer is current when OK is clicked.
            this.cbB_VoxLv.DataBindings.Add("SelectedValue", this.bufForDat, "VoxLevel", false, DataSourceUpdateMode.OnPropertyChanged);

            //TOT
            List<StringListInt> totLvList = new List<StringListInt>(){
                    new StringListInt(){ str = "OFF", value = 0 }
            };
            // Adds values 1 to 18 with labels ten times the value, e.g. i = 5 gives "50" with
            // value 5. Together with "OFF" = 0, this matches the upper clamp of 18 in loadData.
            for (int i = 1; i < 19; i++) {
                totLvList.Add(new StringListInt() { str = (i * 10).ToString(), value = i });
            }
            this.cbB_TOT.DataSource = totLvList;
            this.cbB_TOT.ValueMember = "value";
            this.cbB_TOT.DisplayMember = "str";
            this.cbB_TOT.DataBindings.Add("SelectedValue", this.bufForDat, "TimeOutTOT", false, DataSourceUpdateMode.OnPropertyChanged);

            //Voice Annunciation
            List<StringListInt> voiceAnnunciaList_chs = new List<StringListInt>(){ 
                     new StringListInt(){ str = "OFF", value = 0 },
                     new StringListInt(){ str = "中文", value = 1 },
                     new StringListInt(){ str = "英文", value = 2 }
                };
            List<StringListInt> voiceAnnunciaList = new List<StringListInt>(){ 
                     new StringListInt(){ str = "OFF", value = 0 },
                     new StringListInt(){ str = "Chinese", value = 1 },
                     new StringListInt(){ str = "English", value = 2 }
                };
            // Only an exact "Chinese" setting picks the Chinese-labelled list. Both lists use the
            // same values 0 to 2, so the stored value does not depend on the language.
            if (language.Equals("Chinese"))
            {
                this.cbB_VoiceAnnunciation.DataSource = voiceAnnunciaList_chs;
            }
            else 
            {
                this.cbB_VoiceAnnunciation.DataSource = voiceAnnunciaList;
            }
            this.cbB_VoiceAnnunciation.ValueMember = "value";
            this.cbB_VoiceAnnunciation.DisplayMember = "str";
            this.cbB_VoiceAnnunciation.DataBindings.Add("SelectedValue", this.bufForDat, "VoiceAnnunciation", false, DataSourceUpdateMode.OnPropertyChanged);

            //VOX time 
            List<StringListInt> VoxDelayList = new List<StringListInt>(){
                    new StringListInt(){ str =  "0.5" , value = 1 },
                    new StringListInt(){ str = "1" , value = 2 },
                    new StringListInt(){ str = "1.5" , value = 3 },
                    new StringListInt(){ str = "2" , value = 4 },
                    new StringListInt(){ str = "2.5" , value = 5 },
                    new StringListInt(){ str = "3" , value = 6 }
                };
            // The VoxDelay combo is bound here, not cbB_VoxDelay. Value n is labelled n × 0.5,
            // e.g. 3 shows "1.5". loadData allows 0, which has no entry in this list.
            this.VoxDelay.DataSource = VoxDelayList;
            this.VoxDelay.ValueMember = "value";
            this.VoxDelay.DisplayMember = "str";
            this.VoxDelay.DataBindings.Add("SelectedValue", this.bufForDat, "VoxDelayTime", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Each field is clamped on systemInfoDat itself and then copied to bufForDat. TimeOutTOT
        /// has only an upper bound of 18, and VoxLevel only a lower bound of 0.
        /// </summary>
        private void loadData()         //将源数据加载到缓存
        {
            //Time Out Timer
            if (systemInfoDat.TimeOutTOT > 18)
            {
                systemInfoDat.TimeOutTOT = 18;
            }
            bufForDat.TimeOutTOT = systemInfoDat.TimeOutTOT;

            //Voice Annunciation
            if (systemInfoDat.VoiceAnnunciation > 2)
            {
                systemInfoDat.VoiceAnnunciation = 2;
            }
            else if (systemInfoDat.VoiceAnnunciation < 0) {
                systemInfoDat.VoiceAnnunciation = 0;
            }
            bufForDat.VoiceAnnunciation = systemInfoDat.VoiceAnnunciation;

            //Vox level
            if (systemInfoDat.VoxLevel < 0)
            {
                systemInfoDat.VoxLevel = 0;
            }
            bufForDat.VoxLevel = systemInfoDat.VoxLevel;

            //Vox delay
            if (systemInfoDat.VoxDelayTime < 0)
            {
                systemInfoDat.VoxDelayTime = 0;
            }
            else if (systemInfoDat.VoxDelayTime > 6)
            {
                systemInfoDat.VoxDelayTime = 6;
            }
            bufForDat.VoxDelayTime = systemInfoDat.VoxDelayTime;
        }

        /// <summary>
        /// Copies only the four edited fields back, so any other data in systemInfoDat is left as
        /// it was.
        /// </summary>
        private void saveData()         //将数据保存到源数据
        {
            systemInfoDat.TimeOutTOT = bufForDat.TimeOutTOT;
            systemInfoDat.VoiceAnnunciation = bufForDat.VoiceAnnunciation;
            systemInfoDat.VoxDelayTime = bufForDat.VoxDelayTime;
            systemInfoDat.VoxLevel = bufForDat.VoxLevel;

        }

        /// <summary>
        /// The caller's object, held by reference. loadData clamps it and saveData overwrites its
        /// four fields.
        /// </summary>
        private DataSystemInfo systemInfoDat;
        /// <summary>
        /// A form-owned working copy that the combo boxes bind to, so edits stay out of
        /// systemInfoDat until OK.
        /// </summary>
        private DataSystemInfo bufForDat = new DataSystemInfo();
        /// <summary>
        /// Evaluated during construction, before bindTheControls reads it.
        /// </summary>
        private string language = Properties.Settings.Default.lang;

        /// <summary>
        /// Label VoxLv
        /// </summary>
        private System.Windows.Forms.Label label_VoxLv;
        /// <summary>
        /// Label VoxDelay
        /// </summary>
        private System.Windows.Forms.Label label_VoxDelay;
        /// <summary>
        /// ComboBox VoxLv
        /// </summary>
        private System.Windows.Forms.ComboBox cbB_VoxLv;
        /// <summary>
        /// ComboBox VoxDelay
        /// </summary>
        private System.Windows.Forms.ComboBox cbB_VoxDelay;
        /// <summary>
        /// ComboBox Vox中delay time显示
        /// </summary>
        private System.Windows.Forms.ComboBox VoxDelay;

        /// <summary>
        /// 需要required的变量
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// GroupBox VOX
        /// </summary>
        private System.Windows.Forms.GroupBox gB_VOX;
        /// <summary>
        /// Button OK
        /// </summary>
        private System.Windows.Forms.Button btn_OK;
        /// <summary>
        /// Button Cancel
        /// </summary>
        private System.Windows.Forms.Button btn_Cancel;
        /// <summary>
        /// Label 语音播报
        /// </summary>
        private System.Windows.Forms.Label label_Voice;
        /// <summary>
        /// GroupBox 系统设置
        /// </summary>
        private System.Windows.Forms.GroupBox gB_SystemInfo;
        /// <summary>
        /// ComboBox TOT
        /// </summary>
        private System.Windows.Forms.ComboBox cbB_TOT;
        /// <summary>
        /// Label TOT(Time Out Timer)
        /// </summary>
        private System.Windows.Forms.Label label_TOT;
        /// <summary>
        /// ComboBox 语音播报
        /// </summary>
        private System.Windows.Forms.ComboBox cbB_VoiceAnnunciation;
        private System.Windows.Forms.GroupBox groupBox1;
        private ComboBox FreqRangeCb;
        private Label label1;
        private ComboBox FreqRange;



        #region InitializeComponent
        /// <summary>
        /// Disposes the designer's components container when it exists, then lets the base Form
        /// dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and applies localized text, sizes and positions from the form's
        /// resources. Layout is suspended during setup and resumed at the end so positions are
        /// computed once.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSystemInfo));
            this.label_VoxLv = new System.Windows.Forms.Label();
            this.label_VoxDelay = new System.Windows.Forms.Label();
            this.cbB_VoxLv = new System.Windows.Forms.ComboBox();
            this.cbB_VoxDelay = new System.Windows.Forms.ComboBox();
            this.VoxDelay = new System.Windows.Forms.ComboBox();
            this.gB_VOX = new System.Windows.Forms.GroupBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.label_Voice = new System.Windows.Forms.Label();
            this.gB_SystemInfo = new System.Windows.Forms.GroupBox();
            this.cbB_VoiceAnnunciation = new System.Windows.Forms.ComboBox();
            this.cbB_TOT = new System.Windows.Forms.ComboBox();
            this.label_TOT = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.FreqRangeCb = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.FreqRange = new System.Windows.Forms.ComboBox();
            this.gB_VOX.SuspendLayout();
            this.gB_SystemInfo.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_VoxLv
            // 
            resources.ApplyResources(this.label_VoxLv, "label_VoxLv");
            this.label_VoxLv.Name = "label_VoxLv";
            // 
            // label_VoxDelay
            // 
            resources.ApplyResources(this.label_VoxDelay, "label_VoxDelay");
            this.label_VoxDelay.Name = "label_VoxDelay";
            // 
            // cbB_VoxLv
            // 
            this.cbB_VoxLv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbB_VoxLv, "cbB_VoxLv");
            this.cbB_VoxLv.FormattingEnabled = true;
            this.cbB_VoxLv.Items.AddRange(new object[] {
            resources.GetString("cbB_VoxLv.Items"),
            resources.GetString("cbB_VoxLv.Items1"),
            resources.GetString("cbB_VoxLv.Items2")});
            this.cbB_VoxLv.Name = "cbB_VoxLv";
            // 
            // cbB_VoxDelay
            // 
            this.cbB_VoxDelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbB_VoxDelay, "cbB_VoxDelay");
            this.cbB_VoxDelay.FormattingEnabled = true;
            this.cbB_VoxDelay.Name = "cbB_VoxDelay";
            // 
            // VoxDelay
            // 
            this.VoxDelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.VoxDelay.FormattingEnabled = true;
            this.VoxDelay.Location = this.cbB_VoxDelay.Location;
            this.VoxDelay.Name = "VoxDelay";
            resources.ApplyResources(this.VoxDelay, "VoxDelay");
            // 
            // gB_VOX
            // 
            this.gB_VOX.Controls.Add(this.cbB_VoxLv);
            this.gB_VOX.Controls.Add(this.label_VoxLv);
            this.gB_VOX.Controls.Add(this.label_VoxDelay);
            this.gB_VOX.Controls.Add(this.VoxDelay);
            resources.ApplyResources(this.gB_VOX, "gB_VOX");
            this.gB_VOX.Name = "gB_VOX";
            this.gB_VOX.TabStop = false;
            // 
            // btn_OK
            // 
            resources.ApplyResources(this.btn_OK, "btn_OK");
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            resources.ApplyResources(this.btn_Cancel, "btn_Cancel");
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // label_Voice
            // 
            resources.ApplyResources(this.label_Voice, "label_Voice");
            this.label_Voice.Name = "label_Voice";
            // 
            // gB_SystemInfo
            // 
            this.gB_SystemInfo.Controls.Add(this.cbB_VoiceAnnunciation);
            this.gB_SystemInfo.Controls.Add(this.cbB_TOT);
            this.gB_SystemInfo.Controls.Add(this.label_TOT);
            this.gB_SystemInfo.Controls.Add(this.label_Voice);
            resources.ApplyResources(this.gB_SystemInfo, "gB_SystemInfo");
            this.gB_SystemInfo.Name = "gB_SystemInfo";
            this.gB_SystemInfo.TabStop = false;
            // 
            // cbB_VoiceAnnunciation
            // 
            this.cbB_VoiceAnnunciation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbB_VoiceAnnunciation.FormattingEnabled = true;
            resources.ApplyResources(this.cbB_VoiceAnnunciation, "cbB_VoiceAnnunciation");
            this.cbB_VoiceAnnunciation.Name = "cbB_VoiceAnnunciation";
            // 
            // cbB_TOT
            // 
            this.cbB_TOT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbB_TOT, "cbB_TOT");
            this.cbB_TOT.FormattingEnabled = true;
            this.cbB_TOT.Items.AddRange(new object[] {
            resources.GetString("cbB_TOT.Items"),
            resources.GetString("cbB_TOT.Items1"),
            resources.GetString("cbB_TOT.Items2"),
            resources.GetString("cbB_TOT.Items3"),
            resources.GetString("cbB_TOT.Items4"),
            resources.GetString("cbB_TOT.Items5"),
            resources.GetString("cbB_TOT.Items6"),
            resources.GetString("cbB_TOT.Items7"),
            resources.GetString("cbB_TOT.Items8"),
            resources.GetString("cbB_TOT.Items9"),
            resources.GetString("cbB_TOT.Items10")});
            this.cbB_TOT.Name = "cbB_TOT";
            // 
            // label_TOT
            // 
            resources.ApplyResources(this.label_TOT, "label_TOT");
            this.label_TOT.Name = "label_TOT";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.FreqRangeCb);
            this.groupBox1.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // FreqRangeCb
            // 
            this.FreqRangeCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FreqRangeCb.FormattingEnabled = true;
            resources.ApplyResources(this.FreqRangeCb, "FreqRangeCb");
            this.FreqRangeCb.Name = "FreqRangeCb";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // FreqRange
            // 
            this.FreqRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FreqRange.FormattingEnabled = true;
            resources.ApplyResources(this.FreqRange, "FreqRange");
            this.FreqRange.Name = "FreqRange";
            // 
            // FormSystemInfo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gB_SystemInfo);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.gB_VOX);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSystemInfo";
            this.gB_VOX.ResumeLayout(false);
            this.gB_SystemInfo.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }

    #region 定义的内部类
    /// <summary>
    /// A display/value pair used as a combo box item. The property names must match the "str" and
    /// "value" strings given as DisplayMember and ValueMember, or the lookup fails.
    /// </summary>
    internal class StringListInt
    {
        public string str { get; set; }
        public int value { get; set; }
    }

    /// <summary>
    /// The same pair with an integer display member, used for the VOX level list where label and
    /// value are equal.
    /// </summary>
    internal class IntListInt
    {
        public int str { get; set; }
        public int value { get; set; }
    }

    /// <summary>
    /// The same display/value pair shape with a double value.
    /// </summary>
    internal class StringListDouble
    {
        public string str { get; set; }
        public double value { get; set; }
    }
    #endregion
}
