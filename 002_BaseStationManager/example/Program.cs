/*
 * Example use of BaseStationManager.Communication: connects to HOST PORT, lists the pumps, then reads
 * the first pump's base parameters, writes them back with calibration CAL (1000 by default) and reads
 * them again, printing each reply.
 *   BaseStationManager.Example.exe HOST PORT [CAL]
 */
using System;
using System.Linq;
using BaseStationManager;

static class Program
{
    static int Main(string[] args)
    {
        if (args.Length < 2)
        {
            Console.Error.WriteLine("usage: BaseStationManager.Example.exe HOST PORT [CAL]");
            return 2;
        }
        using (Communication com = new Communication())
        {
            if (!com.connectHost(args[0], int.Parse(args[1])))
            {
                Console.Error.WriteLine(com.LastMessage);
                return 1;
            }
            byte[] list = ask(com, "pump list", com.getPumpList());
            for (int i = 3; i + 8 <= list.Length; i += 8)
            {
                Console.WriteLine("  pump {0} calibration {1}", text(list, i), list[i + 6] << 8 | list[i + 7]);
            }
            if (list.Length < 11)
            {
                return 1;
            }
            string serial = text(list, 3);
            int cal = (args.Length > 2) ? int.Parse(args[2]) : 1000;
            ask(com, "base parameters of " + serial, com.getBasParams(serial));
            ask(com, "write calibration " + cal, com.setBasParams(serial, serial, cal));
            byte[] bas = ask(com, "base parameters of " + serial, com.getBasParams(serial));
            if (bas.Length == 17)
                Console.WriteLine("  serial number {0} calibration {1}", text(bas, 9), bas[15] << 8 | bas[16]);
        }
        return 0;
    }

    /// <summary>Receives the reply to a request just sent and prints it in hex.</summary>
    static byte[] ask(Communication com, string what, bool sent)
    {
        byte[] reply = (sent && com.receiveDataAsync()) ? com.RawData.ToArray() : new byte[0];
        Console.WriteLine("{0}: {1}", what, sent ? com.convertByte2String(reply) : com.LastMessage);
        return reply;
    }

    static string text(byte[] bytes, int offset)
    {
        return new string(bytes.Skip(offset).Take(6).Select(b => (char)b).ToArray());
    }
}
