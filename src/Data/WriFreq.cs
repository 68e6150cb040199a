/*
 * Drives a serial-port exchange with a radio that either reads its channel table and system
 * settings into a new buffer or writes them from the caller's data. DoIt opens the port and runs
 * handShake, which requests the model text and then sends a read-start or write-start command and
 * checks the reply's region text. After that it runs readInfo or writeInfo, a loop over channels
 * followed by one system-settings frame and an end command. Every frame starts with 0xAA, then the
 * total frame length, command, sub-command and payload, and ends with a checksum byte and 0xBB. A
 * 2-second timer on another thread shares state, flagRetry, flagTransmitting, timesForRetry and
 * flagSwitchPort with the loops, and can end a loop or move the handshake to the next port.
 */
using GardaNo._0.Properties;
using System;
using System.Linq;
using System.Text;
using System.IO.Ports;
using System.Threading;
using System.Timers;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Collections;
using System.Windows.Forms;

namespace GardaNo._0.Data
{
     internal enum SUBAUDIO_TYPE
     {
         CTCSS,
         CDCSS,
     };

     /// <summary>
     /// STATE_HANDSHAKE1 is the first member, so a new instance's state field starts there;
     /// handShake relies on that and doesn't set it.
     /// </summary>
     public enum STATE
     {
         STATE_HANDSHAKE1,
         STATE_HANDSHAKE2,
         STATE_HANDSHAKE3,
         STATE_HANDSHAKE4,
         STATE_HANDSHAKE5,
         STATE_READ1,
         STATE_READ2,
         STATE_READ3,
         STATE_READ4,
         STATE_READ5,
         STATE_READ6,
         STATE_WRITE1,
         STATE_WRITE2,
         STATE_WRITE3,
         STATE_WRITE4,
         STATE_WRITE5,
         STATE_WRITE6,
     };

     /// <summary>
     /// DoIt returns SUCCESS or FAIL, handShake can also give HANDFAIL when its loop ends and
     /// MODELFAIL when the region text doesn't match.
     /// </summary>
     public enum RESULT_STATE
     {
          SUCCESS,
          ILLEGAL_DATA,
          ILLEAGE_MODEL,
          FAIL,
         HANDFAIL,
          MODELFAIL,
     };

     /// <summary>
     /// Chosen in the constructor; it decides whether DoIt calls readInfo or writeInfo and which
     /// data object receives or supplies values.
     /// </summary>
     public enum WRIFREQ_DIR
     {
         DIR_READ,
         DIR_WRITE,
     }

     class WriFreq
    {
        /* 用于写验结果比较 */
        public DataApplication bufForData;
        /* dataApp用于界面交互使用 */
        private DataApplication appData;

        public ushort eepAddr;

        /// <summary>
        /// Index of the channel being read or written; handShake resets it to 0, and writeInfo also
        /// resets it after the last channel.
        /// </summary>
        public int numOfChannel; /* 信道号 */
        private MySerialPort sp;

        private WRIFREQ_DIR opDir;

        /// <summary>
        /// Read and written both by the running loop and by Timer_Elapsed on the timer thread.
        /// </summary>
        public STATE state;
        private System.Timers.Timer timer;
        /// <summary>
        /// The handshake, read and write loops run only while this is true; the timer or an
        /// exhausted port list clears it.
        /// </summary>
        public bool flagTransmitting;
        /// <summary>
        /// Set by the timer for a tick; a loop pass that sees it set skips one state step and
        /// clears it.
        /// </summary>
        private bool flagRetry;
        /// <summary>
        /// Raised by the timer when HANDSHAKE2 runs out of retries; handShake consumes it in
        /// HANDSHAKE1.
        /// </summary>
        private bool flagSwitchPort;

        private RecvData recvData;

        public int progressBarValue;

        public int channelCount = 22;

        /// <summary>
        /// Index into the system port-name list for the next port to try; it is static, so all
        /// instances share it, and handShake resets it to 0.
        /// </summary>
        private static int pIdx;

        /// <summary>
        /// The timer is enabled here, at construction, so its ticks begin before DoIt runs;
        /// AutoReset keeps it firing every 2 seconds until DoIt disposes it.
        /// </summary>
        void TimerInit()
        {
            //初始化定时器 
            timer = new System.Timers.Timer();
            timer.Interval = 2000;
            timer.Elapsed += Timer_Elapsed;
            timer.AutoReset = true;
            //Enabled = true设置定时器为激活状态
            timer.Enabled = true;
        }

        
        /// <summary>
        /// Fixed frames whose checksum is the low byte of the sum of the length, command and
        /// sub-command bytes; for example 0x06 + 0x01 + 0x01 = 0x08 in the version request, and
        /// 0x06 + 0x07 + 0x00 = 0x0D in the write end frame.
        /// </summary>
        byte[] RequestVerSion = new byte[] { 0xAA, 0x06, 0x01, 0x01, 0x08, 0xBB };
        byte[] ReadStartCommucation = new byte[] { 0xAA, 0x06, 0x02, 0x01, 0x09, 0xBB };
        byte[] ReadEndCommucation = new byte[] { 0xAA, 0x06, 0x07, 0x01, 0x0E, 0xBB };
        byte[] WriteStartCommucation = new byte[] { 0xAA, 0x06, 0x02, 0x00, 0x08, 0xBB };
        byte[] WriteEndCommucation = new byte[] { 0xAA, 0x06, 0x07, 0x00, 0x0D, 0xBB };
        byte[] TabelEndCommucation = 
                                    { 0x41, 0x55, 0x31, 0x34, 0x37, 0x5F, 0x55,
                                      0x53, 0x5F, 0x41, 0x32, 0x31 };
        byte[] bufForReceiveData = new byte[206];
        /// <summary>
        /// Number of timer ticks left before the timer gives up or switches ports; each loop resets
        /// it to 5 whenever a step succeeds.
        /// </summary>
        int timesForRetry = 5;

        /// <summary>
        /// For reading, incoming values go into a fresh bufForData and only the model text is
        /// stored in the caller's object; for writing, both fields point to the caller's object, so
        /// channel data from appData and settings from bufForData come from the same place.
        /// </summary>
        public WriFreq(MySerialPort sP, DataApplication data, WRIFREQ_DIR dir)
        {
            sp = sP;
            if(dir == WRIFREQ_DIR.DIR_READ)
            {
                appData = data;
                bufForData = new DataApplication();
                opDir = WRIFREQ_DIR.DIR_READ;
            }
            else
            {
                bufForData = data;
                appData = data;
                opDir = WRIFREQ_DIR.DIR_WRITE;
            }
            TimerInit();
        }

        /// <summary>
        /// Runs one complete transfer: the handshake, then the read or write selected in the
        /// constructor. Any exception from the port or from parsing ends it with FAIL.
        /// </summary>
        public RESULT_STATE DoIt()
        {
            RESULT_STATE result = RESULT_STATE.SUCCESS;
            // Must be set before the loops start, since each of them exits as soon as this flag is
            // false.
            flagTransmitting = true;
            try
            {
                if (!sp.IsOpen)
                {
                    sp.Open();
                }
                sp.DiscardOutBuffer();
                sp.DiscardInBuffer();  // 清空串口接收缓冲区 
                result = handShake();
                // Countries containing "CE" get 16 channels and all others 22; writeInfo makes the
                // same choice again.
                if (FormMain.Country.Contains("CE"))
                {
                    channelCount = 16;
                }
                else
                {
                    channelCount = 22;
                }
                if (result == RESULT_STATE.SUCCESS)
                {
                    if(opDir == WRIFREQ_DIR.DIR_READ)
                    {
                        state = STATE.STATE_READ1;
                        // 读取信道数据和机型寄存器信息
                        if (readInfo() == true)
                        {
                            return RESULT_STATE.SUCCESS;
                        }
                        else
                        {
                            return RESULT_STATE.FAIL;
                        }
                    }
                    else
                    {
                        state = STATE.STATE_WRITE1;
                        if(writeInfo() == true)
                        {
                            return RESULT_STATE.SUCCESS;
                        }
                        else
                        {
                            return RESULT_STATE.FAIL;
                        }
                    }
                    
                }
                return result;
            }
            catch
            {
                return RESULT_STATE.FAIL;
            }
            finally
            {
                // The timer is disposed on every exit, whether success, failure or exception, so
                // its ticks can't change the flags after the transfer ends.
                timer.Dispose();
            }
        }

        /// <summary>
        /// A state loop of four steps: send the version request, read the model reply, send the
        /// start command, and read the region reply. A bad or missing reply sends the flow back to
        /// the send step for that pair. It returns HANDFAIL only once flagTransmitting is cleared.
        /// </summary>
        private RESULT_STATE handShake()
        {
            /* 信道计数 */
            numOfChannel = 0;
            timesForRetry = 5;
            pIdx = 0;
            appData.model = "None";
            byte[] commucationCommand = ReadStartCommucation;
            // Operation 0 selects the write-start frame and 1 the read-start frame; any other
            // value keeps the read-start default.
            if (FormMain.operation == 0)
            {
                commucationCommand = WriteStartCommucation;
            }
            else if (FormMain.operation == 1)
            {
                commucationCommand = ReadStartCommucation;
            }
            while (flagTransmitting)
            {
                // A tick raised by the timer costs one pass of the loop without any state step;
                // the next pass runs the current state.
                if (flagRetry == true)
                {
                    flagRetry = false;
                }
                else
                {
                    switch (state)
                    {
                        case STATE.STATE_HANDSHAKE1:
                            // The timer asks for the next port, and it is switched here, by the
                            // only thread that uses the port.
                            if (flagSwitchPort)
                            {
                                flagSwitchPort = false;
                                CloseComPort();
                                string[] ports = SerialPort.GetPortNames();
                                // Each switch consumes one name. Once all names are tried,
                                // clearing flagTransmitting ends the loop, and the method returns
                                // HANDFAIL.
                                if (pIdx < ports.Length)
                                {
                                    if (ConfigComPort(ports[pIdx++]))
                                    {
                                        // A new port starts with a full retry count.
                                        timesForRetry = 5;
                                        flagRetry = false;
                                    }
                                }
                                else
                                {
                                    flagTransmitting = false;
                                    break;
                                }
                            }
                            sp.Write(RequestVerSion, 0, RequestVerSion.Length);
                            state = STATE.STATE_HANDSHAKE2;
                            flagRetry = false;
                            timer.Start();
                            break;
                        case STATE.STATE_HANDSHAKE2:
                            // Gives the reply 50 ms to arrive before the blocking read.
                            Thread.Sleep(50);
                            int versionHeader = 0;
                            try
                            {
                                // On a read timeout the catch sends the flow back to HANDSHAKE1;
                                // versionHeader stays 0, so the code below also lands on
                                // HANDSHAKE1.
                                versionHeader = sp.ReadByte();
                                Application.DoEvents();
                            }
                            catch
                            {
                                state = STATE.STATE_HANDSHAKE1;
                            }

                            if (versionHeader == 0xAA)
                            {
                                byte[] recvBuffer = SerialReadDataHeader();
                                if (ReturnCheckNumBool(recvBuffer))
                                {
                                    int dataLength = recvBuffer.Length;
                                    // The payload excludes the header, length, command,
                                    // sub-command, checksum and tail. For example, a 12-byte frame
                                    // gives 6 payload bytes taken from recvBuffer[4] to
                                    // recvBuffer[9]. ReturnCheckNumBool has already rejected
                                    // frames shorter than 6 bytes, so the size can't be negative.
                                    byte[] payload = new byte[dataLength - 6];

                                    for (int i = 0; i < dataLength - 6; i++)
                                    {
                                        payload[i] = recvBuffer[i + 4];
                                    }
                                    string model = Encoding.ASCII.GetString(payload);
                                    if (model.Contains("AU147"))
                                    {
                                        FormMain.ModelType = "AU147";
                                        // The model text keeps only what follows the known prefix;
                                        // unknown models are stored whole and clear
                                        // FormMain.ModelType.
                                        appData.model = model.Replace("AU147_US.", "");
                                    }
                                    else if (model.Contains("AU148"))
                                    {
                                        FormMain.ModelType = "AU148";
                                        appData.model = model.Replace("AU148_US.", "");
                                    }
                                    else
                                    {
                                        Console.WriteLine(model);
                                        FormMain.ModelType = "";
                                        appData.model = model;
                                    }
                                    state = STATE.STATE_HANDSHAKE3;
                                    timesForRetry = 5;
                                    flagRetry = false;
                                    break;
                                }
                            }
                            
                            state = STATE.STATE_HANDSHAKE1;
                            break;
                        case STATE.STATE_HANDSHAKE3:
                            sp.Write(commucationCommand, 0, commucationCommand.Length);
                            state = STATE.STATE_HANDSHAKE4;
                            flagRetry = false;
                            timer.Start();
                            break;
                        case STATE.STATE_HANDSHAKE4:
                            Thread.Sleep(50);
                            // Unlike HANDSHAKE2, this read has no catch, so a timeout here ends
                            // DoIt with FAIL.
                            int startHeader = sp.ReadByte();
                            if (startHeader == 0xAA)
                            {
                                byte[] recvBuffer = SerialReadDataHeader();
                                if (ReturnCheckNumBool(recvBuffer))
                                {
                                    int dataLength = recvBuffer.Length;
                                    byte[] payload = new byte[dataLength - 6];

                                    for (int i = 0; i < dataLength - 6; i++)
                                    {
                                        payload[i] = recvBuffer[i + 4];
                                    }
                                    string regionText = Encoding.ASCII.GetString(payload);
                                    // A region mismatch returns MODELFAIL at once, with no retry.
                                    if (regionText.Contains(FormMain.Country))
                                    {
                                        timesForRetry = 5;
                                        flagRetry = false;
                                        return RESULT_STATE.SUCCESS;
                                    }
                                    else
                                    {
                                        return RESULT_STATE.MODELFAIL;
                                    }
                                }
                            }
                            state = STATE.STATE_HANDSHAKE3;
                            break;
                    }
                }
            }
            return RESULT_STATE.HANDFAIL;
        }

        /// <summary>
        /// Requests each channel from 0 up to channelCount - 1, one frame at a time, then the
        /// system settings, and finally sends the read end frame. It returns true after the
        /// settings are parsed and false if the timer ends the loop first.
        /// </summary>
        private bool readInfo()
        {
            timesForRetry = 5;
            // readCommand is a template whose bytes 4 and 5 are filled per channel.
            byte[] readCommand = { 0xAA, 0x07, 0x03, 0x01, 0x00, 0x0B, 0xBB };
            byte[] readSystemInfor = { 0xAA, 0x06, 0x04, 0x01, 0x0B, 0xBB };
            while (flagTransmitting)
            {
                if (flagRetry == true)
                {
                    flagRetry = false;
                }
                else
                {
                    switch (state)
                    {
                        case STATE.STATE_READ1:
                            readCommand[4] = Convert.ToByte(numOfChannel);
                            // The checksum is the channel plus 0x07 + 0x03 + 0x01 = 0x0B; for
                            // channel 5 the frame carries 0x05 and 0x10.
                            readCommand[5] = Convert.ToByte(numOfChannel + 0x0b);
                            sp.Write(readCommand, 0, readCommand.Length);
                            state = STATE.STATE_READ2;
                            flagRetry = false;
                            timer.Start();
                            break;
                        case STATE.STATE_READ2:
                            
                            Thread.Sleep(50);
                            int channelHeader = sp.ReadByte();
                            if (channelHeader == 0xAA)
                            {
                                byte[] recvBuffer = SerialReadDataHeader();
                                if (ReturnCheckNumBool(recvBuffer))
                                {
                                    recvData = new RecvData(recvBuffer);
                                    string[] bodyData = recvData.getBodyDataBuffer();
                                    // 处理16进制数据
                                    getChannelCFG_HexToStr(numOfChannel, bodyData);
                                    numOfChannel++;
                                    Application.DoEvents();
                                    Thread.Sleep(50);
                                    // numOfChannel has already moved on, so with channelCount 16
                                    // the last request is channel 15, after which 16 is no longer
                                    // below the count and the settings are read next.
                                    if ((((numOfChannel) < channelCount) && ((numOfChannel) >= 0)))
                                    {
                                        state = STATE.STATE_READ1;
                                    }
                                    else
                                    {
                                        state = STATE.STATE_READ3;
                                        timesForRetry = 5;
                                        flagRetry = false;
                                    }
                                }
                                else
                                {
                                    // A bad checksum or a missing header requests the same channel
                                    // again.
                                    state = STATE.STATE_READ1;
                                }
                            }
                            else
                            {
                                state = STATE.STATE_READ1;
                            }
                            break;
                        case STATE.STATE_READ3:
                            
                            sp.Write(readSystemInfor, 0, readSystemInfor.Length);
                            state = STATE.STATE_READ4;
                            flagRetry = false;
                            timer.Start();
                            break;
                        case STATE.STATE_READ4:
                            
                            Thread.Sleep(50);
                            int systemHeader = sp.ReadByte();
                            if (systemHeader == 0xAA)
                            {
                                byte[] recvBuffer = SerialReadDataHeader();
                                if (ReturnCheckNumBool(recvBuffer))
                                {
                                    recvData = new RecvData(recvBuffer);
                                    string[] bodyData = recvData.getBodyDataBuffer();
                                    // 处理16进制数据
                                    if (recvBuffer[4] != 0xFF)
                                    {
                                        explainSystemData1(bodyData);
                                        state = STATE.STATE_READ5;
                                        // The end frame is sent without waiting for any reply;
                                        // READ5 has no case, so nothing further is read.
                                        sp.Write(ReadEndCommucation, 0, ReadEndCommucation.Length);
                                        flagRetry = false;
                                        return true;
                                    }
                                    else
                                    {
                                        state = STATE.STATE_READ3;
                                    }

                                }
                                else
                                {
                                    state = STATE.STATE_READ3;
                                }
                            }
                            else
                            {
                                state = STATE.STATE_READ3;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Sends every channel from appData as a 22-byte frame, waits for each acknowledgement,
        /// then sends the system settings from bufForData and the write end frame. It returns true
        /// only after the settings are acknowledged.
        /// </summary>
        private bool writeInfo()
        {
            if (FormMain.Country.Contains("CE"))
            {
                channelCount = 16;
            }
            else
            {
                channelCount = 22;
            }
            // Layout: byte 4 is the channel, bytes 5–8 and 9–12 are the TX and RX frequencies with
            // the most significant byte first, 13–14 the RX and TX tone codes, 15 the tone flags,
            // then power, bandwidth, busy lock and enable; byte 20 takes the checksum.
            byte[] writeCommand = { 0xAA, 0x16, 0x03, 0x00, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x00, 0xBB };
            byte[] writeSystemInfor = { 0xAA, 0x10, 0x04, 0x00, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x00, 0xBB };
            byte[] resultTxRxFreq = new byte[4];
            timesForRetry = 5;
            while (flagTransmitting)
            {
                if (flagRetry == true)
                {
                    flagRetry = false;
                }
                else
                {
                    switch (state)
                    {
                        case STATE.STATE_WRITE1:
                            writeCommand[4] = Convert.ToByte(numOfChannel);

                            // 打包格式
                            resultTxRxFreq = caculateFreqForTx(appData.dataChannelInfor[numOfChannel].TxFreq);
                            // Reverses the BitConverter bytes; for example "462.56250" gives
                            // 46256250, which is 0x02C1D07A and goes out as 02 C1 D0 7A.
                            writeCommand[5] = resultTxRxFreq[3];
                            writeCommand[6] = resultTxRxFreq[2];
                            writeCommand[7] = resultTxRxFreq[1];
                            writeCommand[8] = resultTxRxFreq[0];

                            resultTxRxFreq = caculateFreqForTx(appData.dataChannelInfor[numOfChannel].RxFreq);
                            writeCommand[9] = resultTxRxFreq[3];
                            writeCommand[10] = resultTxRxFreq[2];
                            writeCommand[11] = resultTxRxFreq[1];
                            writeCommand[12] = resultTxRxFreq[0];

                            // The text "OFF" is sent as 0; any other value goes through
                            // Convert.ToByte, which throws if it can't be made into a byte, and
                            // that ends DoIt with FAIL.
                            writeCommand[13] = appData.dataChannelInfor[numOfChannel].RxCtsDcs.Equals("OFF") ? Convert.ToByte(0x00) : Convert.ToByte(appData.dataChannelInfor[numOfChannel].RxCtsDcs);
                            writeCommand[14] = appData.dataChannelInfor[numOfChannel].TxCtsDcs.Equals("OFF") ? Convert.ToByte(0x00) : Convert.ToByte(appData.dataChannelInfor[numOfChannel].TxCtsDcs);

                            // Bit 0 marks the RX tone and bit 1 the TX tone; for example, RX only
                            // gives 0x01 and both give 0x03.
                            writeCommand[15] = Convert.ToByte((appData.dataChannelInfor[numOfChannel].RxByCtcOrDcsFlag ? 0x01 : 0x00) + (appData.dataChannelInfor[numOfChannel].TxByCtcOrDcsFlag ? 0x02 : 0x00));

                            writeCommand[16] = Convert.ToByte(appData.dataChannelInfor[numOfChannel].PowerMode);
                            writeCommand[17] = Convert.ToByte(appData.dataChannelInfor[numOfChannel].BandWide);
                            writeCommand[18] = Convert.ToByte(appData.dataChannelInfor[numOfChannel].BusyLock);

                            writeCommand[19] = Convert.ToByte(appData.dataChannelInfor[numOfChannel].ChannelEnable);

                            // Must come after every field is filled, because the checksum sums
                            // bytes 1 through 19.
                            writeCommand[writeCommand.Length - 2] = CheckNumDatas(writeCommand);

                            Thread.Sleep(100);
                            sp.Write(writeCommand, 0, writeCommand.Length);
                            state = STATE.STATE_WRITE2;
                            flagRetry = false;
                            timer.Start();
                            break;
                        case STATE.STATE_WRITE2:
                            Thread.Sleep(100);
                            int channelAckHeader = sp.ReadByte();
                            if (channelAckHeader == 0xAA)
                            {
                                byte[] recvBuffer = SerialReadDataHeader();
                                if (ReturnCheckNumBool(recvBuffer) == true)
                                {
                                    // A first payload byte of 0x01 is the acknowledgement; any
                                    // other value resends the same channel.
                                    if (recvBuffer[4] == 0x01)
                                    {
                                        // The index moves on only after an acknowledgement. With
                                        // channelCount 16, channel 15 fails the test 15 < 15, so
                                        // the settings come next.
                                        if ((((numOfChannel) < channelCount - 1) && ((numOfChannel) >= 0)))
                                        {
                                            state = STATE.STATE_WRITE1;
                                            numOfChannel++;
                                        }
                                        else
                                        {
                                            state = STATE.STATE_WRITE3;
                                            timesForRetry = 5;
                                            flagRetry = false;
                                            numOfChannel = 0;
                                        }
                                    }
                                    else
                                    {
                                        state = STATE.STATE_WRITE1;
                                    }
                                }
                                else
                                {
                                    state = STATE.STATE_WRITE1;
                                }
                            }
                            else
                            {
                                // A missing header here ends the write at once with false, unlike
                                // the other states, which retry.
                                return false;
                            }
                            break;
                        case STATE.STATE_WRITE3:
                            Thread.Sleep(200);
                            // The field order matches the order that explainSystemData1 parses on
                            // a read.
                            writeSystemInfor[4] = Convert.ToByte(bufForData.dataSysInfor.TimeOutTOT);
                            writeSystemInfor[5] = Convert.ToByte(bufForData.dataSysInfor.VoxLevel);
                            writeSystemInfor[6] = Convert.ToByte(bufForData.dataSysInfor.VoxDelayTime);
                            writeSystemInfor[7] = Convert.ToByte(bufForData.dataSysInfor.VoiceAnnunciation);
                            writeSystemInfor[8] = Convert.ToByte(bufForData.dataSysInfor.RxMuteEn);
                            writeSystemInfor[9] = Convert.ToByte(bufForData.dataSysInfor.VoxEnable);
                            writeSystemInfor[10] = Convert.ToByte(bufForData.dataSysInfor.MonitorEnable);
                            writeSystemInfor[11] = Convert.ToByte(bufForData.dataSysInfor.ProgramKeyType);
                            writeSystemInfor[12] = Convert.ToByte(bufForData.dataSysInfor.PowerSaveSwitch);
                            writeSystemInfor[13] = Convert.ToByte(bufForData.dataSysInfor.BTEnableSwitch);
                            writeSystemInfor[writeSystemInfor.Length - 2] = CheckNumDatas(writeSystemInfor);
                            sp.Write(writeSystemInfor, 0, writeSystemInfor.Length);
                            state = STATE.STATE_WRITE4;
                            flagRetry = false;
                            timer.Start();
                            break;
                        case STATE.STATE_WRITE4:
                            Thread.Sleep(100);
                            int systemAckHeader = sp.ReadByte();
                            if (systemAckHeader == 0xAA)
                            {
                                byte[] recvBuffer = SerialReadDataHeader();
                                if (ReturnCheckNumBool(recvBuffer))
                                {
                                    if (recvBuffer[4] == 0x01)
                                    {
                                        state = STATE.STATE_WRITE5;
                                        flagRetry = false;
                                        // Sends the end frame after a 500 ms pause and returns
                                        // without reading a reply.
                                        Thread.Sleep(500);
                                        sp.Write(WriteEndCommucation, 0, WriteEndCommucation.Length);
                                        return true;
                                    }
                                    else
                                    {
                                        state = STATE.STATE_WRITE3;
                                    }
                                }
                                else
                                {
                                    state = STATE.STATE_WRITE3;
                                }
                            }
                            // A first byte other than 0xAA leaves the state at WRITE4, so the next
                            // pass reads the following byte.
                            break;
                        default:
                            break;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Fills one channel of bufForData from body strings that are parsed as hex, with index 0
        /// the channel ID and 1–15 in the same order as the write frame's bytes 5–19.
        /// </summary>
        private void getChannelCFG_HexToStr(int no_ch, string[] dat)
        {
            // The four bytes are joined most significant first, so each entry must be two hex
            // digits. For example, "02" "C1" "D0" "7A" gives 46256250, and dividing by 100000
            // gives "462.56250".
            bufForData.dataChannelInfor[no_ch].TxFreq = (Int32.Parse(dat[1] + dat[2] + dat[3] + dat[4], NumberStyles.HexNumber) / 100000.0).ToString("0.00000");
            bufForData.dataChannelInfor[no_ch].RxFreq = (Int32.Parse(dat[5] + dat[6] + dat[7] + dat[8], NumberStyles.HexNumber) / 100000.0).ToString("0.00000");
            bufForData.dataChannelInfor[no_ch].RxCtsDcs = Int32.Parse(dat[9], NumberStyles.HexNumber);
            bufForData.dataChannelInfor[no_ch].TxCtsDcs = Int32.Parse(dat[10], NumberStyles.HexNumber);

            // Decodes the same bit layout that writeInfo builds: bit 0 is RX and bit 1 is TX.
            Byte toneFlags = (byte)Int32.Parse(dat[11], NumberStyles.HexNumber);
            bufForData.dataChannelInfor[no_ch].RxByCtcOrDcsFlag = ((toneFlags & 0x01) == 0x01);
            bufForData.dataChannelInfor[no_ch].TxByCtcOrDcsFlag = ((toneFlags & 0x02) == 0x02);

            bufForData.dataChannelInfor[no_ch].PowerMode = Int32.Parse(dat[12], NumberStyles.HexNumber);
            bufForData.dataChannelInfor[no_ch].BandWide = Int32.Parse(dat[13], NumberStyles.HexNumber);
            bufForData.dataChannelInfor[no_ch].BusyLock = Int32.Parse(dat[14], NumberStyles.HexNumber);
            bufForData.dataChannelInfor[no_ch].ChannelEnable = Int32.Parse(dat[15], NumberStyles.HexNumber);

            // The ID is stored as decimal text; for example, "0A" becomes "10".
            bufForData.dataChannelInfor[no_ch].ChannelID = Int32.Parse(dat[0], NumberStyles.HexNumber).ToString();
        }

        /// <summary>
        /// Reads ten one-byte settings in a fixed order into bufForData.dataSysInfor; the order
        /// must match writeSystemInfor bytes 4–13.
        /// </summary>
        private void explainSystemData1(string[] data)
        {
            bufForData.dataSysInfor.TimeOutTOT = Int32.Parse(data[0], NumberStyles.HexNumber);
            bufForData.dataSysInfor.VoxLevel = Int32.Parse(data[1], NumberStyles.HexNumber);
            bufForData.dataSysInfor.VoxDelayTime = Int32.Parse(data[2], NumberStyles.HexNumber);
            bufForData.dataSysInfor.VoiceAnnunciation = Int32.Parse(data[3], NumberStyles.HexNumber);
            bufForData.dataSysInfor.RxMuteEn = Int32.Parse(data[4], NumberStyles.HexNumber);
            bufForData.dataSysInfor.VoxEnable = Int32.Parse(data[5], NumberStyles.HexNumber);
            bufForData.dataSysInfor.MonitorEnable = Int32.Parse(data[6], NumberStyles.HexNumber);
            bufForData.dataSysInfor.ProgramKeyType = Int32.Parse(data[7], NumberStyles.HexNumber);
            bufForData.dataSysInfor.PowerSaveSwitch = Int32.Parse(data[8], NumberStyles.HexNumber);
            bufForData.dataSysInfor.BTEnableSwitch = Int32.Parse(data[9], NumberStyles.HexNumber);
        }

        private byte[] caculateFreqForTx(string freq)
        {
            byte[] result = new byte[4];
            try
            {
                // The frequency string is in MHz with five decimal places, scaled to an integer in
                // units of 10 Hz, rounded to the nearest. For example, "462.56250" becomes 46256250.
                // BitConverter returns the bytes least significant first on the usual little-endian
                // Windows hosts, so the caller copies them in reverse to put the most significant
                // byte first on the wire.
                result = BitConverter.GetBytes((uint)Math.Round(double.Parse(freq) * 100000));
            }
            catch
            {
                // Text that can't be parsed is sent as FF FF FF FF instead of stopping the write.
                result[3] = 0xFF;
                result[2] = 0xFF;
                result[1] = 0xFF;
                result[0] = 0xFF;
            }
            return result;
        }

        /// <summary>
        /// Runs before each port switch so that ConfigComPort can set the new name on a closed
        /// port.
        /// </summary>
        private void CloseComPort()
        {
            if (sp.IsOpen)
            {
                sp.Close();
            }
        }

        private bool ConfigComPort(string pName)
        {
            sp.PortName = pName;
            sp.BaudRate = 9600;
            sp.DataBits = 8;
            sp.Parity = Parity.None;
            sp.StopBits = StopBits.One;
            sp.WriteBufferSize = 1024;
            sp.ReadBufferSize = 1024;
            sp.DtrEnable = true;
            sp.RtsEnable = true;
            // Each ReadByte then waits at most 1 second before it throws.
            sp.ReadTimeout = 1000;
            try
            {
                sp.Open();
                sp.DiscardInBuffer();
                sp.DiscardOutBuffer();
                return true;
            }
            catch
            {
                // Shows the failure message in the language chosen in the settings, and the
                // handshake goes on with the port left closed.
                if (Settings.Default.lang == "Chinese")
                {
                    MessageBox.Show("串口打开失败!");
                }
                else
                {
                    MessageBox.Show("Failure!");
                }
                return false;
            }
        }

        /// <summary>
        /// Runs on a timer thread every 2 seconds. Starting from 5, the fifth tick since the last
        /// reset brings the count to 0; earlier ticks only move HANDSHAKE2 back to HANDSHAKE1 so
        /// the version request is sent again.
        /// </summary>
        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (!flagRetry)
            {
                flagRetry = true;
                // When the count runs out during HANDSHAKE2, the next port name from the system
                // list is tried instead of failing; handShake's loop switches to it before its
                // next version request. Any other state stops the transfer, and the running loop
                // then returns its failure value.
                if (--timesForRetry == 0)
                {
                    if(state == STATE.STATE_HANDSHAKE2)
                    {
                        flagSwitchPort = true;
                    }
                    else
                    {
                        flagTransmitting = false;
                    }
                }
                else
                {
                    if(state == STATE.STATE_HANDSHAKE2)
                    {
                        state = STATE.STATE_HANDSHAKE1;
                    }
                    // flagRetry is cleared again at once, so on these ticks the loop usually never
                    // sees it set.
                    flagRetry = false;
                }
            }
        }

        /// <summary>
        /// Called after the 0xAA header has been read. It reads the length byte, which counts the
        /// whole frame, and then length - 2 more bytes, and rebuilds a full frame. For example, a
        /// length of 7 reads 5 bytes into data[2] to data[6].
        /// </summary>
        private byte[] SerialReadDataHeader()
        {
            int length = sp.ReadByte();
            // A length of 0 or 1 still yields a two-byte array holding only the header and length,
            // and the loop reads nothing more.
            byte[] data = new byte[Math.Max(length, 2)];
            for (int i = 0; i + 2 < length; i++)
            {
                data[i + 2] = Convert.ToByte(sp.ReadByte());

            }
            // Set Header
            data[0] = 0xAA;
            // Set Length
            data[1] = Convert.ToByte(length);
            return data;
        }

        /// <summary>
        /// Sums every byte from index 1 to Length - 3, which leaves out the header, checksum and
        /// tail, and returns the low byte of the sum. For example, the version request 06 + 01 + 01
        /// gives 0x08, and a sum of 0x10B gives 0x0B. It needs at least 3 bytes for the range to
        /// exist.
        /// </summary>
        private byte CheckNumDatas(byte[] serialRecvBuffer)
        {
            string strCheckNum;
            ArrayList datas;
            string[] stringData;
            int[] data;
            int sum;

            strCheckNum = "";
            foreach (byte b in serialRecvBuffer)
            {
                strCheckNum += b.ToString("X2");
            }
            strCheckNum = strCheckNum.Replace(" ", "");
            strCheckNum = Regex.Replace(strCheckNum, ".{2}", "$0 ").Trim();
            datas = new ArrayList(strCheckNum.Split(' '));
            stringData = (string[])datas.GetRange(1, datas.Count - 3).ToArray(typeof(string));
            data = new int[stringData.Length];
            sum = 0;
            for (int i = 0; i < datas.Count - 3; i++)
            {
                data[i] = Int32.Parse(stringData[i], NumberStyles.HexNumber);
                sum += (data[i]);
            }
            strCheckNum = sum.ToString("X2");
            // "X2" pads small sums to two digits, so taking the last two hex digits always works
            // and equals sum & 0xFF.
            strCheckNum = strCheckNum.Substring(strCheckNum.Length - 2);
            return Convert.ToByte(strCheckNum, 16);
        }

        /// <summary>
        /// Compares the computed checksum with the second-to-last byte.
        /// </summary>
        private bool ReturnCheckNumBool(byte[] serialRecvBuffer)
        {
            // A frame needs at least its header, length, command, sub-command, checksum and tail.
            if (serialRecvBuffer.Length >= 6 && CheckNumDatas(serialRecvBuffer) == serialRecvBuffer[serialRecvBuffer.Length - 2])
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
