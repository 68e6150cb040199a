/*
 * Adds a helper to SerialPort that sends a single byte as a one-element array.
 */
using System.IO.Ports;
namespace GardaNo._0.Data
{
    class MySerialPort : SerialPort
    {
        public void WriteByte(byte dat)
        {
            this.Write(new byte[] { dat }, 0, 1);
        }
    }
}
