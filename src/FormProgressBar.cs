/*
 * Runs one read or write of channel data with a device over a serial port, showing progress in a
 * dialog. Start opens the port and builds a Data.WriFreq for the direction chosen by the form's
 * caption. It then starts two threads: one runs the transfer, and the other polls the transfer's
 * state and turns it into a percentage. Both threads hand their work to the UI thread through
 * Invoke. The result handler stops the threads, closes the port and re-enables the buttons, and on
 * success it sets DialogResult to OK so the caller can take appData.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Timers;
using System.Windows.Forms;


namespace GardaNo._0
{
    public partial class FormProgressBar : Form
    {
        /// <summary>
        /// This must hold a port name before Start is clicked, because ConfigComPort assigns it to
        /// the port on every Start.
        /// </summary>
        public string portName;
        Data.MySerialPort sP;
        /// <summary>
        /// This is passed to Data.WriFreq. After a successful read it is replaced by the buffer
        /// that was read, so the caller should read it again after an OK result.
        /// </summary>
        public Data.DataApplication appData;
        /// <summary>
        /// Both threads are created anew on each successful Start, and both FormClosing and the
        /// result handler abort them.
        /// </summary>
        Thread threadCommunication, threadProgress;
        Data.WriFreq wF;
        /// <summary>
        /// The language is read once, when the form is created, so later changes to the setting do
        /// not affect an open form.
        /// </summary>
        string language = Properties.Settings.Default.lang;

        public FormProgressBar(Data.DataApplication buf)
        {
            InitializeComponent();
            this.appData = buf;
            this.sP = new Data.MySerialPort();
            // Only "English" swaps the captions. Any other value keeps the designer's Chinese
            // text, while the messages elsewhere use Chinese only for "Chinese".
            if (this.language == "English")
            { 
                this.pB_btnCancel.Text = "Cancel(&C)";
                this.pB_btnStart.Text = "Start(&S)";
            }
        }

        //############ 配置串口 ##############//
        bool ConfigComPort(Data.MySerialPort sP)
        {
            // Any exception from setting the properties or from Open is caught below, shown as a
            // single message, and reported as false.
            try
            {
                // Closing first lets the same port object be set up again when Start is pressed
                // after an earlier run.
                CloseComPort(sP);


                sP.PortName = portName;                             //串口名        
                sP.BaudRate = 2400;                                 //波特率 
                sP.DataBits = 8;                                    //数据位
                sP.Parity = Parity.None;                            //无检验位
                sP.StopBits = StopBits.One;                         //停止位1位
                sP.DtrEnable = true;                                 //Dtr设置可用
                sP.RtsEnable = true;                                 //Rts设置可用
                // Each read waits at most 1000 ms before timing out.
                sP.ReadTimeout = 1000;

                sP.Open();

                return true;
            }
            catch
            {
                if (this.language == "Chinese")
                {
                    MessageBox.Show("串口打开失败!请检查设置菜单中的通信端口配置。");
                }
                else
                {
                    MessageBox.Show("Failure!Please check the serialport configuration in the settings menu.");
                }              
                return false;
            }
        }

        //############ 关闭串口 ##############//
        void CloseComPort(Data.MySerialPort sP)
        {
            if (sP.IsOpen)
                sP.Close();
        }

        //############ 执行通信任务 ##############//
        void Task_ProcessCommunication()
        {

            // This runs on threadCommunication and blocks until the transfer ends. The result goes
            // to the UI thread because form controls may only be changed there.
            Data.RESULT_STATE result = wF.DoIt();


            this.Invoke(new delgHandleCommunicationResult(handleCommunicationResult), new object[] { result });

        }

        //############ 获取进度任务 ##############//
        void Task_GetProgress()
        {
            // This polls on threadProgress for as long as the transfer reports that it is
            // transmitting. Each listed state maps to a fixed percentage, and any other state
            // leaves the display unchanged and loops again.
            int percent = 0;string progressText="";
            while (wF.flagTransmitting)//通信类执行通信过程
            {
                switch (wF.state)//取得当前状态
                {
                    case Data.STATE.STATE_HANDSHAKE1://握手--由电脑软件发送“P”，电台设备应答“A”

                    case Data.STATE.STATE_HANDSHAKE2://握手--由电台设备发送“P”，电脑软件应答“A”
                        if (this.language == "Chinese")
                        {
                            progressText = "进度...";
                        }
                        else
                        {
                            progressText = "Progress...";
                        }
                        percent = 0;
                        this.Invoke(new delgUpdateProgress(updateProgress), new object[] { progressText + percent.ToString() + "%", percent });
                        Application.DoEvents();
                        break;

                    case Data.STATE.STATE_HANDSHAKE3://握手成功

                    case Data.STATE.STATE_HANDSHAKE4://设备信息验证成功
                        if (this.language == "Chinese")
                        {
                            progressText = "进度...";
                        }
                        else
                        {
                            progressText = "Progress...";
                        }
                        percent = 12;
                        this.Invoke(new delgUpdateProgress(updateProgress), new object[] { progressText+percent.ToString() + "%", percent });
                        Application.DoEvents();
                        break;

                    case Data.STATE.STATE_READ1://读数据--通道数据
                    case Data.STATE.STATE_READ2:

                    case Data.STATE.STATE_WRITE1://写数据--通道数据
                    case Data.STATE.STATE_WRITE2:
                        if (this.language == "Chinese")
                        {
                            progressText = "进度...";
                        }
                        else
                        {
                            progressText = "Progress...";
                        }
                        // For example, with numOfChannel at 5 this shows 5 * 4 + 12 = 32%.
                        percent = wF.numOfChannel * 4 + 12;
                        this.Invoke(new delgUpdateProgress(updateProgress), new object[] { progressText + percent.ToString() + "%", percent });
                        Application.DoEvents();
                        break;

                    case Data.STATE.STATE_READ3://结束命令

                    case Data.STATE.STATE_READ4:

                    case Data.STATE.STATE_WRITE3:

                    case Data.STATE.STATE_WRITE4:
                        if (this.language == "Chinese")
                        {
                            progressText = "进度...";
                        }
                        else
                        {
                            progressText = "Progress...";
                        }
                        percent = 96;
                        this.Invoke(new delgUpdateProgress(updateProgress), new object[] { progressText + percent.ToString() + "%", percent });
                        Application.DoEvents();
                        break;

                    case Data.STATE.STATE_READ5://完成

                    case Data.STATE.STATE_READ6:

                    case Data.STATE.STATE_WRITE5:

                    case Data.STATE.STATE_WRITE6:
                        if (this.language == "Chinese")
                        {
                            progressText = "进度...";
                        }
                        else
                        {
                            progressText = "Progress...";
                        }
                        percent = 100;
                        this.Invoke(new delgUpdateProgress(updateProgress), new object[] { progressText + percent.ToString() + "%", percent });
                        Application.DoEvents();
                        break;
                }
            }
        }

        //############ 点击“开始读频” ##############//
        private void pB_btnStart_Click(object sender, EventArgs e)
        {
            // Disabling both buttons first also makes FormClosing refuse to close the form until
            // the result handler enables them again.
            pB_btnCancel.Enabled = false;           //禁用按钮
            pB_btnStart.Enabled = false;
            if (this.language == "Chinese")
            { 
                this.label1.Text = "正在" + this.Text + "...";   
            }
            else
            {
                this.label1.Text = this.Text + "...";   
            }           //生成类
            if (ConfigComPort(sP))
            {
                // The form's caption chooses the direction: "读频" or "Read" reads, and any other
                // caption writes.
                if (this.Text == "读频" || this.Text == "Read")
                {
                    wF = new Data.WriFreq(this.sP, this.appData, Data.WRIFREQ_DIR.DIR_READ);
                }
                else
                {
                    wF = new Data.WriFreq(this.sP,this.appData, Data.WRIFREQ_DIR.DIR_WRITE);
                }
                threadCommunication = new Thread(new ThreadStart(Task_ProcessCommunication));
                threadCommunication.Start();
                threadProgress = new Thread(new ThreadStart(Task_GetProgress));
                threadProgress.Start();
            }
            else
            {
                // The port did not open, so no threads exist, and the user may retry or cancel.
                pB_btnCancel.Enabled = true;
                pB_btnStart.Enabled = true;
            }
        }
        

        //############ 点击“取消” ##############//
        private void pB_btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        //############ 窗口关闭事件 ##############//
        private void FormProgressBar_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Both buttons being disabled means a transfer is running, so the close is refused.
            if (pB_btnCancel.Enabled == false && pB_btnStart.Enabled == false)//如果一个“Enabled”为false,那么说明按钮已经被禁用
            {
                e.Cancel = true;    //取消关闭事件
            }
            else
            {
                //关闭线程threadCommunication
                if (this.threadCommunication != null)
                {
                    // threadCommunication stays null until the first successful Start, so a form
                    // closed before that has no threads or open port to clean up.
                    threadCommunication.Abort();
                    threadProgress.Abort();
                    CloseComPort(this.sP);
                }
            }
        }

        //############ 代理：处理任务线程通信结果 ##############//
        private delegate void delgHandleCommunicationResult(Data.RESULT_STATE result);
        /// <summary>
        /// This runs on the UI thread through Invoke from Task_ProcessCommunication.
        /// </summary>
        private void handleCommunicationResult(Data.RESULT_STATE result)
        {
            Application.DoEvents();
            // A result other than the four handled values shows no message but still runs the
            // cleanup below.
            if (result == Data.RESULT_STATE.SUCCESS)//成功
            {
                    progressBar.Value = 100;
                    if (this.language == "Chinese")
                        lab_progress.Text = "成功!";
                    else
                        lab_progress.Text = "Complete!";
                    if (this.Text == "读频" || this.Text == "Read")
                    {
                        // The buffer that was read takes its model from the current data before it
                        // replaces appData, so the caller's model setting is kept.
                        wF.bufForData.model = this.appData.model;
                        this.appData = wF.bufForData;
                    }
                    if (this.language == "Chinese")
                    {
                        MessageBox.Show("完成", "提示", MessageBoxButtons.OK);
                    }
                    else
                    {
                        MessageBox.Show("Complete", "Tip", MessageBoxButtons.OK);
                    }
            }
            else if (result == Data.RESULT_STATE.HANDFAIL)//失败
            {
                if (this.language == "Chinese")
                {
                    MessageBox.Show("设备连接失败,请重新开机!", "提示", MessageBoxButtons.OK);
                }

                else
                {
                    MessageBox.Show("Connect Error!", "Tip", MessageBoxButtons.OK);
                }
            }
            else if (result == Data.RESULT_STATE.MODELFAIL)//失败
            {
                if (this.language == "Chinese")
                {
                    MessageBox.Show("匹配当前型号错误!", "提示", MessageBoxButtons.OK);
                }
                else
                {
                    MessageBox.Show("Model Error!", "Tip", MessageBoxButtons.OK);
                }
             
            }
            else if (result == Data.RESULT_STATE.FAIL)//失败
            {
                if (this.language == "Chinese")
                {
                    MessageBox.Show("失败!", "提示", MessageBoxButtons.OK);
                }
                else
                {
                    MessageBox.Show("Failure!", "Tip", MessageBoxButtons.OK);
                }
                
            }


            // Cleanup runs for every result: both worker threads are stopped, and after a 200 ms
            // pause the port is closed and the buttons are enabled, which lets the form close
            // again.
            threadCommunication.Abort();                    //关闭线程
            threadProgress.Abort();
            Thread.Sleep(200);
            CloseComPort(this.sP);
            pB_btnCancel.Enabled = true;                    //使能按钮
            pB_btnStart.Enabled = true;
            // OK tells the caller to take appData. Failure results leave DialogResult unset, and
            // the form stays open for another Start. It is set only now that the buttons are
            // enabled, because Mono runs FormClosing as soon as a modal form's DialogResult is set.
            if (result == Data.RESULT_STATE.SUCCESS)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        //############ 代理：更新进度 ##############//
        private delegate void delgUpdateProgress(string text,int value);
        /// <summary>
        /// This is called on the UI thread through Invoke, and the DoEvents calls between the
        /// updates let the bar and the label repaint while the worker keeps polling.
        /// </summary>
        private void updateProgress(string text,int value)
        {
            Application.DoEvents();
            progressBar.Value = value;
            Application.DoEvents();
            lab_progress.Text = text;
            Application.DoEvents();
        }
    }
}
