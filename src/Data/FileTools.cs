/*
 * Saves a DataApplication channel plan and its system settings to XML and loads one back. save
 * writes a root element named after FormMain.Country, then a list of channel elements, then a
 * system block holding a general element and a vox element, with every value stored as an
 * attribute. Element and attribute names come from either a Chinese or an English table, chosen by
 * the lang setting, and read accepts either set of element names. read takes attributes by
 * position, not by name, so the attribute order in saveChannelInfo and saveSystemInfo must match
 * the GetAttribute indices in read.
 */
using System.IO;
using System.Xml;
using System;

namespace GardaNo._0.Data
{
    class FileTools
    {
        /// <summary>
        /// Overwritten by each saveChannelInfo call with 16 or 22, according to FormMain.Country.
        /// </summary>
        public int channelCount = 22;
        /// <summary>
        /// Index 0 is the per-channel element name and indices 1 to 11 are the attribute names in
        /// write order; read expects these values at attribute positions 0 to 10.
        /// </summary>
        private string[] nodeOfChannelCN = new string[]
        {
            "信道数据",
            "信道号",
            "接收频率","发射频率",
            "接收亚音","发射亚音",
            "接受亚音码类型","发射亚音码类型",
            "发射功率","宽窄带","信道忙检测","信道使能"
        };
        /// <summary>
        /// In each inner array, entry 0 is an element name and the remaining entries are its
        /// attribute names; the first array holds the general settings, the second the vox ones.
        /// </summary>
        private string[][] nodeOfSystemInfoCN = new string[][]{
        new string[]{
            "系统参数",
            "超时时间","语音播报","接受压扩使能","监听",
            "可编程按键","省电开关","蓝牙开关",},
        new string[]{"声控配置信息",
            "声控等级",
            "声控延时",
            "声控使能",},
        };

        private string[] nodeOfChannelEN = new string[]
        {
            "ChannelInfo",
            "ChannelID",
            "Rx_Freq","Tx_Freq",
            "DCS_or_CTC_Decoder","DCS_or_CTC_Encoder",
            "Rx_DCS_or_CTC_DecoderType","Tx_DCS_or_CTC_DecoderType",
            "Tx_Power","Wide_or_Narrow","Busy_Lock","Channel_Enable"
        };
        private string[][] nodeOfSystemInfoEN = new string[][]{
        new string[]{
            "SystemInfo",
            "TOT","Voice","Pressure","Monitor",
            "Programmable_Key","Power_Save","BTSwitch",},
        new string[]{"Vox",
            "Vox_Lv",
            "Vox_Delay_Time",
            "Vox_Enable",},
        };

        /// <summary>
        /// Returns false if writing throws. The stream is not closed, because XmlWriterSettings
        /// leaves CloseOutput off, so the caller still owns it.
        /// </summary>
        public bool save(Stream stream, DataApplication dat)
        {
            bool result = false;
            XmlWriterSettings setting = new XmlWriterSettings();
            setting.Indent = true;
            setting.NewLineOnAttributes = true;
            
            using (XmlWriter xWri = XmlWriter.Create(stream, setting))
            {
                try
                {
                    xWri.WriteStartDocument();
                    // The root is named after FormMain.Country, which read uses to pick the
                    // channel count; it is not ended explicitly, because disposing the writer
                    // closes it.
                    xWri.WriteStartElement(FormMain.Country);

                    saveChannelInfo(xWri, dat.dataChannelInfor);
                    saveSystemInfo(xWri, dat.dataSysInfor);

                    result = true;
                }
                catch (Exception)
                {
                    result = false;
                }
            }
            return result;
        }

        private void saveChannelInfo(XmlWriter xWri, DataChannelInfo[] dat)
        {
            string[] nodeArray;
            // The two language branches change only the names; the values and their order are the
            // same.
            if (Properties.Settings.Default.lang.Equals("Chinese"))
            {
                xWri.WriteStartElement("信道参数列表");
                nodeArray = nodeOfChannelCN;
            }
            else
            {
                xWri.WriteStartElement("DataChannelInfo");
                nodeArray = nodeOfChannelEN;
            }

            // dat must hold at least this many channels, which is the case when it was built under
            // the same Country value.
            if (FormMain.Country.Contains("CE"))
                channelCount = 16;
            else
                channelCount = 22;

            // Each channel becomes one empty element carrying eleven attributes, from the ID to
            // the enable flag.
            for (int i = 0; i < channelCount; i++)
            {
                xWri.WriteStartElement(nodeArray[0]);
                {
                    xWri.WriteAttributeString(nodeArray[1], dat[i].ChannelID);
                    xWri.WriteAttributeString(nodeArray[2], dat[i].RxFreq);
                    xWri.WriteAttributeString(nodeArray[3], dat[i].TxFreq);
                    xWri.WriteAttributeString(nodeArray[4], dat[i].RxCtsDcs.ToString());
                    xWri.WriteAttributeString(nodeArray[5], dat[i].TxCtsDcs.ToString());
                    // Booleans are written as "True" or "False", which bool.Parse in read accepts.
                    xWri.WriteAttributeString(nodeArray[6], dat[i].RxByCtcOrDcsFlag.ToString());
                    xWri.WriteAttributeString(nodeArray[7], dat[i].TxByCtcOrDcsFlag.ToString());
                    xWri.WriteAttributeString(nodeArray[8], dat[i].PowerMode.ToString());
                    xWri.WriteAttributeString(nodeArray[9], dat[i].BandWide.ToString());
                    xWri.WriteAttributeString(nodeArray[10], dat[i].BusyLock.ToString());
                    xWri.WriteAttributeString(nodeArray[11], dat[i].ChannelEnable.ToString());
                }
                xWri.WriteEndElement();
            }
            xWri.WriteEndElement();
        }

        private void saveSystemInfo(XmlWriter xWri, DataSystemInfo dat)
        {
            string[][] nodeArray;
            if (Properties.Settings.Default.lang.Equals("Chinese"))
            {
                xWri.WriteStartElement("系统参数配置信息");
                nodeArray = nodeOfSystemInfoCN;
            }
            else
            {
                xWri.WriteStartElement("DataSystemInfo");
                nodeArray = nodeOfSystemInfoEN;
            }
            // Create systemInfo for writing...
            xWri.WriteStartElement(nodeArray[0][0]);
            {
                // The attribute order here fixes the GetAttribute positions 0 to 6 that read uses
                // for the general settings.
                xWri.WriteAttributeString(nodeArray[0][1], dat.TimeOutTOT.ToString());
                xWri.WriteAttributeString(nodeArray[0][2], dat.VoiceAnnunciation.ToString());
                xWri.WriteAttributeString(nodeArray[0][3], dat.RxMuteEn.ToString());
                xWri.WriteAttributeString(nodeArray[0][4], dat.MonitorEnable.ToString());
                xWri.WriteAttributeString(nodeArray[0][5], dat.ProgramKeyType.ToString());
                xWri.WriteAttributeString(nodeArray[0][6], dat.PowerSaveSwitch.ToString());
                xWri.WriteAttributeString(nodeArray[0][7], dat.BTEnableSwitch.ToString());
            }
            xWri.WriteEndElement();

            //Create Vox
            xWri.WriteStartElement(nodeArray[1][0]);
            {
                // Vox attributes are read back as positions 0 to 2, in this same order.
                xWri.WriteAttributeString(nodeArray[1][1], dat.VoxLevel.ToString());
                xWri.WriteAttributeString(nodeArray[1][2], dat.VoxDelayTime.ToString());
                xWri.WriteAttributeString(nodeArray[1][3], dat.VoxEnable.ToString());
            }
            xWri.WriteEndElement();
            //finish sys info.
            xWri.WriteEndElement();
        }

        /// <summary>
        /// Returns null if the file cannot be opened or any attribute is missing or fails to parse;
        /// the reader is closed in both cases.
        /// </summary>
        public DataApplication read(string path)
        {
            // Starts from the defaults for the current Country, so any setting absent from the
            // file keeps its default.
            DataApplication dat = new DataApplication();
            XmlReader reader = null;
            try
            {
                int channelIndex = 0;
                reader = XmlReader.Create(path);
                // Read visits every node, including whitespace and end tags; nodes whose name
                // matches no case, such as the list wrapper elements, are skipped.
                while (reader.Read())
                {
                    switch (reader.Name)
                    {
                        // The root's closing tag also lands here, but by then it equals Country
                        // and changes nothing.
                        case "CE":
                        case "FCC":
                        // A root of the other region switches to it and sizes the plan to that
                        // region's channel count before any channel is read.
                        if (FormMain.Country != reader.Name)
                        {
                            FormMain.Country = reader.Name;
                            dat = new DataApplication();
                        }
                        break;
                        case "信道数据":
                        case "ChannelInfo":
                        // Channels fill the array in file order; if the file has more channel
                        // elements than the current plan holds, an exception is thrown and read
                        // returns null.
                        dat.dataChannelInfor[channelIndex].ChannelID = reader.GetAttribute(0);
                        dat.dataChannelInfor[channelIndex].RxFreq = reader.GetAttribute(1);
                        dat.dataChannelInfor[channelIndex].TxFreq = reader.GetAttribute(2);
                        dat.dataChannelInfor[channelIndex].RxCtsDcs = int.Parse(reader.GetAttribute(3));
                        dat.dataChannelInfor[channelIndex].TxCtsDcs = int.Parse(reader.GetAttribute(4));
                        dat.dataChannelInfor[channelIndex].RxByCtcOrDcsFlag = bool.Parse(reader.GetAttribute(5));
                        dat.dataChannelInfor[channelIndex].TxByCtcOrDcsFlag = bool.Parse(reader.GetAttribute(6));
                        dat.dataChannelInfor[channelIndex].PowerMode = int.Parse(reader.GetAttribute(7));
                        dat.dataChannelInfor[channelIndex].BandWide = int.Parse(reader.GetAttribute(8));
                        dat.dataChannelInfor[channelIndex].BusyLock = int.Parse(reader.GetAttribute(9));
                        dat.dataChannelInfor[channelIndex].ChannelEnable = int.Parse(reader.GetAttribute(10));
                        channelIndex++;
                        break;
                        case "系统参数":
                        case "SystemInfo":
                        // Chinese and English element names reach the same assignments, because
                        // only attribute positions are used.
                        dat.dataSysInfor.TimeOutTOT = int.Parse(reader.GetAttribute(0));
                        dat.dataSysInfor.VoiceAnnunciation = int.Parse(reader.GetAttribute(1));
                        dat.dataSysInfor.RxMuteEn = int.Parse(reader.GetAttribute(2));
                        dat.dataSysInfor.MonitorEnable = int.Parse(reader.GetAttribute(3));
                        dat.dataSysInfor.ProgramKeyType = int.Parse(reader.GetAttribute(4));
                        dat.dataSysInfor.PowerSaveSwitch = int.Parse(reader.GetAttribute(5));
                        dat.dataSysInfor.BTEnableSwitch = int.Parse(reader.GetAttribute(6));
                        break;
                        case "声控配置信息":
                        case "Vox":
                        dat.dataSysInfor.VoxLevel = int.Parse(reader.GetAttribute(0));
                        dat.dataSysInfor.VoxDelayTime = int.Parse(reader.GetAttribute(1));
                        dat.dataSysInfor.VoxEnable = int.Parse(reader.GetAttribute(2));
                        break;
                    }
                }
                return dat;
            }
            catch
            {
                return null;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }

        }

    }
}
