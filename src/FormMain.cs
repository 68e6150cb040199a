/*
 * Main window of a tool that edits channel and system data, saves and loads it as XML files, and
 * sends it to or reads it from a device over a serial port through a progress dialog. The
 * constructor may first add a Windows compatibility entry and restart, then builds the controls
 * and turns the Program menu's two items into "FCC"/"CE" region selectors. Load then checks
 * Setting.xml and an optional password before showing the window. Every handler works on the
 * shared dataApplication object, which is swapped whole on New, Open, Read and region changes, and
 * each swap is followed by LoadData so the channel form shows the new data.
 */
using System;
using System.IO;
using System.Xml;
using System.Threading;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.ComponentModel;
using Microsoft.Win32;
using GardaNo._0.Data;
using System.IO.Ports;

namespace GardaNo._0
{
    public class FormMain : Form
    {
        //顺序为 写频，读频
        public static int operation = 1;
        public static string ModelType = "";
        /// <summary>
        /// Region string, "FCC" or "CE", set only by the two region handlers. The constructor reads
        /// it for the title, the frequency label and the initial check marks, so those change only
        /// at startup.
        /// </summary>
        public static string Country = "FCC";

        /// <summary>
        /// Saved application password; any non-empty value makes Load demand the welcome dialog
        /// before showing the window.
        /// </summary>
        string appPwd;
        /// <summary>
        /// "Chinese" selects Chinese text and images; any other value falls to English everywhere
        /// in this class.
        /// </summary>
        string lang;
        /// <summary>
        /// Serial port name passed to the progress dialog; it starts from settings and is corrected
        /// in Load when that port is absent.
        /// </summary>
        string portName;

        /// <summary>
        /// Channel editing window, created once in the constructor with this form and the initial
        /// channel data; later data objects reach it only through LoadData.
        /// </summary>
        FormChannelInfo instanceFormChInfo;

        //待打开文档的路径
        private string filePath = null;

        /// <summary>
        /// Shared working data; replaced rather than cleared, so any holder of the old object keeps
        /// stale data.
        /// </summary>
        DataApplication dataApplication = new DataApplication();

        private IContainer components = null;
        private MenuStrip menuStrip;
        private ToolStripMenuItem mS_File;
        private ToolStripMenuItem mS_File_New;
        private ToolStripMenuItem mS_File_Open;
        private ToolStripMenuItem mS_File_Save;
        private ToolStripMenuItem mS_File_SaveAs;
        private ToolStripMenuItem mS_File_Exit;
        private ToolStripMenuItem mS_Edit;
        private ToolStripMenuItem mS_Edit_ChannelInfo;
        private ToolStripMenuItem mS_Edit_SystemInfo;
        private ToolStripMenuItem mS_Program;
        private ToolStripMenuItem mS_Program_Write;
        private ToolStripMenuItem mS_Program_Read;
        private ToolStripMenuItem mS_Setting;
        private ToolStripMenuItem mS_Setting_CommunicationPort;
        private ToolStripMenuItem mS_Setting_LanguageSelect;
        private ToolStripMenuItem mS_Setting_Password;
        private ToolStripMenuItem mS_Help;
        private ToolStripMenuItem mS_Help_About;
        private ToolStrip toolStrip;
        private ToolStripButton tsBtn_New;
        private ToolStripButton tsBtn_Open;
        private ToolStripButton tsBtn_Save;
        private ToolStripButton tsBtn_SysInfo;
        private ToolStripButton tsBtn_Write;
        private ToolStripButton tsBtn_Read;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private Panel panel1;
        private Label label_Port;
        private Label label_Date;
        private Label label_Empty;
        private Label label_FreqRange;
        private System.Windows.Forms.Timer timer1;
        private Label label_model;

        public FormMain()
        {
            PlatformID systemPlatform = Environment.OSVersion.Platform;
            int majorNo = Environment.OSVersion.Version.Major;  //主版本号
            int minorNo = Environment.OSVersion.Version.Minor;  //次版本号
            /*
             * 如果检测到运行在XP或Win7系统上，
             * 就在注册表的“Layers”中加入“WIN2000”
            */
            String path = Environment.CurrentDirectory + "\\Ralmevik CPS.exe";
            // The key is added only when the platform is NT with minor version 1 and major version
            // 5 or 6; other systems skip straight to InitializeComponent.
            if (systemPlatform == PlatformID.Win32NT && minorNo == 1)
            {
                if (majorNo == 5 || majorNo == 6)
                {
                    // 得到该应用程序中Layers注册表子键的引用
                    RegistryKey appLayers = Registry.CurrentUser.OpenSubKey("SoftWare\\Microsoft" + "\\Windows NT\\CurrentVersion\\AppCompatFlags\\Layers", true);
                    // OpenSubKey returns null when the key does not exist yet, so it is created
                    // before a value is written.
                    if (appLayers == null)
                    {
                        // 创建该应用程序中Layers注册表子键
                        appLayers = Registry.CurrentUser.CreateSubKey("SoftWare\\Microsoft" + "\\Windows NT\\CurrentVersion\\AppCompatFlags\\Layers");
                    }
                    // 获取该应用程序中Layers注册表子键下所有键值
                    if (appLayers.GetValue(path) == null)//如果没有相关键值
                    {                            // 将程序的运行模式设为WIN2000
                        // The key is named by the full path of the executable in the current
                        // directory. The value is written only when absent, so the restarted
                        // process finds it and does not restart again.
                        appLayers.SetValue(path, "WIN2000");
                        //重启后生效
                        Application.ExitThread();
                        Application.Exit();
                        // The compatibility mode takes effect only for a new process, so the app
                        // restarts itself and kills the current process instead of continuing with
                        // the old mode.
                        Application.Restart();
                        Process.GetCurrentProcess().Kill();

                    }
                }
            }
            InitializeComponent();

            // Must follow InitializeComponent and use the freshly created data object, so the
            // channel form and this form start on the same channel data.
            instanceFormChInfo = FormChannelInfo.getInstance(this, dataApplication.dataChannelInfor);
            lang = Properties.Settings.Default.lang;
            appPwd = Properties.Settings.Default.passWord;
            portName = Properties.Settings.Default.comPort;
            toolStrip.ImageScalingSize = new Size(32, 32);//设置图片大小

            //做一些切换，让编程菜单移到最后
            ToolStripItem item = menuStrip.Items[2];
            // Index 2 is mS_Program, as added by InitializeComponent. Moving it to the end and
            // hiding it means the serial read and write handlers are reached only through the
            // toolbar buttons.
            menuStrip.Items.RemoveAt(2);
            menuStrip.Items.Add(item);
            this.mS_Program_Write.Checked = Country.Contains("FCC");
            this.mS_Program_Write.ShowShortcutKeys = false; //去掉原来的热键显示
            this.mS_Program_Write.Click -= mS_Program_Write_Click;
            // The Write and Read menu items now select the region, FCC or CE, instead of
            // programming. Their Checked states act as a pair of radio choices.
            this.mS_Program_Write.Click += fCCToolStripMenuItem_Click;
            this.mS_Program_Read.ShowShortcutKeys = Country.Contains("CE");
            this.mS_Program_Read.Click -= mS_Program_Read_Click;
            this.mS_Program_Read.Click += cEToolStripMenuItem_Click;
            this.Icon = Properties.Resources.RB39T;
            this.Text = Country.Contains("FCC") ? "RB39" : "RB639";
            item.Visible = false;
            label_FreqRange.Text = Country.Contains("FCC") ? "FRS" : "PMR";
        }




        /// <summary>
        /// Form目前窗体
        /// </summary>
        private void FormMain_Load(Object sender, EventArgs e)
        {
            // Kept hidden until the settings file and password checks pass, so a failed check
            // closes the form without it ever appearing.
            this.Visible = false;

            if (!getSettingFile())
            {
                //资料加载失败
                Close();
            }
            else
            {
                // An empty saved password skips the welcome dialog; any result other than Yes
                // closes the application.
                if (!appPwd.Equals(""))
                {
                    if (new FormWelcom().ShowDialog() != DialogResult.Yes)
                    {
                        this.Close();
                        return;
                    }
                }
                this.Visible = true;
                if (lang == "Chinese")
                {
                    label_model.Text = "软件版本: " + dataApplication.model;
                }
                else
                {
                    label_model.Text = "Software Version: " + dataApplication.model;
                }

                changeFormLanguage(lang);

                instanceFormChInfo.Show();
                // With no ports present, portName keeps its saved value and the port label is left
                // unchanged.
                string[] portNames = SerialPort.GetPortNames();
                if (portNames.Length != 0)
                {
                    if (portName != "")
                    {
                        bool portFound = false;
                        for (int i = 0; i < portNames.Length; ++i)
                        {
                            if (portName == portNames[i])
                            {
                                portFound = true;
                                break;
                            }
                        }
                        // Example: a saved "COM5" with only COM1 and COM3 present becomes COM1,
                        // the first name returned. The choice is not written back to settings
                        // here.
                        if (!portFound)//如果Port不在，设置本机第一个Port
                        {
                            portName = portNames[0];
                        }
                    }
                    else
                    {
                        portName = portNames[0];
                    }
                    label_Port.Text = portName;
                }
            }
        }

        //检查Setting.xml文件，文件存在将读取软件版本号
        private bool getSettingFile()
        {
            //使用绝对路径
            string fileFullname = AppDomain.CurrentDomain.BaseDirectory + "Setting.xml";
            // Reads the whole file and copies the first attribute of every element named 软件版本 into
            // dataApplication.model; the last such element wins. It returns true even when no such
            // element exists, leaving model unchanged.
            XmlReader reader = null;
            try
            {
                reader = XmlReader.Create(fileFullname); //找到对应的文件

                while (reader.Read())   //读取节点中的数据
                {
                    if (reader.Name == "软件版本")
                    {
                        dataApplication.model = reader.GetAttribute(0);
                    }
                }
                return true;
            }
            catch
            {
                // Any exception, such as a missing file, malformed XML or an element without
                // attributes, ends up here. Because lang is already loaded in the constructor, the
                // message uses the chosen language.
                if (lang == "Chinese")
                {
                    MessageBox.Show("缺少Setting.xml文件!", "提示", MessageBoxButtons.OK);
                }
                else
                {
                    MessageBox.Show("Setting.xml file is missing!", "Warning", MessageBoxButtons.OK);
                }
                return false;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        //检查是否清除窗口内所有数据
        private DialogResult suggestionForClearData()
        {
            DialogResult result;
            if (lang == "Chinese")
            {
                // Shared by New; only Yes leads to clearing.
                result = MessageBox.Show("将清空所有数据?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            else
            {
                result = MessageBox.Show("All Data will Clear?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            return result;
        }

        //新建
        private void mS_File_New_Click(Object sender, EventArgs e)
        {
            //如果频点页没有显示则不提示确定,点击“新建”菜单将清空频点页和系统信息页所有数据
            if (!instanceFormChInfo.Visible)
            {
                // A hidden channel form means no data is on screen, so the reset happens without
                // asking and the form is shown again. getSettingFile refills the version on the
                // new object, and the cleared path makes the next Save fall through to Save As.
                dataApplication = new DataApplication();
                instanceFormChInfo.LoadData(dataApplication.dataChannelInfor);
                getSettingFile();
                filePath = null;

                instanceFormChInfo.Visible = true;
            }
            else
            {
                if (suggestionForClearData() == DialogResult.Yes)
                {
                    dataApplication = new DataApplication();
                    instanceFormChInfo.LoadData(dataApplication.dataChannelInfor);
                    getSettingFile();
                    filePath = null;
                }
            }
        }

        //打开
        private void mS_File_Open_Click(Object sender, EventArgs e)
        {
            var open = new OpenFileDialog()
            {
                Filter = "Xml文件(*.xml)|*.xml",
                ValidateNames = true,
                CheckFileExists = true,
                CheckPathExists = true
            };

            //打开文件获取路径
            if (open.ShowDialog() == DialogResult.OK)
            {
                // The path is stored before reading. It is cleared again if reading fails, so Save
                // never targets an unreadable file.
                string path = open.FileName;
                filePath = path;
                FileTools fileTool = new FileTools();
                // This local shadows the field, so the current data is replaced only after a
                // successful read.
                DataApplication dataApplication = fileTool.read(path);
                if (dataApplication != null)
                {
                    // Opening a file does not change Country; this only resyncs the region check
                    // marks.
                    this.mS_Program_Write.Checked = Country == "FCC";
                    this.mS_Program_Read.Checked = Country == "CE";
                    this.dataApplication = dataApplication;
                    instanceFormChInfo.Clear();
                    instanceFormChInfo.LoadData(this.dataApplication.dataChannelInfor); //根据路径读取资料
                }
                else
                {
                    filePath = null;
                    // A failed read reopens the dialog, repeating until the user picks a readable
                    // file or cancels.
                    mS_File_Open.PerformClick();
                }
            }
        }

        //保存
        private void mS_File_Save_Click(Object sender, EventArgs e)
        {
            if (filePath != null)
            {
                // OpenOrCreate keeps the old file, so SetLength(0) truncates it. Without that, a
                // shorter save would leave old trailing bytes and break the XML.
                Stream stream = new FileStream(filePath, FileMode.OpenOrCreate);
                stream.Seek(0, SeekOrigin.Begin);
                stream.SetLength(0);
                FileTools fileTool = new FileTools();
                if (!fileTool.save(stream, this.dataApplication))
                {
                    if (lang == "Chinese")
                    {
                        MessageBox.Show("保存失败!", "提示");
                    }
                    else
                    {
                        MessageBox.Show("Failure!", "Tips");
                    }
                }
                // The stream is closed whether or not save succeeded.
                stream.Close();
            }
            else
            {
                // With no known path, Save behaves as Save As.
                mS_File_SaveAs.PerformClick();
            }
        }

        //另存为
        private void mS_File_SaveAs_Click(Object sender, EventArgs e)
        {
            Stream stream = null;
            using (var saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = "Xml文件(*.xml)|*.xml";
                saveFileDialog.ValidateNames = true;
                saveFileDialog.AddExtension = true;
                saveFileDialog.RestoreDirectory = true;
                saveFileDialog.CheckPathExists = true;

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Refuses to overwrite two fixed file names in the current directory,
                    // including the Setting.xml file that getSettingFile reads. After the message
                    // the dialog is shown again.
                    if (saveFileDialog.FileName.Equals(Environment.CurrentDirectory + "\\Ralmevik Analog CPS.xml") ||
                        saveFileDialog.FileName.Equals(Environment.CurrentDirectory + "\\Setting.xml"))
                    {
                        if (lang == "Chinese")
                        {
                            MessageBox.Show("保存失败!", "提示");
                        }
                        else
                        {
                            MessageBox.Show("Failure!", "Tips");

                        }
                        mS_File_SaveAs.PerformClick();
                    }
                    else if ((stream = saveFileDialog.OpenFile()) != null)
                    {
                        // filePath is taken from the chosen file even when the save below fails,
                        // so a later Save writes to this path.
                        filePath = saveFileDialog.FileName;
                        FileTools fileTool = new FileTools();
                        if (!fileTool.save(stream, this.dataApplication))
                        {
                            if (lang == "Chinese")
                            {
                                MessageBox.Show("保存失败!", "提示");
                            }
                            else
                            {
                                MessageBox.Show("Failure!", "Tips");
                            }
                        }
                        stream.Close();
                        stream.Dispose();
                    }
                }
            }
        }

        //退出
        private void mS_File_Exit_Click(Object sender, EventArgs e)
        {
            Close();
        }

        //打开数据编辑框
        private void mS_Edit_ChannelInfo_Click(Object sender, EventArgs e)
        {
            if (!instanceFormChInfo.Visible)
            {
                instanceFormChInfo.Show();
            }
        }

        //编辑系统信息
        private void mS_Edit_SystemInfo_Click(Object sender, EventArgs e)
        {
            SystemInfo systemInfo = new SystemInfo(this.dataApplication.dataSysInfor);
            systemInfo.ShowDialog();
        }

        //写频
        private void mS_Program_Write_Click(Object sender, EventArgs e)
        {
            // Sets the public static flag to 0 for write; Read sets it to 1, matching the order
            // noted on the field.
            operation = 0;
            string[] portNames = SerialPort.GetPortNames();//记录添加项的Name(PortName)

            // The check only requires a non-null port name and at least one port on the machine;
            // it does not check that portName is among them.
            if (portName != null && portNames.Length != 0)
            {
                FormProgressBar formProgressbar = new FormProgressBar(this.dataApplication);

                //写频进度条
                if (lang == "Chinese")
                {
                    formProgressbar.Text = "写频";
                }
                else
                {
                    formProgressbar.Text = "Write";
                }
                formProgressbar.portName = portName;
                if (formProgressbar.ShowDialog() == DialogResult.OK)
                {
                    // The progress dialog does the serial work; on write, the local data is left
                    // as it was.
                    formProgressbar.Close();
                }
            }
            else
            {
                if (lang == "Chinese")
                {
                    MessageBox.Show("端口不存在!");
                }
                else
                {
                    MessageBox.Show("The Port is invalid!");
                }
            }

        }

        //读频
        private void mS_Program_Read_Click(Object sender, EventArgs e)
        {
            operation = 1;
            // Cleared before reading so the version label shows only what the device returns.
            // Cancelling leaves it empty.
            dataApplication.model = "";//将软件版本号也置空
            string[] portNames = SerialPort.GetPortNames();//记录添加项的Name(PortName)
            if (portName != null && portNames.Length != 0)
            {
                FormProgressBar formProgressbar = new FormProgressBar(this.dataApplication);
                //读频进度条
                if (lang == "Chinese")
                {
                    formProgressbar.Text = "读频";
                }
                else
                {
                    formProgressbar.Text = "Read";
                }
                formProgressbar.portName = portName;
                if (formProgressbar.ShowDialog() == DialogResult.OK)
                {
                    formProgressbar.Close();
                    // A successful read replaces the whole data object with the dialog's result.
                    // The channel form is reloaded here, and the system info dialog picks up the
                    // new data the next time it opens.
                    dataApplication = formProgressbar.appData;

                    instanceFormChInfo.LoadData(dataApplication.dataChannelInfor);

                    if (lang == "Chinese")
                    {
                        label_model.Text = "软件版本: " + dataApplication.model;
                    }
                    else
                    {
                        label_model.Text = "Software Version: " + dataApplication.model;
                    }
                }
            }
            else
            {
                if (lang == "Chinese")
                {
                    MessageBox.Show("端口不存在!");
                }
                else
                {
                    MessageBox.Show("The Port is invalid!");
                }
            }
        }

        //通讯端口
        private void mS_Setting_CommunicationPort_Click(Object sender, EventArgs e)
        {
            // The new port applies only when the dialog returns OK; it is not saved to settings
            // here.
            var formCom = new FormCom(portName);
            if (DialogResult.OK == formCom.ShowDialog())
            {
                portName = formCom.portName;
                label_Port.Text = portName;
            }
        }

        //切换语言
        private void mS_Setting_LanguageSelect_Click(Object sender, EventArgs e)
        {
            FormLanguage formLanguage = new FormLanguage();
            if (DialogResult.OK == formLanguage.ShowDialog())
            {
                // The language dialog is expected to write the new choice to settings. This
                // compares that stored value with the current field and relocalizes only when it
                // differs.
                if (lang != Properties.Settings.Default.lang)
                {
                    lang = Properties.Settings.Default.lang;
                    changeFormLanguage(lang);
                }
            }
        }

        //修改app Password
        private void mS_Setting_Password_Click(Object sender, EventArgs e)
        {
            FormModifyMM modifyMM = new FormModifyMM();
            modifyMM.ShowDialog();
        }

        //关于
        private void mS_Help_About_Click(Object sender, EventArgs e)
        {
            FormNewAbout fAbout = new FormNewAbout();
            fAbout.ShowDialog();
        }

        //取消当前单元格
        private void menuStrip_Click(Object sender, EventArgs e)
        {
            //1、失去datagridview的焦点
            instanceFormChInfo.dGV.CurrentCell = null;//取消当前单元格
        }

        //外壳关闭的时候,子窗口一起关闭
        private void FormMain_FormClosing(Object sender, FormClosingEventArgs e)
        {
            // The channel form is a separate window, so it is closed here when this form closes.
            instanceFormChInfo.Close();
            e.Cancel = false;
        }

        //设置语言
        public void changeFormLanguage(string lang)
        {
            //修改全局语言
            Properties.Settings.Default.lang = lang;
            // Saves the choice so the next start loads it in the constructor.
            Properties.Settings.Default.Save();

            if (lang == "Chinese")
            {
                // The UI culture must be set before ApplyResources, because the resource manager
                // chooses localized strings by the current UI culture.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CN");
            }
            else
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            }

            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormMain));
            if (lang == "Chinese")
            {
                label_model.Text = "软件版本: " + dataApplication.model;
            }
            else
            {
                label_model.Text = "Software Version: " + dataApplication.model;
            }

            foreach (ToolStripItem item in menuStrip.Items)
            {
                resources.ApplyResources(item, item.Name);
            }
            // Each of these loops casts every drop-down item to ToolStripMenuItem, so adding a
            // separator to one of these menus would throw here.
            foreach (ToolStripMenuItem item in mS_File.DropDownItems)
            {
                resources.ApplyResources(item, item.Name);
            }
            foreach (ToolStripMenuItem item in mS_Edit.DropDownItems)
            {
                resources.ApplyResources(item, item.Name);
            }
            foreach (ToolStripMenuItem item in mS_Program.DropDownItems)
            {
                resources.ApplyResources(item, item.Name);
            }
            foreach (ToolStripMenuItem item in mS_Setting.DropDownItems)
            {
                resources.ApplyResources(item, item.Name);
            }
            foreach (ToolStripMenuItem item in mS_Help.DropDownItems)
            {
                resources.ApplyResources(item, item.Name);
            }
            foreach (ToolStripItem item in toolStrip.Items)
            {
                // Only buttons are relocalized; the two separators on the toolbar are skipped by
                // this type check.
                if (item.GetType().ToString() == "System.Windows.Forms.ToolStripButton")
                {
                    resources.ApplyResources(item, item.Name);
                }
            }

            //替换图片资源
            if (lang == "Chinese")
            {
                tsBtn_New.Image = Properties.Resources.New;
                tsBtn_Open.Image = Properties.Resources.Open;
                tsBtn_Save.Image = Properties.Resources.Save;
                tsBtn_SysInfo.Image = Properties.Resources.SystemInfo;
                tsBtn_Read.Image = Properties.Resources.Read;
                tsBtn_Write.Image = Properties.Resources.Write;
            }
            else
            {
                tsBtn_New.Image = Properties.Resources.New_Eng;
                tsBtn_Open.Image = Properties.Resources.Open_Eng;
                tsBtn_Save.Image = Properties.Resources.Save_Eng;
                tsBtn_SysInfo.Image = Properties.Resources.SystemInfo_Eng;
                tsBtn_Read.Image = Properties.Resources.Read_Eng;
                tsBtn_Write.Image = Properties.Resources.Write_Eng;
            }


            // The channel form is relocalized last, with the same language string.
            instanceFormChInfo.changeFormLanguage(lang);
        }

        //时间显示更新
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs once a second, because the timer is enabled with a 1000 ms interval in
            // InitializeComponent.
            label_Date.Text = DateTime.Now.ToString();
        }

        private void fCCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clicking the already active region returns early, so it does not wipe the current
            // data.
            if (mS_Program_Write.Checked)
            {
                return;
            }
            mS_Program_Write.Checked = true;
            mS_Program_Read.Checked = false;
            Country = "FCC";
            // Switching region discards the current data and file path just like New, but without
            // asking first.
            dataApplication = new DataApplication();
            instanceFormChInfo.Clear();
            instanceFormChInfo.LoadData(dataApplication.dataChannelInfor);
            getSettingFile();
            filePath = null;

            instanceFormChInfo.Visible = true;
        }

        /// <summary>
        /// Mirror of the FCC handler: sets Country to "CE" and flips the pair of check marks before
        /// resetting.
        /// </summary>
        private void cEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (mS_Program_Read.Checked)
            {
                return;
            }
            Country = "CE";
            mS_Program_Write.Checked = false;
            mS_Program_Read.Checked = true;
            dataApplication = new DataApplication();
            instanceFormChInfo.Clear();
            instanceFormChInfo.LoadData(dataApplication.dataChannelInfor);
            getSettingFile();
            filePath = null;

            instanceFormChInfo.Visible = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls in the order File, Edit, Program, Setting, Help, an order the
        /// constructor depends on when it moves index 2. The toolbar buttons reuse the menu
        /// handlers, so Read and Write on the toolbar start serial operations even after the menu
        /// items are rewired. Clicking either strip clears the grid's current cell. The form is an
        /// MDI container that opens maximized, and its one-second timer starts enabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormMain));
            this.menuStrip = new MenuStrip();
            this.mS_File = new ToolStripMenuItem();
            this.mS_File_New = new ToolStripMenuItem();
            this.mS_File_Open = new ToolStripMenuItem();
            this.mS_File_Save = new ToolStripMenuItem();
            this.mS_File_SaveAs = new ToolStripMenuItem();
            this.mS_File_Exit = new ToolStripMenuItem();
            this.mS_Edit = new ToolStripMenuItem();
            this.mS_Edit_ChannelInfo = new ToolStripMenuItem();
            this.mS_Edit_SystemInfo = new ToolStripMenuItem();
            this.mS_Program = new ToolStripMenuItem();
            this.mS_Program_Write = new ToolStripMenuItem();
            this.mS_Program_Read = new ToolStripMenuItem();
            this.mS_Setting = new ToolStripMenuItem();
            this.mS_Setting_CommunicationPort = new ToolStripMenuItem();
            this.mS_Setting_LanguageSelect = new ToolStripMenuItem();
            this.mS_Setting_Password = new ToolStripMenuItem();
            this.mS_Help = new ToolStripMenuItem();
            this.mS_Help_About = new ToolStripMenuItem();
            this.toolStrip = new ToolStrip();
            this.tsBtn_New = new ToolStripButton();
            this.tsBtn_Open = new ToolStripButton();
            this.tsBtn_Save = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tsBtn_SysInfo = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.tsBtn_Read = new ToolStripButton();
            this.tsBtn_Write = new ToolStripButton();
            this.panel1 = new Panel();
            this.label_model = new Label();
            this.label_Date = new Label();
            this.label_Empty = new Label();
            this.label_FreqRange = new Label();
            this.label_Port = new Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.menuStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.ImageScalingSize = new Size(20, 20);
            this.menuStrip.Items.AddRange(new ToolStripItem[] {
                this.mS_File,
                this.mS_Edit,
                this.mS_Program,
                this.mS_Setting,
                this.mS_Help});
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Click += new EventHandler(this.menuStrip_Click);
            // 
            // mS_File
            // 
            this.mS_File.DropDownItems.AddRange(new ToolStripItem[] {
                this.mS_File_New,
                this.mS_File_Open,
                this.mS_File_Save,
                this.mS_File_SaveAs,
                this.mS_File_Exit});
            this.mS_File.Name = "mS_File";
            resources.ApplyResources(this.mS_File, "mS_File");
            // 
            // mS_File_New
            // 
            this.mS_File_New.Name = "mS_File_New";
            resources.ApplyResources(this.mS_File_New, "mS_File_New");
            this.mS_File_New.Click += new EventHandler(this.mS_File_New_Click);
            // 
            // mS_File_Open
            // 
            this.mS_File_Open.Name = "mS_File_Open";
            resources.ApplyResources(this.mS_File_Open, "mS_File_Open");
            this.mS_File_Open.Click += new EventHandler(this.mS_File_Open_Click);
            // 
            // mS_File_Save
            // 
            this.mS_File_Save.Name = "mS_File_Save";
            resources.ApplyResources(this.mS_File_Save, "mS_File_Save");
            this.mS_File_Save.Click += new EventHandler(this.mS_File_Save_Click);
            // 
            // mS_File_SaveAs
            // 
            this.mS_File_SaveAs.Name = "mS_File_SaveAs";
            resources.ApplyResources(this.mS_File_SaveAs, "mS_File_SaveAs");
            this.mS_File_SaveAs.Click += new EventHandler(this.mS_File_SaveAs_Click);
            // 
            // mS_File_Exit
            // 
            this.mS_File_Exit.Name = "mS_File_Exit";
            resources.ApplyResources(this.mS_File_Exit, "mS_File_Exit");
            this.mS_File_Exit.Click += new EventHandler(this.mS_File_Exit_Click);
            // 
            // mS_Edit
            // 
            this.mS_Edit.DropDownItems.AddRange(new ToolStripItem[] {
                this.mS_Edit_ChannelInfo,
                this.mS_Edit_SystemInfo});
            this.mS_Edit.Name = "mS_Edit";
            resources.ApplyResources(this.mS_Edit, "mS_Edit");
            // 
            // mS_Edit_ChannelInfo
            // 
            this.mS_Edit_ChannelInfo.Name = "mS_Edit_ChannelInfo";
            resources.ApplyResources(this.mS_Edit_ChannelInfo, "mS_Edit_ChannelInfo");
            this.mS_Edit_ChannelInfo.Click += new EventHandler(this.mS_Edit_ChannelInfo_Click);
            // 
            // mS_Edit_SystemInfo
            // 
            this.mS_Edit_SystemInfo.Name = "mS_Edit_SystemInfo";
            resources.ApplyResources(this.mS_Edit_SystemInfo, "mS_Edit_SystemInfo");
            this.mS_Edit_SystemInfo.Click += new EventHandler(this.mS_Edit_SystemInfo_Click);
            // 
            // mS_Program
            // 
            this.mS_Program.DropDownItems.AddRange(new ToolStripItem[] {
                this.mS_Program_Write,
                this.mS_Program_Read});
            this.mS_Program.Name = "mS_Program";
            resources.ApplyResources(this.mS_Program, "mS_Program");
            // 
            // mS_Program_Write
            // 
            this.mS_Program_Write.Name = "mS_Program_Write";
            resources.ApplyResources(this.mS_Program_Write, "mS_Program_Write");
            this.mS_Program_Write.Click += new EventHandler(this.mS_Program_Write_Click);
            // 
            // mS_Program_Read
            // 
            this.mS_Program_Read.Name = "mS_Program_Read";
            resources.ApplyResources(this.mS_Program_Read, "mS_Program_Read");
            this.mS_Program_Read.Click += new EventHandler(this.mS_Program_Read_Click);
            // 
            // mS_Setting
            // 
            this.mS_Setting.DropDownItems.AddRange(new ToolStripItem[] {
                this.mS_Setting_CommunicationPort,
                this.mS_Setting_LanguageSelect,
                this.mS_Setting_Password});
            this.mS_Setting.Name = "mS_Setting";
            resources.ApplyResources(this.mS_Setting, "mS_Setting");
            // 
            // mS_Setting_CommunicationPort
            // 
            this.mS_Setting_CommunicationPort.Name = "mS_Setting_CommunicationPort";
            resources.ApplyResources(this.mS_Setting_CommunicationPort, "mS_Setting_CommunicationPort");
            this.mS_Setting_CommunicationPort.Click += new EventHandler(this.mS_Setting_CommunicationPort_Click);
            // 
            // mS_Setting_LanguageSelect
            // 
            this.mS_Setting_LanguageSelect.Name = "mS_Setting_LanguageSelect";
            resources.ApplyResources(this.mS_Setting_LanguageSelect, "mS_Setting_LanguageSelect");
            this.mS_Setting_LanguageSelect.Click += new EventHandler(this.mS_Setting_LanguageSelect_Click);
            // 
            // mS_Setting_Password
            // 
            this.mS_Setting_Password.Name = "mS_Setting_Password";
            resources.ApplyResources(this.mS_Setting_Password, "mS_Setting_Password");
            this.mS_Setting_Password.Click += new EventHandler(this.mS_Setting_Password_Click);
            // 
            // mS_Help
            // 
            this.mS_Help.DropDownItems.AddRange(new ToolStripItem[] {
                this.mS_Help_About});
            this.mS_Help.Name = "mS_Help";
            resources.ApplyResources(this.mS_Help, "mS_Help");
            // 
            // mS_Help_About
            // 
            this.mS_Help_About.Name = "mS_Help_About";
            resources.ApplyResources(this.mS_Help_About, "mS_Help_About");
            this.mS_Help_About.Click += new EventHandler(this.mS_Help_About_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.ImageScalingSize = new Size(20, 20);
            this.toolStrip.Items.AddRange(new ToolStripItem[] {
                this.tsBtn_New,
                this.tsBtn_Open,
                this.tsBtn_Save,
                this.toolStripSeparator1,
                this.tsBtn_SysInfo,
                this.toolStripSeparator2,
                this.tsBtn_Read,
                this.tsBtn_Write});
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Click += new EventHandler(this.menuStrip_Click);
            // 
            // tsBtn_New
            // 
            this.tsBtn_New.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsBtn_New.Image = Properties.Resources.New;
            resources.ApplyResources(this.tsBtn_New, "tsBtn_New");
            this.tsBtn_New.Name = "tsBtn_New";
            this.tsBtn_New.Click += new EventHandler(this.mS_File_New_Click);
            // 
            // tsBtn_Open
            // 
            this.tsBtn_Open.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsBtn_Open.Image = Properties.Resources.Open;
            resources.ApplyResources(this.tsBtn_Open, "tsBtn_Open");
            this.tsBtn_Open.Name = "tsBtn_Open";
            this.tsBtn_Open.Click += new EventHandler(this.mS_File_Open_Click);
            // 
            // tsBtn_Save
            // 
            this.tsBtn_Save.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsBtn_Save.Image = Properties.Resources.Save;
            resources.ApplyResources(this.tsBtn_Save, "tsBtn_Save");
            this.tsBtn_Save.Name = "tsBtn_Save";
            this.tsBtn_Save.Click += new EventHandler(this.mS_File_Save_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsBtn_SysInfo
            // 
            this.tsBtn_SysInfo.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsBtn_SysInfo.Image = Properties.Resources.SystemInfo;
            resources.ApplyResources(this.tsBtn_SysInfo, "tsBtn_SysInfo");
            this.tsBtn_SysInfo.Name = "tsBtn_SysInfo";
            this.tsBtn_SysInfo.Click += new EventHandler(this.mS_Edit_SystemInfo_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsBtn_Read
            // 
            this.tsBtn_Read.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsBtn_Read.Image = Properties.Resources.Read;
            resources.ApplyResources(this.tsBtn_Read, "tsBtn_Read");
            this.tsBtn_Read.Name = "tsBtn_Read";
            this.tsBtn_Read.Click += new EventHandler(this.mS_Program_Read_Click);
            // 
            // tsBtn_Write
            // 
            this.tsBtn_Write.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsBtn_Write.Image = Properties.Resources.Write;
            resources.ApplyResources(this.tsBtn_Write, "tsBtn_Write");
            this.tsBtn_Write.Name = "tsBtn_Write";
            this.tsBtn_Write.Click += new EventHandler(this.mS_Program_Write_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label_model);
            this.panel1.Controls.Add(this.label_Date);
            this.panel1.Controls.Add(this.label_Empty);
            this.panel1.Controls.Add(this.label_FreqRange);
            this.panel1.Controls.Add(this.label_Port);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // label_model
            // 
            resources.ApplyResources(this.label_model, "label_model");
            this.label_model.BorderStyle = BorderStyle.Fixed3D;
            this.label_model.Name = "label_model";
            // 
            // label_Date
            // 
            resources.ApplyResources(this.label_Date, "label_Date");
            this.label_Date.BorderStyle = BorderStyle.Fixed3D;
            this.label_Date.Name = "label_Date";
            // 
            // label_Empty
            // 
            resources.ApplyResources(this.label_Empty, "label_Empty");
            this.label_Empty.BorderStyle = BorderStyle.Fixed3D;
            this.label_Empty.Name = "label_Empty";
            // 
            // label_FreqRange
            // 
            resources.ApplyResources(this.label_FreqRange, "label_FreqRange");
            this.label_FreqRange.BorderStyle = BorderStyle.Fixed3D;
            this.label_FreqRange.Name = "label_FreqRange";
            // 
            // label_Port
            // 
            resources.ApplyResources(this.label_Port, "label_Port");
            this.label_Port.BorderStyle = BorderStyle.Fixed3D;
            this.label_Port.Name = "label_Port";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // FormMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.menuStrip);
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "FormMain";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosing += new FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new EventHandler(this.FormMain_Load);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
