// Stand-in for the ground station program that opens RALLERO, a host program that can't be had
// here. It serves \\.\Pipe\Elradex_p_swj_dmz and reads what arrives, starts RALLERO under mono,
// connects to RALLERO's pipe \\.\Pipe\Elradex_p_dmz and, for each line typed on its input,
// "lat lng [status satellites value]", sends one GPS frame.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO.Pipes;
using System.Linq;
using System.Threading;

namespace GroundStation
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: mono GroundStation.exe PATH/RALLERO.exe");
                return 2;
            }

            NamedPipeServerStream server = new NamedPipeServerStream("Elradex_p_swj_dmz", PipeDirection.InOut);
            new Thread(() =>
            {
                server.WaitForConnection();
                byte[] buffer = new byte[256];
                while (server.Read(buffer, 0, buffer.Length) > 0) { }
            }) { IsBackground = true }.Start();

            Process.Start(new ProcessStartInfo("mono", "\"" + args[0] + "\"") { UseShellExecute = false });

            NamedPipeClientStream client = new NamedPipeClientStream(".", "Elradex_p_dmz", PipeDirection.InOut);
            client.Connect();
            Console.WriteLine("connected; type: lat lng [status satellites value]");

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                double[] v;
                try
                {
                    v = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)
                        .Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
                }
                catch (FormatException)
                {
                    v = new double[0];
                }
                if (v.Length != 2 && v.Length != 5)
                {
                    Console.WriteLine("not two numbers: lat lng [status satellites value]");
                    continue;
                }
                byte[] frame = Frame(v[0], v[1], v.Length == 5 ? v.Skip(2).ToArray() : new double[3]);
                client.Write(frame, 0, frame.Length);
                client.Flush();
                Console.WriteLine("sent " + BitConverter.ToString(frame).Replace('-', ' '));
            }
            return 0;
        }

        // 0xAA 0xAA, type 0x04, payload length 12, status, satellites, longitude and latitude as
        // big-endian degrees x 1e7, the value in hundredths as a big-endian u16, then the low byte
        // of the sum of all bytes before it.
        static byte[] Frame(double lat, double lng, double[] rest)
        {
            int x = (int)Math.Round(lng * 1e7), y = (int)Math.Round(lat * 1e7);
            int value = (int)Math.Round(rest[2] * 100);
            byte[] frame =
            {
                0xAA, 0xAA, 0x04, 12, (byte)rest[0], (byte)rest[1],
                (byte)(x >> 24), (byte)(x >> 16), (byte)(x >> 8), (byte)x,
                (byte)(y >> 24), (byte)(y >> 16), (byte)(y >> 8), (byte)y,
                (byte)(value >> 8), (byte)value, 0
            };
            frame[16] = (byte)frame.Take(16).Sum(b => b);
            return frame;
        }
    }
}
