using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Action;
using BaseStation;
using PumpDBManager;
using Xunit;

namespace prineRix.Tests
{
    /// <summary>
    /// The profile list, the dead-volume form, the monitor, past studies and the CSV report,
    /// on a study whose pump log comes from the base-station stand-in.
    /// </summary>
    public class ProfileMonitorExportTests
    {
        private static readonly decimal[] Flows = { 5, 10, 2 };
        private static readonly Lazy<List<byte[]>> Log = new Lazy<List<byte[]>>(runPump);

        /// <summary>Runs a Calc schedule of Flows (one hour a step, 3600 times faster) on the stand-in and returns the pump's log records.</summary>
        private static List<byte[]> runPump()
        {
            // One pump run 3600 times faster, so each hour-long step takes about a second.
            Station station = new Station(new[] { new Pump { Serial = "100001", Calibration = 1000 } }, 3600);
            station.Start(0);
            Communication com = new Communication();
            BlockingCollection<byte[]> replies = new BlockingCollection<byte[]>();
            // Every reply is queued. ask asserts that the send succeeded and that a reply came
            // within 5 s, and returns that reply.
            com.setRecvProcess((data, code) => replies.Add(data), StudyStatus.StudyStart);
            Func<bool, byte[]> ask = sent => { byte[] r = null; Assert.True(sent && replies.TryTake(out r, 5000)); return r; };
            try
            {
                Assert.True(com.connectHost("127.0.0.1", station.Port));
                // The pump time is set before the schedule is sent.
                ask(com.setTime(UnixEpochTime.covertDateTimeToUxitEpoch(DateTime.Now), StudyStatus.StudyStart));
                // Steps 2 to 4 at the pulses of 5, 10 and 2 ul/hr, each 3600 s long.
                byte[][] steps = Flows.Select((f, j) => Calc.calcSendBytesFromPulseDurationRepeatByte((byte)(j + 2), Calc.calcPulseFromFlowrate(f), 3600, 0, 0)).ToArray();
                ask(com.setSchedule("100001", StandIn.Schedule(DateTime.Now, steps), StudyStatus.StudyStart));
                List<byte[]> log = new List<byte[]>();
                // The time of the last record read, sent so that the station returns the record
                // after it; zero at first.
                byte[] thresh = new byte[4];
                // Reads until the last record's start-time bytes are all 0xFF (the end code) or 20
                // s have gone.
                for (DateTime end = DateTime.Now.AddSeconds(20); (log.Count == 0 || StandIn.Time(log.Last(), 5) != 0xFFFFFFFF) && DateTime.Now < end; )
                {
                    byte[] reply = ask(com.getPumpLog("100001", thresh, StudyStatus.StudyStart));
                    // A 22-byte reply carries one 12-byte record after a 10-byte lead. Any other
                    // length means no new record yet, so the loop waits 200 ms.
                    if (reply.Length == 22) { log.Add(reply.Skip(10).ToArray()); thresh = log.Last().Take(4).ToArray(); }
                    else System.Threading.Thread.Sleep(200);
                }
                return log;
            }
            finally { com.Dispose(); station.Stop(); }
        }

        private static GroupInformation profile(string id, params byte[] repeat)
        {
            GroupInformation g = new GroupInformation { GroupID = id, Concentration = 1, CUnit = ConcentrationUnitType.mg_ml, WeightRangeLower = 10, WeightRangeUpper = 50 };
            g.IProtocol.TUnit = TimeUnitType.hr;
            g.IProtocol.UseSteps = Flows.Length;
            for (int i = 0; i < Flows.Length; i++)
            {
                g.IProtocol.InfusionAmount[i] = Flows[i];
                g.IProtocol.Duration[i] = 1;
                g.IProtocol.RepeatTimes[i] = i < repeat.Length ? repeat[i] : (byte)0;
                // Start and end times are set here in minutes, 60 per hour-long step, and not
                // worked out by the program.
                g.IProtocol.StartTime[i] = 60 * i;
                g.IProtocol.EndTime[i] = 60 * (i + 1);
            }
            return g;
        }

        /// <summary>A study of one group and two animals (25 g, 30 g) started minutesAgo, the first with the stand-in's log.</summary>
        private static StudyHistory study(string id, string user, int minutesAgo)
        {
            StudyHistory h = new StudyHistory();
            h.StudyInfo = new StudyInformation { StudyID = id, StudyName = "Name " + id, StudyDate = "2030/01/02 03:04", UserName = user };
            h.GroupInfos.Add(profile("G"));
            foreach (decimal weight in new decimal[] { 25, 30 })
            {
                AnimalInformation a = new AnimalInformation { AnimalID = "A" + weight, GroupID = "G", AnimalWeight = weight, PumpID = "100001", PumpCalibrationFactor = 1000, IsStudy = true,
                    AnimalSpecies = "", AnimalStrain = "", AdministrationRoute = "" };
                // The epoch is parsed back from the formatted start time, so both agree to the
                // format's precision.
                a.PumpStartTime = DateTime.Now.AddMinutes(-minutesAgo).ToString(UserDef.DateTimeFormat);
                a.RealAdministrationStartEpochTime = UnixEpochTime.covertDateTimeToUxitEpoch(DateTime.Parse(a.PumpStartTime));
                a.m_InfusionProtocol = new InfusionProtocol(h.GroupInfos[0].IProtocol);
                h.AnimalInfos.Add(a);
            }
            foreach (byte[] record in Log.Value) h.AnimalInfos[0].InfusionHistory.Add(record);
            return h;
        }

        private static DataManagement dataManagement()
        {
            return new DataManagement(ref Harness.Lock) { BaseDirectory = Harness.NewDataHome() };
        }

        [Fact]
        public void ProfileListShowsTheScheduleAndDeletesFilesOfProfilesTheStudyDoesNotUse()
        {
            DataManagement dm = dataManagement();
            // REP repeats steps 1 and 2 as a block twice; USED is also in the open study.
            dm.saveGroupInfoData(profile("REP", 2, 255), "REP");
            dm.saveGroupInfoData(profile("USED"), "USED");
            List<GroupInformation> list = new List<GroupInformation>();
            dm.getGroupInfoList(ref list);
            StudyHistory open = new StudyHistory();
            open.GroupInfos.Add(profile("USED"));
            GroupProfileListForm form = new GroupProfileListForm(ref list, false, new MessageList(), dm, open);
            form.Show();
            try
            {
                DataGridView profiles = Harness.Get<DataGridView>(form, "dataGridViewGroupProfile");
                DataGridView schedule = Harness.Get<DataGridView>(form, "dataGridViewSchedule");
                profiles.CurrentCell = profiles[1, list.FindIndex(g => g.GroupID == "REP")];
                // With the block run twice, REP's schedule ends at 02:00:00, shown on its second
                // row.
                Assert.Equal(new object[] { "1", "5", "Start : 2", "00:00:00", "---" }, new[] { 0, 1, 5, 6, 7 }.Select(c => schedule[c, 0].Value));
                Assert.Equal(new object[] { "End", "---", "02:00:00" }, new[] { 5, 6, 7 }.Select(c => schedule[c, 1].Value));
                Harness.Answer(() => Harness.Click(form, "buttonDelete"));
                // Delete removed REP's file from the group folder as well as the list.
                Assert.False(File.Exists(Path.Combine(dm.BaseDirectory, "group310", "REP.gpf")));
                Assert.Equal("USED", list.Single().GroupID);

                profiles.CurrentCell = profiles[1, 0];
                // USED is in the open study, so it cannot be deleted.
                Assert.False(Harness.Get<Button>(form, "buttonDelete").Enabled);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void ProfileListDeletesTheLastOfMoreProfilesThanItsBlankRows()
        {
            DataManagement dm = dataManagement();
            // 21 profiles, so the list holds more profiles than its blank rows.
            for (int i = 0; i < 21; i++)
            {
                dm.saveGroupInfoData(profile("P" + i.ToString("D2")), "P" + i.ToString("D2"));
            }
            List<GroupInformation> list = new List<GroupInformation>();
            dm.getGroupInfoList(ref list);
            GroupProfileListForm form = new GroupProfileListForm(ref list, false, new MessageList(), dm, new StudyHistory());
            form.Show();
            try
            {
                DataGridView profiles = Harness.Get<DataGridView>(form, "dataGridViewGroupProfile");
                profiles.CurrentCell = profiles[1, 20];
                Harness.Answer(() => Harness.Click(form, "buttonDelete"));
                Assert.Equal(20, list.Count);
                // Deleting the last row moves the selection up to the new last row.
                Assert.Equal(19, profiles.CurrentCell.RowIndex);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void DeadVolumeFormWritesTotalVolumeAndFlushingMinutesFromItsInputs()
        {
            GroupInformation group = new GroupInformation();
            // The form writes its result into group, which is passed by ref.
            DeadVolumeSettingForm form = new DeadVolumeSettingForm(ref group, new MessageList());
            form.Show();
            Harness.Get<RadioButton>(form, "radioButtonCalculatedVolume").Checked = true;
            Harness.Get<NumericUpDown>(form, "numericUpDownFlushingFlowRate").Value = 5;
            // outlet 0.275² π 140 = 33.26, connected 0.275² π 100 = 23.76, plus 6 inner; 63.02 / 5 ul/hr = 756.24 min
            Assert.Equal("63.02", Harness.Get<TextBox>(form, "textBoxTotalDeadVolume").Text);
            Assert.Equal("756", Harness.Get<TextBox>(form, "textBoxFlushingDurationMins").Text);

            Harness.Get<RadioButton>(form, "radioButtonActualVolume").Checked = true;
            Harness.Get<NumericUpDown>(form, "numericUpDownActualVolume").Value = 5;
            Harness.Click(form, "buttonOK");
            // the actual volume replaces the connected tube: 39.26 + 5 = 44.26, 531.12 min floored
            Assert.True(group.DVSetting.EnableDVSetting);
            Assert.Equal(new[] { 44.26M, 531M, 5M }, new[] { group.DVSetting.TotalDeadVolume, group.DVSetting.FlushingDuration, group.DVSetting.FlushingFlowRate });
            // The actual-volume choice is kept as the connected tube style.
            Assert.Equal(ConnectedTubeType.Volume, group.DVSetting.CTubeStyle);
        }

        [Fact]
        public void MonitorOfARunningStudyShowsPlanLatestLogVolumesAndRefills()
        {
            // Started 90 minutes ago, so the plan puts it halfway through the 10 ul/hr second
            // step.
            StudyHistory h = study("RUN", "Oper", 90);
            RefillAlertVol alert = new RefillAlertVol();
            // The alert is passed by ref, so the alarm value set on the form shows up in
            // alert.Volume.
            MonitorForm form = new MonitorForm(ref h, ref alert, new MessageList(), StudyStatus.StudyStart);
            form.Show();
            try
            {
                Func<string, string> text = name => Harness.Get<TextBox>(form, name).Text;
                DataGridView grid = Harness.Get<DataGridView>(form, "dataGridViewSchedule");
                Assert.Equal(new object[] { "10", "400" }, new[] { 2, 3 }.Select(c => grid[c, 1].Value));   // 10 ul/hr × 1000 ug/ml / 25 g
                // Four points on the plan series for three steps.
                Assert.Equal(4, Harness.Get<System.Collections.ICollection>(Harness.Get<object>(form, "m_SeriesScledule"), "Points").Count);
                Assert.Equal("Step2 (1 / 1)", text("textBoxCurrentStep"));
                Assert.EndsWith(" : Step 3 2.00ul/hr", text("textBoxLatestLog"));   // the end code is passed over
                decimal infused = decimal.Parse(text("textBoxTotalInfusedVol"));
                Assert.InRange(infused, 10M, 10.2M);                                  // 5 ul in step 1, then 10 ul/hr for 30-31 min

                // Enter stores a refill of 130 ul as a remark on the first animal.
                Harness.Click(form, "buttonEnter");
                Assert.Equal(130M, h.AnimalInfos[0].InfusionRemarks.Single().RefillVolume);
                // Runs the status tick at once; remaining and infused volume must add up to the
                // 130 ul filled.
                Harness.Call(form, "timerUpdateStatus_Tick", null, EventArgs.Empty);
                Assert.Equal(130M, decimal.Parse(text("textBoxRemainingVol")) + decimal.Parse(text("textBoxTotalInfusedVol")));
                DateTime start = DateTime.Parse(h.AnimalInfos[0].PumpStartTime);
                Assert.Equal(start.AddHours(26).ToString(UserDef.DateTimeFormat), text("textBoxExchangeTime"));     // 130 ul at 5 ul/hr
                Harness.Get<NumericUpDown>(form, "numericUpDownAlarmSetting").Value = 120;
                Assert.Equal(120M, alert.Volume);
                Assert.Equal(start.AddHours(13.5).ToString(UserDef.DateTimeFormat), text("textBoxExchangeTime"));   // 10 ul reached in step 2

                Harness.Click(form, "buttonDelete");
                // Delete removes the refill remark, and the filled volume drops back to zero.
                Assert.Empty(h.AnimalInfos[0].InfusionRemarks);
                Assert.Equal(0M, decimal.Parse(text("textBoxTotalFilledVol")));
            }
            finally { form.Close(); form.Dispose(); }
        }

        [Fact]
        public void MonitorInKvoSpansTheKvoDaysAndPredictsTheRefillAtTheKvoRate()
        {
            StudyHistory h = study("KVO", "Oper", 60);
            // Three days of KVO at 2 ul/hr, started with the pump.
            h.KVOInfo.Duration = 3;
            h.KVOInfo.FlowRate = 2;
            h.AnimalInfos[0].KVOStartTime = h.AnimalInfos[0].PumpStartTime;
            RefillAlertVol alert = new RefillAlertVol();
            // Opened in KVO status, unlike the running-study monitor.
            MonitorForm form = new MonitorForm(ref h, ref alert, new MessageList(), StudyStatus.KVO);
            form.Show();
            try
            {
                Assert.Equal(72.0, Harness.Get<double>(form, "m_AxisXMax"));          // 3 days in hours
                Harness.Click(form, "buttonEnter");
                Harness.Get<NumericUpDown>(form, "numericUpDownAlarmSetting").Value = 120;
                DateTime start = DateTime.Parse(h.AnimalInfos[0].PumpStartTime);
                Assert.Equal(start.AddHours(65).ToString(UserDef.DateTimeFormat), Harness.Get<TextBox>(form, "textBoxExchangeTime").Text);   // 130 ul at 2 ul/hr
            }
            finally { form.Close(); form.Dispose(); }
        }

        [Fact]
        public void PastStudiesListCompletedOnesWithoutTheAdministratorsAndLoadAndDeleteThem()
        {
            DataManagement dm = dataManagement();
            // A completed study of Oper, a completed study of Admin and a running study of Oper.
            foreach (string[] s in new[] { new[] { "OP1", "Oper" }, new[] { "ADM1", "Admin" }, new[] { "RUN1", "Oper" } })
            {
                StudyHistory h = study(s[0], s[1], 300);
                h.IsStudyComplete = s[0] != "RUN1";
                dm.saveStudyToXML(h, s[0]);
            }
            List<string> ids = new List<string>();
            // The data folder holds all three studies; the form, opened as Admin, lists only OP1.
            Assert.True(dm.getStudyList(ref ids));
            Assert.Equal(new[] { "ADM1", "OP1", "RUN1" }, ids.OrderBy(x => x));

            StudySelectionForm form = new StudySelectionForm(ref dm, "Inst", "Dept", "Admin", new MessageList());
            form.Show();
            try
            {
                Assert.Equal("OP1", Harness.Get<List<StudyInformation>>(form, "m_StudyInfos").Single().StudyID);
                DataGridView grid = Harness.Get<DataGridView>(form, "dataGridViewStudyList");
                grid.CurrentCell = grid[0, 0];
                object[] shown = null;
                // Load opens a monitor dialog; the step reads its study ID, alarm input state and
                // measured-rate point count, then closes it.
                Harness.Answer(() => Harness.Click(form, "buttonLoad"), f =>
                {
                    shown = new object[] { Harness.Get<TextBox>(f, "textBoxStudyID").Text, Harness.Get<NumericUpDown>(f, "numericUpDownAlarmSetting").Enabled,
                        Harness.Get<System.Collections.ICollection>(Harness.Get<object>(f, "m_SeriesResult"), "Points").Count };
                    Harness.Click(f, "buttonClose");
                });
                // read-only, with the measured rate drawn from the log: two points a record from the first step on
                Assert.Equal(new object[] { "OP1", false, 2 * (Log.Value.Count - 1) }, shown);
                // The list form must be usable again after the dialog closes.
                Assert.True(form.Enabled);

                Harness.Answer(() => Harness.Click(form, "buttonDelete"));
                // Delete removed OP1's file from the study folder and from the form's list.
                Assert.False(File.Exists(Path.Combine(dm.BaseDirectory, "study310", "OP1.std")));
                Assert.Empty(Harness.Get<List<StudyInformation>>(form, "m_StudyInfos"));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void PastStudiesSortedAgainKeepEachRowOnItsStudyAndPassOverAFileGoneSinceTheListing()
        {
            DataManagement dm = dataManagement();
            foreach (string id in new[] { "S1", "S2", "S3" })
            {
                StudyHistory h = study(id, "Oper", 300);
                h.IsStudyComplete = true;
                // Equal names leave the sort on names to fall back on the IDs.
                h.StudyInfo.StudyName = "Same";
                dm.saveStudyToXML(h, id);
            }
            StudySelectionForm form = new StudySelectionForm(ref dm, "Inst", "Dept", "Admin", new MessageList());
            form.Show();
            try
            {
                DataGridView grid = Harness.Get<DataGridView>(form, "dataGridViewStudyList");
                // by ID, by name descending, then by name ascending, where the grid breaks the ties by ID
                foreach (int column in new[] { 1, 0, 0 })
                {
                    // Column header clicks are sent straight to the form's handler, with -1 as the
                    // header row.
                    Harness.Call(form, "dataGridViewStudyList_ColumnHeaderMouseClick", grid, new DataGridViewCellMouseEventArgs(column, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                }
                Assert.Equal(new object[] { "S1", "S2", "S3" }, grid.Rows.Cast<DataGridViewRow>().Take(3).Select(r => r.Cells[1].Value));
                // The form's own study list must follow the grid's order, or a row would load
                // another study.
                Assert.Equal(new[] { "S1", "S2", "S3" }, Harness.Get<List<StudyInformation>>(form, "m_StudyInfos").Select(s => s.StudyID));

                File.Delete(Path.Combine(dm.BaseDirectory, "study310", "S1.std"));
                grid.CurrentCell = grid[0, 0];
                // Loading a study whose file is gone shows no message box.
                Assert.Empty(Harness.Answer(() => Harness.Click(form, "buttonLoad")));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void ReportHasScheduleWithDosesDecodedLogWithGapMarksRefillsAndStamps()
        {
            // Started now, so only the log records decide what the report shows.
            StudyHistory h = study("REP", "Oper", 0);
            h.AnimalInfos[1].InfusionHistory.Add(Log.Value[0]);
            // The second animal gets records 0 and 3 only, so its decoded log notes the two
            // missing between them.
            h.AnimalInfos[1].InfusionHistory.Add(Log.Value[3]);              // indexes 0 then 3: two records lost
            // One refill remark on the first animal, written to its own report row.
            h.AnimalInfos[0].InfusionRemarks.Add(new RefillLogs { DateTime = "2030/01/02 05:00", RefillVolume = 100, NewWeight = 26, NewConcentration = 1040, Remark = "r" });
            h.AnimalInfos[0].StartAllTime = "2030/01/02 04:00";
            MemoryStream stream = new MemoryStream();
            Assert.True(dataManagement().createCSVData(stream, h, "Inst", "Dept"));
            string[] lines = Encoding.UTF8.GetString(stream.ToArray()).Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            // Each row lookup returns the first line starting with the label; the Doses line found
            // is step 1's.
            Func<string, string> row = label => lines.First(l => l.StartsWith(label));

            Assert.Equal("Institution Name, Inst", row("Institution Name"));
            Assert.Equal("Animal ID, A25, A30", row("Animal ID"));
            Assert.Equal("Step2 : Flow Rate[ul/hr], 10, 10", row("Step2 : Flow Rate"));
            Assert.Equal("      : Doses[ug/kg/hr], 200.00, 166.67", row("      : Doses"));   // 5 ul/hr × 1000 ug/ml / 25 g and / 30 g
            string[] log = lines.SkipWhile(l => l != "<Infusion Log>").Skip(1).TakeWhile(l => l != "").ToArray();
            // One log line per record of the longer of the two logs.
            Assert.Equal(Log.Value.Count, log.Length);
            // The first record is the lead-in step, decoded as Start.
            Assert.EndsWith(" : Start", log[0].Split(',')[1]);
            Assert.EndsWith(" : Step 3 2.00ul/hr *2 log(s) skipped", log[1].Split(',')[2]);
            Assert.Equal(", , ", log.Last());                               // the end code decodes as a stop: an empty cell
            Assert.Equal("TimeStamp : RefillVol[ul] : NewWeight[g] : NewConcentration : Remark, 2030/01/02 05:00 : 100 : 26 : 1040 : r, ", row("TimeStamp : RefillVol"));
            Assert.Equal("Administration StartAll, 2030/01/02 04:00, ", row("Administration StartAll"));
        }
    }
}
