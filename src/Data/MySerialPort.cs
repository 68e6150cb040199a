using System.IO.Ports;
namespace GardaNo._0.Data
{
    /// <summary>
    /// Adds a write of a single byte.
    /// </summary>
    class MySerialPort : SerialPort
    {
        public void WriteByte(byte dat)
        {
            byte[] by =  new byte[1];
            by[0] = dat;
            // Sends the byte as a one-byte buffer, since Write takes an array.
            this.Write(by, 0, 1);
        }
    }
}
