/*
 * Drives the study workflow end to end through the form's own screens and menus, with its
 * Communication connected over TCP to a local Station that holds four pumps. Each test gets a
 * fresh Station, form and base folder from the constructor, and Dispose tears them down. The tests
 * move a study from header to animals, groups, the start screen and Complete or Exit. They check
 * the study history kept on the form, the files written under the study310 folder, the pump
 * records listed by Harness.Pumps and the frames the Station traced. Harness.Answer, Header, Group
 * and the other helpers return lists of messages, which the tests treat as empty on success.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BaseStation;
using PumpDBManager;
using Xunit;

namespace prineRix.Tests
{
    /// <summary>
    /// The study workflow from File > New to Complete, through MainForm and its screens,
    /// with the program's own Communication connected to the base-station stand-in.
    /// </summary>
    public class StudyWorkflowTests : IDisposable
    {
        /// <summary>
        /// Four pumps with serials 100001 to 100004, each with calibration 1000. Animals take them
        /// in serial order, which is why A2 is expected on 100002 with factor 1000.
        /// </summary>
        private readonly Station m_Station = new Station(new[] { "100001", "100002", "100003", "100004" }.Select(s => new Pump { Serial = s, Calibration = 1000 }), 36000);
        private readonly List<string> m_Frames = new List<string>();
        private readonly MainForm m_Form;
        private readonly string m_Base;

        public StudyWorkflowTests()
        {
            // Every trace line is kept so a test can look for a sent frame afterwards; each read
            // of m_Frames takes the same lock.
            m_Station.Trace = s => { lock (m_Frames) m_Frames.Add(s); };
            // Start(0) is given no fixed port; the port used for the connection is read back from
            // Station.Port.
            m_Station.Start(0);
            // The base folder returned here is where study files and the pump records checked by
            // Harness.Pumps are found.
            m_Form = Harness.StartForStudy(out m_Base);
            Assert.True(m_Form.m_Communication.connectHost("127.0.0.1", m_Station.Port));
        }

        public void Dispose()
        {
            // The Exit test closes the form itself, so closing it again is skipped once it is
            // disposed.
            if (!m_Form.IsDisposed) Harness.Close(m_Form);
            m_Station.Stop();
        }

        /// <summary>
        /// All study files, including .std, .csv and _AutoSaved copies, are looked up in the
        /// study310 folder under the test's base folder.
        /// </summary>
        private string Study(string file) { return Path.Combine(m_Base, "study310", file); }

        private StudyHistory Load(string file)
        {
            StudyHistory sh = null;
            // A failed load fails the test here, so callers always get a loaded history.
            Assert.True(m_Form.m_DM.loadStudyFromXML(ref sh, Study(file)));
            return sh;
        }

        /// <summary>
        /// Looked up on each use, so it always reflects the form's current animal registration
        /// control.
        /// </summary>
        private AnimalRegistrationControl AR { get { return Harness.Get<AnimalRegistrationControl>(m_Form, "ARControl"); } }

        private AnimalGroupControl AG { get { return Harness.Get<AnimalGroupControl>(m_Form, "AGControl"); } }

        /// <summary>
        /// Writes a study with user Admin, one animal "old" and group G1, marked complete or not.
        /// It is used to test reuse of an ID and opening a completed study, which the open test
        /// expects to find as study310/&lt;id&gt;.std.
        /// </summary>
        private void SaveStudy(string id, bool complete)
        {
            StudyHistory sh = new StudyHistory { IsStudyComplete = complete };
            sh.StudyInfo.StudyID = id;
            sh.StudyInfo.UserName = "Admin";
            sh.AnimalInfos.Add(new AnimalInformation { AnimalID = "old" });
            sh.GroupInfos.Add(new GroupInformation { GroupID = "G1" });
            m_Form.m_DM.saveStudyToXML(sh, id);
        }

        [Fact]
        public void NewStudyHeaderGoesOnToTheAnimals()
        {
            // An empty list means the header was accepted; the name, user and remark checked below
            // are the values Harness.Header enters for ID S1.
            Assert.Empty(Harness.Header(m_Form, "S1"));
            Assert.Equal(StudyStatus.AnimalRegistration, m_Form.m_StudyStatus);
            Assert.True(AR.Visible);
            StudyInformation info = m_Form.m_StudyHistory.StudyInfo;
            Assert.Equal(new[] { "S1", "Study S1", "Admin", "remark" }, new[] { info.StudyID, info.StudyName, info.UserName, info.Remark });
        }

        [Fact]
        public void StudyIdWithABadCharacterOrOfACompletedStudyIsRefused()
        {
            SaveStudy("DONE", true);
            SaveStudy("OPEN", false);
            // A slash in the ID is refused outright, while a completed study's ID is refused as
            // already used.
            Assert.Contains("Unable to use", Harness.Header(m_Form, "a/b").Single());
            Assert.Contains("already used", Harness.Header(m_Form, "DONE").Single());
            // After the refusal the header screen is still open, and Save repeats the already-used
            // message instead of saving.
            Assert.Contains("already used", Harness.Answer(() => Harness.Menu(m_Form, "toolStripMenuItemSave")).Single());
            Assert.Equal(StudyStatus.StudyHeader, m_Form.m_StudyStatus);
            // An ID whose saved study is not complete can be used again, and the form moves on to
            // the animals.
            Assert.Empty(Harness.Header(m_Form, "OPEN"));
            Assert.Equal(StudyStatus.AnimalRegistration, m_Form.m_StudyStatus);
        }

        [Fact]
        public void OpeningACompletedStudyGivesATemplateWithoutAnimals()
        {
            SaveStudy("DONE", true);
            Harness.Get<OpenFileDialog>(m_Form, "openFileDialogMain").FileName = Study("DONE.std");
            // The second callback acts on the window that Open brings up and presses its Open
            // button.
            Harness.Answer(() => Harness.Menu(m_Form, "toolStripMenuItemOpen"), f => Find(f, "Open").PerformClick());
            Assert.Equal(StudyStatus.StudyHeader, m_Form.m_StudyStatus);
            // Opening a completed study keeps its groups as a template but drops the animals,
            // clears the user name and returns to the header screen.
            Assert.Empty(m_Form.m_StudyHistory.AnimalInfos);
            Assert.Equal("G1", m_Form.m_StudyHistory.GroupInfos.Single().GroupID);
            Assert.Equal("", m_Form.m_StudyHistory.StudyInfo.UserName);
        }

        private static Button Find(Control c, string text)
        {
            // Depth-first search. Each child is either a Button whose text, with '&' mnemonic
            // markers removed, matches, or the result of searching inside it. FirstOrDefault stops
            // at the first match and yields null when nothing matches.
            return c.Controls.Cast<Control>().Select(k => k is Button && k.Text.Replace("&", "") == text ? (Button)k : Find(k, text)).FirstOrDefault(b => b != null);
        }

        [Fact]
        public void AnimalsGetTheDetectedPumpsAndNextNeedsThem()
        {
            Harness.Header(m_Form, "S1");
            DataGridView grid = Harness.Get<DataGridView>(AR, "dataGridViewAnimals");
            grid.RowCount = 1;
            grid[0, 0].Value = "A1";
            grid[1, 0].Value = "250";
            // A row holding only an ID and a weight is not enough: Next refuses it with a "not
            // entered" message.
            Assert.Contains("not entered", Harness.Answer(() => Harness.Click(AR, "buttonNext")).Single());
            Harness.Animals(AR, "A1", "250", "A2", "300");
            // All four pumps of the Station have been recorded, in serial order.
            Assert.Equal(new[] { "100001", "100002", "100003", "100004" }, Harness.Pumps(m_Base).Select(p => p.PumpSerialNumber));
            Assert.Empty(Harness.Answer(() => Harness.Click(AR, "buttonNext")));
            Assert.Equal(StudyStatus.AnimalGroupCoupling, m_Form.m_StudyStatus);
            AnimalInformation a2 = m_Form.m_StudyHistory.AnimalInfos[1];
            // The second animal gets the second pump and its calibration, plus Rat, Wistar and IV.
            Assert.Equal(new object[] { "A2", 300M, "100002", 1000, "Rat", "Wistar", "IV" }, new object[] { a2.AnimalID, a2.AnimalWeight, a2.PumpID, a2.PumpCalibrationFactor, a2.AnimalSpecies, a2.AnimalStrain, a2.AdministrationRoute });
        }

        [Fact]
        public void GroupsTakeTheStartTimeAndStaggerAndNextConvertsToFlowRates()
        {
            Harness.Header(m_Form, "S1");
            Harness.Animals(AR, "A1", "250", "A2", "400");
            Harness.Click(AR, "buttonNext");
            // Read before grouping, so the expected pump start times can be worked from it.
            DateTime start = Harness.Get<DateTimePicker>(AG, "dateTimePickerAdministrationStartTime").Value;
            Assert.Empty(Harness.Group(AG, 0, "G1"));
            Harness.Get<NumericUpDown>(AG, "numericUpDownStagger").Value = 15;
            // With a stagger of 15, the second animal grouped afterwards is expected to start 15
            // minutes after the first.
            Harness.Click(AG, "buttonStagger");
            Assert.Empty(Harness.Group(AG, 1, "G1"));
            Assert.Empty(Harness.Answer(() => Harness.Click(AG, "buttonNext")));

            Assert.Equal(StudyStatus.StudyStart, m_Form.m_StudyStatus);
            List<AnimalInformation> animals = m_Form.m_StudyHistory.AnimalInfos;
            Assert.Equal(new[] { start, start.AddMinutes(15) }.Select(t => t.ToString(UserDef.DateTimeFormat)), animals.Select(a => a.PumpStartTime));
            // The first two protocol amounts scale with weight: 250 gives 2.5 and 5.0, and 400
            // gives 4.0 and 8.0, all in ul/hr.
            Assert.Equal(new[] { 2.5M, 5.0M, 4.0M, 8.0M }, animals.SelectMany(a => a.m_InfusionProtocol.InfusionAmount.Take(2)));
            Assert.All(animals, a => Assert.Equal(InfusionUnitType.ul_hr, a.m_InfusionProtocol.InfUnit));
            Assert.Equal("G1", m_Form.m_StudyHistory.GroupInfos.Single().GroupID);
        }

        [Fact]
        public void SetRefusesAWeightOutsideTheGroupAndWorksKvoTimesBackFromTheStart()
        {
            Harness.Header(m_Form, "S1");
            Harness.Animals(AR, "A1", "401", "A2", "400");
            Harness.Click(AR, "buttonNext");
            // For G2 a weight of 401 is out of range while 400 is accepted, so only the second row
            // is set.
            Assert.Contains("Out of range", Harness.Group(AG, 0, "G2").Single());
            Assert.Empty(Harness.Group(AG, 1, "G2"));

            DataGridView grid = Harness.Get<DataGridView>(AG, "dataGridViewAnimalGroup");
            // The refused row has nothing written in column 3.
            Assert.Equal("", grid[3, 0].Value);
            DateTime admin = DateTime.ParseExact((string)grid[9, 1].Value, UserDef.DateTimeFormat, null);
            // Columns 6, 7 and 8 of the accepted row hold times 100, 40 and 10 minutes before its
            // administration time in column 9.
            Assert.Equal(new[] { -100, -40, -10 }.Select(m => admin.AddMinutes(m).ToString(UserDef.DateTimeFormat)), new[] { 6, 7, 8 }.Select(c => grid[c, 1].Value));
        }

        /// <summary>
        /// A1 in the KVO group (its start is past, so its own Start button) runs to Finished; A2 in
        /// G1 an hour ahead (Start All) is Programmed, then aborted. Returns the statuses A1 showed.
        /// </summary>
        private List<string> RunStudy(StudyStartControl ss)
        {
            List<string> seen = new List<string>();
            // Column 4 of A1's row is its own start button.
            Harness.RowButton(ss, "A1", 4);
            Harness.Click(ss, "buttonStartAll");
            // Polls for up to 60, recording each change of A1's status, until A1 is Finished and
            // A2 shows Programmed.
            Harness.Until(() =>
            {
                string s = Harness.Status(ss, "A1");
                if (seen.LastOrDefault() != s) seen.Add(s);
                Harness.AgeLogReads(ss);
                return s == "Finished" && Harness.Status(ss, "A2").StartsWith("Programmed");
            }, 60);
            // Column 5 of A2's row asks for confirmation to abort before the abort is sent.
            Assert.Contains("abort", Harness.RowButton(ss, "A2", 5).Single());
            // Complete is only expected to be enabled once A2 is Aborted.
            Harness.Until(() => Harness.Status(ss, "A2") == "Aborted" && Harness.Get<Button>(ss, "buttonComplete").Enabled);
            return seen;
        }

        [Fact]
        public void StartRunsARowToFinishedAndAbortSendsTheStopSchedule()
        {
            // Arguments after the study ID come in triples of animal, weight and group: A1 at 300
            // in G2 and A2 at 450 in G1.
            StudyStartControl ss = Harness.ToStartScreen(m_Form, "S1", "A1", "300", "G2", "A2", "450", "G1");
            List<string> seen = RunStudy(ss);

            // Only the first word of each status is compared, and repeats are dropped, giving the
            // order of the stages A1 passed through.
            Assert.Equal(new[] { "Stand-by", "Initializing", "Programming", "Programmed", "Finished" }, seen.Select(s => s.Split(' ')[0]).Distinct());
            // The abort must have produced a frame to the Station that starts with exactly these
            // bytes.
            lock (m_Frames) Assert.Contains(m_Frames, f => f.StartsWith("<- F2 00 96 31 30 30 30 30 32 00 00 00 00 00 00 00 00 01 00"));
            Assert.Equal(new[] { PumpStateType.STATE_FINISH, PumpStateType.STATE_ABORT }, Harness.Pumps(m_Base).Take(2).Select(p => p.PumpState).ToArray());
            AnimalInformation a1 = m_Form.m_StudyHistory.AnimalInfos[0];
            // The KVO start is 100 minutes before administration, matching the earliest KVO column
            // offset.
            Assert.Equal(TimeSpan.FromMinutes(100), DateTime.Parse(a1.AdministrationStartTime) - DateTime.Parse(a1.KVOStartTime));
        }

        [Fact]
        public void CompleteWritesTheStudyMarksThePumpsAndCloses()
        {
            StudyStartControl ss = Harness.ToStartScreen(m_Form, "S1", "A1", "300", "G2", "A2", "450", "G1");
            RunStudy(ss);
            Harness.Click(ss, "buttonComplete");

            StudyHistory saved = Load("S1.std");
            Assert.True(saved.IsStudyComplete);
            // The infusion history is read through Harness.Get by member name and must hold
            // entries after a run.
            Assert.NotEmpty(Harness.Get<System.Collections.IEnumerable>(saved.AnimalInfos[0], "InfusionHistory"));
            Assert.Contains("Study ID, S1", File.ReadAllText(Study("S1.csv")));
            // The finished pump is marked used, the aborted one error, and the third, never
            // assigned, stays new.
            Assert.Equal(new[] { PumpConditionType.STATE_USED, PumpConditionType.STATE_ERROR, PumpConditionType.STATE_NEW }, Harness.Pumps(m_Base).Take(3).Select(p => p.PumpCondition).ToArray());
            Assert.Equal(StudyStatus.Non, m_Form.m_StudyStatus);
            Assert.Null(m_Form.m_StudyHistory);
            Assert.False(ss.Visible);
        }

        [Fact]
        public void AddPumpAppendsRowsOnOkAndCancelTakesThemBack()
        {
            StudyStartControl ss = Harness.ToStartScreen(m_Form, "S1", "A1", "300", "G1");
            Harness.Click(ss, "buttonStartAll");
            // The second callback fills the Add Pump window through AddAnimal, which records its
            // messages in m_Shown.
            Harness.Answer(() => Harness.Click(ss, "buttonAddPump"), f => AddAnimal(f, "A2", true));
            Assert.Contains("add pump", m_Shown.Single());
            Assert.Equal("Stand-by", Harness.Status(ss, "A2"));
            Assert.Equal("100002", m_Form.m_StudyHistory.AnimalInfos[1].PumpID);

            Harness.Answer(() => Harness.Click(ss, "buttonAddPump"), f => AddAnimal(f, "A3", false));
            // Cancelling removes A3 from the study history and from the first start-screen grid,
            // leaving two rows.
            Assert.Contains("cancel adding", m_Shown.Single());
            Assert.Equal(new[] { "A1", "A2" }, m_Form.m_StudyHistory.AnimalInfos.Select(a => a.AnimalID));
            Assert.Equal(2, Harness.Get<List<DataGridView>>(ss, "m_DataGridView")[0].RowCount);
        }

        /// <summary>
        /// Messages from the last AddAnimal call, read by the test after Harness.Answer returns.
        /// </summary>
        private List<string> m_Shown;

        /// <summary>On the Add Pump window: the animal with a detected pump and group G1, then OK, or Back and Cancel.</summary>
        private void AddAnimal(Form f, string id, bool ok)
        {
            AnimalRegistrationControl ar = Harness.Get<AnimalRegistrationControl>(f, "ARControl");
            AnimalGroupControl ag = Harness.Get<AnimalGroupControl>(f, "AGControl");
            Harness.Animals(ar, id, "300");
            Harness.Click(ar, "buttonNext");
            Harness.Group(ag, 0, "G1");
            // On the cancel path, Back on the group screen comes first; the Back on the
            // registration screen then gives the cancel message.
            if (!ok) Harness.Click(ag, "buttonBack");
            m_Shown = Harness.Answer(() => Harness.Click(ok ? (Control)ag : ar, ok ? "buttonNext" : "buttonBack"));
        }

        [Fact]
        public void ExitOnTheStartScreenSavesTemporarily()
        {
            StudyStartControl ss = Harness.ToStartScreen(m_Form, "S1", "A1", "300", "G1");
            Harness.Click(ss, "buttonExit");
            // Exit from the start screen writes _AutoSaved .std and .csv copies but leaves the
            // study open on the start screen.
            Assert.Equal("A1", Load("S1_AutoSaved.std").AnimalInfos.Single().AnimalID);
            Assert.True(File.Exists(Study("S1_AutoSaved.csv")));
            Assert.Equal(StudyStatus.StudyStart, m_Form.m_StudyStatus);
        }

        [Fact]
        public void SaveWritesAGzipStudyFileThatOpenReadsBack()
        {
            Harness.Header(m_Form, "S1");
            Harness.Menu(m_Form, "toolStripMenuItemSave");
            // 0x1F 0x8B are the gzip header bytes, so the .std file is compressed.
            Assert.Equal(new byte[] { 0x1F, 0x8B }, File.ReadAllBytes(Study("S1.std")).Take(2));
            StudyHistory saved = Load("S1.std");
            Assert.Equal("Study S1", saved.StudyInfo.StudyName);
            Assert.False(saved.IsStudyComplete);
        }

        [Fact]
        public void CloseReturnsToTheEmptyState()
        {
            Harness.Header(m_Form, "S1");
            Harness.Menu(m_Form, "toolStripMenuItemClose");
            Assert.Equal(StudyStatus.Non, m_Form.m_StudyStatus);
            Assert.Null(m_Form.m_StudyHistory);
            Assert.False(AR.Visible);
            // After Close, New is enabled again and no study history or animal screen remains.
            Assert.True(Harness.Get<ToolStripMenuItem>(m_Form, "toolStripMenuItemNew").Enabled);
        }

        [Fact]
        public void ExitDuringAStudyAsksAutoSavesSetsPumpsIdleAndDisconnects()
        {
            StudyStartControl ss = Harness.ToStartScreen(m_Form, "S1", "A1", "300", "G1");
            Harness.Click(ss, "buttonStartAll");
            // Start All has put the first pump into the set-schedule state before Exit is chosen.
            Assert.Equal(PumpStateType.STATE_SETSCHEDULE, Harness.Pumps(m_Base)[0].PumpState);
            Assert.Contains("exit", Harness.Answer(() => Harness.Menu(m_Form, "toolStripMenuItemExit")).Single());
            Assert.True(File.Exists(Study("S1_AutoSaved.std")));
            // Exit confirms first, then autosaves, returns every recorded pump to idle and drops
            // the TCP connection.
            Assert.All(Harness.Pumps(m_Base), p => Assert.Equal(PumpStateType.STATE_IDLE, p.PumpState));
            Assert.False(m_Form.m_Communication.TcpClientIsConnect);
        }
    }
}
