/*
 * Stand-in for the base station (not the device), written from the two client classes alone. It listens
 * on 127.0.0.1, serves one client at a time and answers each frame (command, 00, length, payload) with
 * one frame written in one send. It keeps a set of pumps, stores what the set commands send, runs each
 * written schedule and keeps that pump's log: a 12-byte event at each step start and an end code when
 * the schedule ends. The clock is the client's (set by F8) and runs in real time; the speed divides the
 * step durations only, so a study of hours can end in minutes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace BaseStation
{
    /// <summary>One pump as the base station knows it.</summary>
    public class Pump
    {
        public string Serial;
        public int Calibration;
        public byte[] ExtParams = new byte[10];
        /// <summary>Listed by F0 before, so "only new" leaves it out.</summary>
        public bool Reported;
        /// <summary>A schedule was written and no F1 has reported it yet.</summary>
        public bool Written;
        /// <summary>Start time of the last schedule written, -1 before one.</summary>
        public long Start = -1;
        public List<byte[]> Log = new List<byte[]>();
    }

    public class Station
    {
        private const uint END_CODE = 0xFFFFFFFF;

        private readonly List<Pump> m_Pumps;
        private readonly double m_Speed;
        private TcpListener m_Listener;
        private TcpClient m_Client;
        private long m_ClockBase = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        private Stopwatch m_ClockWatch = Stopwatch.StartNew();
        private bool m_Sleep;

        /// <summary>Gets each request and reply as a line of hex, when set.</summary>
        public Action<string> Trace;

        public int Port { get { return ((IPEndPoint)m_Listener.LocalEndpoint).Port; } }

        public Station(IEnumerable<Pump> pumps, double speed)
        {
            m_Pumps = pumps.ToList();
            m_Speed = speed;
        }

        /// <summary>Listens on 127.0.0.1 (port 0 picks a free one) and serves on a background thread.</summary>
        public void Start(int port)
        {
            m_Listener = new TcpListener(IPAddress.Loopback, port);
            m_Listener.Start();
            new Thread(serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            m_Listener.Stop();
            if (m_Client != null)
            {
                m_Client.Close();
            }
        }

        private void serve()
        {
            while (true)
            {
                try
                {
                    m_Client = m_Listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;         // stopped
                }
                try
                {
                    m_Client.NoDelay = true;
                    NetworkStream ns = m_Client.GetStream();
                    byte[] head;
                    byte[] payload;
                    while ((head = readExact(ns, 3)) != null && (payload = readExact(ns, head[1] << 8 | head[2])) != null)
                    {
                        byte[] reply = answer(head[0], payload);
                        trace("<- ", head.Concat(payload));
                        trace("-> ", reply);
                        ns.Write(reply, 0, reply.Length);
                    }
                }
                catch (Exception)
                {
                    // the client has gone; wait for the next one
                }
                m_Client.Close();
            }
        }

        private static byte[] readExact(Stream s, int count)
        {
            byte[] buf = new byte[count];
            for (int got = 0, n; got < count; got += n)
            {
                if ((n = s.Read(buf, got, count - got)) <= 0)
                {
                    return null;
                }
            }
            return buf;
        }

        private void trace(string dir, IEnumerable<byte> frame)
        {
            if (Trace != null)
            {
                Trace(dir + string.Join(" ", frame.Select(b => b.ToString("X2"))));
            }
        }

        /// <summary>The device clock: seconds since 1970 in the client's frame.</summary>
        private long now()
        {
            return m_ClockBase + (long)m_ClockWatch.Elapsed.TotalSeconds;
        }

        private byte[] answer(byte cmd, byte[] p)
        {
            byte[] serial = p.Take(6).ToArray();
            Pump pump = (p.Length >= 6) ? m_Pumps.FirstOrDefault(x => x.Serial == text(serial)) : null;
            switch (cmd)
            {
                case 0xF0:
                    if (p.Length == 1 || p.Length == 7)
                    {
                        return reply(cmd, listPumps(p));
                    }
                    break;
                case 0xF1:
                    if (pump != null)
                    {
                        long thresh = bigEndian(p, 6, p.Length - 6);
                        byte[] ev = pump.Written ? null : pump.Log.FirstOrDefault(e => bigEndian(e, 0, 4) > thresh && bigEndian(e, 0, 4) <= now());
                        pump.Written = false;
                        return (ev == null) ? reply(cmd, serial, new byte[1]) : reply(cmd, serial, new byte[1], ev);
                    }
                    break;
                case 0xF2:
                    if (pump != null && p.Length == 6 + 144)
                    {
                        run(pump, p.Skip(6).ToArray());
                        return reply(cmd, serial);
                    }
                    break;
                case 0xF3:
                    if (pump != null && p.Length == 6)
                    {
                        return reply(cmd, serial, serial, toBytes(pump.Calibration, 2));
                    }
                    break;
                case 0xF4:
                    if (pump != null && p.Length == 14)
                    {
                        pump.Serial = text(p.Skip(6).Take(6));
                        pump.Calibration = (int)bigEndian(p, 12, 2);
                        return reply(cmd, serial);
                    }
                    break;
                case 0xF5:
                    if (pump != null && p.Length == 6)
                    {
                        return reply(cmd, serial, pump.ExtParams);
                    }
                    break;
                case 0xF6:
                    if (pump != null && p.Length == 16)
                    {
                        pump.ExtParams = p.Skip(6).ToArray();
                        return reply(cmd, serial);
                    }
                    break;
                case 0xF7:
                    if (pump != null && p.Length == 6)
                    {
                        m_Pumps.Remove(pump);
                        return reply(cmd, serial);
                    }
                    break;
                case 0xF8:
                    if (p.Length == 4)
                    {
                        m_ClockBase = bigEndian(p, 0, 4);
                        m_ClockWatch.Restart();
                        return reply(cmd, p);
                    }
                    break;
                case 0xF9:
                    if (pump != null && p.Length == 6 && pump.Start >= 0)
                    {
                        return reply(cmd, serial, toBytes(pump.Start, 4));
                    }
                    break;
                case 0xFD:
                    if (p.Length == 1)
                    {
                        m_Sleep = (p[0] != 0);
                        return reply(cmd, new byte[] { (byte)(m_Sleep ? 1 : 0) });
                    }
                    break;
            }
            return reply(0xFF, new byte[] { cmd });
        }

        /// <summary>F0: 8-byte records (serial, calibration) of all pumps, only the new ones (03), or one serial.</summary>
        private byte[] listPumps(byte[] p)
        {
            IEnumerable<Pump> pumps = m_Pumps;
            if (p.Length == 7)
            {
                pumps = m_Pumps.Where(x => x.Serial == text(p.Skip(1)));
            }
            else if (p[0] == 0x03)
            {
                pumps = m_Pumps.Where(x => !x.Reported);
            }
            List<byte> records = new List<byte>();
            foreach (Pump pump in pumps)
            {
                pump.Reported = true;
                records.AddRange(pump.Serial.Select(c => (byte)c));
                records.AddRange(toBytes(pump.Calibration, 2));
            }
            return records.ToArray();
        }

        /// <summary>
        /// F2: a schedule with a step of some duration starts a new log: the pump starts at the header time
        /// or now if later, and each step (repeat blocks expanded) gets an event, then the end gets an end
        /// code. A schedule with none, as the stop schedule, stops the pump: later events are dropped (all,
        /// if header byte 6 bit 0 asks a log reset) and an end code is added now.
        /// </summary>
        private void run(Pump pump, byte[] schedule)
        {
            List<int> steps = expandSteps(schedule).Where(g => bigEndian(schedule, g + 3, 3) > 0).ToList();
            if (steps.Count == 0)
            {
                pump.Log.RemoveAll(e => (schedule[6] & 0x01) != 0 || bigEndian(e, 0, 4) > now());
                addEvent(pump, now(), true, 0, 0);
            }
            else
            {
                pump.Log.Clear();
                pump.Start = Math.Max(bigEndian(schedule, 1, 4), now());
                double elapsed = 0;
                foreach (int g in steps)
                {
                    long at = pump.Start + (long)(elapsed / m_Speed);
                    addEvent(pump, at, false, schedule[g], bigEndian(schedule, g + 1, 2));
                    elapsed += bigEndian(schedule, g + 3, 3);
                }
                addEvent(pump, pump.Start + (long)(elapsed / m_Speed), true, 0, 0);
            }
            pump.Written = true;
        }

        /// <summary>Offsets of the step groups 1..17 in run order: repeat N (1..250) runs the block up to repeat end (255) N times.</summary>
        private static IEnumerable<int> expandSteps(byte[] schedule)
        {
            for (int k = 1; k < 18; k++)
            {
                int repeat = schedule[8 * k + 6];
                int end = k;
                if (repeat >= 1 && repeat <= 250)
                {
                    while (end < 17 && schedule[8 * end + 6] != 255)
                    {
                        end++;
                    }
                }
                else
                {
                    repeat = 1;
                }
                for (int n = 0; n < repeat; n++)
                {
                    for (int j = k; j <= end; j++)
                    {
                        yield return 8 * j;
                    }
                }
                k = end;
            }
        }

        /// <summary>
        /// Adds a log record: time, index (rolling from 0), step start time (the event time) or end code,
        /// step number, pulse. Event times are kept strictly increasing.
        /// </summary>
        private static void addEvent(Pump pump, long time, bool end, int step, long pulse)
        {
            if (pump.Log.Count > 0)
            {
                time = Math.Max(time, bigEndian(pump.Log[pump.Log.Count - 1], 0, 4) + 1);
            }
            byte idx = (byte)(pump.Log.Count & 0x7F);
            pump.Log.Add(toBytes(time, 4).Concat(new[] { idx }).Concat(toBytes(end ? END_CODE : time, 4)).Concat(new[] { (byte)step }).Concat(toBytes(pulse, 2)).ToArray());
        }

        private static byte[] reply(byte cmd, params byte[][] parts)
        {
            byte[] payload = parts.SelectMany(x => x).ToArray();
            return new[] { cmd }.Concat(toBytes(payload.Length, 2)).Concat(payload).ToArray();
        }

        private static string text(IEnumerable<byte> bytes)
        {
            return new string(bytes.Select(b => (char)b).ToArray());
        }

        private static long bigEndian(byte[] bytes, int offset, int length)
        {
            long value = 0;
            for (int i = 0; i < length; i++)
            {
                value = (value << 8) | bytes[offset + i];
            }
            return value;
        }

        private static byte[] toBytes(long value, int length)
        {
            byte[] bytes = new byte[length];
            for (int i = length - 1; i >= 0; i--, value >>= 8)
            {
                bytes[i] = (byte)value;
            }
            return bytes;
        }
    }
}
