using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Action;
using Xunit;

// The program's forms share one UI thread and one data folder, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace prineRix.Tests
{
    /// <summary>
    /// Runs the program's own classes as MainForm joins them: a fresh data folder per test, access
    /// to the forms' private parts, and answers to the modal message boxes they raise.
    /// </summary>
    static partial class Harness
    {
        /// <summary>The lock object DataManagement shares, as MainForm holds it.</summary>
        public static object Lock = new object();

        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>Points LocalApplicationData (XDG_DATA_HOME under Mono) at a new folder; returns the program's base folder in it.</summary>
        public static string NewDataHome()
        {
            string home = Path.Combine(Path.GetTempPath(), "prineRixTest" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
            return Path.Combine(home, UserDef.MainDirectory);
        }

        public static T Get<T>(object o, string name)
        {
            Type t = o as Type ?? o.GetType();
            for (; t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All);
                if (f != null) return (T)f.GetValue(o is Type ? null : o);
                PropertyInfo p = t.GetProperty(name, All);
                if (p != null) return (T)p.GetValue(o is Type ? null : o);
            }
            throw new MissingMemberException(o.GetType().Name, name);
        }

        public static void Set(object o, string name, object value)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All);
                if (f != null) { f.SetValue(o, value); return; }
            }
            throw new MissingMemberException(o.GetType().Name, name);
        }

        public static object Call(object o, string name, params object[] args)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(name, All);
                if (m != null) return m.Invoke(o, args);
            }
            throw new MissingMethodException(o.GetType().Name, name);
        }

        /// <summary>Clicks a button field of a form or control.</summary>
        public static void Click(object o, string button)
        {
            Get<Button>(o, button).PerformClick();
        }

        /// <summary>
        /// Runs action while answering each message box it opens with the next answer (OK once
        /// they run out); returns the texts shown. Other modal forms go to onDialog. Forms of other
        /// threads (the start-up logo, which closes itself) are left alone.
        /// </summary>
        public static List<string> Answer(System.Action action, Action<Form> onDialog, params DialogResult[] answers)
        {
            List<string> texts = new List<string>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in new List<Form>(Application.OpenForms.Cast()))
                {
                    if (f.InvokeRequired || !f.Modal || !f.Visible || f.Tag as string == "answered") continue;
                    f.Tag = "answered";
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        texts.Add(Get<string>(f, "msgbox_text"));
                        f.DialogResult = texts.Count <= answers.Length ? answers[texts.Count - 1] : DialogResult.OK;
                    }
                    else if (onDialog != null) onDialog(f);
                    else f.DialogResult = DialogResult.Cancel;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }

        public static List<string> Answer(System.Action action, params DialogResult[] answers)
        {
            return Answer(action, null, answers);
        }

        static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form f in forms) yield return f;
        }

        /// <summary>Starts the program's main window as Program.Main does, and shows it.</summary>
        public static MainForm Start()
        {
            MainForm form = new MainForm();
            // The splash runs on a thread of its own and closes itself after 2 s. The window is shown
            // once it has, as Mono's X11 driver can hang when two threads drive the display at once.
            DateTime end = DateTime.Now.AddSeconds(20);
            LogoForm logo;
            while ((logo = Get<LogoForm>(form, "LoadForm")) == null || !logo.IsDisposed)
            {
                Assert.True(DateTime.Now < end, "the splash stayed open");
                System.Threading.Thread.Sleep(20);
            }
            System.Threading.Thread.Sleep(200);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Closes the main window without its exit question.</summary>
        public static void Close(MainForm form)
        {
            Set(form, "ForceEndFlag", true);
            form.Dispose();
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
