/*
 * Runs the main window, which takes a study through four steps: header, animal registration, group
 * coupling and start. It shows one step control at a time and records the current step in
 * m_StudyStatus. The constructor loads customization, pump state, language text and user accounts
 * from a per-user data directory. It then shows a first-run registration panel, a login panel or
 * the idle main view. Each step control raises events that swap visibility, reload pump state from
 * disk, pass the shared objects on with ref and call changeMenuState. Closing asks for
 * confirmation, then sets every stored pump to idle and disconnects the network link.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;

using System.Runtime.InteropServices;
using PumpDBManager;



namespace prineRix
{
    /// <summary>
    /// Holds the shared study state in public fields and passes them with ref to the step controls
    /// and sub-forms. The value of m_StudyStatus decides which step control is visible, which menu
    /// items are enabled, and whether Close is allowed.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// SC_CLOSE is the Win32 system-menu command id for Close, which EnableCLoseButton removes.
        /// MF_BYCOMMAND makes RemoveMenu treat that value as a command id rather than a menu
        /// position.
        /// </summary>
        private const UInt32 SC_CLOSE = 0xF060;
        private const UInt32 MF_BYCOMMAND = 0x0000;
        private const UInt32 MF_ENABLED = 0x0000;

        // definition of Main Form size
        private const int MAINFORM_WIDTH = 840;
        /// <summary>
        /// The constructor shrinks the window for the login or first-run registration panel. The
        /// success handlers restore this full size.
        /// </summary>
        private const int MAINFORM_HEIGHT = 720;
        // definition of position for each control
        private const int CONTROL_LEFT = 20;
        /// <summary>
        /// All four step controls share this origin and sit on top of each other. Visibility alone
        /// decides which step is on screen, so each transition must hide one control and show
        /// another.
        /// </summary>
        private const int CONTROL_TOP = 140;
        private StudyHeaderControl  SHControl;
        private AnimalRegistrationControl   ARControl;
        private AnimalGroupControl  AGControl;
        private StudyStartControl   SSControl;
        /// <summary>
        /// After a successful login this control is disposed, so code that runs later must not
        /// touch it. For that reason the language handler does not redraw it.
        /// </summary>
        private LoginControl        LIControl;
        /// <summary>
        /// When no user file exists, the constructor replaces this default instance with one bound
        /// to m_UserInfo.
        /// </summary>
        private UserRegistrationControl URControl;
        // definition of sub form
        private UserRegistrationForm    AdminForm;
        private RegistInfoForm          RegInfoForm;
        private CustomizeForm           CustomForm;
        private StudySelectionForm      StudySecForm;
        private NetworkSettingForm      SysConfigForm;
        private MonitorForm             StudyMonitorForm;
        private LanguageForm            LangForm;
        private VersionForm             VerForm;
        /// <summary>
        /// Created and shown by logoThread on its own thread, not on the UI thread.
        /// </summary>
        private LogoForm                LoadForm;
        private GroupProfileListForm    GPListForm;


        /// <summary>
        /// Created again on each Add Pump click, using the object that the start control passes
        /// with the event.
        /// </summary>
        private PostRegistrationForm m_PostRegistrationForm;

        /// <summary>
        /// Win32 system-menu imports. EnableCLoseButton uses GetSystemMenu and RemoveMenu from this
        /// group to remove and restore the Close command.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool EnableMenuItem(IntPtr hMenu, UInt32 uIDEnableItem, UInt32 uEnable);
        [DllImport("user32.dll")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, Boolean bRevert);
        [DllImport("user32.dll")]
        private static extern int GetMenuItemCount(IntPtr hMenu);
        [DllImport("user32.dll")]
        private static extern bool RemoveMenu(IntPtr hMenu, UInt32 uPosition, UInt32 uFlags);
        [DllImport("user32.dll")]
        private static extern bool InsertMenuItem(IntPtr hMenu, UInt32 uItem, bool fByPosition, IntPtr lpmii);

        /// <summary>
        /// The current wizard step. Every transition writes it and then calls changeMenuState.
        /// Close, Monitor, Group Profile and Dispose each branch on its value.
        /// </summary>
        public StudyStatus      m_StudyStatus;
        /// <summary>
        /// Reset to Non by New and Open, and passed to MonitorForm so the monitor knows the
        /// infusion state.
        /// </summary>
        public InfusionState    m_InfStatus;
        /// <summary>
        /// Account data loaded from disk. UserID, Password and UserType are parallel arrays, and
        /// the login loop scans them up to MaxAccounts.
        /// </summary>
        public UserInformation  m_UserInfo;
        public CustomizeData    m_CustomizeData;
        public StudyHistory     m_StudyHistory;
        /// <summary>
        /// Starts as Administrator, so when access control is off the user keeps administrator
        /// rights. A successful login overwrites it with the matching account's type.
        /// </summary>
        public AccountType      m_LoginType;
        public DataManagement   m_DM;
        public MessageList      m_MessageList;
        /// <summary>
        /// Study IDs already on disk, refilled by New and Open. The header Next handler and Save
        /// compare the current Study ID against this list.
        /// </summary>
        public List<string>     m_StudyList;
        public Communication    m_Communication;
        /// <summary>
        /// Reloaded from disk before each step hand-off and before shutdown, so the saved file, not
        /// this list, holds pump state between steps.
        /// </summary>
        public List<PumpDB>     m_PumpList;
        public RefillAlertVol   m_RefillAlertVol;

        /// <summary>
        /// Filled once in the constructor. It is then shared with ref by the group coupling control
        /// and the group profile dialog.
        /// </summary>
        public List<GroupInformation>   m_GroupInfoList;


        /// <summary>
        /// Banner images shown in the top picture box, one per step. Each step handler swaps the
        /// banner when it swaps controls.
        /// </summary>
        private Bitmap m_InitImage;
        private Bitmap m_SHImage;
        private Bitmap m_ARImage;
        private Bitmap m_AGImage;
        private Bitmap m_SSImage;



        /// <summary>
        /// Builds the window, loads all persisted state and chooses the startup mode. The order of
        /// these steps matters, as noted below.
        /// </summary>
        public MainForm()
        {
            // Must run first, because the code below touches the menu strip, status strip, dialogs
            // and picture box that it creates.
            InitializeComponent();
            this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);

            this.Icon = UserDef.AppIcon;

            // initialize control
            SHControl = new StudyHeaderControl(this);
            ARControl = new AnimalRegistrationControl(this);
            AGControl = new AnimalGroupControl(this);
            SSControl = new StudyStartControl(this);
            LIControl = new LoginControl();
            URControl = new UserRegistrationControl();

            // Created before DataManagement, which receives this object by ref.
            this.m_rwLockObj = new object();

            // Hide pump activation menu
            this.toolStripMenuItemPumpActivation.Visible = false;

            // Set image
            this.m_InitImage = Properties.Resources.Image_StudyHeader;      // same size(840, 120)
            // The idle view and the header step use the same banner resource.
            this.m_SHImage =Properties.Resources.Image_StudyHeader;         // same size
            this.m_ARImage =Properties.Resources.Image_PumpsAndAnimals;     // same size
            this.m_AGImage =Properties.Resources.Image_InfusionProtocol;    // same size
            this.m_SSImage =Properties.Resources.Image_StartControl;        // same size

            // The logo dialog runs modally on a separate thread with its own message loop, so the
            // constructor keeps loading while the logo is on screen.
            Thread logoThread = new Thread(new ThreadStart(this.logoThread));
            logoThread.Start();

            // The login panel sits at the top-left corner and stays hidden until the startup check
            // finds that access control is on.
            this.LIControl.Location = new System.Drawing.Point(10, 0);
            this.Controls.Add(this.LIControl);
            this.LIControl.clickCancel += new delegateEventHandler(this.actionForClickLIControlCancelButton);// Add handler
            this.LIControl.clickEnter += new delegateEventHandler(this.actionForClickLIControlEnterButton);// Add handler
            this.LIControl.Visible = false;

            this.SHControl.Location = new System.Drawing.Point(CONTROL_LEFT, CONTROL_TOP);
            this.Controls.Add(this.SHControl);
            this.SHControl.clickButtonNext += new delegateEventHandler(this.actionForClickSHControlNextButton);// Add handler
            this.SHControl.Visible = false;
            // Anchoring on all four sides lets each step control stretch with the form.
            this.SHControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            this.ARControl.Location = new System.Drawing.Point(CONTROL_LEFT, CONTROL_TOP);
            this.Controls.Add(this.ARControl);
            this.ARControl.clickBackButton += new delegateEventHandler(this.actionForClickARControlBackButton);// Add handler
            this.ARControl.clickNextButton += new delegateEventHandler(this.actionForClickARControlNextButton);// Add handler
            this.ARControl.clickDetectButton += new delegateEventHandler(this.actionForClickARControlDetectButton);// Add handler
            this.ARControl.clickDetectEnd += new delegateEventHandler(this.actionForClickARControlDetectEnd);// Add handler
            this.ARControl.Visible = false;
            this.ARControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            this.AGControl.Location = new System.Drawing.Point(CONTROL_LEFT, CONTROL_TOP);
            this.Controls.Add(this.AGControl);
            this.AGControl.clickBackButton += new delegateEventHandler(this.actionForClickAGControlBackButton);// Add handler
            this.AGControl.clickNextButton += new delegateEventHandler(this.actionForClickAGControlNextButton);// Add handler
            this.AGControl.Visible = false;
            this.AGControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // Forces the group coupling control's Back button to be visible, so the user can
            // return to animal registration.
            this.AGControl.buttonBack.Visible = true;

            this.SSControl.Location = new System.Drawing.Point(CONTROL_LEFT, CONTROL_TOP);
            this.Controls.Add(this.SSControl);
            this.SSControl.clickButtonExit += new delegateEventHandler(this.actionForClickSSControlExitButton);// Add handler
            this.SSControl.clickButtonFinish += new delegateEventHandler(this.actionForClickSSControlFinishButton);// Add handler
            this.SSControl.clickButtonBack += new delegateEventHandler(this.actionForClickSSControlBackButton);// Add handler
            // Add Pump uses the alternate delegate, which carries an extra object. That object is
            // forwarded to PostRegistrationForm.
            this.SSControl.clickButtonAddPump += new delegateEventHandlerAlt(this.actionForClickSSControlAddPumpButton);// Add handler
            this.SSControl.clickButtonAbortAll += new delegateEventHandler(this.actionForClickSSControlAbortAll);// Add handler
            this.SSControl.clickButtonStartAll += new delegateEventHandler(this.actionForClickSSControlStartAll);// Add handler
            this.SSControl.Visible = false;
            this.SSControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;


            // Starting values: no study open, no infusion, empty lists, and no StudyHistory until
            // New or Open creates one.
            this.m_LoginType = AccountType.Administrator;   // Set login type as As Super User default
            this.m_StudyStatus = StudyStatus.Non;           // Set initial state
            this.m_InfStatus = InfusionState.Non;           // Set initial infusion state
            this.m_UserInfo = new UserInformation();
            this.m_CustomizeData = new CustomizeData();
            // DataManagement gets the lock object created above. Every later load and save in this
            // form goes through this instance.
            this.m_DM = new DataManagement(ref this.m_rwLockObj);
            this.m_StudyHistory = null;
            this.m_StudyList = new List<string>();
            this.m_PumpList = new List<PumpDB>();
            this.m_GroupInfoList = new List<GroupInformation>();

            // Set directory for program (set default directory)
            // - application setting
            this.m_DM.BaseDirectory = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\" + UserDef.MainDirectory;
            // - make file directory if needs(create directory)
            if (Directory.Exists(this.m_DM.BaseDirectory) == false)
            {
                // Creates the base directory on first run, so the loads and saves below point at a
                // folder that exists.
                Directory.CreateDirectory(this.m_DM.BaseDirectory);
            }
            
            // Customization is loaded early because New reads its default KVO flow rate and
            // duration.
            this.m_DM.loadCustomizeData(ref this.m_CustomizeData, this.m_DM.BaseDirectory);

// The open dialog starts in the study sub-folder under the base directory. This replaces the
// relative "study" folder set by the designer.
openFileDialogMain.InitialDirectory = this.m_DM.BaseDirectory + "\\" + UserDef.StudySubDirectory;
            // initialize alert related variables
            this.m_DM.loadPumpActStateData(ref this.m_PumpList, this.m_DM.BaseDirectory);

            // forcibly edited for correct errors
            for (int i = 0; i < this.m_PumpList.Count; i++) {
                // Pumps whose condition is GOOD are put back to idle, and pumps in any other
                // condition keep their saved state. Each entry is read, changed and stored back at
                // its index.
                PumpDB pump = this.m_PumpList[i];
                if (pump.PumpCondition == PumpConditionType.GOOD) {
                    pump.PumpState = PumpStateType.STATE_IDLE;
                }
                this.m_PumpList[i] = pump;
            }

// The first loop appends each of the first size entries again. The second loop calls Remove size
// times on entries that exist in the list, so Count returns to size. For example, 3 entries grow
// to 6 and then shrink back to 3 before saving.
int size = this.m_PumpList.Count;
for (int i = 0; i < size; i++) {
    PumpDB pump_temp = new PumpDB();
    pump_temp = this.m_PumpList[i];

    this.m_PumpList.Add(pump_temp);
}
for (int i = size; 0 < i; i--) {
    this.m_PumpList.Remove(this.m_PumpList[i - 1]);
}
            // Writes the reset pump states back, so the step controls read them when they reload.
            this.m_DM.savePumpActStateData(this.m_PumpList, this.m_DM.BaseDirectory);

            // A one-slot array is handed to Language by ref.
            string[] errorLanguageFileName = new string[1];
            Language lang = new Language(this.m_DM.ExecutableDirectory, ref errorLanguageFileName);
            // If the saved language file fails to load, the code falls back to a new MessageList,
            // saves "Default" as the language setting and writes that file for the next start.
            // drawText is skipped in this branch, so the designer texts and the built-in prompts
            // near the end of the class stay in use.
            if (!lang.loadLanguageFile(ref this.m_MessageList, Properties.Settings.Default.Language)) {
                this.m_MessageList = new MessageList();
                Properties.Settings.Default.Language="Default";
                Properties.Settings.Default.Save();
                lang.saveLanguageFile(this.m_MessageList, Properties.Settings.Default.Language);
            }
            else {
                this.drawText();

                // Added for multilingual support
                this.SHControl.drawText(this.m_MessageList);
                this.AGControl.drawText(this.m_MessageList, PumpDetectMode.NORMAL);
                this.ARControl.drawText(this.m_MessageList, PumpDetectMode.NORMAL);
                this.SSControl.drawText(this.m_MessageList);
                this.LIControl.drawText(this.m_MessageList);
            }
            // Fonts are set in both branches from the LanguageTitle of whichever message list is
            // now loaded.
            this.setDisplayFont(this.m_MessageList.LanguageTitle);
            SHControl.setDisplayFont(this.m_MessageList.LanguageTitle);
            this.AGControl.setDisplayFont(this.m_MessageList.LanguageTitle);
            this.ARControl.setDisplayFont(this.m_MessageList.LanguageTitle);
            this.SSControl.setDisplayFont(this.m_MessageList.LanguageTitle);
            this.LIControl.setDisplayFont(this.m_MessageList.LanguageTitle);

            // Loads group profiles once. Later edits reach them through the group profile dialog.
            this.m_DM.getGroupInfoList(ref this.m_GroupInfoList);

            // Chooses one of three startup modes. With no user file, the first-run registration
            // panel appears. With access control on, the login panel appears. Otherwise the idle
            // main view appears.
            if (this.m_DM.loadUserInfo(ref this.m_UserInfo, this.m_DM.BaseDirectory) == false)
            {   // could NOT find user information file.
                // The window shrinks for the registration panel and the menus are hidden, so no
                // study action is possible until an account is saved.
                this.Width = 700;
                this.Height = 600;

                // Replaces the default control with one bound to m_UserInfo, so the OK handler can
                // save whatever the panel filled in.
                this.URControl = new UserRegistrationControl(ref this.m_UserInfo);
                this.URControl.Location = new System.Drawing.Point(10, 10);
                this.Controls.Add(this.URControl);
                this.URControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                this.URControl.clickCancel += new delegateEventHandler(this.actionForClickURControlCancelButton);// Add handler
                this.URControl.clickOK += new delegateEventHandler(this.actionForClickURControlOKButton);// Add handler
                this.URControl.Visible = false;

                this.menuStripMain.Visible = false;
                this.statusStripMain.Visible = false;
                this.Text = m_MessageList.UserRegist.TitleBar;
                this.MinimizeBox = false;// do not display minimize buttom
                this.URControl.Visible = true;
                this.URControl.BringToFront();
            }
            else if (this.m_UserInfo.EnableAccessControl)
            {   // needs login, or not
                // Menus and status bar stay hidden and the window shrinks to 300 by 200 until the
                // login succeeds.
                this.menuStripMain.Visible = false;
                this.statusStripMain.Visible = false;
                this.Text = m_MessageList.Login.TitleBar;
                this.Width = 300;
                this.Height = 200;
                this.MinimizeBox = false;// do not display minimize buttom
                this.LIControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                this.LIControl.Visible = true;
                this.LIControl.BringToFront();
            }
            else {
                // Set top image
                this.pictureBoxTopImage.Image = this.m_InitImage;
            }
            // Applies the menu layout for "no study" whichever startup mode was chosen.
            this.changeMenuState(this.m_StudyStatus);

            // Instance of communication class
            this.m_Communication = new Communication();// Instance creation
            // Sets the receive timeout once here. Every step control that gets m_Communication
            // shares it.
            this.m_Communication.ReceiveTimeOut = UserDef.CommunicationTimeOut;// Set Receiving time out time

            // Initialize for refill alert
            this.m_RefillAlertVol = new RefillAlertVol();
        }

        /// <summary>
        /// Shows or hides the Close command of the system menu. With true, GetSystemMenu is called
        /// with bRevert set, which restores the default system menu and brings Close back. With
        /// false, SC_CLOSE is removed by command id, which also disables the title-bar close box.
        /// The return value is always true.
        /// </summary>
        public bool EnableCLoseButton(bool f)
        {
            if (f == true)
            {
                GetSystemMenu(this.Handle, true);// reset Close button (menu)
            }
            else
            {
                RemoveMenu(GetSystemMenu(this.Handle, false), SC_CLOSE, MF_BYCOMMAND);// hide Close button (menu)
            }

            return (true);
        }

        /// <summary>
        /// Handles the first exit prompt. Cancel stops the close. OK sets ForceEndFlag, so the
        /// Dispose override that runs during the close does not ask a second time.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.ForceEndFlag == false)
            {
                DialogResult result = MessageBox.Show(this.MsgBoxExitProgram_Message, this.MsgBoxExitProgram_Caption, MessageBoxButtons.OKCancel);
                if (result == DialogResult.Cancel) {
                    e.Cancel = true;
                    return;
                }
                this.ForceEndFlag = true;
            }
        }

        /// <summary>
        /// Cancelling login disposes the form. Since ForceEndFlag is still false, the Dispose
        /// override asks for confirmation before anything is torn down.
        /// </summary>
        private void actionForClickLIControlCancelButton(object sender, EventArgs e)
        {
            this.Dispose();
        }

        /// <summary>
        /// Checks the typed ID and password against each account slot. Slots with an empty ID are
        /// skipped, so blank input cannot match an empty slot. Both comparisons are exact and
        /// case-sensitive. For example, a match at index 2 sets m_LoginType to UserType[2]. On
        /// failure an error is shown, both boxes are cleared and the form stays in login mode.
        /// </summary>
        private void actionForClickLIControlEnterButton(object sender, EventArgs e)
        {
            bool loginflag = false;

            for (int i = 0; i < this.m_UserInfo.MaxAccounts; i++) {
                if (0<this.m_UserInfo.UserID[i].Length && LIControl.textBoxLoginID.Text.Equals(this.m_UserInfo.UserID[i]) && LIControl.textBoxPassword.Text.Equals(this.m_UserInfo.Password[i]))
                {   // login success
                    loginflag = true;
                    this.m_LoginType = this.m_UserInfo.UserType[i];// store login user type
                    break;
                }
            }
            if (loginflag == false)
            {   // using wrong ID or wrong password, and login failure
                MessageBox.Show(m_MessageList.Login.MsgBoxLoginError_Message, m_MessageList.Login.MsgBoxLoginError_Caption);
                LIControl.textBoxLoginID.Text = string.Empty;
                LIControl.textBoxPassword.Text = string.Empty;
                return;
            }
            this.LIControl.Visible = false;
            this.menuStripMain.Visible = true;
            this.statusStripMain.Visible = true;
            this.Width = MAINFORM_WIDTH;
            this.Height = MAINFORM_HEIGHT;
            this.MinimizeBox = true;// display minimize buttom
            // The login control is disposed, so nothing after this point may use it.
            this.LIControl.Dispose();// Kill control

            // Set top image
            this.pictureBoxTopImage.Image = this.m_InitImage;

            // Replaces the login title bar and menu labels with the main-window texts.
            this.drawText();
        }

        private void actionForClickURControlCancelButton(object sender, EventArgs e)
        {
            this.Dispose();
        }

        /// <summary>
        /// Saves the new accounts, so the next start finds the user file and takes the login or
        /// normal path. The rest restores the full main window.
        /// </summary>
        private void actionForClickURControlOKButton(object sender, EventArgs e)
        {
            this.m_DM.saveUserInfo(this.m_UserInfo, this.m_DM.BaseDirectory);
            this.LIControl.Visible = false;
            this.menuStripMain.Visible = true;
            this.statusStripMain.Visible = true;
            this.Width = MAINFORM_WIDTH;
            this.Height = MAINFORM_HEIGHT;
            this.MinimizeBox = true;// display minimize buttom
            this.URControl.Dispose();// Kill control

            // Set top image
            this.pictureBoxTopImage.Image = this.m_InitImage;

            this.drawText();
        }

        /// <summary>
        /// Only the StudyStart step refreshes pump state when the activation form closes. Every
        /// other status, including KVO, falls into the shared break.
        /// </summary>
        private void actionForClickActivationFormCloseButton(object sender, EventArgs e)
        {
            switch (this.m_StudyStatus) {
                case StudyStatus.Non:
                case StudyStatus.StudyHeader:
                case StudyStatus.AnimalRegistration:
                case StudyStatus.AnimalGroupCoupling:
                case StudyStatus.KVO:       // no update on KVO state
                default:
                    break;
                case StudyStatus.StudyStart: // update only on the StudyStart state
                    this.SSControl.updatePumpState();
                    break;
            }
        }

        /// <summary>
        /// Before leaving the header step, checks the Study ID against the known IDs. If the saved
        /// file with that ID loads and is marked complete, the ID is refused. If it is incomplete
        /// or fails to load, the study goes ahead under the same ID. The communication log is then
        /// named after the study, and the current pump state is handed to the registration control.
        /// </summary>
        private void actionForClickSHControlNextButton(object sender, EventArgs e)
        {
            for (int i = 0; i < this.m_StudyList.Count; i++)
            {   // check whether the Study ID already exists
                if (this.m_StudyList[i].Equals(this.m_StudyHistory.StudyInfo.StudyID))
                {   // already exist same file name (does not have Complete state)
                    StudyHistory sh = null;
                    if (this.m_DM.loadStudyFromXML(ref sh, this.m_DM.BaseDirectory + "\\" + UserDef.StudySubDirectory + "\\" + this.m_StudyHistory.StudyInfo.StudyID + UserDef.StudyExtension))
                    {
                        if (sh.IsStudyComplete)
                        {
                            MessageBox.Show(this.MsgBoxStudyIDAlreadyUse_Message, this.MsgBoxStudyIDAlreadyUse_Caption);
                            sh.Dispose();
                            return;
                        }
                        else {
                            sh.Dispose();
                        }
                    }
                }
            }
            if (m_Communication != null) {
                this.m_Communication.setLogFileName(this.m_DM.BaseDirectory, this.m_StudyHistory.StudyInfo.StudyID);//setting of log file name
            }


            this.SHControl.Visible = false;
            this.ARControl.Visible = true;
            this.m_StudyStatus = StudyStatus.AnimalRegistration;
            // Marks the study as in progress from this point on.
            this.m_StudyHistory.IsStudyComplete = false;
            this.changeMenuState(this.m_StudyStatus);
            // Pump state is reread from disk right before the registration control receives the
            // list, so the control starts from the saved states.
            this.m_DM.loadPumpActStateData(ref this.m_PumpList, this.m_DM.BaseDirectory);
            this.ARControl.setStudyData(ref this.m_StudyHistory, this.m_CustomizeData, ref this.m_Communication, ref this.m_PumpList, ref this.m_DM, PumpDetectMode.NORMAL);
            this.pictureBoxTopImage.Image = this.m_ARImage;
        }

        /// <summary>
        /// Moves to group coupling. It rereads pump state and passes the shared study, group and
        /// pump lists to the group coupling control.
        /// </summary>
        private void actionForClickARControlNextButton(object sender, EventArgs e)
        {
            this.ARControl.Visible = false;
            this.AGControl.Visible = true;
            this.m_StudyStatus = StudyStatus.AnimalGroupCoupling;
            this.changeMenuState(this.m_StudyStatus);
            this.m_DM.loadPumpActStateData(ref this.m_PumpList, this.m_DM.BaseDirectory);
            this.AGControl.setStudyData(ref this.m_StudyHistory, ref this.m_GroupInfoList, ref this.m_PumpList, ref this.m_DM, PumpDetectMode.NORMAL);

            this.pictureBoxTopImage.Image = this.m_AGImage;
        }

        /// <summary>
        /// Going back only swaps the controls and the banner. The header control keeps its data, so
        /// nothing is reloaded.
        /// </summary>
        private void actionForClickARControlBackButton(object sender, EventArgs e)
        {
            this.ARControl.Visible = false;
            this.SHControl.Visible = true;
            this.m_StudyStatus = StudyStatus.StudyHeader;
            this.changeMenuState(this.m_StudyStatus);

            this.pictureBoxTopImage.Image = this.m_SHImage;
        }

        /// <summary>
        /// While pump detection runs, the File and network menus and the window's Close command are
        /// disabled, so the study cannot be closed or the network changed mid-detection. The
        /// detection end handler turns them back on.
        /// </summary>
        private void actionForClickARControlDetectButton(object sender, EventArgs e)
        {
            toolStripMenuItemFile.Enabled = false;
            toolStripMenuItemNetworkSetting.Enabled = false;
            this.EnableCLoseButton(false);
        }

        private void actionForClickARControlDetectEnd(object sender, EventArgs e)
        {
            toolStripMenuItemFile.Enabled = true;
            toolStripMenuItemNetworkSetting.Enabled = true;
            this.EnableCLoseButton(true);
        }

        /// <summary>
        /// Enters the start step. Pump state is reread from disk, and the study, communication,
        /// pump list and data manager go to the start control.
        /// </summary>
        private void actionForClickAGControlNextButton(object sender, EventArgs e)
        {
            AGControl.Visible = false;
            SSControl.Visible = true;
            m_StudyStatus = StudyStatus.StudyStart;
            this.changeMenuState(this.m_StudyStatus);
            this.m_DM.loadPumpActStateData(ref this.m_PumpList, this.m_DM.BaseDirectory);
            this.SSControl.setStudyData(ref this.m_StudyHistory, ref this.m_Communication, ref this.m_PumpList, ref this.m_DM);
            this.pictureBoxTopImage.Image = this.m_SSImage;
        }

        private void actionForClickAGControlBackButton(object sender, EventArgs e)
        {
            AGControl.Visible = false;
            ARControl.Visible = true;
            m_StudyStatus = StudyStatus.AnimalRegistration;
            this.changeMenuState(this.m_StudyStatus);

            this.pictureBoxTopImage.Image = this.m_ARImage;
        }

        /// <summary>
        /// Saves the running study without ending it. Pump state is loaded and written straight
        /// back. The study is stored as XML and CSV under the Study ID plus "_AutoSaved"; for
        /// example, "S01" becomes "S01_AutoSaved" with the CSV extension. Exceptions while writing
        /// the CSV are swallowed. The step status is not changed.
        /// </summary>
        private void actionForClickSSControlExitButton(object sender, EventArgs e)
        {
            this.m_DM.loadPumpActStateData(ref this.m_PumpList, this.m_DM.BaseDirectory);
            this.m_DM.savePumpActStateData(this.m_PumpList, this.m_DM.BaseDirectory);
            string studyID = this.m_StudyHistory.StudyInfo.StudyID + "_AutoSaved";// when Temporarily stored Studyat until end, add "_AutoSaved" as temporary
            this.m_DM.saveStudyToXML(this.m_StudyHistory, studyID);

            try {
                FileStream fs = new FileStream(this.m_DM.BaseDirectory + "\\" + UserDef.StudySubDirectory + "\\" + studyID + UserDef.CsvExtension, FileMode.Create);
                this.m_DM.createCSVData(fs, this.m_StudyHistory, this.m_UserInfo.Institution, this.m_UserInfo.Department);
                fs.Close();
                fs.Dispose();
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// Ends the study and saves XML and CSV under the plain Study ID.
        /// </summary>
        private void actionForClickSSControlFinishButton(object sender, EventArgs e)
        {

            this.m_DM.loadPumpActStateData(ref this.m_PumpList, this.m_DM.BaseDirectory);
            this.m_DM.savePumpActStateData(this.m_PumpList, this.m_DM.BaseDirectory);

            string studyID = this.m_StudyHistory.StudyInfo.StudyID;
            this.m_DM.saveStudyToXML(this.m_StudyHistory, studyID);
            try {
                FileStream fs = new FileStream(this.m_DM.BaseDirectory + "\\" + UserDef.StudySubDirectory+"\\" + studyID + UserDef.CsvExtension, FileMode.Create);
                this.m_DM.createCSVData(fs, this.m_StudyHistory, this.m_UserInfo.Institution, this.m_UserInfo.Department);
                fs.Close();
                fs.Dispose();
            }
            catch (Exception) {
            }

            this.SSControl.Visible = false;
            // The status must be Non before the close handler is called, because that handler
            // returns at once in StudyStart or KVO.
            this.m_StudyStatus = StudyStatus.Non;
            this.changeMenuState(this.m_StudyStatus);

            this.toolStripMenuItemClose_Click(null, null);// call Close Menu
            this.pictureBoxTopImage.Image = this.m_InitImage;

            // Brings back the Close command that Start All or Abort All removed.
            this.EnableCLoseButton(true);
        }

        private void actionForClickSSControlBackButton(object sender, EventArgs e)
        {
            SSControl.Visible = false;
            AGControl.Visible = true;
            m_StudyStatus = StudyStatus.AnimalGroupCoupling;
            this.changeMenuState(this.m_StudyStatus);
            this.pictureBoxTopImage.Image = this.m_AGImage;
        }

        /// <summary>
        /// Opens the post-registration dialog modally with the object passed by the start control.
        /// </summary>
        private void actionForClickSSControlAddPumpButton(object sender, EventArgs e, Object obj)
        {
            this.m_PostRegistrationForm = new PostRegistrationForm(obj);
            this.m_PostRegistrationForm.ShowDialog();
        }

        /// <summary>
        /// Abort All and Start All both remove the window's Close command. Finishing the study
        /// restores it.
        /// </summary>
        private void actionForClickSSControlAbortAll(object sender, EventArgs e)
        {
            this.EnableCLoseButton(false);
        }

        private void actionForClickSSControlStartAll(object sender, EventArgs e)
        {
            this.EnableCLoseButton(false);
        }

        /// <summary>
        /// Starts a new study. The known-ID list is refreshed, any previous StudyHistory is
        /// disposed, and a fresh one gets its KVO flow rate and duration from the customization
        /// defaults. The header step is then shown.
        /// </summary>
        private void toolStripMenuItemNew_Click(object sender, EventArgs e)
        {
            // when using Non study, it was not need to make History instance
            this.m_StudyList.Clear();
            this.m_DM.getStudyList(ref this.m_StudyList);

            if (this.m_StudyHistory != null) {
                this.m_StudyHistory.Dispose();
            }
            this.m_StudyHistory = new StudyHistory();
            this.m_StudyHistory.KVOInfo.FlowRate = this.m_CustomizeData.DefaultKVOFlowRate;
            this.m_StudyHistory.KVOInfo.Duration = this.m_CustomizeData.DefaultKVODuration;
            SHControl.setStudyData(ref this.m_StudyHistory, this.m_UserInfo, this.m_LoginType);
            this.ARControl.Visible = false;
            this.AGControl.Visible = false;
            this.SSControl.Visible = false;
            SHControl.Visible = true;
            m_StudyStatus = StudyStatus.StudyHeader;
            this.m_InfStatus = InfusionState.Non;
            this.changeMenuState(m_StudyStatus);

            this.pictureBoxTopImage.Image = this.m_SHImage;
        }

        /// <summary>
        /// Loads a study file chosen by the user into m_StudyHistory. If the dialog is cancelled or
        /// the file fails to load, the method returns and the current screen stays as it was.
        /// </summary>
        private void toolStripMenuItemOpen_Click(object sender, EventArgs e)
        {
            this.m_StudyList.Clear();
            this.m_DM.getStudyList(ref this.m_StudyList);

            if (openFileDialogMain.ShowDialog() == DialogResult.OK)
            {
                if (this.m_DM.loadStudyFromXML(ref this.m_StudyHistory, openFileDialogMain.FileName) == false)
                {   // failed to read Study File
                    return;
                }
            }
            else {
                return;
            }

            // A completed study is reopened as a template: its animal entries are dropped and only
            // the header data is kept.
            if (this.m_StudyHistory.IsStudyComplete) {// Clear animal data, if Study is complete
                this.m_StudyHistory.AnimalInfos.Clear();
            }

            // The stored user name is cleared before the header control receives the study.
            this.m_StudyHistory.StudyInfo.UserName = string.Empty;

            SHControl.setStudyData(ref this.m_StudyHistory, this.m_UserInfo, this.m_LoginType);
            this.ARControl.Visible = false;
            this.AGControl.Visible = false;
            this.SSControl.Visible = false;
            SHControl.Visible = true;
            m_StudyStatus = StudyStatus.StudyHeader;
            this.m_InfStatus = InfusionState.Non;
            this.changeMenuState(m_StudyStatus);

            this.pictureBoxTopImage.Image = this.m_SHImage;
        }

        /// <summary>
        /// Leaves the current study and returns to the idle view. It does nothing during KVO or
        /// StudyStart. Otherwise it disposes the study and sets it to null, so Save and Export then
        /// have no study to act on.
        /// </summary>
        private void toolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            if (this.m_StudyStatus == StudyStatus.KVO || this.m_StudyStatus == StudyStatus.StudyStart) {
                return;      // not allow Close function at the KVO and StudyStart state
            }
            this.ARControl.Visible = false;
            this.AGControl.Visible = false;
            this.SSControl.Visible = false;
            this.SHControl.Visible = false;

            this.m_StudyStatus = StudyStatus.Non;
            this.changeMenuState(this.m_StudyStatus);

            if (this.m_StudyHistory != null) {
                this.m_StudyHistory.Dispose();
                this.m_StudyHistory = null;
            }

            this.pictureBoxTopImage.Image = this.m_InitImage;// Set top image
        }

        /// <summary>
        /// Saves the current study as an incomplete XML file after checking its Study ID. A null or
        /// empty ID is refused. An ID whose saved file is complete is refused. An ID containing any
        /// of the trap characters is refused.
        /// </summary>
        private void toolStripMenuItemSave_Click(object sender, EventArgs e)
        {
            if (this.m_StudyHistory != null)
            {   // Study File operation
                if (this.m_StudyStatus == StudyStatus.StudyHeader) {// other status, A-Registration control is always update and save(such as StudyStatus.AnimalRegistration). 
                    // Pulls the header control's edits into m_StudyHistory before the ID checks
                    // below read it.
                    this.SHControl.updateInfo();
                }

                // check appropriateness of Study ID
                if (this.m_StudyHistory.StudyInfo.StudyID == null) {// not set Study ID
                    MessageBox.Show(this.MsgBoxStudyIDNoSet_Message, this.MsgBoxStudyIDNoSet_Caption);
                    return;
                }
                if (this.m_StudyHistory.StudyInfo.StudyID.Length <= 0) {// not set Study ID
                    MessageBox.Show(this.MsgBoxStudyIDNoSet_Message, this.MsgBoxStudyIDNoSet_Caption);
                    return;
                }
                // Uses the same duplicate rule as the header Next handler: only a saved file
                // marked complete blocks the ID.
                for (int i = 0; i < this.m_StudyList.Count; i++) {// check whether the Study ID already exists
                    if (this.m_StudyList[i].Equals(this.m_StudyHistory.StudyInfo.StudyID)) {// already exist same file name (does not have Complete state)
                        StudyHistory sh = null;
                        if (this.m_DM.loadStudyFromXML(ref sh, this.m_DM.BaseDirectory + "\\" + UserDef.StudySubDirectory + "\\" + this.m_StudyHistory.StudyInfo.StudyID + UserDef.StudyExtension)) {
                            if (sh.IsStudyComplete) {
                                MessageBox.Show(this.MsgBoxStudyIDAlreadyUse_Message, this.MsgBoxStudyIDAlreadyUse_Caption);
                                sh.Dispose();
                                return;
                            }
                            else {
                                sh.Dispose();
                            }
                        }
                    }
                }
                // check not use symbol
                for (int i = 0; i < UserDef.TrapChars.Length; i++) {
                    if (this.m_StudyHistory.StudyInfo.StudyID.Contains(UserDef.TrapChars[i])) {
                        MessageBox.Show(string.Format(this.MsgBoxBadCharForStudyID_Message, UserDef.TrapChars[0], UserDef.TrapChars[1], UserDef.TrapChars[2], UserDef.TrapChars[3], UserDef.TrapChars[4], UserDef.TrapChars[5], UserDef.TrapChars[6], UserDef.TrapChars[7], UserDef.TrapChars[8]), this.MsgBoxBadCharForStudyID_Caption);
                        return;
                    }
                }
                this.m_StudyHistory.IsStudyComplete = false;
                // The file is named after the Study ID, which is why the characters above are
                // refused.
                this.m_DM.saveStudyToXML(this.m_StudyHistory, this.m_StudyHistory.StudyInfo.StudyID);
            }
        }

        /// <summary>
        /// Writes the current study as CSV to a file the user picks. The default file name is the
        /// Study ID plus the CSV extension. Without a study it does nothing, and any error is shown
        /// in a message box.
        /// </summary>
        private void toolStripMenuItemExport_Click(object sender, EventArgs e)
        {
            if (this.m_StudyHistory == null) {// non data now, study has not started now
                return;
            }

            this.saveFileDialogMain.FileName = this.m_StudyHistory.StudyInfo.StudyID + UserDef.CsvExtension;
            if (this.saveFileDialogMain.ShowDialog() == DialogResult.OK)
            {
                try {
                    FileStream fs = new FileStream(this.saveFileDialogMain.FileName, FileMode.Create);
                    this.m_DM.createCSVData(fs, this.m_StudyHistory, this.m_UserInfo.Institution, this.m_UserInfo.Department);
                    fs.Close();
                    fs.Dispose();
                    MessageBox.Show(this.MsgBoxExport_Message, this.MsgBoxExport_Caption);
                }
                catch (Exception exception) {
                    MessageBox.Show(exception.Message);
                }
            }
        }

        /// <summary>
        /// Exit goes through the Dispose override, which asks for confirmation and then resets the
        /// pumps.
        /// </summary>
        private void toolStripMenuItemExit_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }

        /// <summary>
        /// The user registration dialog receives the login type along with the accounts, passed by
        /// ref.
        /// </summary>
        private void toolStripMenuItemUserRegist_Click(object sender, EventArgs e)
        {
            this.AdminForm = new UserRegistrationForm(ref this.m_UserInfo, this.m_LoginType, this.m_DM, this.m_MessageList);
            this.AdminForm.ShowDialog();
            this.AdminForm.Dispose();
        }

        private void toolStripMenuItemRegistInfo_Click(object sender, EventArgs e)
        {
            this.RegInfoForm = new RegistInfoForm(this.m_UserInfo, this.m_MessageList);
            this.RegInfoForm.ShowDialog();
            this.RegInfoForm.Dispose();
        }

        private void toolStripMenuItemCstomize_Click(object sender, EventArgs e)
        {
            this.CustomForm = new CustomizeForm(ref this.m_CustomizeData, this.m_DM, this.m_MessageList);
            this.CustomForm.ShowDialog();
            this.CustomForm.Dispose();
        }

        /// <summary>
        /// Opens a different dialog depending on the step. During KVO or StudyStart it opens the
        /// live monitor for the current study, if one exists. With no study it opens the study
        /// selection dialog. For Operator accounts that dialog gets the first registered user name;
        /// for any other type it gets null. In the other steps nothing happens, and changeMenuState
        /// disables this item there anyway.
        /// </summary>
        private void toolStripMenuItemMonitor_Click(object sender, EventArgs e)
        {
            if (this.m_StudyStatus == StudyStatus.KVO || this.m_StudyStatus == StudyStatus.StudyStart)
            {   // display only present study result
                if (this.m_StudyHistory != null) {
                    this.StudyMonitorForm = new MonitorForm(ref this.m_StudyHistory, ref m_RefillAlertVol, this.m_MessageList, this.m_StudyStatus, this.m_InfStatus);
                    this.StudyMonitorForm.ShowDialog();
                    this.StudyMonitorForm.Dispose();
                }
            }
            else if(this.m_StudyStatus == StudyStatus.Non){
                if (m_LoginType == AccountType.Operator) {
                    this.StudySecForm = new StudySelectionForm(ref this.m_DM, this.m_UserInfo.Institution, this.m_UserInfo.Department, this.m_UserInfo.UserName[0], this.m_MessageList);
                }
                else {
                    this.StudySecForm = new StudySelectionForm(ref this.m_DM, this.m_UserInfo.Institution, this.m_UserInfo.Department, null, this.m_MessageList);
                }
                this.StudySecForm.ShowDialog();
                this.StudySecForm.Dispose();
            }
        }

        private void toolStripMenuItemNetworkSetting_Click(object sender, EventArgs e)
        {
            // The network dialog gets m_Communication by ref, so it can change the shared
            // connection object.
            this.SysConfigForm = new NetworkSettingForm(this.m_MessageList, ref this.m_Communication);
            this.SysConfigForm.ShowDialog();
            this.SysConfigForm.Dispose();
        }

        /// <summary>
        /// LanguageForm can replace m_MessageList through the ref parameter. Afterwards every step
        /// control and the form redraw their texts and fonts. The login control is left out because
        /// it may already be disposed.
        /// </summary>
        private void toolStripMenuItemLanguage_Click(object sender, EventArgs e)
        {
            this.LangForm = new LanguageForm(ref this.m_MessageList, this.m_DM.ExecutableDirectory, Properties.Settings.Default.Language);
            this.LangForm.setLabelSelectedLanguageText(this.m_MessageList.LanguageTitle);
            this.LangForm.ShowDialog();
            this.LangForm.Dispose();

            this.drawText();

            // Added for multilingual support
            this.SHControl.drawText(this.m_MessageList);
            this.AGControl.drawText(this.m_MessageList, PumpDetectMode.NORMAL);
            this.ARControl.drawText(this.m_MessageList, PumpDetectMode.NORMAL);
            this.SSControl.drawText(this.m_MessageList);

            this.setDisplayFont(this.m_MessageList.LanguageTitle);
            SHControl.setDisplayFont(this.m_MessageList.LanguageTitle);
            this.AGControl.setDisplayFont(this.m_MessageList.LanguageTitle);
            this.ARControl.setDisplayFont(this.m_MessageList.LanguageTitle);
            this.SSControl.setDisplayFont(this.m_MessageList.LanguageTitle);
        }

        private void toolStripMenuItemPumpActivation_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// After the group profile dialog closes, the group coupling control reloads profiles, but
        /// only while that step is active.
        /// </summary>
        private void toolStripMenuItemGroupProfile_Click(object sender, EventArgs e)
        {
            this.GPListForm = new GroupProfileListForm(ref this.m_GroupInfoList, false, this.m_MessageList, this.m_DM, this.m_StudyHistory);
            if (this.GPListForm != null)
            {
                this.GPListForm.ShowDialog();
                this.GPListForm.Dispose();
                if (this.AGControl != null && this.m_StudyStatus == StudyStatus.AnimalGroupCoupling) {
                    this.AGControl.updateGroupProfile();
                }
            }
        }

        /// <summary>
        /// Sets which menu items are enabled for each status. With no study, New and Open are on,
        /// and Close, Save and Export are off. During KVO and StudyStart, New, Open, Close, user
        /// registration and customize are off, and Save, Export and Monitor are on. The default
        /// case covers the header, registration and coupling steps: Close is on and Monitor is off.
        /// The return value is always true.
        /// </summary>
        private bool changeMenuState(StudyStatus studystatus)
        {
            switch (studystatus)
            {
                case StudyStatus.Non:
                    this.toolStripMenuItemNew.Enabled = true;
                    this.toolStripMenuItemOpen.Enabled = true;
                    this.toolStripMenuItemClose.Enabled = false;
                    this.toolStripMenuItemSave.Enabled = false;
                    this.toolStripMenuItemExport.Enabled = false;
                    this.toolStripMenuItemExit.Enabled = true;
                    this.toolStripMenuItemUserRegist.Enabled = true;
                    this.toolStripMenuItemRegistInfo.Enabled = true;
                    this.toolStripMenuItemCstomize.Enabled = true;
                    this.toolStripMenuItemMonitor.Enabled = true;
                    this.toolStripMenuItemNetworkSetting.Enabled = true;
                    this.toolStripMenuItemLanguage.Enabled = true;
                    this.toolStripMenuItemGroupProfile.Enabled = true;
                    break;
                case StudyStatus.KVO:
                    this.toolStripMenuItemNew.Enabled = false;
                    this.toolStripMenuItemOpen.Enabled = false;
                    this.toolStripMenuItemClose.Enabled = false;
                    this.toolStripMenuItemSave.Enabled = true;
                    this.toolStripMenuItemExport.Enabled = true;
                    this.toolStripMenuItemExit.Enabled = true;
                    this.toolStripMenuItemUserRegist.Enabled = false;
                    this.toolStripMenuItemRegistInfo.Enabled = true;
                    this.toolStripMenuItemCstomize.Enabled = false;
                    this.toolStripMenuItemMonitor.Enabled = true;
                    this.toolStripMenuItemNetworkSetting.Enabled = true;
                    this.toolStripMenuItemLanguage.Enabled = true;
                    this.toolStripMenuItemGroupProfile.Enabled = true;
                    break;
                case StudyStatus.StudyStart:
                    this.toolStripMenuItemNew.Enabled = false;
                    this.toolStripMenuItemOpen.Enabled = false;
                    this.toolStripMenuItemClose.Enabled = false;
                    this.toolStripMenuItemSave.Enabled = true;
                    this.toolStripMenuItemExport.Enabled = true;
                    this.toolStripMenuItemExit.Enabled = true;
                    this.toolStripMenuItemUserRegist.Enabled = false;
                    this.toolStripMenuItemRegistInfo.Enabled = true;
                    this.toolStripMenuItemCstomize.Enabled = false;
                    this.toolStripMenuItemMonitor.Enabled = true;
                    this.toolStripMenuItemNetworkSetting.Enabled = true;
                    this.toolStripMenuItemLanguage.Enabled = true;
                    this.toolStripMenuItemGroupProfile.Enabled = true;
                    break;
                default:
                    this.toolStripMenuItemNew.Enabled = false;
                    this.toolStripMenuItemOpen.Enabled = false;
                    this.toolStripMenuItemClose.Enabled = true;
                    this.toolStripMenuItemSave.Enabled = true;
                    this.toolStripMenuItemExport.Enabled = true;
                    this.toolStripMenuItemExit.Enabled = true;
                    this.toolStripMenuItemUserRegist.Enabled = false;
                    this.toolStripMenuItemRegistInfo.Enabled = true;
                    this.toolStripMenuItemCstomize.Enabled = false;
                    this.toolStripMenuItemMonitor.Enabled = false;
                    this.toolStripMenuItemNetworkSetting.Enabled = true;
                    this.toolStripMenuItemLanguage.Enabled = true;
                    this.toolStripMenuItemGroupProfile.Enabled = true;
                    break;
            }
            return (true);
        }

        /// <summary>
        /// Copies menu labels and message-box texts from m_MessageList. The prompts are stored in
        /// fields, so later dialogs use whichever language was loaded at the last call.
        /// </summary>
        private void drawText()
        {
            this.Text = this.m_MessageList.MainForm.TitleBar;

            this.toolStripMenuItemFile.Text = this.m_MessageList.MainForm.File;
            this.toolStripMenuItemNew.Text = this.m_MessageList.MainForm.New;
            this.toolStripMenuItemOpen.Text = this.m_MessageList.MainForm.Open;
            this.toolStripMenuItemClose.Text = this.m_MessageList.MainForm.Close;
            this.toolStripMenuItemSave.Text = this.m_MessageList.MainForm.Save;
            this.toolStripMenuItemExport.Text = this.m_MessageList.MainForm.Export;
            this.toolStripMenuItemExit.Text = this.m_MessageList.MainForm.Exit;
            this.toolStripMenuItemRegistration.Text = this.m_MessageList.MainForm.Registration;
            this.toolStripMenuItemUserRegist.Text = this.m_MessageList.MainForm.UserRegistration;
            this.toolStripMenuItemRegistInfo.Text = this.m_MessageList.MainForm.RegistrationInformation;
            this.toolStripMenuItemCstomize.Text = this.m_MessageList.MainForm.Customize;
            this.toolStripMenuItemMonitor.Text = this.m_MessageList.MainForm.Monitor;
            this.toolStripMenuItemNetworkSetting.Text = this.m_MessageList.MainForm.NetworkSetting;
            this.toolStripMenuItemLanguage.Text = this.m_MessageList.MainForm.Language;
            this.toolStripMenuItemGroupProfile.Text = this.m_MessageList.MainForm.GroupProfile;
            this.toolStripMenuItemHelp.Text = this.m_MessageList.MainForm.Help;
            this.toolStripMenuItemVersion.Text = this.m_MessageList.MainForm.Version;

            this.MsgBoxExitProgram_Caption              = this.m_MessageList.MainForm.MsgBoxExitProgram_Caption;
            this.MsgBoxExitProgram_Message              = this.m_MessageList.MainForm.MsgBoxExitProgram_Message;
            this.MsgBoxExport_Caption                   = this.m_MessageList.MainForm.MsgBoxExport_Caption;
            this.MsgBoxExport_Message                   = this.m_MessageList.MainForm.MsgBoxExport_Message;
            this.MsgBoxBadCharForStudyID_Caption        = this.m_MessageList.MainForm.MsgBoxBadCharForStudyID_Caption;
            this.MsgBoxBadCharForStudyID_Message        = this.m_MessageList.MainForm.MsgBoxBadCharForStudyID_Message;
            this.MsgBoxStudyIDNoSet_Caption             = this.m_MessageList.MainForm.MsgBoxStudyIDNoSet_Caption;
            this.MsgBoxStudyIDNoSet_Message             = this.m_MessageList.MainForm.MsgBoxStudyIDNoSet_Message;
            this.MsgBoxStudyIDAlreadyUse_Caption        = this.m_MessageList.MainForm.MsgBoxStudyIDAlreadyUse_Caption;
            this.MsgBoxStudyIDAlreadyUse_Message        = this.m_MessageList.MainForm.MsgBoxStudyIDAlreadyUse_Message;
        }

        /// <summary>
        /// Shows the version dialog modally and disposes it.
        /// </summary>
        private void toolStripMenuItemVersion_Click(object sender, EventArgs e)
        {
            this.VerForm = new VersionForm(this.m_MessageList);
            this.VerForm.ShowDialog();
            this.VerForm.Dispose();
        }

        /// <summary>
        /// Runs on the worker thread started by the constructor. ShowDialog gives the logo form its
        /// own message loop, and the form is disposed on this same thread.
        /// </summary>
        private void logoThread()
        {
            // Start thread display logo
            Thread.CurrentThread.Name = "logoThread";
            this.LoadForm = new LogoForm();
            this.LoadForm.ShowDialog();
            this.LoadForm.Dispose();
        }

        /// <summary>
        /// Picks a font family from the language title. The Japanese title gets a Japanese system
        /// font. Every other title, including unknown ones, gets Arial. A new 9-point font is
        /// applied to the menu strip, the top-level menu items and the form.
        /// </summary>
        private void setDisplayFont(string langTitle)
        {
            string fontFamily = "Arial";
            if (langTitle == "English") {
                fontFamily = "Arial";
            }
            else if (langTitle == "Default") {
                fontFamily = "Arial";
            }
            else if (langTitle == "日本語") {
                fontFamily = "ＭＳ Ｐゴシック";
            }
            this.menuStripMain.Font = new System.Drawing.Font(fontFamily, 9.0F);
            this.toolStripMenuItemFile.Font = new System.Drawing.Font(fontFamily, 9.0F);

            this.toolStripMenuItemGroupProfile.Font = new System.Drawing.Font(fontFamily, 9.0F);
            this.toolStripMenuItemMonitor.Font = new System.Drawing.Font(fontFamily, 9.0F);
            this.toolStripMenuItemNetworkSetting.Font = new System.Drawing.Font(fontFamily, 9.0F);
            this.toolStripMenuItemRegistration.Font = new System.Drawing.Font(fontFamily, 9.0F);
            this.toolStripMenuItemCstomize.Font = new System.Drawing.Font(fontFamily, 9.0F);
            this.toolStripMenuItemLanguage.Font = new System.Drawing.Font(fontFamily, 9.0F);
            this.toolStripMenuItemHelp.Font = new System.Drawing.Font(fontFamily, 9.0F);

            this.Font = new System.Drawing.Font(fontFamily, 9.0F);
        }

        /// <summary>
        /// Runs whenever the form is disposed: from Exit, from a login or registration cancel, or
        /// during a window close. Unless ForceEndFlag is set it asks first, and Cancel returns
        /// before any cleanup, so the form and its state stay as they are. After confirmation it
        /// finishes a running study, sets all pumps to idle on disk, disconnects the network link,
        /// and then disposes components and the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {// function called and departed as from the "×" at the time of the top right 
            if (this.ForceEndFlag == false)
            {
                DialogResult result = MessageBox.Show(this.MsgBoxExitProgram_Message, this.MsgBoxExitProgram_Caption, MessageBoxButtons.OKCancel);
                if (result == DialogResult.Cancel) {
                    return;
                }
            }
            // The start control's completion routine runs only in the StudyStart step, not during
            // KVO.
            if (this.m_StudyStatus == StudyStatus.StudyStart) {
                // Check the status of the dispenser, If it is infusion, including the option to information to file
                this.SSControl.doComplete();
            }
            // Set the dispenser state to IDLE
            this.m_DM.loadPumpActStateData(ref this.m_PumpList, this.m_DM.BaseDirectory);
            // Every pump is set to idle whatever its condition, unlike the constructor, which
            // resets only pumps marked GOOD.
            for (int i = 0; i < this.m_PumpList.Count; i++)
            {
                PumpDB pump = this.m_PumpList[i];
                pump.PumpState = PumpStateType.STATE_IDLE;
                this.m_PumpList[i] = pump;
            }
            this.m_DM.savePumpActStateData(this.m_PumpList, this.m_DM.BaseDirectory);

            // The connection is closed only if the TCP client reports that it is connected.
            if (this.m_Communication != null && this.m_Communication.TcpClientIsConnect) {
                this.m_Communication.disconnectHost();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the menu strip, the status strip, the study open dialog (filtered to .std) and
        /// the CSV save dialog. It also creates the 834 by 120 top picture box, which sits below
        /// the menu and stretches its image. The form is fixed-size without a maximize box. Each
        /// menu item gets an Alt shortcut and its click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemNew = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemGroupProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPumpActivation = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemNetworkSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMonitor = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCstomize = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRegistration = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUserRegist = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRegistInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStripMain = new System.Windows.Forms.StatusStrip();
            this.openFileDialogMain = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialogMain = new System.Windows.Forms.SaveFileDialog();
            this.pictureBoxTopImage = new System.Windows.Forms.PictureBox();
            this.menuStripMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTopImage)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStripMain
            // 
            this.menuStripMain.Font = new System.Drawing.Font("Arial", 9F);
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFile,
            this.toolStripMenuItemGroupProfile,
            this.toolStripMenuItemPumpActivation,
            this.toolStripMenuItemNetworkSetting,
            this.toolStripMenuItemMonitor,
            this.toolStripMenuItemCstomize,
            this.toolStripMenuItemRegistration,
            this.toolStripMenuItemLanguage,
            this.toolStripMenuItemHelp});
            this.menuStripMain.Location = new System.Drawing.Point(0, 0);
            this.menuStripMain.Name = "menuStripMain";
            this.menuStripMain.Size = new System.Drawing.Size(834, 24);
            this.menuStripMain.TabIndex = 1;
            this.menuStripMain.Text = "menuStripMain";
            // 
            // toolStripMenuItemFile
            // 
            this.toolStripMenuItemFile.BackColor = System.Drawing.Color.WhiteSmoke;
            this.toolStripMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemNew,
            this.toolStripMenuItemOpen,
            this.toolStripMenuItemClose,
            this.toolStripMenuItemSave,
            this.toolStripMenuItemExport,
            this.toolStripMenuItemExit});
            this.toolStripMenuItemFile.Font = new System.Drawing.Font("Arial", 9F);
            this.toolStripMenuItemFile.Name = "toolStripMenuItemFile";
            this.toolStripMenuItemFile.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Alt)));
            this.toolStripMenuItemFile.Size = new System.Drawing.Size(54, 20);
            this.toolStripMenuItemFile.Text = "File(&F)";
            // 
            // toolStripMenuItemNew
            // 
            this.toolStripMenuItemNew.Name = "toolStripMenuItemNew";
            this.toolStripMenuItemNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Alt)));
            this.toolStripMenuItemNew.Size = new System.Drawing.Size(143, 22);
            this.toolStripMenuItemNew.Text = "&New";
            this.toolStripMenuItemNew.Click += new System.EventHandler(this.toolStripMenuItemNew_Click);
            // 
            // toolStripMenuItemOpen
            // 
            this.toolStripMenuItemOpen.Name = "toolStripMenuItemOpen";
            this.toolStripMenuItemOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Alt)));
            this.toolStripMenuItemOpen.Size = new System.Drawing.Size(143, 22);
            this.toolStripMenuItemOpen.Text = "&Open";
            this.toolStripMenuItemOpen.Click += new System.EventHandler(this.toolStripMenuItemOpen_Click);
            // 
            // toolStripMenuItemClose
            // 
            this.toolStripMenuItemClose.Name = "toolStripMenuItemClose";
            this.toolStripMenuItemClose.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Alt)));
            this.toolStripMenuItemClose.Size = new System.Drawing.Size(143, 22);
            this.toolStripMenuItemClose.Text = "&Close";
            this.toolStripMenuItemClose.Click += new System.EventHandler(this.toolStripMenuItemClose_Click);
            // 
            // toolStripMenuItemSave
            // 
            this.toolStripMenuItemSave.Name = "toolStripMenuItemSave";
            this.toolStripMenuItemSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Alt)));
            this.toolStripMenuItemSave.Size = new System.Drawing.Size(143, 22);
            this.toolStripMenuItemSave.Text = "&Save";
            this.toolStripMenuItemSave.Click += new System.EventHandler(this.toolStripMenuItemSave_Click);
            // 
            // toolStripMenuItemExport
            // 
            this.toolStripMenuItemExport.Name = "toolStripMenuItemExport";
            this.toolStripMenuItemExport.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Alt)));
            this.toolStripMenuItemExport.Size = new System.Drawing.Size(143, 22);
            this.toolStripMenuItemExport.Text = "&Export";
            this.toolStripMenuItemExport.Click += new System.EventHandler(this.toolStripMenuItemExport_Click);
            // 
            // toolStripMenuItemExit
            // 
            this.toolStripMenuItemExit.Name = "toolStripMenuItemExit";
            this.toolStripMenuItemExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
            this.toolStripMenuItemExit.Size = new System.Drawing.Size(143, 22);
            this.toolStripMenuItemExit.Text = "Exit";
            this.toolStripMenuItemExit.Click += new System.EventHandler(this.toolStripMenuItemExit_Click);
            // 
            // toolStripMenuItemGroupProfile
            // 
            this.toolStripMenuItemGroupProfile.Font = new System.Drawing.Font("Arial", 9F);
            this.toolStripMenuItemGroupProfile.Name = "toolStripMenuItemGroupProfile";
            this.toolStripMenuItemGroupProfile.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Alt)));
            this.toolStripMenuItemGroupProfile.Size = new System.Drawing.Size(109, 20);
            this.toolStripMenuItemGroupProfile.Text = "InfusionProfile(&I)";
            this.toolStripMenuItemGroupProfile.Click += new System.EventHandler(this.toolStripMenuItemGroupProfile_Click);
            // 
            // toolStripMenuItemPumpActivation
            // 
            this.toolStripMenuItemPumpActivation.Font = new System.Drawing.Font("Arial", 9F);
            this.toolStripMenuItemPumpActivation.Name = "toolStripMenuItemPumpActivation";
            this.toolStripMenuItemPumpActivation.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Alt)));
            this.toolStripMenuItemPumpActivation.Size = new System.Drawing.Size(119, 20);
            this.toolStripMenuItemPumpActivation.Text = "PumpActivation(&P)";
            this.toolStripMenuItemPumpActivation.Click += new System.EventHandler(this.toolStripMenuItemPumpActivation_Click);
            // 
            // toolStripMenuItemNetworkSetting
            // 
            this.toolStripMenuItemNetworkSetting.Font = new System.Drawing.Font("Arial", 9F);
            this.toolStripMenuItemNetworkSetting.Name = "toolStripMenuItemNetworkSetting";
            this.toolStripMenuItemNetworkSetting.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.W | System.Windows.Forms.Keys.Alt)));
            this.toolStripMenuItemNetworkSetting.Size = new System.Drawing.Size(121, 20);
            this.toolStripMenuItemNetworkSetting.Text = "NetworkSetting(&W)";
            this.toolStripMenuItemNetworkSetting.Click += new System.EventHandler(this.toolStripMenuItemNetworkSetting_Click);
            // 
            // toolStripMenuItemMonitor
            // 
            this.toolStripMenuItemMonitor.Font = new System.Drawing.Font("Arial", 9F);
            this.toolStripMenuItemMonitor.Name = "toolStripMenuItemMonitor";
            this.toolStripMenuItemMonitor.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.M | System.Windows.Forms.Keys.Alt)));
            this.toolStripMenuItemMonitor.Size = new System.Drawing.Size(76, 20);
            this.toolStripMenuItemMonitor.Text = "Monitor(&M)";
            this.toolStripMenuItemMonitor.Click += new System.EventHandler(this.toolStripMenuItemMonitor_Click);
            // 
            // toolStripMenuItemCstomize
            // 
            this.toolStripMenuItemCstomize.Font = new System.Drawing.Font("Arial", 9F);
            this.toolStripMenuItemCstomize.Name = "toolStripMenuItemCstomize";
            this.toolStripMenuItemCstomize.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Z | System.Windows.Forms.Keys.Alt)));
            this.toolStripMenuItemCstomize.Size = new System.Drawing.Size(93, 20);
            this.toolStripMenuItemCstomize.Text = "Customize(&Z)";
            this.toolStripMenuItemCstomize.Click += new System.EventHandler(this.toolStripMenuItemCstomize_Click);
            // 
            // toolStripMenuItemRegistration
            // 
            this.toolStripMenuItemRegistration.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemUserRegist,
            this.toolStripMenuItemRegistInfo});
            this.toolStripMenuItemRegistration.Font = new System.Drawing.Font("Arial", 9F);
            this.toolStripMenuItemRegistration.Name = "toolStripMenuItemRegistration";
            this.toolStripMenuItemRegistration.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Alt)));
            this.toolStripMenuItemRegistration.Size = new System.Drawing.Size(103, 20);
            this.toolStripMenuItemRegistration.Text = "Registration(&R)";
            // 
            // toolStripMenuItemUserRegist
            // 
            this.toolStripMenuItemUserRegist.Name = "toolStripMenuItemUserRegist";
            this.toolStripMenuItemUserRegist.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.U | System.Windows.Forms.Keys.Alt)));
            this.toolStripMenuItemUserRegist.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItemUserRegist.Text = "&User Registration";
            this.toolStripMenuItemUserRegist.Click += new System.EventHandler(this.toolStripMenuItemUserRegist_Click);
            // 
            // toolStripMenuItemRegistInfo
            // 
            this.toolStripMenuItemRegistInfo.Name = "toolStripMenuItemRegistInfo";
            this.toolStripMenuItemRegistInfo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Alt)));
            this.toolStripMenuItemRegistInfo.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItemRegistInfo.Text = "Registration &Information";
            this.toolStripMenuItemRegistInfo.Click += new System.EventHandler(this.toolStripMenuItemRegistInfo_Click);
            // 
            // toolStripMenuItemLanguage
            // 
            this.toolStripMenuItemLanguage.Font = new System.Drawing.Font("Arial", 9F);
            this.toolStripMenuItemLanguage.Name = "toolStripMenuItemLanguage";
            this.toolStripMenuItemLanguage.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.L | System.Windows.Forms.Keys.Alt)));
            this.toolStripMenuItemLanguage.Size = new System.Drawing.Size(90, 20);
            this.toolStripMenuItemLanguage.Text = "Language(&L)";
            this.toolStripMenuItemLanguage.Click += new System.EventHandler(this.toolStripMenuItemLanguage_Click);
            // 
            // toolStripMenuItemHelp
            // 
            this.toolStripMenuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemVersion});
            this.toolStripMenuItemHelp.Font = new System.Drawing.Font("Arial", 9F);
            this.toolStripMenuItemHelp.Name = "toolStripMenuItemHelp";
            this.toolStripMenuItemHelp.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Alt)));
            this.toolStripMenuItemHelp.Size = new System.Drawing.Size(62, 20);
            this.toolStripMenuItemHelp.Text = "Help(&H)";
            // 
            // toolStripMenuItemVersion
            // 
            this.toolStripMenuItemVersion.Name = "toolStripMenuItemVersion";
            this.toolStripMenuItemVersion.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Alt)));
            this.toolStripMenuItemVersion.Size = new System.Drawing.Size(242, 22);
            this.toolStripMenuItemVersion.Text = "&About torbeNia Manager";
            this.toolStripMenuItemVersion.Click += new System.EventHandler(this.toolStripMenuItemVersion_Click);
            // 
            // statusStripMain
            // 
            this.statusStripMain.Location = new System.Drawing.Point(0, 666);
            this.statusStripMain.Name = "statusStripMain";
            this.statusStripMain.Size = new System.Drawing.Size(834, 22);
            this.statusStripMain.TabIndex = 2;
            this.statusStripMain.Text = "statusStripMain";
            // 
            // openFileDialogMain
            // 
            this.openFileDialogMain.Filter = "Study File(.std)|*.std";
            this.openFileDialogMain.InitialDirectory = "study";
            // 
            // saveFileDialogMain
            // 
            this.saveFileDialogMain.Filter = "Study Data File(.csv) | *.csv";
            // 
            // pictureBoxTopImage
            // 
            this.pictureBoxTopImage.InitialImage = null;
            this.pictureBoxTopImage.Location = new System.Drawing.Point(0, 24);
            this.pictureBoxTopImage.Name = "pictureBoxTopImage";
            this.pictureBoxTopImage.Size = new System.Drawing.Size(834, 120);
            this.pictureBoxTopImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxTopImage.TabIndex = 3;
            this.pictureBoxTopImage.TabStop = false;
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(834, 688);
            this.Controls.Add(this.statusStripMain);
            this.Controls.Add(this.menuStripMain);
            this.Controls.Add(this.pictureBoxTopImage);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStripMain;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "torbeNia Management Software IMS-310R";
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTopImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Built-in prompt texts, used until drawText replaces them with the loaded language. The
        /// bad-character message has nine placeholders that Save fills from TrapChars.
        /// </summary>
        private string MsgBoxExitProgram_Caption = "Exit";
        private string MsgBoxExitProgram_Message = "Are you sure you want to exit this program?";
        private string MsgBoxExport_Caption = "Export";
        private string MsgBoxExport_Message = "Export completed successfully";
        private string MsgBoxBadCharForStudyID_Caption = "Error";
        private string MsgBoxBadCharForStudyID_Message = "Unable to use charactors \"{0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}\" for Study ID ";
        private string MsgBoxStudyIDNoSet_Caption = "Error";
        private string MsgBoxStudyIDNoSet_Message = "Please set Study ID";
        private string MsgBoxStudyIDAlreadyUse_Caption = "Error";
        private string MsgBoxStudyIDAlreadyUse_Message = "This Study ID is already used";

        /// <summary>
        /// Set by MainForm_FormClosing once the user confirms, so the Dispose override that follows
        /// skips its own prompt.
        /// </summary>
        private bool       ForceEndFlag;     //! < Forced termination flag: forced termination flag
        /// <summary>
        /// Handed by ref to DataManagement in the constructor.
        /// </summary>
        private object     m_rwLockObj;      //! < Lock object : lock object

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip menuStripMain;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFile;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRegistration;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCstomize;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMonitor;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemNetworkSetting;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemNew;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOpen;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemClose;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExport;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUserRegist;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRegistInfo;
        private System.Windows.Forms.StatusStrip statusStripMain;
        private System.Windows.Forms.OpenFileDialog openFileDialogMain;
        private System.Windows.Forms.SaveFileDialog saveFileDialogMain;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLanguage;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPumpActivation;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemVersion;
        private System.Windows.Forms.PictureBox pictureBoxTopImage;
        
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSave;

        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemGroupProfile;

    }
}
