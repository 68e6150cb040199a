using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using GardaNo._0.Data;

namespace GardaNo._0
{
    public class FormChannelInfo : Form
    {
        public static int channelCount = 22;
        public bool flagModify;
        private DataChannelInfo[] channelInforData = new DataChannelInfo[channelCount];
        private string lang = "English";
        private object[] ctsResource = new Object[209];
        private ushort theMinFreq = 400;
        private ushort theMaxFreq = 480;
         private double formSize = 771.864407;
        private double column1Wide = 50;
        private double column2Wide = 120;
        private double column3Wide = 120;
        private double column4Wide =80;
        private double column5Wide =80;
        private double column6Wide =60;
        private double column7Wide =70;
        private double column8Wide =100;
        private double column9Wide =80;

        public FormChannelInfo(DataChannelInfo[] data)
        {
            this.InitializeComponent();
            this.ShowIcon = false;
            this.channelInforData = data;
            if (FormMain.Country.Contains("CE"))
            {
                channelCount = 16;
            }
            else
            {
                channelCount = 22;
            }
            for (int i = 0; i < channelCount; i++)
            {
                DataGridViewRow dgvRow = new DataGridViewRow();
                dgvRow.CreateCells(this.dGV);
                dgvRow.SetValues(new object[] { int.Parse(channelInforData[i].ChannelID) + 1 });
                dgvRow.ReadOnly = true;
                dgvRow.Cells[1].ReadOnly = false;
                this.dGV.Rows.Add(dgvRow);
            }
            Col_RxCTS.Items.AddRange(CtcDcsData.CTCData.ToArray());
            Col_RxCTS.Items.AddRange(CtcDcsData.DCSData.ToArray());
            Col_TxCTS.Items.AddRange(CtcDcsData.CTCData.ToArray());
            Col_TxCTS.Items.AddRange(CtcDcsData.DCSData.ToArray());
        }

        public void Clear()
        {
            this.dGV.Rows.Clear();
        }

        public static FormChannelInfo getInstance(Form father, DataChannelInfo[] data)
        {
             return new FormChannelInfo(data)
             {
                 MdiParent = father
             };
        }

        private void FormChannelInfo_Load(object sender, EventArgs e)
        {
            this.dGV.CurrentCell = null;  
        }

        private void FormChannelInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.Visible)
            {
                e.Cancel = true;
                this.WindowState = FormWindowState.Minimized;
            }
        }

        private void dGV_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (this.dGV.CurrentCell != null)
            {
                int Row = this.dGV.CurrentCell.RowIndex;
                int col = this.dGV.CurrentCell.ColumnIndex;
                string value = Convert.ToString(this.dGV.CurrentCell.Value);
                switch (col)
                {
                    case 1:
                    case 2:
                        #region 
                        bool hasDot = false;
                        bool isRight = false;
                        if ((value != "")&&(value !=null))
                        {
                            foreach (var item in value)
                            {
                                if (item == '.')
                                {
                                    if (!hasDot)
                                        hasDot = true;
                                    else
                                    {
                                        if (this.lang == "Chinese")
                                            MessageBox.Show("请输入正确的频率!");
                                        else
                                            MessageBox.Show("The Frequence's format is error！");
                                        if (col == 1)
                                            this.dGV.CurrentCell.Value = this.channelInforData[Row].RxFreq;
                                        else
                                            this.dGV.CurrentCell.Value = this.channelInforData[Row].TxFreq;
                                        isRight = false;
                                        return;
                                    }
                                }
                            }
                            isRight = true;
                        }
                        if (!isRight)
                            return;
                        double tempFreq;
                        try
                        {
                            tempFreq = double.Parse(value);
                        }
                        catch
                        {
                            value = this.theMinFreq.ToString();
                            tempFreq = double.Parse(value);
                        }
                        if (tempFreq > this.theMaxFreq || tempFreq < this.theMinFreq)
                        {
                            if (this.lang == "Chinese")
                                MessageBox.Show("超出频率范围!\n" + theMinFreq + " -- " + theMaxFreq + "MHz");
                            else 
                                MessageBox.Show("Out of the range!\n" + theMinFreq + " -- " + theMaxFreq + "MHz");
                            if(col ==1)
                                this.dGV.CurrentCell.Value = this.channelInforData[Row].RxFreq;
                            else
                                this.dGV.CurrentCell.Value = this.channelInforData[Row].TxFreq;
                            break;
                        }
                        if (value.Length < 8)
                        {
                            for (int j = value.Length; j < 8; j++)
                            {
                                if (j == 3)
                                    value = value.Insert(j, ".");
                                else
                                    value = value.Insert(j, "0");
                            }
                        }
                        double scaledFreq;
                        scaledFreq = double.Parse(value) * 100000;
                        if (scaledFreq % 625 != 0 && scaledFreq % 500 != 0)
                        {
                           
                            short rest625 = (short)(scaledFreq % 625);
                            short rest500 = (short)(scaledFreq% 500);
                            short step = 0;
                            if (rest625 >= rest500)
                                step = 500;
                            else
                                step = 625;
                            scaledFreq = (int)(scaledFreq / (step)) * (step);
                            scaledFreq /=  100000;
                            value = scaledFreq.ToString();
                            for (int j = value.Length; j < 9; j++)
                            {
                                if (j == 3)
                                    value = value.Insert(j, ".");
                                else
                                    value = value.Insert(j, "0");
                            }
                        }
                        this.dGV.CurrentCell.Value = value;
                        if (col == 1)
                            this.channelInforData[Row].RxFreq = value;
                        else
                            this.channelInforData[Row].TxFreq = value;
                        #endregion
                        break;
                    case 3:
                        if (CtcDcsData.DCSData.IndexOf(this.dGV.CurrentCell.Value.ToString()) > -1)
                        {
                            this.channelInforData[Row].RxCtsDcs = (CtcDcsData.DCSData.IndexOf(this.dGV.CurrentCell.Value.ToString())+1);
                            this.channelInforData[Row].RxByCtcOrDcsFlag = true;
                        }
                        if (CtcDcsData.CTCData.IndexOf(this.dGV.CurrentCell.Value.ToString()) > -1)
                        {
                            this.channelInforData[Row].RxCtsDcs = CtcDcsData.CTCData.IndexOf(this.dGV.CurrentCell.Value.ToString());
                            this.channelInforData[Row].RxByCtcOrDcsFlag = false;
                        }
                        break;
                    case 4:
                        if (CtcDcsData.DCSData.IndexOf(this.dGV.CurrentCell.Value.ToString()) > -1)
                        {
                            this.channelInforData[Row].TxCtsDcs = (CtcDcsData.DCSData.IndexOf(this.dGV.CurrentCell.Value.ToString())+1);
                            this.channelInforData[Row].TxByCtcOrDcsFlag = true;
                        }
                        if (CtcDcsData.CTCData.IndexOf(this.dGV.CurrentCell.Value.ToString()) > -1)
                        {
                            this.channelInforData[Row].TxCtsDcs = CtcDcsData.CTCData.IndexOf(this.dGV.CurrentCell.Value.ToString());
                            this.channelInforData[Row].TxByCtcOrDcsFlag = false;
                        }
                        break;
                    case 5:
                        this.channelInforData[Row].PowerMode = this.Col_Power.Items.IndexOf(this.dGV.CurrentCell.Value);
                        break;
                    case 6:
                        this.channelInforData[Row].BandWide = this.Col_BandWide.Items.IndexOf(this.dGV.CurrentCell.Value);
                        break;
                    case 7:
                        this.channelInforData[Row].BusyLock = this.Col_BusyLock.Items.IndexOf(this.dGV.CurrentCell.Value);
                        break;
                    case 8:
                        this.channelInforData[Row].ChannelEnable = this.Col_ChannelEnable.Items.IndexOf(this.dGV.CurrentCell.Value);
                        break;
                }
                
            }
        }

        private void UpdateCTSCDS(int rowIndex,int columnIndex,string value)
        {
            
        }

        private void FormChannelInfo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.dGV.CurrentCell != null)
            {
                switch (this.dGV.CurrentCell.ColumnIndex)
                {
                    case 1:
                    case 2:
                        if (!((('0' <= e.KeyChar) && (e.KeyChar <= '9')) || ((e.KeyChar == 8)|| (e.KeyChar == '.') || (e.KeyChar == (char)13))))
                            e.Handled = true;
                        break;
                    case 3:
                    case 4:
                        if (!(('0' <= e.KeyChar) && (e.KeyChar <= '9') || ((e.KeyChar == 8)||e.KeyChar=='.'||e.KeyChar==13||e.KeyChar=='D')))
                            e.Handled = true;
                        break;
                    default:
                        break;

                }
            }

        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                SendKeys.Send("{TAB}");
                if (this.dGV.CurrentCell != null)
                {
                    if (this.dGV.CurrentCell.ColumnIndex == 9)
                    {
                        SendKeys.Send("{TAB}");
                    }
                }
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void dGV_Click(object sender, EventArgs e)
        {
            this.dGV.EndEdit();
        }

        public void LoadData(DataChannelInfo[] dat)
        {
            this.channelInforData = dat;
            if (FormMain.Country.Contains("CE"))
            {
                channelCount = 16;
            }
            else
            {
                channelCount = 22;
            }
            if (this.dGV.Rows.Count <= 0)
            {
                for (int i = 0; i < channelCount; i++)
                {
                    DataGridViewRow dgvRow = new DataGridViewRow();
                    dgvRow.CreateCells(this.dGV);
                    dgvRow.SetValues(new object[] { int.Parse(channelInforData[i].ChannelID) + 1});
                    dgvRow.ReadOnly = true;
                    dgvRow.Cells[1].ReadOnly = false;
                    this.dGV.Rows.Add(dgvRow);
                }
            }
            for (int i = 0; i < channelCount; i++)
            {
                this.dGV.Rows[i].ReadOnly = false;
                this.dGV.Rows[i].Cells[0].ReadOnly = true;
                this.dGV.Rows[i].Cells[1].Value = channelInforData[i].RxFreq;
                this.dGV.Rows[i].Cells[2].Value = channelInforData[i].TxFreq;
                this.dGV.Rows[i].Cells[1].ReadOnly = true;
                this.dGV.Rows[i].Cells[2].ReadOnly = true;
                this.dGV.Rows[i].Cells[3].Value = channelInforData[i].RxByCtcOrDcsFlag ?
                    CtcDcsData.DCSData[channelInforData[i].RxCtsDcs - 1 < 0 ? 0 : channelInforData[i].RxCtsDcs - 1] : 
                    CtcDcsData.CTCData[channelInforData[i].RxCtsDcs];
                this.dGV.Rows[i].Cells[4].Value = channelInforData[i].TxByCtcOrDcsFlag ? 
                    CtcDcsData.DCSData[channelInforData[i].TxCtsDcs - 1 < 0 ? 0 : channelInforData[i].TxCtsDcs - 1] :
                    CtcDcsData.CTCData[channelInforData[i].TxCtsDcs];
                if (channelInforData[i].PowerMode <= 1)
                    this.dGV.Rows[i].Cells[5].Value = this.Col_Power.Items[channelInforData[i].PowerMode].ToString();
                if (channelInforData[i].BandWide <= 1)
                    this.dGV.Rows[i].Cells[6].Value = this.Col_BandWide.Items[channelInforData[i].BandWide].ToString();

                this.dGV.Rows[i].Cells[6].ReadOnly = true;

                if (channelInforData[i].BusyLock <= 1)
                    this.dGV.Rows[i].Cells[7].Value = this.Col_BusyLock.Items[channelInforData[i].BusyLock].ToString();
                if (channelInforData[i].ChannelEnable <= 1)
                    this.dGV.Rows[i].Cells[8].Value = this.Col_ChannelEnable.Items[channelInforData[i].ChannelEnable].ToString();
               
                if (i > 6 && i < 14 && this.dGV.Rows[i].Cells[5].GetType().Name.Equals("DataGridViewComboBoxExCell") && FormMain.Country.Contains("CE") == false)
                {
                    this.dGV.Rows[i].Cells[5].ReadOnly = true;
                }
                else if (this.dGV.Rows[i].Cells[5].GetType().Name.Equals("DataGridViewComboBoxExCell") && FormMain.Country.Contains("CE"))
                {
                    this.dGV.Rows[i].Cells[5].ReadOnly = true; 
                }
            }
        }

        public void changeFormLanguage(string lang)
        {
            this.lang = lang;
            if (lang == "Chinese")
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("zh-CN");
            else
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormChannelInfo));
            
            foreach (DataGridViewColumn item in dGV.Columns)
            {
                resources.ApplyResources(item, item.Name);
            }
            if (lang == "Chinese")
            {
                this.Col_Power.Items.Clear();
                this.Col_Power.Items.Add("低");
                this.Col_Power.Items.Add("高");
                this.Col_BandWide.Items.Clear();
                this.Col_BandWide.Items.Add("窄带");
                this.Col_BandWide.Items.Add("宽带");
                this.Col_ChannelEnable.Items.Clear();
                this.Col_ChannelEnable.Items.Add("关闭");
                this.Col_ChannelEnable.Items.Add("开启");
                this.Col_BusyLock.Items.Clear();
                this.Col_BusyLock.Items.Add("关闭");
                this.Col_BusyLock.Items.Add("开启");
               this.Text = "信道参数";
            }
            else
            {
                this.Col_Power.Items.Clear();
                this.Col_Power.Items.Add("LOW");
                this.Col_Power.Items.Add("HIGH");
                this.Col_BandWide.Items.Clear();
                this.Col_BandWide.Items.Add("NARROW");
                this.Col_BandWide.Items.Add("WIDE");
                this.Col_ChannelEnable.Items.Clear();
                this.Col_ChannelEnable.Items.Add("OFF");
                this.Col_ChannelEnable.Items.Add("ON");
                this.Col_BusyLock.Items.Clear();
                this.Col_BusyLock.Items.Add("OFF");
                this.Col_BusyLock.Items.Add("ON");
               this.Text = "Channel Information";
            }
            this.LoadData(this.channelInforData);
            changeDgvSize();
        }

       

        private void dGV_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.dGV.CurrentCell != null)
            {
                int Row = this.dGV.CurrentCell.RowIndex;
                if (this.dGV.CurrentCell.ColumnIndex == 0)
                    this.dGV.CurrentCell = this.dGV.Rows[Row].Cells[1];
            }
        }

        private void changeDgvSize()
        {
            double changedWidth = Size.Width/formSize;
            this.Col_CH.Width = (int)(column1Wide*changedWidth);
            this.Col_RxFreq.Width = (int)(column2Wide * changedWidth);
            this.Col_TxFreq.Width = (int)(column3Wide * changedWidth);
            this.Col_RxCTS.Width = (int)(column4Wide * changedWidth);
            this.Col_TxCTS.Width = (int)(column5Wide * changedWidth);
            this.Col_Power.Width = (int)(column6Wide * changedWidth);
            this.Col_BandWide.Width = (int)(column7Wide * changedWidth);
            this.Col_BusyLock.Width = (int)(column8Wide * changedWidth);
            this.Col_ChannelEnable.Width = (int)(column9Wide * changedWidth);
        }

        private void FormChannelInfo_Resize(object sender, EventArgs e)
        {
            changeDgvSize();
        }

        private void dGV_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            int colunm = this.dGV.CurrentCell.ColumnIndex;
            if(colunm==1 ||colunm==2)
            {
                dgvTxtx = (DataGridViewTextBoxEditingControl)e.Control;
               dgvTxtx.SelectAll();
                dgvTxtx.KeyPress -= new KeyPressEventHandler(Cells_KeyPress);
                dgvTxtx.KeyPress += new KeyPressEventHandler(Cells_KeyPress);
            }
        }

        private void dgvOrder_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {

        }

     

        private void Cells_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsNumber(e.KeyChar) | e.KeyChar == '.' | e.KeyChar == '\b')
            {
                e.Handled = false;
                if (dgvTxtx.Text.Length == 0 && e.KeyChar == '.')
                    e.Handled = true;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region WindowsForm Designer Generated Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormChannelInfo));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dGV = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Col_CH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_RxFreq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_TxFreq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_RxCTS = new DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn();
            this.Col_TxCTS = new DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn();
            this.Col_Power = new DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn();
            this.Col_BandWide = new DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn();
            this.Col_BusyLock = new DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn();
            this.Col_ChannelEnable = new DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dGV)).BeginInit();
            this.SuspendLayout();
            // 
            // dGV
            // 
            this.dGV.AllowUserToAddRows = false;
            this.dGV.AllowUserToDeleteRows = false;
            this.dGV.AllowUserToResizeColumns = false;
            this.dGV.AllowUserToResizeRows = false;
            this.dGV.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGV.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dGV, "dGV");
            this.dGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_CH,
            this.Col_RxFreq,
            this.Col_TxFreq,
            this.Col_RxCTS,
            this.Col_TxCTS,
            this.Col_Power,
            this.Col_BandWide,
            this.Col_BusyLock,
            this.Col_ChannelEnable});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dGV.DefaultCellStyle = dataGridViewCellStyle2;
            this.dGV.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dGV.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dGV.MultiSelect = false;
            this.dGV.Name = "dGV";
            this.dGV.RowHeadersVisible = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dGV.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dGV.RowTemplate.Height = 27;
            this.dGV.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGV_CellClick);
            this.dGV.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGV_CellEndEdit);
            this.dGV.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvOrder_CellFormatting);
            this.dGV.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dGV_EditingControlShowing);
            this.dGV.Click += new System.EventHandler(this.dGV_Click);
            // 
            // Col_CH
            // 
            this.Col_CH.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.Col_CH.DefaultCellStyle = dataGridViewCellStyle4;
            this.Col_CH.FillWeight = 70F;
            resources.ApplyResources(this.Col_CH, "Col_CH");
            this.Col_CH.Name = "Col_CH";
            this.Col_CH.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_CH.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_RxFreq
            // 
            this.Col_RxFreq.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.Col_RxFreq, "Col_RxFreq");
            this.Col_RxFreq.MaxInputLength = 9;
            this.Col_RxFreq.Name = "Col_RxFreq";
            this.Col_RxFreq.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_RxFreq.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_TxFreq
            // 
            this.Col_TxFreq.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.Col_TxFreq, "Col_TxFreq");
            this.Col_TxFreq.MaxInputLength = 9;
            this.Col_TxFreq.Name = "Col_TxFreq";
            this.Col_TxFreq.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_TxFreq.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_RxCTS
            // 
            this.Col_RxCTS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Col_RxCTS.DisplayMember = "Text";
            this.Col_RxCTS.DropDownHeight = 106;
            this.Col_RxCTS.DropDownWidth = 121;
            this.Col_RxCTS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.Col_RxCTS, "Col_RxCTS");
            this.Col_RxCTS.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Col_RxCTS.IntegralHeight = false;
            this.Col_RxCTS.ItemHeight = 15;
            this.Col_RxCTS.MaxInputLength = 5;
            this.Col_RxCTS.Name = "Col_RxCTS";
            this.Col_RxCTS.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_RxCTS.RightToLeft = RightToLeft.No;
            this.Col_RxCTS.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_TxCTS
            // 
            this.Col_TxCTS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Col_TxCTS.DisplayMember = "Text";
            this.Col_TxCTS.DropDownHeight = 106;
            this.Col_TxCTS.DropDownWidth = 121;
            this.Col_TxCTS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.Col_TxCTS, "Col_TxCTS");
            this.Col_TxCTS.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Col_TxCTS.IntegralHeight = false;
            this.Col_TxCTS.ItemHeight = 15;
            this.Col_TxCTS.MaxInputLength = 5;
            this.Col_TxCTS.Name = "Col_TxCTS";
            this.Col_TxCTS.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_TxCTS.RightToLeft = RightToLeft.No;
            this.Col_TxCTS.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_Power
            // 
            this.Col_Power.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Col_Power.DisplayMember = "Text";
            this.Col_Power.DropDownHeight = 106;
            this.Col_Power.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Col_Power.DropDownWidth = 121;
            this.Col_Power.FillWeight = 65F;
            this.Col_Power.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.Col_Power, "Col_Power");
            this.Col_Power.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Col_Power.IntegralHeight = false;
            this.Col_Power.ItemHeight = 20;
            this.Col_Power.Items.AddRange(new object[] {
            "低",
            "高"});
            this.Col_Power.Name = "Col_Power";
            this.Col_Power.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_Power.RightToLeft = RightToLeft.No;
            this.Col_Power.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_BandWide
            // 
            this.Col_BandWide.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Col_BandWide.DisplayMember = "Text";
            this.Col_BandWide.DropDownHeight = 106;
            this.Col_BandWide.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Col_BandWide.DropDownWidth = 121;
            this.Col_BandWide.FillWeight = 65F;
            this.Col_BandWide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.Col_BandWide, "Col_BandWide");
            this.Col_BandWide.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Col_BandWide.IntegralHeight = false;
            this.Col_BandWide.ItemHeight = 20;
            this.Col_BandWide.Items.AddRange(new object[] {
            "窄带",
            "宽带"});
            this.Col_BandWide.Name = "Col_BandWide";
            this.Col_BandWide.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_BandWide.RightToLeft = RightToLeft.No;
            this.Col_BandWide.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_BusyLock
            // 
            this.Col_BusyLock.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Col_BusyLock.DropDownHeight = 106;
            this.Col_BusyLock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Col_BusyLock.DropDownWidth = 121;
            this.Col_BusyLock.FillWeight = 95F;
            this.Col_BusyLock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.Col_BusyLock, "Col_BusyLock");
            this.Col_BusyLock.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Col_BusyLock.IntegralHeight = false;
            this.Col_BusyLock.ItemHeight = 20;
            this.Col_BusyLock.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.Col_BusyLock.Name = "Col_BusyLock";
            this.Col_BusyLock.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_BusyLock.RightToLeft = RightToLeft.No;
            this.Col_BusyLock.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_ChannelEnable
            // 
            this.Col_ChannelEnable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Col_ChannelEnable.DropDownHeight = 106;
            this.Col_ChannelEnable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Col_ChannelEnable.DropDownWidth = 121;
            this.Col_ChannelEnable.FillWeight = 75F;
            this.Col_ChannelEnable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.Col_ChannelEnable, "Col_ChannelEnable");
            this.Col_ChannelEnable.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Col_ChannelEnable.IntegralHeight = false;
            this.Col_ChannelEnable.ItemHeight = 20;
            this.Col_ChannelEnable.Items.AddRange(new object[] {
            "关",
            "开"});
            this.Col_ChannelEnable.Name = "Col_ChannelEnable";
            this.Col_ChannelEnable.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_ChannelEnable.RightToLeft = RightToLeft.No;
            this.Col_ChannelEnable.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FormChannelInfo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dGV);
            this.Name = "FormChannelInfo";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormChannelInfo_FormClosing);
            this.Load += new System.EventHandler(this.FormChannelInfo_Load);
            this.KeyPress += new KeyPressEventHandler(this.FormChannelInfo_KeyPress);
            this.Resize += new System.EventHandler(this.FormChannelInfo_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dGV)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.ComponentModel.IContainer components = null;
        public DataGridViewX dGV;
        private DataGridViewTextBoxColumn Col_CH;
        private DataGridViewTextBoxColumn Col_RxFreq;
        private DataGridViewTextBoxColumn Col_TxFreq;
        private DataGridViewComboBoxExColumn Col_RxCTS;
        private DataGridViewComboBoxExColumn Col_TxCTS;
        private DataGridViewComboBoxExColumn Col_Power;
        private DataGridViewComboBoxExColumn Col_BandWide;
        private DataGridViewComboBoxExColumn Col_BusyLock;
        private DataGridViewComboBoxExColumn Col_ChannelEnable;
        private DataGridViewComboBoxEditingControl dgvTxt;
        private DataGridViewTextBoxEditingControl dgvTxtx;
    }
}
