using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace prineRix.Tests
{
    /// <summary>The steps of a study as a user takes them: header, animals and pumps, groups, start screen.</summary>
    static partial class Harness
    {
        /// <summary>
        /// A fresh data folder with a user file (no login), Customize lists and two profiles, then the
        /// program with its splash closed. G1: 10 mg/ml, 100-500 g, 100 then 200 ug/kg/hr for an hour
        /// each; G2 with KVO: 1 mg/ml, 200-400 g, KVO 1 h, exchange 0.5 h, flushing 10 min, then 50
        /// ug/kg/hr for an hour.
        /// </summary>
        public static MainForm StartForStudy(out string baseDir)
        {
            baseDir = NewDataHome();
            Directory.CreateDirectory(baseDir);
            DataManagement dm = new DataManagement(ref Lock) { BaseDirectory = baseDir };
            UserInformation users = new UserInformation();
            users.UserName[0] = "Admin";
            dm.saveUserInfo(users, baseDir);
            CustomizeData custom = new CustomizeData();
            custom.AnimalSpecies.Add("Rat");
            custom.AnimalStrain.Add("Wistar");
            custom.AdministrationRoute.Add("IV");
            dm.saveCostomizeData(custom, baseDir);
            dm.saveGroupInfoData(Profile("G1", null, 10, 100, 500, 100, 1, 200, 1), "G1");
            dm.saveGroupInfoData(Profile("G2", new[] { 0.5M, 1, 1, 0.5M, 6, 10 }, 1, 200, 400, 50, 1), "G2");
            return Start();
        }

        static GroupInformation Profile(string id, decimal[] kvo, decimal mgml, decimal low, decimal high, params decimal[] steps)
        {
            GroupInformation g = new GroupInformation { GroupID = id, Concentration = mgml, CUnit = PumpDBManager.ConcentrationUnitType.mg_ml, WeightRangeLower = low, WeightRangeUpper = high, UseActivation = false, UseKVO = kvo != null };
            g.IProtocol.InfUnit = PumpDBManager.InfusionUnitType.ug_kg_hr;
            if (kvo != null)
            {
                g.DVSetting = new DeadVolumeSetting { EnableDVSetting = true, TotalDeadVolume = 1, KVOFlowRate = kvo[0], KVODuration = kvo[1], ExchangeFlowRate = kvo[2], ExchangeDuration = kvo[3], FlushingFlowRate = kvo[4], FlushingDuration = kvo[5] };
                steps = kvo.Concat(steps).ToArray();
            }
            for (int i = 0; i < steps.Length / 2; i++)
            {
                g.IProtocol.InfusionAmount[i] = steps[2 * i];
                g.IProtocol.Duration[i] = steps[2 * i + 1];
                g.IProtocol.ProgramID[i] = 0;
            }
            g.IProtocol.UseSteps = steps.Length / 2;
            return g;
        }

        /// <summary>Pumps the UI (answering message boxes with OK) until done holds; returns the boxes' texts.</summary>
        public static List<string> Until(Func<bool> done, double seconds = 40)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            return Answer(() =>
            {
                while (!done())
                {
                    Assert.True(DateTime.Now < end, "timed out");
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
            });
        }

        public static void Menu(MainForm form, string item)
        {
            Get<ToolStripMenuItem>(form, item).PerformClick();
        }

        /// <summary>File > New, the header (ID, name, remark), Next; returns the messages shown.</summary>
        public static List<string> Header(MainForm form, string id)
        {
            Menu(form, "toolStripMenuItemNew");
            StudyHeaderControl sh = Get<StudyHeaderControl>(form, "SHControl");
            Get<TextBox>(sh, "textBoxStudyID").Text = id;
            Get<TextBox>(sh, "textBoxStudyName").Text = "Study " + id;
            Get<TextBox>(sh, "textBoxRemark").Text = "remark";
            return Answer(() => Click(sh, "buttonHeaderNext"));
        }

        /// <summary>Fills the animal screen with (ID, weight) rows, Rat/Wistar/IV, then Detect Pump until each row has a pump.</summary>
        public static void Animals(AnimalRegistrationControl ar, params string[] idWeight)
        {
            DataGridView grid = Get<DataGridView>(ar, "dataGridViewAnimals");
            Get<NumericUpDown>(ar, "numericUpDownNumberOfAnimals").Value = idWeight.Length / 2;
            Click(ar, "buttonSetNumberOfAnimals");
            for (int i = 0; i < grid.RowCount; i++)
            {
                string[] cells = { idWeight[2 * i], idWeight[2 * i + 1], null, null, null, null, "Rat", "Wistar", "IV" };
                for (int c = 0; c < cells.Length; c++) if (cells[c] != null) grid[c, i].Value = cells[c];
            }
            Click(ar, "buttonPumpDetect");
            Until(() => grid.Rows.Cast<DataGridViewRow>().All(r => !string.IsNullOrEmpty(r.Cells[9].Value as string)) && ar.buttonNext.Enabled);
        }

        /// <summary>Sets a group on one row of the group screen; returns the messages shown.</summary>
        public static List<string> Group(AnimalGroupControl ag, int row, string group)
        {
            DataGridView grid = Get<DataGridView>(ag, "dataGridViewAnimalGroup");
            grid.CurrentCell = grid[0, row];
            Get<ComboBox>(ag, "comboBoxGroupID").SelectedItem = group;
            return Answer(() => Click(ag, "buttonSetParams"));
        }

        /// <summary>A whole new study up to the start screen: header, animals with pumps, a group each (default start time).</summary>
        public static StudyStartControl ToStartScreen(MainForm form, string id, params string[] idWeightGroup)
        {
            Header(form, id);
            AnimalRegistrationControl ar = Get<AnimalRegistrationControl>(form, "ARControl");
            Animals(ar, idWeightGroup.Where((s, i) => i % 3 != 2).ToArray());
            Click(ar, "buttonNext");
            AnimalGroupControl ag = Get<AnimalGroupControl>(form, "AGControl");
            for (int i = 0; i < idWeightGroup.Length / 3; i++) Group(ag, i, idWeightGroup[3 * i + 2]);
            Answer(() => Click(ag, "buttonNext"));
            return Get<StudyStartControl>(form, "SSControl");
        }

        /// <summary>The start screen's grid and row showing an animal, with its tab selected.</summary>
        public static DataGridViewRow Row(StudyStartControl ss, string animal)
        {
            List<DataGridView> grids = Get<List<DataGridView>>(ss, "m_DataGridView");
            DataGridView grid = grids.First(g => g.Rows.Cast<DataGridViewRow>().Any(r => (string)r.Cells[0].Value == animal));
            Get<TabControl>(ss, "tabControlGroups").SelectedIndex = grids.IndexOf(grid);
            return grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == animal);
        }

        public static string Status(StudyStartControl ss, string animal)
        {
            return Row(ss, animal).Cells[6].Value as string;
        }

        /// <summary>Clicks a row's Start (column 4) or Abort (column 5) button; returns the messages shown.</summary>
        public static List<string> RowButton(StudyStartControl ss, string animal, int column)
        {
            DataGridViewRow row = Row(ss, animal);
            row.DataGridView.CurrentCell = row.Cells[column];
            return Answer(() => Call(ss, "StudyStartControl_CellContentClick", row.DataGridView, new DataGridViewCellEventArgs(column, row.Index)));
        }

        /// <summary>
        /// Lets administering rows whose start time has come read their log now rather than after
        /// the 60 s log interval, by ageing their last log read.
        /// </summary>
        public static void AgeLogReads(StudyStartControl ss)
        {
            IList table = Get<IList>(ss, "m_AnimalTable");
            for (int i = 0; i < table.Count; i++)
            {
                object row = table[i];
                if (Get<bool>(row, "GetStartTimeFlag"))
                {
                    Set(row, "DoGetLog", DateTime.MinValue);
                    table[i] = row;
                }
            }
        }

        public static List<PumpDB> Pumps(string baseDir)
        {
            List<PumpDB> pumps = new List<PumpDB>();
            new DataManagement(ref Lock).loadPumpActStateData(ref pumps, baseDir);
            return pumps;
        }
    }
}
