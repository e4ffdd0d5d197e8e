/*
 * Command line of the base-station stand-in (not the device):
 *   BaseStation.exe [--port N] [--speed X] [--pumps FILE] [SERIAL:CAL ...]
 * Listens on 127.0.0.1:N (15550 by default) with the pumps given as arguments and in FILE (one
 * "SERIAL CAL" a line, # starts a comment), runs schedule steps X times faster (1 by default) and
 * prints each request and reply.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;

namespace BaseStation
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 15550;
            double speed = 1;
            List<Pump> pumps = new List<Pump>();
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    if (args[i] == "--port")
                        port = int.Parse(args[++i]);
                    else if (args[i] == "--speed")
                        speed = double.Parse(args[++i], CultureInfo.InvariantCulture);
                    else if (args[i] == "--pumps")
                        pumps.AddRange(File.ReadAllLines(args[++i]).Select(l => l.Split('#')[0].Trim()).Where(l => l != "").Select(parsePump));
                    else
                        pumps.Add(parsePump(args[i]));
                }
                if (speed <= 0)
                    throw new FormatException("--speed must be above 0");
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                Console.Error.WriteLine("usage: BaseStation.exe [--port N] [--speed X] [--pumps FILE] [SERIAL:CAL ...]");
                return 2;
            }

            Station station = new Station(pumps, speed);
            station.Trace = Console.WriteLine;
            station.Start(port);
            Console.WriteLine("Base-station stand-in on 127.0.0.1:{0}, speed {1}, pumps: {2}", station.Port, speed,
                string.Join(", ", pumps.Select(p => p.Serial + " (" + p.Calibration + ")")));
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        /// <summary>"SERIAL:CAL" or "SERIAL CAL", with a serial of 6 characters.</summary>
        private static Pump parsePump(string text)
        {
            string[] f = text.Split(new[] { ':', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (f.Length != 2 || f[0].Length != 6)
                throw new FormatException("a pump is SERIAL:CAL with a serial of 6 characters: " + text);
            return new Pump { Serial = f[0], Calibration = int.Parse(f[1]) };
        }
    }
}
