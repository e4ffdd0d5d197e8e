/*
 * Drives the profile dialogs that GroupProfileListForm opens for Add, Edit and Copy, filling their
 * controls by name and reading the saved profiles back from a fresh data folder. Harness.Steps
 * hands each modal dialog the next step through Answer's timer. Meanwhile, message boxes the steps
 * raise are answered OK and their texts are collected for the asserts. Run opens the list form,
 * selects its first row and presses a button inside Steps. Saved reloads the list from disk, so
 * each check is on what was written. SaveP1 writes a profile and also puts it in the open study,
 * which the edit tests watch.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PumpDBManager;
using Xunit;

namespace prineRix.Tests
{
    static partial class Harness
    {
        /// <summary>
        /// Runs action; each modal form it opens on this thread gets the next step, run after the
        /// tick that found it so that the step's own message boxes get answered (OK). A step must
        /// close its form; one that throws or leaves it open has it closed and fails the test.
        /// </summary>
        public static List<string> Steps(System.Action action, params Action<Form>[] steps)
        {
            // One step per expected dialog, in the order the dialogs open. A dialog beyond the
            // last step makes Dequeue throw, which is caught below, so an unexpected dialog fails
            // the test.
            Queue<Action<Form>> queue = new Queue<Action<Form>>(steps);
            Exception error = null;
            // No answers are passed, so every message box gets OK and only non-message modal forms
            // reach this handler.
            List<string> texts = Answer(action, f =>
            {
                // Posting the step lets the tick return first, so the timer keeps running while
                // the step's own message boxes are open.
                f.BeginInvoke((MethodInvoker)(() =>
                {
                    try { queue.Dequeue()(f); }
                    catch (Exception ex) { error = ex; }
                    // A form still shown with no DialogResult was not closed by its step. Closing
                    // it lets the modal call return, so action finishes instead of hanging.
                    if (error != null || (f.Visible && f.DialogResult == DialogResult.None))
                    {
                        // Keeps the step's own exception when there is one; otherwise it records
                        // the form left open.
                        error = error ?? new InvalidOperationException(f.Text + " left open");
                        f.Close();
                    }
                }));
            });
            Assert.Null(error);
            // Steps still queued mean fewer dialogs opened than the test expected.
            Assert.Empty(queue);
            return texts;
        }
    }

    /// <summary>
    /// Infusion Profile > Add, Edit and Copy, through GroupProfileListForm as MainForm opens it.
    /// </summary>
    public class GroupProfileEditFormTests
    {
        /// <summary>
        /// xUnit makes a new instance per test, so each test gets its own data folder through
        /// NewDataHome.
        /// </summary>
        readonly DataManagement dm = new DataManagement(ref Harness.Lock) { BaseDirectory = Harness.NewDataHome() };
        readonly MessageList.stGroupProfileEditForm msg = new MessageList().GroupProfileEdit;
        /// <summary>
        /// Stands in for the open study the list form is given; edits confirmed with OK must land
        /// in its GroupInfos.
        /// </summary>
        readonly StudyHistory study = new StudyHistory();
        /// <summary>
        /// Passed by ref to the form and refilled from disk by Saved and SaveP1.
        /// </summary>
        List<GroupInformation> list = new List<GroupInformation>();

        static T C<T>(Form f, string name) => Harness.Get<T>(f, name);
        /// <summary>
        /// Column 1 is the amount and 3 the duration. In the Add test, columns 5 and 6 on row 1 and
        /// column 7 on row 2 come out as RepeatTimes 3 and 255.
        /// </summary>
        static DataGridViewCellCollection Row(Form f, int i) => C<DataGridView>(f, "dataGridViewSchedule").Rows[i].Cells;

        /// <summary>Opens the list form, presses button on its first row and runs steps on the dialogs.</summary>
        List<string> Run(string button, params Action<Form>[] steps)
        {
            using (GroupProfileListForm form = new GroupProfileListForm(ref list, false, new MessageList(), dm, study))
            {
                form.Show();
                DataGridView grid = Harness.Get<DataGridView>(form, "dataGridViewGroupProfile");
                // Selects the first row so that Edit and Copy act on it; the grid has this row
                // even when no profile is listed.
                grid.CurrentCell = grid[0, 0];
                // The click runs inside Steps, so the dialog the button opens is handed the steps.
                return Harness.Steps(() => Harness.Click(form, button), steps);
            }
        }

        GroupInformation Saved(string id)
        {
            dm.getGroupInfoList(ref list);
            // Single throws when the ID was not saved or is there twice.
            return list.Single(g => g.GroupID == id);
        }

        /// <summary>Saves P1 (one step of 1 ul/hr for 2 hr) and lists it as a study that uses it would.</summary>
        void SaveP1()
        {
            GroupInformation g = new GroupInformation { GroupID = "P1", ComposedID = "C-1" };
            g.IProtocol.UseSteps = 1;
            g.IProtocol.InfusionAmount[0] = 1M;
            g.IProtocol.Duration[0] = 2M;
            dm.saveGroupInfoData(g, "P1");
            dm.getGroupInfoList(ref list);
            // Listing P1 in the study marks it as used, which is the case the edit and copy tests
            // check.
            study.GroupInfos.Add(list[0]);
        }

        [Fact]
        public void AddSavesTheProfileWithItsScheduleAndWarnsOfTheBattery()
        {
            // The combo indexes become mg_ml, mg_kg_hr, week and wakeup select 3, as the assert
            // below expects. The four steps are amounts 5, 0, 1, 2 over 1, 2, 1 and 1 weeks.
            List<string> shown = Run("buttonAdd", f =>
            {
                C<TextBox>(f, "textBoxGroupID").Text = "A1";
                C<TextBox>(f, "textBoxComposedID").Text = "C-7";
                C<TextBox>(f, "textBoxConcentration").Text = "2.5";
                C<ComboBox>(f, "comboBoxConcentrationUnit").SelectedIndex = 1;
                C<TextBox>(f, "textBoxWeightRangeLower").Text = "200";
                C<TextBox>(f, "textBoxWeightRangeUpper").Text = "300";
                C<ComboBox>(f, "comboBoxInfusionUnit").SelectedIndex = 2;
                C<ComboBox>(f, "comboBoxTimeUnit").SelectedIndex = 3;
                C<ComboBox>(f, "comboBoxWakeupInterval").SelectedIndex = 3;
                string[] amounts = { "5", "0", "1", "2" };
                for (int i = 0; i < 4; i++)
                {
                    Row(f, i)[1].Value = amounts[i];
                    Row(f, i)[3].Value = (i == 1) ? "2" : "1";
                }
                Row(f, 1)[5].Value = true;
                Row(f, 1)[6].Value = "3";
                Row(f, 2)[7].Value = true;
                Harness.Click(f, "buttonOK");
            });

            GroupInformation g = Saved("A1");
            // The only box shown is the alert that OK raises for this profile.
            Assert.Equal(new[] { msg.MsgBoxForButtonOK_AlertMessage }, shown);
            Assert.Equal(new object[] { "C-7", 2.5M, ConcentrationUnitType.mg_ml, 200M, 300M, 3, 3, InfusionUnitType.mg_kg_hr, TimeUnitType.week, 4 },
                new object[] { g.ComposedID, g.Concentration, g.CUnit, g.WeightRangeLower, g.WeightRangeUpper, g.WakeupIntervalSelect,
                    g.IProtocol.WakeupIntervalSelect, g.IProtocol.InfUnit, g.IProtocol.TUnit, g.IProtocol.UseSteps });
            // Step 2 opens a block repeated 3 times and step 3 closes it with 255; the other steps
            // repeat nothing.
            Assert.Equal(new byte[] { 0, 3, 255, 0, 0 }, g.IProtocol.RepeatTimes.Take(5));
            // Weeks in minutes; the block of steps 2-3 (3 weeks) runs three times.
            Assert.Equal(new double[] { 0, 10080, 30240, 100800, 0 }, g.IProtocol.StartTime.Take(5));
            // Step 2 runs 10080 to 30240. Steps 2 and 3 together take 3 weeks (30240 min), so
            // three runs end at 10080 + 3 × 30240 = 100800, and step 4 adds one more week to
            // 110880.
            Assert.Equal(new double[] { 10080, 30240, 100800, 110880, 0 }, g.IProtocol.EndTime.Take(5));
        }

        [Fact]
        public void EditWritesIntoTheProfileTheStudyUsesOnlyOnOK()
        {
            SaveP1();
            List<string> shown = Run("buttonEdit", f =>
            {
                C<TextBox>(f, "textBoxComposedID").Text = "C-8";
                // Cancel must leave both the study's copy and the saved file at C-1.
                Harness.Click(f, "buttonCancel");
            });
            Assert.Equal("C-1", study.GroupInfos[0].ComposedID);

            // The second edit is confirmed, so its text reaches the study's GroupInfos entry and
            // the saved file alike.
            shown.AddRange(Run("buttonEdit", f =>
            {
                C<TextBox>(f, "textBoxComposedID").Text = "C-9";
                Harness.Click(f, "buttonOK");
            }));
            Assert.Equal(new[] { msg.MsgBoxForButtonCancel_Message, msg.MsgBoxForButtonOK_Message }, shown);
            Assert.Equal("C-9", study.GroupInfos[0].ComposedID);
            Assert.Equal("C-9", Saved("P1").ComposedID);
        }

        [Fact]
        public void CopySavesANewProfileAndLeavesTheSource()
        {
            SaveP1();
            Run("buttonEdit", f =>
            {
                C<TextBox>(f, "textBoxGroupID").Text = "P2";
                Row(f, 0)[1].Value = "4";
                // Copy saves under the new ID typed in the Edit dialog, together with the changed
                // amount.
                Harness.Click(f, "buttonCopy");
            });
            Assert.Equal(4M, Saved("P2").IProtocol.InfusionAmount[0]);
            Assert.Equal(1M, Saved("P1").IProtocol.InfusionAmount[0]);
            // Neither the source file nor the study's profile takes the copy's ID or amount.
            Assert.Equal(new object[] { "P1", 1M }, new object[] { study.GroupInfos[0].GroupID, study.GroupInfos[0].IProtocol.InfusionAmount[0] });
        }

        [Theory]
        [InlineData("buttonAdd", "", 0)]
        [InlineData("buttonAdd", "a:b", 1)]
        [InlineData("buttonAdd", "P1", 2)]
        [InlineData("buttonEdit", "P1", 2)]
        public void RefusedGroupIDSavesNothing(string button, string id, int message)
        {
            SaveP1();
            List<string> shown = Run(button, f =>
            {
                C<TextBox>(f, "textBoxGroupID").Text = id;
                // After the refusal the dialog stays open, so Cancel is clicked to close it,
                // adding the cancel message.
                Harness.Click(f, (button == "buttonAdd") ? "buttonOK" : "buttonCopy");
                Harness.Click(f, "buttonCancel");
            });
            string[] expected = { msg.MsgBoxGroupIDNoSet_Message,
                string.Format(msg.MsgBoxBadCharForGroupID_Message, UserDef.TrapChars.Cast<object>().ToArray()),
                msg.MsgBoxBadNameForGroupID_Message };
            Assert.Equal(new[] { expected[message], msg.MsgBoxForButtonCancel_Message }, shown);
            // Only P1's file is left, so the refused ID wrote nothing.
            Assert.Equal(new[] { "P1.gpf" }, Directory.GetFiles(Path.Combine(dm.BaseDirectory, UserDef.GroupProfileSubDirectory)).Select(Path.GetFileName));
        }

        [Fact]
        public void KVONeedsTheDeadVolumeAndShiftsTheSteps()
        {
            // Thirteen steps of 1 to 13 with duration 1 and wakeup index 1.
            List<string> shown = Run("buttonAdd", f =>
            {
                C<TextBox>(f, "textBoxGroupID").Text = "K1";
                C<ComboBox>(f, "comboBoxWakeupInterval").SelectedIndex = 1;
                for (int i = 0; i < 13; i++)
                {
                    Row(f, i)[1].Value = (i + 1).ToString();
                    Row(f, i)[3].Value = "1";
                }
                C<CheckBox>(f, "checkBoxKVO").Checked = true;
                // KVO cannot be ticked before the dead volume is set; the refusal shows the
                // DVnotSet message.
                Assert.False(C<CheckBox>(f, "checkBoxKVO").Checked);
                // Opens the dead volume dialog, which the second step accepts with OK.
                Harness.Click(f, "buttonDeadVolumeSetting");
                C<CheckBox>(f, "checkBoxKVO").Checked = true;
                Harness.Click(f, "buttonOK");
            }, dv => Harness.Click(dv, "buttonOK"));

            GroupInformation g = Saved("K1");
            Assert.Equal(new[] { msg.MsgBoxDVnotSet_Message, msg.MsgBoxInsertKVO_Message, msg.MsgBoxForButtonOK_Message }, shown);
            Assert.True(g.UseKVO && g.DVSetting.EnableDVSetting);
            // Three KVO steps plus twelve of the thirteen entered steps make 15.
            Assert.Equal(15, g.IProtocol.UseSteps);
            // KVO, Exchange and Flushing from the dead volume defaults, then steps 1 to 12; 13 is dropped.
            Assert.Equal(new[] { 0.5M, 0M, 10M, 1M, 2M, 12M }, g.IProtocol.InfusionAmount.Where((a, i) => i < 5 || i == 14));
            Assert.Equal(new[] { 72M, 0.5M, g.DVSetting.FlushingDuration, 1M }, g.IProtocol.Duration.Take(4));
            // The KVO and exchange durations count as hours (72 + 0.5 hours, times 60), and the
            // flushing duration is added as minutes to give step 4's start.
            Assert.Equal((72 + 0.5) * 60 + (double)g.DVSetting.FlushingDuration, g.IProtocol.StartTime[3]);
        }
    }
}
