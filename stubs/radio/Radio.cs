// Stand-in for the radio, a device that can't be had here. It plays the radio at the other end of a
// virtual serial cable: socat hands it the cable as stdin and stdout. Frames are
// AA len cmd sub payload... checksum BB. Its memory is a plain file, one line of hex bytes for each
// 16-byte channel record, then one line for the 10-byte system block; a write stores it there.
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace RadioStandIn
{
    static class Radio
    {
        // Usage: RadioStandIn <FCC|CE> <model text> <memory file>
        static void Main(string[] args)
        {
            string region = args[0], model = args[1], memoryFile = args[2];
            var memory = File.ReadAllLines(memoryFile).Where(line => line.Trim() != "")
                .Select(line => line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries).Select(b => Convert.ToByte(b, 16)).ToArray())
                .ToList();
            int system = memory.Count - 1;
            Stream input = Console.OpenStandardInput(), output = Console.OpenStandardOutput();
            byte[] frame;
            while ((frame = ReadFrame(input)) != null)
            {
                byte command = frame[2], sub = frame[3];
                byte[] payload = frame.Skip(4).Take(frame.Length - 6).ToArray();
                byte[] answer = null;
                if (command == 0x01)
                    answer = Encoding.ASCII.GetBytes(model);
                else if (command == 0x02)
                    answer = Encoding.ASCII.GetBytes(region);
                else if (command == 0x03 && sub == 0x01 && payload[0] < system)
                    answer = memory[payload[0]];
                else if (command == 0x04 && sub == 0x01)
                    answer = memory[system];
                else if ((command == 0x03 && payload[0] < system) || command == 0x04)
                {
                    memory[command == 0x03 ? payload[0] : system] = payload;
                    File.WriteAllLines(memoryFile, memory.Select(record => string.Join(" ", record.Select(b => b.ToString("X2")))));
                    answer = new byte[] { 0x01 };
                }
                if (answer != null)
                {
                    var reply = new byte[] { 0xAA, (byte)(answer.Length + 6), command, sub }.Concat(answer).Concat(new byte[] { 0, 0xBB }).ToArray();
                    reply[reply.Length - 2] = Checksum(reply);
                    output.Write(reply, 0, reply.Length);
                    output.Flush();
                }
            }
        }

        /// <summary>
        /// The next frame with a right checksum, or null at the end of the input.
        /// </summary>
        static byte[] ReadFrame(Stream input)
        {
            while (true)
            {
                int head, length;
                while ((head = input.ReadByte()) != 0xAA)
                    if (head < 0)
                        return null;
                if ((length = input.ReadByte()) < 0)
                    return null;
                if (length < 6)
                    continue;
                var frame = new byte[length];
                frame[0] = 0xAA;
                frame[1] = (byte)length;
                for (int i = 2; i < length; i++)
                {
                    int b = input.ReadByte();
                    if (b < 0)
                        return null;
                    frame[i] = (byte)b;
                }
                if (frame[length - 2] == Checksum(frame))
                    return frame;
            }
        }

        /// <summary>
        /// Low byte of the sum of the bytes from the length to the byte before the checksum.
        /// </summary>
        static byte Checksum(byte[] frame)
        {
            return (byte)frame.Skip(1).Take(frame.Length - 3).Sum(b => b);
        }
    }
}
