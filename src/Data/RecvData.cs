/*
 * Holds a received serial frame as uppercase hex text, two digits per byte, and extracts its body
 * by dropping the first four bytes and the last two.
 */
using System.Collections;
using System.Text.RegularExpressions;

namespace GardaNo._0.Data
{
    class RecvData
    {
        public string serialRecvBuffer;
        string[] serialRecvBufferArray;
        ArrayList arrayList;
        string[] bodyDataArray;
        string toStr="";
        public RecvData(byte[] recvBuf)
        {
            foreach (byte b in recvBuf)
                serialRecvBuffer += b.ToString("X2");
        }

        public void checkRecvSerialBuffer()
        {
            serialRecvBuffer = serialRecvBuffer.Replace(" ", "");
            // Inserts a space after every two characters, so Split yields one entry per byte.
            serialRecvBuffer = Regex.Replace(serialRecvBuffer, ".{2}", "$0 ").Trim();
            serialRecvBufferArray = serialRecvBuffer.Split(' ');
        }

        public string[] getBodyDataBuffer()
        {
            checkRecvSerialBuffer();
            // Needs at least six bytes, or GetRange throws; e.g. a ten-byte frame yields the four
            // bytes at positions 4 to 7.
            arrayList = new ArrayList(serialRecvBufferArray);
            //Get data through offest 4.// the last 2 byte is checkSum.
            bodyDataArray = (string[])arrayList.GetRange(4, arrayList.Count - 4 - 2).ToArray(typeof(string));

            return bodyDataArray;
        }

        /// <summary>
        /// Joins the body pairs back into one hex string, e.g. "0A1B".
        /// </summary>
        public override string ToString()
        {
            toStr = "";
            foreach (string s in getBodyDataBuffer())
            {
                toStr += s;
            }
            return toStr;
        }
    }
}
