/*
 * Builds the default radio channel plan and system settings. A DataApplication allocates 16
 * channels when FormMain.Country contains "CE" and 22 otherwise, then constructs each
 * DataChannelInfo in order. Each channel takes its frequency and tone code from a table picked by
 * the country string, indexed by the shared static counter counts, so that counter must be reset
 * before a plan is built. DataSystemInfo only holds setting defaults.
 */
namespace GardaNo._0.Data
{

    public class DataApplication
    {
        /// <summary>
        /// Channel count for any Country without "CE"; the CE plan uses 16.
        /// </summary>
        private const int channelCount = 22;
        public DataChannelInfo[] dataChannelInfor;
        public DataSystemInfo dataSysInfor;
        public string softWareVersion = "V1.0.0";
        public string model = "V1.0.0";
        public DataApplication()
        {
            // Each DataChannelInfo uses counts as its table row and advances it, so it has to
            // start at 0 here; building a second plan without this reset would index past the end
            // of the tables.
            DataChannelInfo.counts = 0;
            int count = channelCount;
            if (FormMain.Country.Contains("CE"))
            {
                count = 16;
                dataChannelInfor = new DataChannelInfo[count];
            }
            else
                dataChannelInfor = new DataChannelInfo[channelCount];

            // Channels are created in ascending order, so channel i gets table row i and ChannelID
            // i.ToString(), e.g. the fourth channel gets "3".
            for (int i = 0; i < count; i++)
                dataChannelInfor[i] = new DataChannelInfo(i, FormMain.Country);

            dataSysInfor = new DataSystemInfo();
        }
    }

    public class DataChannelInfo
    {
        /// <summary>
        /// Shared row counter: it gives the next channel's table index and ID, and each constructor
        /// advances it once.
        /// </summary>
        public static int counts;
        public static int freq;
        private double[] freqArrayFCC ={ 462.56250, 462.58750, 462.61250, 462.63750, 462.66250, 462.68750, 462.71250,
                                     467.56250, 467.58750, 467.61250, 467.63750, 467.66250, 467.68750, 467.71250,
                                     462.55000, 462.57500, 462.60000, 462.62500, 462.65000, 462.67500, 462.70000, 462.72500};

        private double[] freqArrayCE = {446.00625,446.01875,446.03125,446.04375,446.05625,446.06875,446.08125,446.09375,
                                        446.10625,446.11875,446.13125,446.14375,446.15625,446.16875,446.18125,446.19375};
        private string[] toneCodeFCC = {"67.0", "118.8", "127.3", "131.8", "136.5", "141.3", "146.2",
                                   "D243N", "D032N", "D047N", "D051N", "D053N", "D065N", "D116N",
                                   "123.0", "D743I", "D332I", "127.3", "D243I", "D606N", "D731I", "136.5"};
        private string[] toneCodeCE = { "114.8", "114.8", "114.8", "114.8",
                                    "114.8", "114.8", "114.8", "114.8",
                                    "D026N","D026N","D026N","D026N",
                                    "D026N","D026N","D026N","D026N" };

        public string ChannelID { get; set; } = "";
        public string RxFreq { get; set; } = "";
        public string TxFreq { get; set; } = "";

        public bool RxByCtcOrDcsFlag { get; set; } = true;
        public bool TxByCtcOrDcsFlag { get; set; } = true;
        public int ChannelEnable { get; set; } = 1;

        /// <summary>
        /// The index argument is not read; the row comes from counts, which also becomes ChannelID
        /// and is incremented at the end.
        /// </summary>
        public DataChannelInfo(int index, string country)
        {
            ChannelID = counts.ToString();
            if(country.Contains("CE"))
            {
                RxFreq = freqArrayCE[counts].ToString("0.00000");
                TxFreq = freqArrayCE[counts].ToString("0.00000");
                // A code found in DCSData is stored as its position plus one; otherwise its
                // position in CTCData is stored, e.g. "114.8" maps to its CTCData index and
                // "D026N" to its DCSData index + 1.
                RxCtsDcs = CtcDcsData.DCSData.IndexOf(toneCodeCE[counts]) > -1 ? (CtcDcsData.DCSData.IndexOf(toneCodeCE[counts]) + 1) : CtcDcsData.CTCData.IndexOf(toneCodeCE[counts]);
                TxCtsDcs = CtcDcsData.DCSData.IndexOf(toneCodeCE[counts]) > -1 ? (CtcDcsData.DCSData.IndexOf(toneCodeCE[counts]) + 1) : CtcDcsData.CTCData.IndexOf(toneCodeCE[counts]);


                // True marks the stored index as a DCSData one and false as a CTCData one.
                RxByCtcOrDcsFlag = CtcDcsData.DCSData.IndexOf(toneCodeCE[counts]) > -1;
                TxByCtcOrDcsFlag = CtcDcsData.DCSData.IndexOf(toneCodeCE[counts]) > -1;
                PowerMode = 0;
            }
            else
            {
                RxFreq = freqArrayFCC[counts].ToString("0.00000");
                TxFreq = freqArrayFCC[counts].ToString("0.00000");
                RxCtsDcs = CtcDcsData.DCSData.IndexOf(toneCodeFCC[counts]) > -1 ? (CtcDcsData.DCSData.IndexOf(toneCodeFCC[counts]) + 1) : CtcDcsData.CTCData.IndexOf(toneCodeFCC[counts]);
                TxCtsDcs = CtcDcsData.DCSData.IndexOf(toneCodeFCC[counts]) > -1 ? (CtcDcsData.DCSData.IndexOf(toneCodeFCC[counts]) + 1) : CtcDcsData.CTCData.IndexOf(toneCodeFCC[counts]);
                // Rows 7 to 13 get PowerMode 0 and every other FCC row gets 1, e.g. row 7 gives 0
                // and row 14 gives 1; CE rows are always 0.
                PowerMode = counts >= 7 && counts < 14 ? 0 : 1;
                RxByCtcOrDcsFlag = CtcDcsData.DCSData.IndexOf(toneCodeFCC[counts]) > -1;
                TxByCtcOrDcsFlag = CtcDcsData.DCSData.IndexOf(toneCodeFCC[counts]) > -1;
            }
            counts++;
        }

        public int RxCtsDcs { get; set; }
        public int TxCtsDcs { get; set; }
        public int PowerMode { get; set; }
        public int BandWide { get; set; }
        public int BusyLock { get; set; }
    }

    public class DataSystemInfo
    {
        public int VoxLevel { get; set; }
        public int MonitorEnable { get; set; }
        public int TimeOutTOT { get; set; } = 6;
        public int VoiceAnnunciation { get; set; } = 2;
        public int VoxDelayTime { get; set; } = 1;
        public int RxMuteEn { get; set; } = 1;
        public int VoxEnable { get; set; } = 1;
        public int ProgramKeyType { get; set; } = 2;
        public int PowerSaveSwitch { get; set; } = 1;
        public int BTEnableSwitch { get; set; } = 1;
    }
}
