/*
 * Edits a radio's function settings in a modal dialog that is fed a caller-owned
 * Data.DataSystemInfo. The constructor clamps or filters the incoming values into a private
 * buffer, then binds combo boxes and check boxes to the buffer's properties, so each user change
 * lands in the buffer at once. Pressing OK copies the buffer back into the caller's object and
 * returns DialogResult.OK. Cancel returns without copying, although the clamps applied during
 * loading have already changed the caller's object. Labels and some list texts switch between
 * Chinese and English based on the saved language setting.
 */
namespace GardaNo._0
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using GardaNo._0.Properties;
    using System.Drawing;

    public class SystemInfo : Form
    {
        /// <summary>
        /// Working copy that all bindings read and write; the caller's object sees these values
        /// only when saveData runs.
        /// </summary>
        private Data.DataSystemInfo bufForDat = new Data.DataSystemInfo();
        private Button btn_Cancel;
        private Button btn_OK;
        private CheckBox BTSwitchCK;
        private ComboBox cbB_TOT;
        private ComboBox cbB_VoiceAnnunciation;
        private ComboBox cbB_VoxLv;
        private CheckBox CompanderCK;
        private IContainer components;
        private ComboBox FreqRangeCb;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private Label label1;
        private Label label11;
        private Label label12;
        private Label label2;
        private Label label5;
        private Label label7;
        /// <summary>
        /// Read once when the form is created, so changing the setting later does not relabel an
        /// open form.
        /// </summary>
        private string language = Settings.Default.lang;
        private CheckBox MonitorCK;
        private CheckBox PowerSaveCK;
        private ComboBox ProgramKeyCb;
        /// <summary>
        /// The caller's object: loadData clamps values into it directly, and saveData overwrites
        /// its fields on OK.
        /// </summary>
        private Data.DataSystemInfo systemInfoDat;
        private ComboBox VoxDelay;
        private CheckBox VoxEnableCK;

        /// <summary>
        /// loadData must run before bindTheControls so that each binding starts from the already
        /// filtered buffer values and not from the buffer's initial values.
        /// </summary>
        public SystemInfo(Data.DataSystemInfo data)
        {
            this.InitializeComponent();
            this.StartPosition = FormStartPosition.CenterParent;
            systemInfoDat = data;
            this.loadData();
            this.bindTheControls();
            // Not data-bound: it holds exactly one entry, whose text depends on whether
            // FormMain.Country contains FCC, and that entry is selected.
            this.FreqRangeCb.Items.Add(FormMain.Country.Contains("FCC") ? "FRS" : "PMR");
            this.FreqRangeCb.SelectedIndex = 0;
        }

        /// <summary>
        /// Builds value lists, attaches them as data sources, applies the language texts and binds
        /// each control to a buffer property with OnPropertyChanged, so every selection or tick
        /// writes straight into bufForDat.
        /// </summary>
        private void bindTheControls()
        {
            // Each entry pairs display text with the stored code. ValueMember and DisplayMember
            // name the StringListInt properties by string, so renaming those properties breaks
            // binding without a compile error.
            List<StringListInt> voxLevelList = new List<StringListInt>();
            StringListInt item = new StringListInt
            {
                str = "OFF",
                value = 0
            };
            voxLevelList.Add(item);
            item = new StringListInt
            {
                str = "1",
                value = 1
            };
            voxLevelList.Add(item);
            item = new StringListInt
            {
                str = "2",
                value = 2
            };
            voxLevelList.Add(item);
            item = new StringListInt
            {
                str = "3",
                value = 3
            };
            voxLevelList.Add(item);
            item = new StringListInt
            {
                str = "4",
                value = 4
            };
            voxLevelList.Add(item);
            item = new StringListInt
            {
                str = "5",
                value = 5
            };
            voxLevelList.Add(item);
            cbB_VoxLv.DataSource = voxLevelList;
            cbB_VoxLv.ValueMember = "value";
            cbB_VoxLv.DisplayMember = "str";
            cbB_VoxLv.DataBindings.Add("SelectedValue", bufForDat, "VoxLevel", false, DataSourceUpdateMode.OnPropertyChanged);
            List<StringListInt> totList = new List<StringListInt>();
            // The stored time-out code is the displayed seconds divided by ten: code 12 shows
            // "120"; this matches the cap of 18 applied in loadData.
            item = new StringListInt
            {
                str = "60",
                value = 6
            };
            totList.Add(item);
            item = new StringListInt
            {
                str = "120",
                value = 12
            };
            totList.Add(item);
            item = new StringListInt
            {
                str = "180",
                value = 18
            };
            totList.Add(item);
            cbB_TOT.DataSource = totList;
            cbB_TOT.ValueMember = "value";
            cbB_TOT.DisplayMember = "str";
            cbB_TOT.DataBindings.Add("SelectedValue", bufForDat, "TimeOutTOT", false, DataSourceUpdateMode.OnPropertyChanged);
            // Voice annunciation offers only codes 0 and 2 in both languages, so the two lists
            // must keep the same codes.
            List<StringListInt> voiceListCN = new List<StringListInt>
            {
                new StringListInt {
                    str = "OFF",
                    value = 0
                },
                new StringListInt {
                    str = "英文",
                    value = 2
                }
            };
            List<StringListInt> voiceListEN = new List<StringListInt> {
                new StringListInt {
                    str = "OFF",
                    value = 0
                },
                new StringListInt {
                    str = "English",
                    value = 2
                }
            };
            // Only the exact string Chinese picks the Chinese list; any other setting, including
            // the default, gets the English one.
            if (language.Equals("Chinese"))
            {
                cbB_VoiceAnnunciation.DataSource = voiceListCN;
            }
            else
            {
                cbB_VoiceAnnunciation.DataSource = voiceListEN;
            }
            cbB_VoiceAnnunciation.ValueMember = "value";
            cbB_VoiceAnnunciation.DisplayMember = "str";
            cbB_VoiceAnnunciation.DataBindings.Add("SelectedValue", bufForDat, "VoiceAnnunciation", false, DataSourceUpdateMode.OnPropertyChanged);
            List<StringListInt> voxDelayList = new List<StringListInt>();
            // Delay codes count half-second steps: code 3 shows "1.5" and code 6 shows "3", the
            // upper bound enforced in loadData.
            item = new StringListInt
            {
                str = "0.5",
                value = 1
            };
            voxDelayList.Add(item);
            item = new StringListInt
            {
                str = "1",
                value = 2
            };
            voxDelayList.Add(item);
            item = new StringListInt
            {
                str = "1.5",
                value = 3
            };
            voxDelayList.Add(item);
            item = new StringListInt
            {
                str = "2",
                value = 4
            };
            voxDelayList.Add(item);
            item = new StringListInt
            {
                str = "2.5",
                value = 5
            };
            voxDelayList.Add(item);
            item = new StringListInt
            {
                str = "3",
                value = 6
            };
            voxDelayList.Add(item);
            VoxDelay.DataSource = voxDelayList;
            VoxDelay.ValueMember = "value";
            VoxDelay.DisplayMember = "str";
            VoxDelay.DataBindings.Add("SelectedValue", bufForDat, "VoxDelayTime", false, DataSourceUpdateMode.OnPropertyChanged);
            // Both key lists use codes 0 to 3 in the same order, which matches the filter in
            // loadData that accepts only codes below 4.
            List<StringListInt> programKeyListCN = new List<StringListInt>
            {
                new StringListInt {
                    str = "不使用",
                    value = 0
                },
                new StringListInt {
                    str = "报警",
                    value = 1
                },
                new StringListInt {
                    str = "监听",
                    value = 2
                },
                new StringListInt {
                    str = "压扩",
                    value = 3
                }
            };
            List<StringListInt> programKeyListEN = new List<StringListInt>
            {
                new StringListInt {
                    str = "Disable",
                    value = 0
                },
                new StringListInt {
                    str = "Alarm",
                    value = 1
                },
                new StringListInt {
                    str = "Monitor",
                    value = 2
                },
                new StringListInt {
                    str = "Compander",
                    value = 3
                }
            };
            // These texts replace the ones the designer set in InitializeComponent, including the
            // form title.
            if (language == "Chinese")
            {
                ProgramKeyCb.DataSource = programKeyListCN;
                Text = "功能";
                groupBox1.Text = "基础设置";
                groupBox2.Text = "声控设置";
                groupBox3.Text = "机型信息";
                groupBox4.Text = "可编程按键 (长按)";
                label1.Text = "超时时间[秒]";
                label2.Text = "语音播报";
                CompanderCK.Text = "压扩";
                MonitorCK.Text = "监听";
                label5.Text = "可编程按键 (长按)";
                PowerSaveCK.Text = "电池省电";
                label7.Text = "频率范围";
                VoxEnableCK.Text = "声控开关";
                label11.Text = "声控延迟";
                label12.Text = "声控等级";
                BTSwitchCK.Text = "蓝牙开关";
                btn_OK.Text = "确定";
                btn_Cancel.Text = "取消";
            }
            else
            {
                Text = "Function";
                groupBox1.Text = "Basic Setting";
                groupBox2.Text = "VOX Setting";
                groupBox3.Text = "Model Information";
                groupBox4.Text = "Side Key (Long)";
                label1.Text = "Time Out Timer[s]";
                label2.Text = "Voice Annunciation";
                CompanderCK.Text = "Compander";
                MonitorCK.Text = "Monitor";
                label5.Text = "Side Key (Long)";
                PowerSaveCK.Text = "Battery Save";
                label7.Text = "Freq Range";
                VoxEnableCK.Text = "Vox Enable";
                label11.Text = "Vox Delay Time[s]";
                label12.Text = "Vox Level";
                ProgramKeyCb.DataSource = programKeyListEN;
                BTSwitchCK.Text = "BTSwitch";
                btn_OK.Text = "OK";
                btn_Cancel.Text = "Cancel";
            }
            ProgramKeyCb.DisplayMember = "str";
            ProgramKeyCb.ValueMember = "value";
            ProgramKeyCb.DataBindings.Add("SelectedValue", bufForDat, "ProgramKeyType", false, DataSourceUpdateMode.OnPropertyChanged);
            // The compander box is bound to RxMuteEn, the same field that saveData copies back.
            CompanderCK.DataBindings.Add("Checked", bufForDat, "RxMuteEn", false, DataSourceUpdateMode.OnPropertyChanged);
            VoxEnableCK.DataBindings.Add("Checked", bufForDat, "VoxEnable", false, DataSourceUpdateMode.OnPropertyChanged);
            MonitorCK.DataBindings.Add("Checked", bufForDat, "MonitorEnable", false, DataSourceUpdateMode.OnPropertyChanged);
            PowerSaveCK.DataBindings.Add("Checked", bufForDat, "PowerSaveSwitch", false, DataSourceUpdateMode.OnPropertyChanged);
            BTSwitchCK.DataBindings.Add("Checked", bufForDat, "BTEnableSwitch", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Disposes the designer container together with the form's own resources.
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
        /// Designer layout. The Items entries added here are replaced once bindTheControls assigns
        /// DataSource lists, and MonitorCK and VoxEnableCK are created hidden but are still bound.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.cbB_TOT = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.BTSwitchCK = new System.Windows.Forms.CheckBox();
            this.CompanderCK = new System.Windows.Forms.CheckBox();
            this.PowerSaveCK = new System.Windows.Forms.CheckBox();
            this.MonitorCK = new System.Windows.Forms.CheckBox();
            this.cbB_VoiceAnnunciation = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ProgramKeyCb = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.VoxEnableCK = new System.Windows.Forms.CheckBox();
            this.VoxDelay = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cbB_VoxLv = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.FreqRangeCb = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_OK = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(19, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(153, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "超时时间[秒]";
            // 
            // cbB_TOT
            // 
            this.cbB_TOT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbB_TOT.FormattingEnabled = true;
            this.cbB_TOT.Items.AddRange(new object[] {
            "OFF",
            "30",
            "60",
            "120",
            "180"});
            this.cbB_TOT.Location = new System.Drawing.Point(199, 27);
            this.cbB_TOT.Name = "cbB_TOT";
            this.cbB_TOT.Size = new System.Drawing.Size(120, 20);
            this.cbB_TOT.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.BTSwitchCK);
            this.groupBox1.Controls.Add(this.CompanderCK);
            this.groupBox1.Controls.Add(this.PowerSaveCK);
            this.groupBox1.Controls.Add(this.MonitorCK);
            this.groupBox1.Controls.Add(this.cbB_VoiceAnnunciation);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cbB_TOT);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(270, 19);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(363, 121);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "基础设置";
            // 
            // BTSwitchCK
            // 
            this.BTSwitchCK.AutoSize = true;
            this.BTSwitchCK.Location = new System.Drawing.Point(247, 88);
            this.BTSwitchCK.Name = "BTSwitchCK";
            this.BTSwitchCK.Size = new System.Drawing.Size(72, 16);
            this.BTSwitchCK.TabIndex = 16;
            this.BTSwitchCK.Text = "蓝牙开关";
            this.BTSwitchCK.UseVisualStyleBackColor = true;
            // 
            // CompanderCK
            // 
            this.CompanderCK.AutoSize = true;
            this.CompanderCK.Location = new System.Drawing.Point(147, 88);
            this.CompanderCK.Name = "CompanderCK";
            this.CompanderCK.Size = new System.Drawing.Size(48, 16);
            this.CompanderCK.TabIndex = 15;
            this.CompanderCK.Text = "压扩";
            this.CompanderCK.UseVisualStyleBackColor = true;
            // 
            // PowerSaveCK
            // 
            this.PowerSaveCK.AutoSize = true;
            this.PowerSaveCK.Location = new System.Drawing.Point(21, 88);
            this.PowerSaveCK.Name = "PowerSaveCK";
            this.PowerSaveCK.Size = new System.Drawing.Size(72, 16);
            this.PowerSaveCK.TabIndex = 14;
            this.PowerSaveCK.Text = "电池省电";
            this.PowerSaveCK.UseVisualStyleBackColor = true;
            // 
            // MonitorCK
            // 
            this.MonitorCK.AutoSize = true;
            this.MonitorCK.Location = new System.Drawing.Point(126, 60);
            this.MonitorCK.Name = "MonitorCK";
            this.MonitorCK.Size = new System.Drawing.Size(48, 16);
            this.MonitorCK.TabIndex = 13;
            this.MonitorCK.Text = "监听";
            this.MonitorCK.UseVisualStyleBackColor = true;
            this.MonitorCK.Visible = false;
            // 
            // cbB_VoiceAnnunciation
            // 
            this.cbB_VoiceAnnunciation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbB_VoiceAnnunciation.FormattingEnabled = true;
            this.cbB_VoiceAnnunciation.Location = new System.Drawing.Point(199, 56);
            this.cbB_VoiceAnnunciation.Name = "cbB_VoiceAnnunciation";
            this.cbB_VoiceAnnunciation.Size = new System.Drawing.Size(120, 20);
            this.cbB_VoiceAnnunciation.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(19, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(153, 20);
            this.label2.TabIndex = 3;
            this.label2.Text = "语音播报";
            // 
            // ProgramKeyCb
            // 
            this.ProgramKeyCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ProgramKeyCb.FormattingEnabled = true;
            this.ProgramKeyCb.Items.AddRange(new object[] {
            "Disable",
            "VOX",
            "Monitor",
            "Compander"});
            this.ProgramKeyCb.Location = new System.Drawing.Point(126, 23);
            this.ProgramKeyCb.Name = "ProgramKeyCb";
            this.ProgramKeyCb.Size = new System.Drawing.Size(120, 20);
            this.ProgramKeyCb.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(6, 26);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(114, 20);
            this.label5.TabIndex = 6;
            this.label5.Text = "可编程按键";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.VoxEnableCK);
            this.groupBox2.Controls.Add(this.VoxDelay);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.cbB_VoxLv);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Location = new System.Drawing.Point(270, 147);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(363, 121);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "声控设置";
            // 
            // VoxEnableCK
            // 
            this.VoxEnableCK.AutoSize = true;
            this.VoxEnableCK.Location = new System.Drawing.Point(199, 23);
            this.VoxEnableCK.Name = "VoxEnableCK";
            this.VoxEnableCK.Size = new System.Drawing.Size(72, 16);
            this.VoxEnableCK.TabIndex = 9;
            this.VoxEnableCK.Text = "声控开关";
            this.VoxEnableCK.UseVisualStyleBackColor = true;
            this.VoxEnableCK.Visible = false;
            this.VoxEnableCK.CheckedChanged += new System.EventHandler(this.VoxEnableCK_CheckedChanged);
            // 
            // VoxDelay
            // 
            this.VoxDelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.VoxDelay.FormattingEnabled = true;
            this.VoxDelay.Location = new System.Drawing.Point(199, 82);
            this.VoxDelay.Name = "VoxDelay";
            this.VoxDelay.Size = new System.Drawing.Size(123, 20);
            this.VoxDelay.TabIndex = 8;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(19, 85);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(114, 20);
            this.label11.TabIndex = 3;
            this.label11.Text = "声控延迟";
            // 
            // cbB_VoxLv
            // 
            this.cbB_VoxLv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbB_VoxLv.FormattingEnabled = true;
            this.cbB_VoxLv.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.cbB_VoxLv.Location = new System.Drawing.Point(199, 56);
            this.cbB_VoxLv.Name = "cbB_VoxLv";
            this.cbB_VoxLv.Size = new System.Drawing.Size(123, 20);
            this.cbB_VoxLv.TabIndex = 2;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(19, 59);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(114, 20);
            this.label12.TabIndex = 0;
            this.label12.Text = "声控等级";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.FreqRangeCb);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Location = new System.Drawing.Point(12, 19);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(252, 121);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "机型设置";
            // 
            // FreqRangeCb
            // 
            this.FreqRangeCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FreqRangeCb.FormattingEnabled = true;
            this.FreqRangeCb.Location = new System.Drawing.Point(125, 17);
            this.FreqRangeCb.Name = "FreqRangeCb";
            this.FreqRangeCb.Size = new System.Drawing.Size(121, 20);
            this.FreqRangeCb.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(19, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(101, 23);
            this.label7.TabIndex = 1;
            this.label7.Text = "频率范围";
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(270, 279);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 9;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(183, 279);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 10;
            this.btn_OK.Text = "确定";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.ProgramKeyCb);
            this.groupBox4.Location = new System.Drawing.Point(12, 147);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(252, 121);
            this.groupBox4.TabIndex = 12;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "可编程按键";
            // 
            // SystemInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(645, 326);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "SystemInfo";
            this.ShowIcon = false;
            this.Text = "功能";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Copies the caller's values into the buffer. Out-of-range numbers are clamped in place,
        /// and flag or key values outside their range are skipped, so the buffer keeps the values
        /// its constructor set.
        /// </summary>
        private void loadData()
        {
            // Time-out is capped at 18, the top list entry "180", before it is copied.
            if (systemInfoDat.TimeOutTOT > 18)
            {
                systemInfoDat.TimeOutTOT = 18;
            }
            bufForDat.TimeOutTOT = systemInfoDat.TimeOutTOT;
            bufForDat.VoiceAnnunciation = systemInfoDat.VoiceAnnunciation;
            // A negative level becomes 0, which the list shows as OFF, and it is written back into
            // the caller's object as well.
            if (systemInfoDat.VoxLevel < 0)
            {
                systemInfoDat.VoxLevel = 0;
            }
            bufForDat.VoxLevel = systemInfoDat.VoxLevel;
            // Clamps the delay to 0 through 6; for example, 9 becomes 6, shown as "3".
            if (systemInfoDat.VoxDelayTime < 0)
            {
                systemInfoDat.VoxDelayTime = 0;
            }
            else if (systemInfoDat.VoxDelayTime > 6)
            {
                systemInfoDat.VoxDelayTime = 6;
            }
            bufForDat.VoxDelayTime = systemInfoDat.VoxDelayTime;
            // Only values below 2 pass this check, including negatives; 2 or more leaves the
            // buffer's own value in place.
            if (systemInfoDat.MonitorEnable < 2)
            {
                bufForDat.MonitorEnable = systemInfoDat.MonitorEnable;
            }
            if (systemInfoDat.PowerSaveSwitch < 2)
            {
                bufForDat.PowerSaveSwitch = systemInfoDat.PowerSaveSwitch;
            }
            if (systemInfoDat.BTEnableSwitch < 2)
            {
                bufForDat.BTEnableSwitch = systemInfoDat.BTEnableSwitch;
            }
            // Codes 0 to 3 match the four side-key list entries.
            if (systemInfoDat.ProgramKeyType < 4)
            {
                bufForDat.ProgramKeyType = systemInfoDat.ProgramKeyType;
            }
            if (systemInfoDat.RxMuteEn < 2)
            {
                bufForDat.RxMuteEn = systemInfoDat.RxMuteEn;
            }
            if (systemInfoDat.VoxEnable < 2)
            {
                bufForDat.VoxEnable = systemInfoDat.VoxEnable;
            }
        }

        /// <summary>
        /// Copies every buffer field back into the caller's object, except VoxEnable, which is
        /// derived.
        /// </summary>
        private void saveData()
        {
            systemInfoDat.TimeOutTOT = bufForDat.TimeOutTOT;
            systemInfoDat.VoiceAnnunciation = bufForDat.VoiceAnnunciation;
            systemInfoDat.VoxDelayTime = bufForDat.VoxDelayTime;
            systemInfoDat.VoxLevel = bufForDat.VoxLevel;
            systemInfoDat.RxMuteEn = bufForDat.RxMuteEn;
            systemInfoDat.ProgramKeyType = bufForDat.ProgramKeyType;
            systemInfoDat.PowerSaveSwitch = bufForDat.PowerSaveSwitch;
            systemInfoDat.MonitorEnable = bufForDat.MonitorEnable;
            // Derived from the level that was just copied, so it must run after the VoxLevel
            // assignment: level 3 gives 1 and OFF (0) gives 0, whatever the hidden VoxEnableCK
            // held.
            systemInfoDat.VoxEnable = systemInfoDat.VoxLevel == 0 ? 0 : 1;
            systemInfoDat.BTEnableSwitch = bufForDat.BTEnableSwitch;
        }

        /// <summary>
        /// Saves first, because setting DialogResult on a modal form closes it and the caller then
        /// reads the updated object.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            this.saveData();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Leaves the caller's object without the user's edits, but any clamps made by loadData
        /// remain.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void VoxEnableCK_CheckedChanged(object sender, EventArgs e)
        {
        }

        private class IntListInt
        {
            public int str { get; set; }

            public int value { get; set; }
        }

        private class StringListDouble
        {
            public string str { get; set; }

            public double value { get; set; }
        }

        /// <summary>
        /// Row type for every combo list; its property names str and value are the strings used as
        /// DisplayMember and ValueMember.
        /// </summary>
        private class StringListInt
        {
            public string str { get; set; }

            public int value { get; set; }
        }

    }
}
