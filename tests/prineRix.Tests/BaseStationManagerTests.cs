/*
 * Drives the maintenance tool's Communication against an in-process Station over loopback TCP and
 * checks each reply as space-separated hex. Every reply has the form command byte, two-byte
 * length, payload. For example, a two-pump list is F0 00 10: 16 payload bytes, made of two 6-byte
 * serials and two 2-byte calibrations (1000 as 03 E8, 2500 as 09 C4). A final test lets a raw
 * TcpListener answer in two parts, and checks that both Communications return the reply whole.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using BaseStation;
using BaseStationManager;
using PumpDBManager;
using Xunit;
using GetPumpListOption = prineRix.Communication.GetPumpListOption;

namespace prineRix.Tests
{
    /// <summary>
    /// Each job of the maintenance tool's Communication against the base-station stand-in, and the
    /// reply framing that it shares with the program's Communication.
    /// </summary>
    public class BaseStationManagerTests : IDisposable
    {
        /// <summary>
        /// The 6-byte serial fields as they appear in replies for pumps 100001, 100002 and 100009.
        /// </summary>
        private const string S1 = "31 30 30 30 30 31", S2 = "31 30 30 30 30 32", S9 = "31 30 30 30 30 39";
        private readonly Station m_Station = new Station(new[] { new Pump { Serial = "100001", Calibration = 1000 }, new Pump { Serial = "100002", Calibration = 2500 } }, 3600);
        private readonly BaseStationManager.Communication m_Com = new BaseStationManager.Communication();

        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets a fresh station, with both
        /// pumps, and a fresh connection.
        /// </summary>
        public BaseStationManagerTests()
        {
            // Port is read only after Start, when the station is listening.
            m_Station.Start(0);
            Assert.True(m_Com.connectHost("127.0.0.1", m_Station.Port));
        }

        public void Dispose()
        {
            m_Com.Dispose();
            m_Station.Stop();
        }

        private string ask(bool sent)
        {
            // The && skips the receive when the send failed; LastMessage becomes the assertion's
            // failure text.
            Assert.True(sent && m_Com.receiveDataAsync(), m_Com.LastMessage);
            return StandIn.Hex(m_Com.RawData);
        }

        [Fact]
        public void ListsAllPumpsOnlyNewOnesOrOneBySerial()
        {
            string all = "F0 00 10 " + S1 + " 03 E8 " + S2 + " 09 C4";
            Assert.Equal(all, ask(m_Com.getPumpList(GetPumpListOption.OnlyNew)));
            // A second OnlyNew listing is empty (length 00 00), while the full listing on the next
            // line still returns both pumps.
            Assert.Equal("F0 00 00", ask(m_Com.getPumpList(GetPumpListOption.OnlyNew)));
            Assert.Equal(all, ask(m_Com.getPumpList()));
            Assert.Equal("F0 00 08 " + S2 + " 09 C4", ask(m_Com.getPumpList(GetPumpListOption.FullList, "100002")));
        }

        [Fact]
        public void ReadsAPumpLogAfterAThresholdTime()
        {
            ask(m_Com.setSchedule("100001", StandIn.Schedule(DateTime.Now)));
            // Before any step has run, the log is only the serial and one 00 byte (length 7).
            Assert.Equal("F1 00 07 " + S1 + " 00", ask(m_Com.getPumpLog("100001", new byte[4])));
            Thread.Sleep(1500);
            string step = ask(m_Com.getPumpLog("100001", new byte[4]));
            // The back-reference \1 requires the same four time bytes to appear twice in the
            // record.
            Assert.Matches("^F1 00 13 " + S1 + " 00 (.. .. .. ..) 00 \\1 01 FF FF$", step);
            // Offset 10 is 3 header bytes, 6 serial bytes and the 00 byte, so this takes the
            // record's first time.
            byte[] time = m_Com.RawData.Skip(10).Take(4).ToArray();
            Assert.Matches("^F1 00 13 " + S1 + " 00 .. .. .. .. 01 FF FF FF FF 00 00 00$", ask(m_Com.getPumpLog("100001", time)));
            // Asking after the last record's time returns the empty log again.
            Assert.Equal("F1 00 07 " + S1 + " 00", ask(m_Com.getPumpLog("100001", m_Com.RawData.Skip(10).Take(4).ToArray())));
        }

        [Fact]
        public void SendsASchedule()
        {
            Assert.Equal("F2 00 06 " + S1, ask(m_Com.setSchedule("100001", StandIn.Schedule(DateTime.Now))));
        }

        [Fact]
        public void WritesAndReadsBackBaseParameters()
        {
            Assert.Equal("F4 00 06 " + S1, ask(m_Com.setBasParams("100001", "100009", 3000)));
            // The serial now reads back as 100009 in both fields, and 3000 reads back as 0B B8
            // (payload 6+6+2 = 14 = 0x0E).
            Assert.Equal("F3 00 0E " + S9 + " " + S9 + " 0B B8", ask(m_Com.getBasParams("100009")));
        }

        [Fact]
        public void WritesAndReadsBackExtendedParametersAsSent()
        {
            Assert.Equal("F6 00 06 " + S1, ask(m_Com.setExtParams("100001", 1000M, 2.5M, true, 5, 10)));
            // 1000 comes back as 0x64 (100) and 2.5 as 0xFA (250); the last two bytes come back as
            // 0A 05.
            Assert.Equal("F5 00 10 " + S1 + " 00 00 00 64 00 00 00 FA 0A 05", ask(m_Com.getExtParams("100001")));
        }

        [Fact]
        public void DeletesAPumpsInfo()
        {
            Assert.Equal("F7 00 06 " + S2, ask(m_Com.deletePumpInfo("100002")));
            Assert.Equal("F0 00 08 " + S1 + " 03 E8", ask(m_Com.getPumpList()));
        }

        [Fact]
        public async Task BothCommunicationsReadAReplyThatComesInTwoPartsWhole()
        {
            byte[] reply = { 0xF0, 0x00, 0x08, 0x31, 0x30, 0x30, 0x30, 0x30, 0x31, 0x03, 0xE8 };
            TcpListener device = new TcpListener(IPAddress.Loopback, 0);
            device.Start();
            int port = ((IPEndPoint)device.LocalEndpoint).Port;
            // Reads the request first, then sends 5 bytes, waits 300 ms and sends the remaining 6,
            // so the reader sees the reply split.
            Func<Socket> answerInTwoParts = () =>
            {
                Socket s = device.AcceptSocket();
                s.Receive(new byte[64]);
                s.Send(reply, 5, SocketFlags.None);
                Thread.Sleep(300);
                s.Send(reply, 5, reply.Length - 5, SocketFlags.None);
                return s;
            };
            prineRix.Communication program = new prineRix.Communication();
            BlockingCollection<byte[]> replies = new BlockingCollection<byte[]>();
            // The program's Communication delivers replies through this callback, so the test
            // waits on the collection, for up to 5000 ms.
            program.setRecvProcess((data, code) => replies.Add(data), StudyStatus.AnimalRegistration);
            try
            {
                Assert.True(m_Com.connectHost("127.0.0.1", port));
                Task<Socket> tool = Task.Run(answerInTwoParts);
                Assert.Equal(StandIn.Hex(reply), ask(m_Com.getPumpList()));
                Assert.True(program.connectHost("127.0.0.1", port));
                Task<Socket> prog = Task.Run(answerInTwoParts);
                byte[] received = null;
                Assert.True(program.getPumpList(StudyStatus.AnimalRegistration) && replies.TryTake(out received, 5000));
                Assert.Equal(reply, received);
                (await tool).Close();
                (await prog).Close();
            }
            finally { program.Dispose(); device.Stop(); }
        }

        [Fact]
        public void AnswersAnUnknownSerialWithTheErrorCommand()
        {
            // An unknown serial is answered with command FF, whose one payload byte is the command
            // that failed (F3).
            Assert.Equal("FF 00 01 F3", ask(m_Com.getBasParams("999999")));
            Assert.Equal(m_Com.CommandRecvError, m_Com.RawData[0]);
        }
    }
}
