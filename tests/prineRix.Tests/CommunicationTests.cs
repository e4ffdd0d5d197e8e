using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Action;
using BaseStation;
using PumpDBManager;
using Xunit;

namespace prineRix.Tests
{
    /// <summary>The program's Communication against the base-station stand-in, as the study screens use it.</summary>
    public class CommunicationTests : IDisposable
    {
        private readonly Station m_Station = new Station(new[] { new Pump { Serial = "100001", Calibration = 1000 } }, 3600);
        private readonly Communication m_Com = new Communication();
        private readonly BlockingCollection<byte[]> m_Replies = new BlockingCollection<byte[]>();

        public CommunicationTests()
        {
            m_Station.Start(0);
            m_Com.setRecvProcess((data, code) => m_Replies.Add(data), StudyStatus.AnimalRegistration);
            m_Com.setRecvProcess((data, code) => m_Replies.Add(data), StudyStatus.StudyStart);
            Assert.True(m_Com.connectHost("127.0.0.1", m_Station.Port));
        }

        public void Dispose()
        {
            m_Com.Dispose();
            m_Station.Stop();
        }

        private byte[] ask(bool sent)
        {
            Assert.True(sent);
            Assert.True(m_Replies.TryTake(out byte[] reply, 5000));
            return reply;
        }

        [Fact]
        public void GetsThePumpListAndAScheduleAcknowledgement()
        {
            Assert.Equal("F0 00 08 31 30 30 30 30 31 03 E8", StandIn.Hex(ask(m_Com.getPumpList(StudyStatus.AnimalRegistration))));
            Assert.Equal("F2 00 06 31 30 30 30 30 31", StandIn.Hex(ask(m_Com.setSchedule("100001", StandIn.Schedule(DateTime.Now), StudyStatus.StudyStart))));
        }

        [Fact]
        public void CalcScheduleRunsItsStepsThenAnEndCodeAfterItsStartTime()
        {
            ask(m_Com.setTime(UnixEpochTime.covertDateTimeToUxitEpoch(DateTime.Now), StudyStatus.StudyStart));
            byte[] schedule = StandIn.Schedule(DateTime.Now,
                Calc.calcSendBytesFromPulseDurationRepeatByte(2, Calc.calcPulseFromFlowrate(1M), 60, 2, 0),
                Calc.calcSendBytesFromPulseDurationRepeatByte(3, Calc.calcPulseFromFlowrate(2M), 60, 255, 0));
            ask(m_Com.setSchedule("100001", schedule, StudyStatus.StudyStart));
            Assert.Equal(10, ask(m_Com.getPumpLog("100001", new byte[4], StudyStatus.StudyStart)).Length);   // write complete
            byte[] start = ask(m_Com.getStartTime("100001", StudyStatus.StudyStart)).Skip(9).ToArray();

            List<byte[]> events = new List<byte[]>();
            byte[] thresh = new byte[4];
            do
            {
                DateTime deadline = DateTime.Now.AddSeconds(10);
                byte[] reply;
                while ((reply = ask(m_Com.getPumpLog("100001", thresh, StudyStatus.StudyStart))).Length != 22 && DateTime.Now < deadline)
                {
                    Thread.Sleep(200);
                }
                events.Add(reply.Skip(10).ToArray());
                thresh = events.Last().Take(4).ToArray();
            }
            while (StandIn.Time(events.Last(), 5) != 0xFFFFFFFF);

            Assert.Equal(new byte[] { 1, 2, 3, 2, 3, 0 }, events.Select(e => e[9]));
            Assert.Equal(start, events[0].Take(4));
            Assert.True(StandIn.Time(events.Last(), 0) > StandIn.Time(schedule, 1));
        }
    }

    internal static class StandIn
    {
        public static string Hex(IEnumerable<byte> bytes)
        {
            return BitConverter.ToString(bytes.ToArray()).Replace('-', ' ');
        }

        public static long Time(byte[] bytes, int offset)
        {
            return (long)bytes[offset] << 24 | (long)bytes[offset + 1] << 16 | (long)bytes[offset + 2] << 8 | bytes[offset + 3];
        }

        /// <summary>A schedule as the study screen builds it: header, fixed step, the given steps, then unused ones.</summary>
        public static byte[] Schedule(DateTime start, params byte[][] steps)
        {
            byte[] schedule = new byte[144];
            Calc.createPumpScheduleHeader(start, false, false, false, false, 0, 1).CopyTo(schedule, 0);
            Calc.calcSendBytesFromPulseDurationRepeatByte(1, 65535, 1, 0, 0).CopyTo(schedule, 8);
            for (int j = 0; j < 15; j++)
            {
                (j < steps.Length ? steps[j] : Calc.calcSendBytesFromPulseDurationRepeatByte((byte)(j + 2), -3750, -1, 0, 255)).CopyTo(schedule, 16 + 8 * j);
            }
            return schedule;
        }
    }
}
