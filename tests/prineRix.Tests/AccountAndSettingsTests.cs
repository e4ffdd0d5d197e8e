/*
 * Drives MainForm the way a user would for accounts, login, customizing, network, language and
 * version, then checks the files and settings that result. Each job test makes a fresh data home
 * with Harness.NewDataHome and usually seeds the user file through Users. It starts the form with
 * Harness.Start and closes it in finally, so the next test starts clean. Controls and private
 * fields are reached by name through Harness.Get, and Harness.Answer answers the message boxes and
 * dialogs and returns the texts shown. The last tests check the rules the jobs rest on: the
 * encrypted user file, the IP address check and the language files.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using BaseStation;
using PumpDBManager;
using Xunit;

namespace prineRix.Tests
{
    /// <summary>Accounts, login, customize, network, language and version, from MainForm.</summary>
    public class AccountAndSettingsTests
    {
        // ---- helpers ----

        /// <summary>Saves admin/apw in slot 0 and "Op One" op1/opw in opSlot, as the program does.</summary>
        static UserInformation Users(string baseDir, bool access, int opSlot = 1)
        {
            Directory.CreateDirectory(baseDir);
            UserInformation u = new UserInformation { Institution = "Inst", Department = "Dept", EnableAccessControl = access };
            // Slot 0 is the administrator: later tests log in as admin/apw and expect row 0 of the
            // information grid to read Administrator.
            u.UserName[0] = "Admin"; u.UserID[0] = "admin"; u.Password[0] = "apw";
            u.UserName[opSlot] = "Op One"; u.UserID[opSlot] = "op1"; u.Password[opSlot] = "opw";
            // The user file is written as the program writes it, so a form started afterwards
            // skips the first-run screen.
            new DataManagement(ref Harness.Lock).saveUserInfo(u, baseDir);
            return u;
        }

        static UserInformation Load(string baseDir)
        {
            UserInformation u = new UserInformation();
            // Asserts that the load succeeded, so a missing or unreadable file fails here rather
            // than later as empty fields.
            Assert.True(new DataManagement(ref Harness.Lock).loadUserInfo(ref u, baseDir));
            return u;
        }

        static T Get<T>(object o, string name) { return Harness.Get<T>(o, name); }

        /// <summary>Fills institution, department, admin name, ID, password and confirmation of the control or form.</summary>
        static void Fill(object f, params string[] v)
        {
            string[] boxes = { "textBoxInstitution", "textBoxDepartment", "textBoxName", "textBoxLoginID", "textBoxPassword", "textBoxConfirmation" };
            // Only as many boxes as there are values are filled, in this order; Fill(ur, "Inst")
            // changes the institution alone and leaves the rest as the last call set them.
            for (int i = 0; i < v.Length; i++) Get<TextBox>(f, boxes[i]).Text = v[i];
        }

        static void Row(object f, int row)
        {
            DataGridView grid = Get<DataGridView>(f, "dataGridViewOperatorList");
            // Setting the current cell makes that row the one Add and Delete act on; the
            // assertions show that grid row r is account slot r + 1, as deleting row 0 empties
            // slot 1.
            grid.CurrentCell = grid.Rows[row].Cells[1];
        }

        /// <summary>Selects a grid row, types an operator and presses Add.</summary>
        static void AddOperator(object f, int row, string name, string id, string pw)
        {
            Row(f, row);
            Get<TextBox>(f, "textBoxOperatorName").Text = name;
            Get<TextBox>(f, "textBoxOperatorID").Text = id;
            Get<TextBox>(f, "textBoxOperatorPassword").Text = pw;
            Get<TextBox>(f, "textBoxOperatorConfirmation").Text = pw;
            Harness.Click(f, "buttonAdd");
        }

        static List<string> Login(MainForm form, string id, string pw)
        {
            LoginControl li = Get<LoginControl>(form, "LIControl");
            li.textBoxLoginID.Text = id;
            li.textBoxPassword.Text = pw;
            // Returns the message boxes that the Enter click raises; an empty list means the login
            // went through.
            return Harness.Answer(() => Harness.Click(li, "buttonEnter"));
        }

        /// <summary>
        /// Opens a dialog from a menu item and runs body on it (closing it if body leaves it open);
        /// returns the message boxes shown. The main window must be usable again afterwards.
        /// </summary>
        static List<string> Open(MainForm form, string menuItem, Action<Form> body)
        {
            ExceptionDispatchInfo err = null;
            // The callback gets the dialog the menu item opens; closing it in finally ends the
            // modal wait even when body throws or presses no button.
            List<string> texts = Harness.Answer(() => Get<ToolStripMenuItem>(form, menuItem).PerformClick(), f =>
            {
                try { body(f); }
                catch (Exception e) { err = ExceptionDispatchInfo.Capture(e); }
                finally { if (f.Visible) f.Close(); }
            });
            // An exception from body is caught inside the callback and rethrown here with its
            // original stack trace, so an assertion that fails inside the dialog still fails the
            // test once the dialog has closed.
            if (err != null) err.Throw();
            Assert.True(form.Enabled);
            return texts;
        }

        static ApplicationSettingsBase Settings
        {
            // Found by name through reflection on the program assembly; Default is the settings
            // instance that the language test reads, reloads and resets.
            get { return (ApplicationSettingsBase)typeof(MainForm).Assembly.GetType("prineRix.Properties.Settings").GetProperty("Default").GetValue(null); }
        }

        /// <summary>The first-run screen as a user fills it: a refused try for each kind of gap, then one operator and OK.</summary>
        static List<string> FirstRun(MainForm form, bool access)
        {
            UserRegistrationControl ur = Get<UserRegistrationControl>(form, "URControl");
            List<string> texts = new List<string>();
            // First try: the confirmation apX differs from the password apw, which should give the
            // administrator password error.
            Fill(ur, "Inst", "Dept", "Admin", "admin", "apw", "apX");
            texts.AddRange(Harness.Answer(() => Harness.Click(ur, "buttonOK")));
            // Second try: the institution is empty and the passwords match.
            Fill(ur, "", "Dept", "Admin", "admin", "apw", "apw");
            texts.AddRange(Harness.Answer(() => Harness.Click(ur, "buttonOK")));
            // Third try: only the institution is restored, so every field is valid but no operator
            // exists yet.
            Fill(ur, "Inst");
            texts.AddRange(Harness.Answer(() => Harness.Click(ur, "buttonOK")));
            Get<CheckBox>(ur, "checkBoxEnableAccessControl").Checked = access;
            // Grid row 0 is the first operator slot, so Op One lands in slot 1.
            AddOperator(ur, 0, "Op One", "op1", "opw");
            // The final OK should show nothing, so FirstRun returns exactly the three refusals.
            texts.AddRange(Harness.Answer(() => Harness.Click(ur, "buttonOK")));
            return texts;
        }

        // ---- jobs ----

        [Fact]
        public void FirstRunRefusesGapsThenWritesTheUserFileAndShowsTheMenu()
        {
            string baseDir = Harness.NewDataHome();
            MainForm form = Harness.Start();
            try
            {
                // One refusal per try, in order; the successful OK adds none.
                Assert.Equal(new[] { "Administrator Password Error!", "Please input : Institution Name", "Please input : 1 or more Operator Account" },
                    FirstRun(form, false));
                Assert.True(Get<MenuStrip>(form, "menuStripMain").Visible);
                UserInformation u = Load(baseDir);
                // Slot 2 stays empty, which shows that the operator went into slot 1, right after
                // the administrator.
                Assert.Equal(new[] { "Admin", "Op One", "" }, u.UserName.Take(3));
                Assert.Equal(new[] { "apw", "opw" }, u.Password.Take(2));
                Assert.Equal(("Inst", "Dept", false), (u.Institution, u.Department, u.EnableAccessControl));
            }
            finally { Harness.Close(form); }
        }

        [Fact]
        public void LoginReadsTheFirstRunFileClearsAWrongTryAndLetsTheRightUserInAsItsType()
        {
            Harness.NewDataHome();
            MainForm form = Harness.Start();
            // The first run turns access control on, so the second start below asks for a login.
            FirstRun(form, true);
            Harness.Close(form);

            form = Harness.Start();
            try
            {
                LoginControl li = Get<LoginControl>(form, "LIControl");
                // op1 with the administrator's password is a wrong pair, refused with one message.
                Assert.Single(Login(form, "op1", "apw"));
                // The refusal clears both boxes.
                Assert.Equal("", li.textBoxLoginID.Text + li.textBoxPassword.Text);
                Assert.False(Get<MenuStrip>(form, "menuStripMain").Visible);

                Assert.Empty(Login(form, "op1", "opw"));
                Assert.True(Get<MenuStrip>(form, "menuStripMain").Visible);
                // m_LoginType records the kind of account that logged in; op1 sits in slot 1, an
                // operator slot.
                Assert.Equal(AccountType.Operator, Get<AccountType>(form, "m_LoginType"));
            }
            finally { Harness.Close(form); }
        }

        [Fact]
        public void UserRegistrationSavesEditsAndLetsAnOperatorChangeNothing()
        {
            string baseDir = Harness.NewDataHome();
            Users(baseDir, true);
            MainForm form = Harness.Start();
            bool[] readOnly = null;
            try
            {
                Login(form, "admin", "apw");
                Open(form, "toolStripMenuItemUserRegist", f =>
                {
                    // Row 0 is slot 1, Op One, which Delete empties.
                    Row(f, 0);
                    Harness.Click(f, "buttonDelete");
                    // Row 1 is slot 2, so the new operator goes there and slot 1 stays empty, as
                    // the assertions below expect.
                    AddOperator(f, 1, "Op Two", "op2", "pw2");
                    Fill(f, "Inst", "Dept", "Admin Two", "admin", "apw2", "apw2");
                    Harness.Click(f, "buttonOK");
                });
                UserInformation u = Load(baseDir);
                Assert.Equal(new[] { "Admin Two", "", "Op Two" }, u.UserName.Take(3));
                Assert.Equal(new[] { "apw2", "", "pw2" }, u.Password.Take(3));
                Harness.Close(form);

                // A new start reads the saved file, so op2 can log in with the password just set.
                form = Harness.Start();
                Login(form, "op2", "pw2");
                Open(form, "toolStripMenuItemUserRegist", f =>
                {
                    // Collects ReadOnly for each administrator field and the operator name box, to
                    // check that an operator can edit none of them.
                    readOnly = new[] { "textBoxInstitution", "textBoxDepartment", "textBoxName", "textBoxLoginID", "textBoxPassword",
                        "textBoxConfirmation", "textBoxOperatorName" }.Select(n => Get<TextBox>(f, n).ReadOnly).ToArray();
                    AddOperator(f, 2, "Op Three", "op3", "pw3");
                    Harness.Click(f, "buttonOK");
                });
                // An Add and OK made by an operator leave the file without Op Three.
                Assert.DoesNotContain("Op Three", Load(baseDir).UserName);
                Assert.Equal(new[] { true, true, true, true, true, true, true }, readOnly);
            }
            finally { Harness.Close(form); }
        }

        [Fact]
        public void RegistrationInformationListsSlotsTypesAndNamesReadOnly()
        {
            // Op One goes into slot 2 this time, so slot 1 shows as an empty row between the two
            // accounts.
            Users(Harness.NewDataHome(), false, 2);
            MainForm form = Harness.Start();
            List<string> rows = null;
            bool readOnly = false;
            try
            {
                Open(form, "toolStripMenuItemRegistInfo", f =>
                {
                    DataGridView grid = Get<DataGridView>(f, "dataGridViewUserInfos");
                    // Each row becomes its cell values joined with '|' as slot, account type and
                    // name, so an empty slot gives "1||".
                    rows = grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToList();
                    readOnly = grid.ReadOnly && Get<TextBox>(f, "textBoxInstitution").ReadOnly;
                    Harness.Click(f, "buttonOK");
                });
                Assert.Equal(new[] { "0|Administrator|Admin", "1||", "2|Operator|Op One", "3||" }, rows.Take(4));
                // There is one row per account slot, used or not.
                Assert.Equal(11, rows.Count);
                Assert.True(readOnly);
            }
            finally { Harness.Close(form); }
        }

        [Fact]
        public void CustomizeWritesTheListsAndKeepsTheKvoDefaultsWhichTheStudyScreensUse()
        {
            string baseDir = Harness.NewDataHome();
            Users(baseDir, false);
            // The file is seeded with Rat as a species and with KVO defaults that the dialog body
            // never touches, to check that OK keeps them.
            CustomizeData cd = new CustomizeData { DefaultKVOFlowRate = 0.3m, DefaultKVODuration = 24.0m };
            cd.AnimalSpecies.Add("Rat");
            DataManagement dm = new DataManagement(ref Harness.Lock);
            dm.saveCostomizeData(cd, baseDir);
            MainForm form = Harness.Start();
            try
            {
                Open(form, "toolStripMenuItemCstomize", f =>
                {
                    foreach (string[] e in new[] { new[] { "AnimalSpecies", "Mouse" }, new[] { "AnimalStrain", "Wistar" }, new[] { "AdministrationRoute", "IV" } })
                    {
                        Get<TextBox>(f, "textBox" + e[0]).Text = e[1];
                        Harness.Click(f, "button" + e[0] + "Add");
                    }
                    // Index 0 is the seeded Rat, because Mouse was added after it, so only Mouse
                    // remains in the species list.
                    Get<ListBox>(f, "listBoxAnimalSpecies").SelectedIndex = 0;
                    Harness.Click(f, "buttonAnimalSpeciesDelete");
                    Harness.Click(f, "buttonOK");
                });
                CustomizeData saved = null;
                Assert.True(dm.loadCustomizeData(ref saved, baseDir));
                Assert.Equal(new[] { "Mouse", "Wistar", "IV" }, saved.AnimalSpecies.Concat(saved.AnimalStrain).Concat(saved.AdministrationRoute));
                Assert.Equal((0.3m, 24.0m), (saved.DefaultKVOFlowRate, saved.DefaultKVODuration));

                // A new study takes its KVO flow rate from the customize defaults.
                Get<ToolStripMenuItem>(form, "toolStripMenuItemNew").PerformClick();
                Assert.Equal(0.3m, Get<StudyHistory>(form, "m_StudyHistory").KVOInfo.FlowRate);
                StudyHeaderControl sh = Get<StudyHeaderControl>(form, "SHControl");
                Get<TextBox>(sh, "textBoxStudyName").Text = "Study";
                Get<TextBox>(sh, "textBoxStudyID").Text = "S8";
                // With a name and an ID filled, Next raises no message and moves to animal
                // registration, whose combo columns should list the customized entries.
                Assert.Empty(Harness.Answer(() => Harness.Click(sh, "buttonHeaderNext")));
                AnimalRegistrationControl ar = Get<AnimalRegistrationControl>(form, "ARControl");
                Assert.Equal(new object[] { "Mouse", "Wistar", "IV" }, new[] { "AnimalSpecies", "AnimalStrain", "AdministrationRoute" }
                    .SelectMany(c => Get<DataGridViewComboBoxColumn>(ar, c).Items.Cast<object>()));
            }
            finally { Harness.Close(form); }
        }

        [Fact]
        public void NetworkSettingRefusesABadAddressConnectsSendingTheTimeAndDisconnects()
        {
            Users(Harness.NewDataHome(), false);
            Station station = new Station(new Pump[0], 1);
            ConcurrentQueue<string> trace = new ConcurrentQueue<string>();
            station.Trace = trace.Enqueue;
            station.Start(0);
            MainForm form = Harness.Start();
            try
            {
                Communication com = Get<Communication>(form, "m_Communication");
                Harness.Set(com, "m_Port", station.Port);
                string[] status = new string[2];
                List<string> texts = null;
                Open(form, "toolStripMenuItemNetworkSetting", f =>
                {
                    // 256 is outside 0-255, so Connect is refused with a message and the status
                    // stays disconnected.
                    Get<TextBox>(f, "textBoxIPAddress").Text = "127.0.0.256";
                    texts = Harness.Answer(() => Harness.Click(f, "buttonConnect"));     // the outer answerer waits on this dialog
                    status[0] = Get<Label>(f, "label1").Text;
                    Get<TextBox>(f, "textBoxIPAddress").Text = "127.0.0.1";
                    Harness.Click(f, "buttonConnect");
                    status[1] = Get<Label>(f, "label1").Text;
                    Harness.Click(f, "buttonClose");
                });
                Assert.Equal(new[] { "Invalid IP Address" }, texts);
                Assert.Equal(new[] { "Status : Disconnected", "Status : Connected" }, status);
                Assert.True(com.TcpClientIsConnect);
                for (int i = 0; i < 50 && !trace.Any(l => l.StartsWith("<- F8 00 04")); i++) System.Threading.Thread.Sleep(100);
                Assert.Contains(trace, l => l.StartsWith("<- F8 00 04"));

                Open(form, "toolStripMenuItemNetworkSetting", f =>
                {
                    // Reopening the dialog should show the kept connection and the address typed
                    // last time.
                    status[0] = Get<Label>(f, "label1").Text + " " + Get<TextBox>(f, "textBoxIPAddress").Text;
                    Harness.Click(f, "buttonDisconnect");
                    status[1] = Get<Label>(f, "label1").Text;
                    Harness.Click(f, "buttonClose");
                });
                Assert.Equal(new[] { "Status : Connected 127.0.0.1", "Status : Disconnected" }, status);
                Assert.False(com.TcpClientIsConnect);
            }
            finally { Harness.Close(form); station.Stop(); }
        }

        [Fact]
        public void LanguageChangeSwitchesCaptionsAndIsRememberedForTheNextStart()
        {
            Users(Harness.NewDataHome(), false);
            MainForm form = Harness.Start();
            string exeDir = Get<DataManagement>(form, "m_DM").ExecutableDirectory;
            // The name is unique per run, so the file written into the program's language folder
            // clashes with no real language file.
            string name = "LanguageTest" + Guid.NewGuid().ToString("N");
            string lng = Path.Combine(exeDir, UserDef.LanguageSubDirectory, name + UserDef.LanguageExtension);
            MessageList ml = new MessageList { LanguageTitle = "Title " + name };
            ml.MainForm.File = "Datei(&F)";
            ml.StudyHeader.LabelStudyHeader = "Studienkopf";
            string[] files = null;
            List<string> titles = null;
            try
            {
                // The file is saved under this name; lng is the path the test deletes later to
                // make the next start fall back.
                new Language(exeDir, ref files).saveLanguageFile(ml, name);
                Open(form, "toolStripMenuItemLanguage", f =>
                {
                    ComboBox combo = Get<ComboBox>(f, "comboBoxLanguage");
                    // The combo lists languages by their titles, not by their file names.
                    titles = combo.Items.Cast<string>().ToList();
                    combo.SelectedItem = ml.LanguageTitle;
                    Harness.Click(f, "buttonChange");
                    Harness.Click(f, "buttonClose");
                });
                Assert.Contains("Default", titles);
                Assert.Contains(ml.LanguageTitle, titles);
                Assert.Equal("Datei(&F)", Get<ToolStripMenuItem>(form, "toolStripMenuItemFile").Text);
                Assert.Equal("Studienkopf", Get<Label>(Get<StudyHeaderControl>(form, "SHControl"), "labelStudyHeader").Text);
                // Reload rereads the stored settings, so the check sees what was saved rather than
                // the value held in memory.
                Settings.Reload();
                Assert.Equal(name, Settings["Language"]);
                Harness.Close(form);

                form = Harness.Start();
                Assert.Equal("Datei(&F)", Get<ToolStripMenuItem>(form, "toolStripMenuItemFile").Text);
                Harness.Close(form);

                // The remembered file is gone: the start falls back to the built-in texts and writes Default.lng.
                File.Delete(lng);
                form = Harness.Start();
                Assert.Equal("Default", Settings["Language"]);
                Assert.Equal("Default", Get<MessageList>(form, "m_MessageList").LanguageTitle);
                Assert.True(File.Exists(Path.Combine(exeDir, UserDef.LanguageSubDirectory, "Default" + UserDef.LanguageExtension)));
            }
            finally
            {
                Harness.Close(form);
                File.Delete(lng);
                // The language setting is put back to Default and saved, so later tests and runs
                // start in the default language.
                Settings["Language"] = "Default";
                Settings.Save();
            }
        }

        [Fact]
        public void AboutShowsProductVersionAndCompanyFromTheAssembly()
        {
            Users(Harness.NewDataHome(), false);
            MainForm form = Harness.Start();
            string[] labels = null;
            try
            {
                Open(form, "toolStripMenuItemVersion", f =>
                {
                    labels = new[] { "labelProductName", "labelProductVersion", "labelCompanyName" }.Select(n => Get<Label>(f, n).Text).ToArray();
                    Harness.Click(f, "buttonOK");
                });
                Assembly a = typeof(MainForm).Assembly;
                // Each label is its caption plus the matching assembly attribute; the version
                // comes from the informational version attribute, not from the assembly version.
                Assert.Equal(new[] { "Product Name : " + a.GetCustomAttribute<AssemblyProductAttribute>().Product,
                    "Product Version : " + a.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion,
                    "Company Name : " + a.GetCustomAttribute<AssemblyCompanyAttribute>().Company }, labels);
                Assert.Equal("Product Version : 1.0.0", labels[1]);
            }
            finally { Harness.Close(form); }
        }

        // ---- rules the jobs rest on ----

        [Fact]
        public void UserFileIsTheXmlEncryptedWithDataManagementsKeyAndReadsBack()
        {
            string baseDir = Harness.NewDataHome();
            UserInformation u = Users(baseDir, true);
            DataManagement dm = new DataManagement(ref Harness.Lock);
            // UserInfo.dat in the data home is the file that saveUserInfo wrote.
            byte[] raw = File.ReadAllBytes(Path.Combine(baseDir, "UserInfo.dat"));
            // The type name is missing from the raw bytes, so the XML is not stored as plain text.
            Assert.DoesNotContain("UserInformation", Encoding.UTF8.GetString(raw));
            // Decrypts with the key and IV read from DataManagement's own fields, using the
            // RijndaelManaged defaults of CBC mode and PKCS7 padding.
            using (ICryptoTransform dec = new RijndaelManaged { Key = Get<byte[]>(dm, "CRYPTOKEY"), IV = Get<byte[]>(dm, "CRYPTOIV") }.CreateDecryptor())
            {
                string xml = Encoding.UTF8.GetString(dec.TransformFinalBlock(raw, 0, raw.Length));
                Assert.Contains("<EnableAccessControl>true</EnableAccessControl>", xml);
            }
            UserInformation back = Load(baseDir);
            // All three arrays read back slot for slot, empty slots included.
            Assert.Equal(u.UserID.Concat(u.Password).Concat(u.UserName), back.UserID.Concat(back.Password).Concat(back.UserName));
            // Slot 1 reads back as Operator although Users sets no type.
            Assert.Equal((u.Institution, true, AccountType.Operator), (back.Institution, back.EnableAccessControl, back.UserType[1]));
        }

        [Fact]
        public void IpAddressNeedsFourNumbersFrom0To255()
        {
            Communication com = new Communication();
            NetworkSettingForm f = new NetworkSettingForm(new MessageList(), ref com);
            List<bool> ok = new List<bool>();
            List<string> texts = Harness.Answer(() =>
            {
                // An empty box, three parts, a negative part, a non-number and a valid address;
                // only the last passes.
                foreach (string ip in new[] { "", "127.0.1", "127.0.0.-1", "127.0.0.x", "127.0.0.1" })
                {
                    Get<TextBox>(f, "textBoxIPAddress").Text = ip;
                    // checkIPAddress is private, so it is called by name inside Answer, which
                    // answers and collects its message boxes.
                    ok.Add((bool)Harness.Call(f, "checkIPAddress"));
                }
            });
            f.Dispose();
            Assert.Equal(new[] { false, false, false, false, true }, ok);
            // The four failures give four messages, and an empty box has its own text.
            Assert.Equal(new[] { "Please Input IP Address", "Invalid IP Address", "Invalid IP Address", "Invalid IP Address" }, texts);
        }

        [Fact]
        public void LanguageFileRoundTripsAndIsListedByTitleUnderItsFileName()
        {
            string dir = Harness.NewDataHome();
            string[] files = null;
            Language empty = new Language(dir, ref files);
            // A folder without language files gives an empty list.
            Assert.Equal(0, empty.Count);
            MessageList ml = new MessageList { LanguageTitle = "Français" };
            ml.Button.OK = "D'accord";
            empty.saveLanguageFile(ml, "fr");

            Language lang = new Language(dir, ref files);
            // Files are listed by name without the extension, and the titles are read from inside
            // them.
            Assert.Equal(new[] { "fr" }, files);
            Assert.Equal("Français", lang.MessageList[0].LanguageTitle);
            MessageList back = null;
            Assert.True(lang.loadLanguageFile(ref back, "fr"));
            // Compared through their serialized XML, so every text in the list must match.
            Assert.Equal(Xml(ml), Xml(back));
            // Loading a missing file returns false, and back still holds the texts of the last
            // load.
            Assert.False(lang.loadLanguageFile(ref back, "missing"));
            Assert.Equal("D'accord", back.Button.OK);
        }

        static string Xml(MessageList ml)
        {
            // XmlSerializer output turns two MessageList objects into text that can be compared by
            // value.
            StringWriter w = new StringWriter();
            new XmlSerializer(typeof(MessageList)).Serialize(w, ml);
            return w.ToString();
        }
    }
}
