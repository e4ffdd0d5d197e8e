/*
 * Builds, for each new instance, one full set of English display strings, grouped into one public
 * struct per screen or shared area and exposed as public fields. The constructor first resets
 * every group struct and then calls one private init method per group, and each of those writes
 * only into its own struct. Callers read text straight from the fields, for example a button
 * caption or a message-box caption and message pair. Some strings are composite-format templates
 * with numbered placeholders the caller must fill. Others carry Windows Forms access-key
 * ampersands or embedded newlines that change how they render.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace prineRix
{
    /// <summary>
    /// Holds only string data plus one string array, and implements IDisposable with an empty
    /// Dispose. Each instance fills its own copy in the constructor, so two instances never share
    /// state, apart from any array a caller copies out.
    /// </summary>
    public class MessageList : IDisposable
    {

        /// <summary>
        /// Texts for the main window: its title, the menu item captions and the confirmation and
        /// validation boxes it raises. Caption and message fields come in pairs, and a message box
        /// takes one of each.
        /// </summary>
        public struct stMainForm
        {
            public String TitleBar;
            public String File;
            public String New;
            public String Open;
            public String Close;
            public String Save;
            public String Export;
            public String Exit;
            public String Registration;
            public String UserRegistration;
            public String RegistrationInformation;
            public String Customize;
            public String Monitor;
            public String NetworkSetting;
            public String Language;
            public String PumpManagement;
            public String GroupProfile;
            public String Help;
            public String Version;
            public String MsgBoxExitProgram_Caption;
            public String MsgBoxExitProgram_Message;
            public String MsgBoxExport_Caption;
            public String MsgBoxExport_Message;
            public String MsgBoxBadCharForStudyID_Caption;
            public String MsgBoxBadCharForStudyID_Message;
            public String MsgBoxStudyIDNoSet_Caption;
            public String MsgBoxStudyIDNoSet_Message;
            public String MsgBoxStudyIDAlreadyUse_Caption;
            public String MsgBoxStudyIDAlreadyUse_Message;
        }

        /// <summary>
        /// Caption and message pairs for the two confirmations raised when pump adding is accepted
        /// or cancelled.
        /// </summary>
        public struct stPostRegistrationForm
        {
            public String MsgBoxAddPumpOK_Caption;
            public String MsgBoxAddPumpOK_Message;
            public String MsgBoxAddPumpCancel_Caption;
            public String MsgBoxAddPumpCancel_Message;
        }

        /// <summary>
        /// Button captions shared across screens, so one field changes the caption on every screen
        /// that reads it. Several fields hold the same or shortened text, for example Ad next to
        /// Add and Del next to Delete, and each can be changed independently.
        /// </summary>
        public struct stButton
        {
            public String Enter;
            public String Cancel;
            public String OK;
            public String Close;
            public String Add;
            public String Ad;
            public String Delete;
            public String Del;
            public String Load;
            public String Print;
            public String Export;
            public String Connect;
            public String Disconnect;
            public String Change;
            public String Next;
            public String Back;
            public String Copy;
            public String Paste;
            public String DetectPump;
            public String Set;
            public String EditSchedule;
            public String Start;
            public String Stop;
            public String DeadVolumeSetting;
            public String StartAll;
            public String StopAll;
            public String Complete;
            public String UCDSleepON;
            public String UCDSleepOFF;
            public String AddPump;
            public String Reset;
            public String Calculate;
            public String Graph;
            public String Schedule;
            public String Clear;
            public String Stagger;
            public String Edit;
        }

        /// <summary>
        /// Texts for the customize screen: the group and labels for the study pull-down lists, the
        /// KVO duration and flow-rate inputs with their unit labels, and the warning shown when no
        /// more entries can be registered.
        /// </summary>
        public struct stCustomizeForm
        {
            public String GroupBoxPullDownMenu;
            public String LabelAdministrationRoute;
            public String LabelAnimalStrain;
            public String LabelAnimalSpecies;
            public String GroupBoxKVOSetting;
            public String LabelKVODurationUnit;
            public String LabelDuration;
            public String LabelKVOFlowrateUnit;
            public String LabelKVOFlowrate;
            public String MsgBoxNoMoreRegistration_Caption;
            public String MsgBoxNoMoreRegistration_Message;
            public String TitleBar;
        }

        /// <summary>
        /// Texts for the study header: field labels and the messages raised when a required header
        /// value is missing or a Study ID contains a disallowed character.
        /// </summary>
        public struct stStudyHeaderControl
        {
            public String GroupBoxStudyInformation;
            public String LabelRemark;
            public String LabelStudyDate;
            public String LabelUser;
            public String LabelStudyID;
            public String LabelStudyName;
            public String LabelStudyHeader;
            public String MsgBoxBadCharForStudyID_Caption;
            public String MsgBoxBadCharForStudyID_Message;
            public String MsgBoxStudyIDNoSet_Caption;
            public String MsgBoxStudyIDNoSet_Message;
            public String MsgBoxStudyNameNoSet_Caption;
            public String MsgBoxStudyNameNoSet_Message;
            public String MsgBoxUserNameNoSet_Caption;
            public String MsgBoxUserNameNoSet_Message;
        }

        /// <summary>
        /// Labels for the KVO and dead-volume settings screen: the inner-volume groups for the
        /// remaining tube and the additional catheter, the choice between actual and calculated
        /// volume, subtotal and total labels, and the flushing rate and duration.
        /// </summary>
        public struct stDeadVolumeSettingForm
        {
            public String GroupBoxKVOSetting;
            public String LabelKVO;
            public String LabelExchange;
            public String LabelFlushing;
            public String LabelInfusionAmount;
            public String LabelDuration;
            public String GroupBoxDeadVolumeSetting;
            public String GroupBoxInnerVolume;
            public String GroupBoxOutletTube;
            public String LabelOutletTubeDiameter;
            public String LabelOutletTubeLength;
            public String LabelOutletTubeSubTotal;
            public String LabelSubTotal;
            public String GroupBoxConnectedTube;
            public String RadioButtonActualVolume;
            public String RadioButtonCalculatedVolume;
            public String LabelConnectedTubeDiameter;
            public String LabelConnectedTubeLength;
            public String LabelCalculatedVolumeSubTotal;
            public String LabelTotalDeadVolume;
            public String LabelFlushingFlowRate;
            public String LabelFlushingDuration;
            public String TitleBar;
        }

        /// <summary>
        /// Texts for the language selection screen, including the prefix shown in front of the
        /// chosen language.
        /// </summary>
        public struct stLanguageForm
        {
            public String GroupBoxLnguage;
            public String TitleBar;
            public String MsgSelectedLang;
        }

        /// <summary>
        /// Texts for the monitor screen: study, group and animal details, the refill log and
        /// recalculation inputs, calculated volume totals, and the schedule grid column headers.
        /// Several labels carry their unit in square brackets, so a change of unit must change the
        /// label text with it.
        /// </summary>
        public struct stMonitorForm
        {
            public String GroupBoxStudyInfo;
            public String LabelStudyID;
            public String LabelStudyName;
            public String GroupBoxGroup;
            public String LabelWeigtRange;
            public String LabelDoseRange;
            public String LabelConcentration;
            public String LabelCompoundID;
            public String LabelGroupID;
            public String GroupBoxAnimal;
            public String LabelAnimalWeight;
            public String LabelEndTime;
            public String LabelStartTime;
            public String LabelAnimalID;
            public String ChartInfusionResult;
            public String RefillTimeHeaderText;
            public String VolumeHeaderText;
            public String RemarkHeaderText;
            public String LabelRecalculate;
            public String LabelRefillLogRemark;
            public String LabelNextInfusionDose;
            public String LabelNewConcentration;
            public String LabelNewWeight;
            public String LabelRefillVolume;
            public String LabelRefillTime;
            public String LabelRefillLog;
            public String GroupBoxTotalVolume;
            public String LabelTotalFilledVol;
            public String LabelTotalInfusedVol;
            public String LabelCalculatedRemainingVol;
            public String LabelAlarmSetting;
            public String LabelCurrentStep;
            public String LabelLatestLog;
            public String ScheduleColumnCurrentHeaderText;
            public String ScheduleColumnStepHeaderText;
            public String ScheduleColumnInfusionAmountHeaderText;
            public String ScheduleColumnDoseHeaderText;
            public String ScheduleColumnDurationHeaderText;
            public String ScheduleColumnProgramIDHeaderText;
            public String ScheduleColumnRepeatTimesHeaderText;
            public String ScheduleColumnStartTimeHeaderText;
            public String ScheduleColumnEndTimeHeaderText;
            public String LabelExchangeTime;
            public String ButtonChangeScreen;
            public String TitleBar;
            /// <summary>
            /// These three hold schedule header wording apart from the ScheduleColumn fields above.
            /// The dose entry reads "Doses" here but "Dose" in the column header, so each set can
            /// be changed on its own.
            /// </summary>
            public String MsgScheduleHeaderText_InfAmount;
            public String MsgScheduleHeaderText_Dose;
            public String MsgScheduleHeaderText_Duration;
            public String MsgBoxCalculationError_Caption;
            public String MsgBoxCalculationError_Message;
        }

        /// <summary>
        /// Texts for the network settings screen. There are two separate status strings, one for
        /// each connection state, so the caller chooses the whole sentence instead of building it.
        /// </summary>
        public struct stNetworkSettingForm
        {
            public String GroupBoxNetworkSetting;
            public String LabelHostStatusConnect;
            public String LabelHostStatusDisconnect;
            public String LabelHostIPAddress;
            public String TitleBar;
        }

        /// <summary>
        /// Texts for the read-only registration information screen: the user list headers and the
        /// institution and department labels.
        /// </summary>
        public struct stRegistrationInformationForm
        {
            public String UserListAccountTypeHeaderText;
            public String UserListUserNameHeaderText;
            public String LabelInstitution;
            public String LabelDepartment;
            public String TitleBar;
        }

        /// <summary>
        /// Texts for the user registration screen: institution and department, the administrator
        /// account, the operator list and inputs, the access control switch, and the validation
        /// messages. All the messages share the single caption MsgBox_Caption.
        /// </summary>
        public struct stUserRegistrationForm
        {
            public String GroupBoxBelong;
            public String LabelDepartment;
            public String LabelInstitution;
            public String GroupBoxAdministratorRegistration;
            public String LabelAdminMessage;
            public String LabelAdminConfirmation;
            public String LabelAdminPassword;
            public String LabelAdminID;
            public String LabelAdminName;
            public String GroupRegisteredOperators;
            public String ListOperatorNameHeaderText;
            public String ListOperaorIDHeaderText;
            public String LabelOperatorMessage;
            public String LabelOperatorConfirmation;
            public String LabelOperatorPassword;
            public String LabelOperatorName;
            public String LabelOperatorID;
            public String GroupBoxAccessControl;
            public String CheckBoxEnableAccessControl;
            public String TitleBar;
            public String MsgBox_Caption;
            public String MsgBoxButtonAdd_Message;
            public String MsgBoxButtonRegistry_Message;
            public String MsgBoxCheckInstitution_Message;
            public String MsgBoxCheckDepartment_Message;
            public String MsgBoxCheckAdminName_Message;
            public String MsgBoxCheckAdminID_Message;
            public String MsgBoxCheckAdminPassword_Message;
            public String MsgBoxCheckOperatorName_Message;
            public String MsgBoxCheckAdminOperatorID_Message;
            public String MsgBoxCheckOperatorOperatorID_Message;
            public String MsgBoxCheckOperatorID_Message;
            public String MsgBoxCheckNoOperatorID_Message;
        }

        /// <summary>
        /// Texts for the study selection list headers, plus the caption and message pair shown when
        /// log output finishes.
        /// </summary>
        public struct stStudySelectionForm
        {
            public String ListStudyNameHeaderText;
            public String ListStudyIDHeaderText;
            public String ListStudyDateHeaderText;
            public String ListUserNameHeaderText;
            public String TitleBar;
            public String MsgBox_Caption;
            public String MsgBox_Message;
        }

        /// <summary>
        /// Texts for the animal grouping screen: study and group details, the assignment grid
        /// headers, and the error and warning boxes raised while checking weights, pumps, group
        /// assignment and start times.
        /// </summary>
        public struct stAnimalGroupControl
        {
            public String GroupBoxStudyInformation;
            public String LabelNumberOfGroups;
            public String LabelStudyID;
            public String LabelStudyName;
            public String GroupBoxGroupInformation;
            public String LabelWeightRane;
            public String LabelDoseRange;
            public String LabelConcentration;
            public String LabelCompoundID;
            public String LabelGroupID;
            public String ListAnimalIDHeaderText;
            public String ListWeightHeaderText;
            public String ListPumpIDHeaderText;
            public String ListGroupIDHeaderText;
            public String ListFulishingFlowRateHeaderText;
            public String ListTotalDeadVolumeHeaderText;
            public String ListKVOStartTimeHeaderText;
            public String ListExchangeStartTimeHeaderText;
            public String ListFlushingStartTimeHeaderText;
            public String ListFixedStartTimeHeaderText;
            public String LabelSelectGroupID;
            public String LabelAdministrationStartTime;

            public String MsgBoxAnimalWeightError_Message;
            public String MsgBoxAnimalWeightError_Caption;
            public String MsgBoxNoGrouAssignedError_Message;
            public String MsgBoxNoGrouAssignedError_Caption;
            public String MsgBoxPumpError_Message;
            public String MsgBoxPumpError_Caption;
            public String MsgBoxDateIsToFarError_Message;
            public String MsgBoxDateIsToFarError_Caption;
            public String MsgBoxDateHasBeenPastError_Message;
            public String MsgBoxDateHasBeenPastError_Caption;
        }

        /// <summary>
        /// Texts for the animal registration screen: study details, the animal grid headers, pump
        /// detection, and the validation messages for the animal count, weight and age. It also
        /// holds the two entries used for the sex selection list.
        /// </summary>
        public struct stAnimalRegistrationControl
        {
            public String GroupBoxStudyInformation;
            public String LabelStudyID;
            public String LabelStudyName;
            public String LabelAnimals;
            public String ButtonPumpDetect;
            public String LabelNumberOfAnimals;
            public String LabelAgeUnit;
            public String ListAnimalIDHeaderText;
            public String ListWeightHeaderText;
            public String ListPumpIDHeaderText;
            public String ListCalFactorHeaderText;
            public String ListSexHeaderText;
            public String ListAgeHeaderText;
            public String ListAnimalSpeciesHeaderText;
            public String ListAnimalStrainHeaderText;
            public String ListAdministrationRouteHeaderText;
            /// <summary>
            /// The caption for this pair is a template: the caller formats the row number into it
            /// before showing the message.
            /// </summary>
            public String MsgBoxButtonNext_Caption;
            public String MsgBoxButtonNext_Message;
            public String MsgBoxSetNumberOfAnimals_Caption;
            public String MsgBoxSetNumberOfAnimals_InvalidValueMessage;
            public String MsgBoxSetNumberOfAnimals_TooSmallMessage;
            public String MsgBoxSetNumberOfAnimals_TooLargeMessage;
            public String MsgBoxCellValidation_Caption;
            public String MsgBoxCellValidation_InvalidWeightRangeMessage;
            public String MsgBoxCellValidation_InvalidWeightValueMessage;
            public String MsgBoxCellValidation_InvalidAgeRangeMessage;
            public String MsgBoxCellValidation_InvalidAgeValueMessage;
            public String MsgBoxPumpError_Message;
            public String MsgBoxPumpError_Caption;
            public String MsgBoxNoPumpDetect_Message;
            public String MsgBoxNoPumpDetect_Caption;
            public String MsgBoxCommunicationError;
            public String StrComboBoxSex_Male;
            public String StrComboBoxSex_Female;
        }

        /// <summary>
        /// Texts for the login screen and its single error box.
        /// </summary>
        public struct stLoginControl
        {
            public String TitleBar;
            public String LabelLoginMessage;
            public String LabelLoginID;
            public String LabelPassword;
            public String MsgBoxLoginError_Caption;
            public String MsgBoxLoginError_Message;
        }

        /// <summary>
        /// Texts for the study start screen. The start and abort grid columns each have separate
        /// header and cell-button texts, and the last four pairs are the abort confirmations and
        /// the activation check message.
        /// </summary>
        public struct stStudyStartControl
        {
            public String LabelStudyName;
            public String LabelStudyID;
            public String LabelStudyStart;
            public String LabelStudyStop;
            public String ListColumnAnimalIDHeaderText;
            public String ListColumnWeightHeaderText;
            public String ListColumnPumpIDHeaderText;
            public String ListColumnStartTimeHeaderText;
            public String ListColumnButtonStartHeaderText;
            public String ListColumnButtonStartText;
            public String ListColumnButtonAbortHeaderText;
            public String ListColumnButtonAbortText;
            public String ListColumnStatusHeaderText;
            public String MsgBoxStudyComplete_Caption;
            public String MsgBoxStudyComplete_Message;
            public String MsgBoxStudyAbortAll_Caption;
            public String MsgBoxStudyAbortAll_Message;
            public String MsgBoxStudyAbort_Caption;
            public String MsgBoxStudyAbort_Message;
            public String MsgBoxStudyStartAll_PumpCheck_Caption;
            public String MsgBoxStudyStartAll_PumpCheck_Message;
        }

        /// <summary>
        /// Column headers and labels for the infusion profile list, including per-step columns for
        /// amount, duration, repetitions and start and end time.
        /// </summary>
        public struct stGroupProfileListForm
        {
            public String TitleBar;
            public String LabelGroupProfileList;
            public String LabelGroupID;
            public String LabelInfutionUnit;
            public String LabelTimeUnit;
            public String ListColumnIndexText;
            public String ListColumnGroupIDText;
            public String ListColumnConcentrationText;
            public String ListColumnUnitText;
            public String ListColumnWeightRangeLowerText;
            public String ListColumnWeightRangeUpperText;
            public String ListColumnStepText;
            public String ListColumnInfusionAmountText;
            public String ListColumnDurationText;
            public String ListColumnRepeatTimesText;
            public String ListColumnStartTimeText;
            public String ListColumnEndTimeText;
        }

        /// <summary>
        /// Texts for the group profile editor: general information, repetition settings, battery
        /// estimates, the KVO and activation options, the list entries for the communication
        /// interval, and the save, cancel and validation boxes.
        /// </summary>
        public struct stGroupProfileEditForm
        {
            public String TitleBar;
            public String GroupBoxGeneralInformation;
            public String GroupBoxRepeatSetting;
            public String LabelGroupID;
            public String LabelComposedID;
            public String LabelInfusionUnit;
            public String LabelTimeUnit;
            public String LabelConcentration;
            public String LabelWeightRange;
            public String LabelDoseRange;
            public String LabelInfusionAmount;
            public String LabelDuration;
            public String LabelRepeatStart;
            public String LabelRepeatTimes;
            public String LabelRepeatEnd;
            public String LabelStartTime;
            public String LabelEndTime;
            public String LabelCurrentConsumption;
            public String LabelRemainingBatteryCapa;
            public String LabelRemainingBatteryLife;
            public String labelWakeupInterval;
            /// <summary>
            /// Array rather than a single string, filled with 16 slots by initGroupProfileEdit.
            /// Because it is a reference inside a struct, copying GroupProfileEdit copies only the
            /// reference, and an element change made through one copy shows through every copy.
            /// </summary>
            public String[] comboBoxWakeupInterval;
            public String GroupKVO;
            public String CheckBoxKVO;
            public String GroupActivation;
            public String CheckBoxActivation;
            public String LabelActivationStartTime;
            public String MsgBoxForButtonOK_Caption;
            public String MsgBoxForButtonOK_Message;
            public String MsgBoxForButtonOK_AlertMessage;
            public String MsgBoxForButtonCancel_Caption;
            public String MsgBoxForButtonCancel_Message;
            public String MsgBoxBadCharForGroupID_Caption;
            public String MsgBoxBadCharForGroupID_Message;
            public String MsgBoxBadNameForGroupID_Caption;
            public String MsgBoxBadNameForGroupID_Message; 
            public String MsgBoxGroupIDNoSet_Caption;
            public String MsgBoxGroupIDNoSet_Message;
            public String MsgBoxDVnotSet_Caption;
            public String MsgBoxDVnotSet_Message;
            public String MsgBoxInsertKVO_Caption;
            public String MsgBoxInsertKVO_Message; 
        }

        /// <summary>
        /// Texts for the about box: label captions and the support contact lines.
        /// </summary>
        public struct stVersionForm
        {
            public String TitleBar;
            public String LabelProductName;
            public String LabelProductVerswion;
            public String LabelCompanyName;
            public String LabelSupport1;
            public String LabelSupport2;
            public String LabelEmail;
            public String LabelURL;
        }

        /// <summary>
        /// Texts for the communication progress window. The stop button's caption is the word
        /// Cancel.
        /// </summary>
        public struct stCommunicationForm
        {
            public String TitleBar;
            public String ButtonStop;
        }

        /// <summary>
        /// Every group is held as a public field and not as a property. That is what lets the init
        /// methods assign through it, as in MainForm.TitleBar = ..., directly into this instance's
        /// struct; through a property that assignment would not compile. Reading a group into a
        /// local variable copies the struct, so edits to that copy leave this instance unchanged.
        /// </summary>
        public stMainForm MainForm;
        public stPostRegistrationForm PostRegistrationForm;
        public stButton Button;
        /// <summary>
        /// This field is named Customize and holds stCustomizeForm. Several group fields below use
        /// names that differ from their struct names in the same way.
        /// </summary>
        public stCustomizeForm Customize;
        public stStudyHeaderControl StudyHeader;
        public stDeadVolumeSettingForm DVSetting;
        public stLanguageForm LanguageSelect;
        public stMonitorForm Monitor;
        public stNetworkSettingForm NetworkSetting;
        public stRegistrationInformationForm RegistInfo;
        public stUserRegistrationForm UserRegist;
        public stStudySelectionForm StudySelection;
        public stAnimalGroupControl AnimalGroup;
        /// <summary>
        /// This field is named ARegistration and holds the animal registration control texts,
        /// stAnimalRegistrationControl.
        /// </summary>
        public stAnimalRegistrationControl ARegistration;
        public stLoginControl Login;
        public stStudyStartControl StudyStart;
        public stGroupProfileListForm GroupProfileList;
        public stGroupProfileEditForm GroupProfileEdit;
        /// <summary>
        /// This field is named VersionList and holds the about-box texts, stVersionForm. It is
        /// filled by initVersion.
        /// </summary>
        public stVersionForm VersionList;
        public stCommunicationForm Communication;
        
        /// <summary>
        /// A language label stored with the instance. The constructor sets it to "Default", and
        /// nothing in this class reads it.
        /// </summary>
        public String LanguageTitle;

        /// <summary>
        /// Two phases, in this order. First every group struct is replaced with a fresh value whose
        /// string fields are null. Then each init method fills its group. Calls to the init methods
        /// may be reordered among themselves because each one touches only its own struct, but they
        /// must all come after the resets. A reset placed after an init would put that group's
        /// strings back to null.
        /// </summary>
        public MessageList()
        {
            // A struct created with new has every field at its default, so any string an init
            // method does not assign reads as null to callers.
            MainForm = new stMainForm();
            PostRegistrationForm = new stPostRegistrationForm();
            Button = new stButton();
            Customize = new stCustomizeForm();
            StudyHeader = new stStudyHeaderControl();
            DVSetting = new stDeadVolumeSettingForm();
            LanguageSelect = new stLanguageForm();
            Monitor = new stMonitorForm();
            NetworkSetting = new stNetworkSettingForm();
            RegistInfo = new stRegistrationInformationForm();
            UserRegist = new stUserRegistrationForm();
            StudySelection = new stStudySelectionForm();
            AnimalGroup = new stAnimalGroupControl();
            ARegistration = new stAnimalRegistrationControl();
            Login = new stLoginControl();
            StudyStart = new stStudyStartControl();
            GroupProfileList = new stGroupProfileListForm();
            GroupProfileEdit = new stGroupProfileEditForm();
            VersionList = new stVersionForm();
            Communication = new stCommunicationForm();
            LanguageTitle = "Default";

            // Adding a new group needs three steps together: a struct, a field of that struct
            // type, and an init call here after the reset block.
            this.initMainForm();
            this.initPostRegistrationForm();
            this.initButton();
            this.initCustomize();
            this.initStudyHeader();
            this.initDVSetting();
            this.initLanguageSelect();
            this.initMonitor();
            this.initNetworkSetting();
            this.initRegistInfo();
            this.initUserRegist();
            this.initStudySelection();
            this.initAnimalGroup();
            this.initARegistration();
            this.initLogin();
            this.initStudyStart();
            this.initGroupProfileList();
            this.initGroupProfileEdit();
            this.initVersion();
            this.initCommunication();
        }

        /// <summary>
        /// Empty. The instance owns only managed strings and one array, so there is nothing to
        /// release. The interface mainly lets callers place the instance in a using block.
        /// </summary>
        public void Dispose()
        {    
        }

        /// <summary>
        /// Fills the main window group. In Windows Forms menu text an ampersand marks the next
        /// character as the access key, and that character is shown underlined. "File(&amp;F)", for
        /// example, gives the key F to an item whose visible text ends in "(F)".
        /// </summary>
        private void initMainForm()
        {
            this.MainForm.TitleBar = "torbeNia Management Software IMS-310R";
            this.MainForm.File = "File(&F)";
            this.MainForm.New = "&New";
            this.MainForm.Open = "&Open";
            this.MainForm.Close = "&Close";
            this.MainForm.Save = "&Save";
            this.MainForm.Export = "&Export";
            // No ampersand here, so this item gets no access key. That differs from the other File
            // items.
            this.MainForm.Exit = "Exit";
            this.MainForm.Registration = "Registration(&R)";
            this.MainForm.UserRegistration = "&User Registration";
            this.MainForm.RegistrationInformation = "Registration &Information";
            this.MainForm.Customize = "Customize(&Z)";
            this.MainForm.Monitor = "Monitor(&M)";
            this.MainForm.NetworkSetting = "NetworkSetting(&W)";
            this.MainForm.Language = "Language(&L)";
            // The field name and the shown text differ: PumpManagement displays as an activation
            // entry and GroupProfile as an infusion profile entry. Code that reads these fields
            // goes by the field names.
            this.MainForm.PumpManagement = "PumpActivation(&P)";
            this.MainForm.GroupProfile = "InfusionProfile(&I)";
            this.MainForm.Help = "Help(&H)";
            this.MainForm.Version = "About torbeNia Manager";
            this.MainForm.MsgBoxExitProgram_Caption = "Exit";
            this.MainForm.MsgBoxExitProgram_Message = "Are you sure you want to exit this program?";
            this.MainForm.MsgBoxExport_Caption = "Export";
            this.MainForm.MsgBoxExport_Message = "Operation successfully completed.";
            this.MainForm.MsgBoxBadCharForStudyID_Caption = "Error";
            // A composite-format template with nine indexes, {0} to {8}, inside escaped quotes.
            // String.Format needs at least nine arguments here, and with fewer it throws
            // FormatException because an index has no argument. With nine characters passed, the
            // message lists all nine inside the quotes, separated by commas.
            this.MainForm.MsgBoxBadCharForStudyID_Message = "Unable to use charactors \"{0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}\" for Study ID ";
            this.MainForm.MsgBoxStudyIDNoSet_Caption = "Error";
            this.MainForm.MsgBoxStudyIDNoSet_Message = "Please input Study ID";
            this.MainForm.MsgBoxStudyIDAlreadyUse_Caption = "Error";
            this.MainForm.MsgBoxStudyIDAlreadyUse_Message = "This Study ID is already used.";
        }

        /// <summary>
        /// Fills the pair of confirmations for pump adding. Both use the same caption, and only the
        /// message tells the user whether accepting or cancelling is being confirmed.
        /// </summary>
        private void initPostRegistrationForm()
        {
            this.PostRegistrationForm.MsgBoxAddPumpOK_Caption = "Add Pumps";
            this.PostRegistrationForm.MsgBoxAddPumpOK_Message = "Are you sure you want to add pump?";
            this.PostRegistrationForm.MsgBoxAddPumpCancel_Caption = "Add Pumps";
            this.PostRegistrationForm.MsgBoxAddPumpCancel_Message = "Are you sure you want to cancel adding pump?";
        }

        /// <summary>
        /// Fills the shared button captions. These hold no ampersands, so no button reached through
        /// these fields gets an access key from its text.
        /// </summary>
        private void initButton()
        {
            Button.Enter = "Enter";
            Button.Cancel = "Cancel";
            Button.OK = "OK";
            Button.Close = "Close";
            Button.Add = "Add";
            // Ad and Add currently show the same word. Del is the short form of Delete. Each is a
            // separate field, so changing one leaves the other alone.
            Button.Ad = "Add";
            Button.Delete = "Delete";
            Button.Del = "Del";
            Button.Load = "Load";
            Button.Print = "Print";
            Button.Export = "Export";
            Button.Connect = "Connect";
            Button.Disconnect = "Disconnect";
            Button.Change = "Change";
            // The arrow characters are part of the caption text, so the buttons show the direction
            // without any extra drawing.
            Button.Next = "Next >>";
            Button.Back = "<< Back";
            Button.Copy = "Copy";
            Button.Paste = "Paste";
            Button.DetectPump = "Detect Pump";
            Button.Set = "Set";
            Button.EditSchedule = "Edit Schedule";
            Button.Start = "Start";
            Button.Stop = "Stop";
            Button.DeadVolumeSetting = "Dead Volume Setting";
            Button.StartAll = "StartAll";
            // The field is named StopAll but the caption reads AbortAll. This pairs with the abort
            // confirmations in the study start group.
            Button.StopAll = "AbortAll";
            Button.Complete = "Complete";
            Button.UCDSleepON = "UCD Sleep ON";
            Button.UCDSleepOFF = "UCD Sleep OFF";
            Button.AddPump = "Add Pumps";
            Button.Reset = "Reset";
            Button.Calculate = "Calculate";
            Button.Graph = "Graph";
            Button.Schedule = "Schedule";
            Button.Clear = "Clear";
            Button.Stagger = "Stagger";
            Button.Edit = "Edit";
        }

        /// <summary>
        /// Fills the customize group. The unit labels hold their brackets, for example "[ul/hr]".
        /// The Duration and Flow Rate labels end in " : " so that an input placed after them reads
        /// as label, colon, value.
        /// </summary>
        private void initCustomize()
        {
            
            Customize.GroupBoxPullDownMenu = "Study Information Lists";
            Customize.LabelAdministrationRoute = "Administration Route"; 
            Customize.LabelAnimalStrain = "Animal Strain"; 
            Customize.LabelAnimalSpecies = "Animal Species";
            Customize.GroupBoxKVOSetting = "KVO";
            Customize.LabelKVODurationUnit = "[hr(s)]";
            Customize.LabelDuration = "Duration : "; 
            Customize.LabelKVOFlowrateUnit = "[ul/hr]"; 
            Customize.LabelKVOFlowrate = "Flow Rate : ";
            Customize.MsgBoxNoMoreRegistration_Caption = "Warning";
            Customize.MsgBoxNoMoreRegistration_Message = "No more registration allowed";
            Customize.TitleBar = "Customize";
            
        }

        /// <summary>
        /// Fills the communication window texts. The field named ButtonStop gets the caption
        /// Cancel.
        /// </summary>
        private void initCommunication()
        {
            
            this.Communication.TitleBar = "Communication";
            this.Communication.ButtonStop = "Cancel";
            
        }


        /// <summary>
        /// Fills the study header. Labels marked "(*)" for Study ID, Study Name and User each have
        /// a matching missing-value message further down. The bad-character message is a nine-index
        /// template like the one in initMainForm, with slightly different wording.
        /// </summary>
        private void initStudyHeader()
        {
            StudyHeader.GroupBoxStudyInformation = "Study Information";
            StudyHeader.LabelRemark = "Remark";
            StudyHeader.LabelStudyDate = "Study Date (*)";
            StudyHeader.LabelUser = "User (*)";
            StudyHeader.LabelStudyID = "Study ID (*)";
            StudyHeader.LabelStudyName = "Study Name (*)";
            StudyHeader.LabelStudyHeader = "Study Header";
            StudyHeader.MsgBoxBadCharForStudyID_Caption = "Error";
            StudyHeader.MsgBoxBadCharForStudyID_Message = "Unable to use charactors \"{0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}\" for naming Study ID ";
            StudyHeader.MsgBoxStudyIDNoSet_Caption = "Error";
            StudyHeader.MsgBoxStudyIDNoSet_Message = "Please input : Study ID";
            StudyHeader.MsgBoxStudyNameNoSet_Caption = "Error";
            StudyHeader.MsgBoxStudyNameNoSet_Message = "Please input : Study Name";
            StudyHeader.MsgBoxUserNameNoSet_Caption = "Error";
            StudyHeader.MsgBoxUserNameNoSet_Message = "Please select : User Name";
        }

        /// <summary>
        /// Fills the KVO and dead-volume labels. Three subtotal fields hold the same text, one each
        /// for the remaining tube, the inner volume and the calculated catheter volume, so each can
        /// be renamed without affecting the others.
        /// </summary>
        private void initDVSetting()
        {
            DVSetting.GroupBoxKVOSetting = "KVO Setting";
            DVSetting.LabelKVO = "KVO";
            DVSetting.LabelExchange = "Exchange";
            DVSetting.LabelFlushing = "Flushing";
            DVSetting.LabelInfusionAmount = "Infusion Amount";
            DVSetting.LabelDuration = "Duration";
            DVSetting.GroupBoxDeadVolumeSetting = "Dead Volume Setting";
            DVSetting.GroupBoxInnerVolume = "Inner volume";
            DVSetting.GroupBoxOutletTube = "Remain tube";
            DVSetting.LabelOutletTubeDiameter = "Inner diameter";
            DVSetting.LabelOutletTubeLength = "Length";
            DVSetting.LabelOutletTubeSubTotal = "Sub total";
            DVSetting.LabelSubTotal = "Sub total";
            DVSetting.GroupBoxConnectedTube = "Additional catheter";
            DVSetting.RadioButtonActualVolume = "Actual dead volume";
            DVSetting.RadioButtonCalculatedVolume = "Calculated dead volume";
            DVSetting.LabelConnectedTubeDiameter = "Inner diameter";
            DVSetting.LabelConnectedTubeLength = "Length";
            DVSetting.LabelCalculatedVolumeSubTotal = "Sub total";
            DVSetting.LabelTotalDeadVolume = "Total dead volume";
            DVSetting.LabelFlushingFlowRate = "Flushing flow rate";
            DVSetting.LabelFlushingDuration = "Flushing duration";
            DVSetting.TitleBar = "KVO & Dead Volume Setting";
        }

        /// <summary>
        /// Fills the language screen. MsgSelectedLang ends in a space, so text appended directly
        /// after it stays separated from the colon.
        /// </summary>
        private void initLanguageSelect()
        {
            LanguageSelect.GroupBoxLnguage = "Language";
            LanguageSelect.TitleBar = "Language";
            LanguageSelect.MsgSelectedLang = "Selected Language : ";
        }

        /// <summary>
        /// Fills the monitor group. Units are written into the labels, such as [ul], [g], [ug/ml]
        /// and [ug/kg/hr], and change only when these strings change.
        /// </summary>
        private void initMonitor()
        {
            Monitor.GroupBoxStudyInfo = "Study Information";
            Monitor.LabelStudyID = "Study ID";
            Monitor.LabelStudyName = "Study Name";
            Monitor.GroupBoxGroup = "Group";
            Monitor.LabelWeigtRange = "Weight Range";
            Monitor.LabelDoseRange = "Dose Range";
            Monitor.LabelConcentration = "Concentration";
            Monitor.LabelCompoundID = "Compound ID / Name";
            Monitor.LabelGroupID = "Group ID";
            Monitor.GroupBoxAnimal = "Animal";
            Monitor.LabelAnimalWeight = "Weight";
            Monitor.LabelEndTime = "End Time";
            Monitor.LabelStartTime = "Pump Start Time";
            Monitor.LabelAnimalID = "Animal ID";
            Monitor.ChartInfusionResult = "Flow Rate";
            Monitor.RefillTimeHeaderText = "Refill Time";
            Monitor.VolumeHeaderText = "Vol. [ul]";
            Monitor.RemarkHeaderText = "Remark";
            Monitor.LabelRecalculate = "Recalculate :";
            Monitor.LabelRefillLogRemark = "Remark";
            Monitor.LabelNextInfusionDose = "Next Infused Dose [ug/kg/hr]";
            Monitor.LabelNewConcentration = "New Concentration [ug/ml]";
            Monitor.LabelNewWeight = "New Weight[g]";
            Monitor.LabelRefillVolume = "Vol. [ul]";
            Monitor.LabelRefillTime = "Refill Time";
            Monitor.LabelRefillLog = "Refill Log";
            Monitor.GroupBoxTotalVolume = "Calculated Volume";
            Monitor.LabelTotalInfusedVol = "Total Infused Vol. [ul]";
            Monitor.LabelTotalFilledVol = "Total Filled Vol. [ul]";
            Monitor.LabelCalculatedRemainingVol = "Calculated Remaining Vol. [ul]";
            Monitor.LabelAlarmSetting = "Alarm Setting [ul]";
            Monitor.LabelCurrentStep = "Current Step :";
            Monitor.LabelLatestLog = "Latest Log :";
            Monitor.ScheduleColumnCurrentHeaderText = "Current";
            Monitor.ScheduleColumnStepHeaderText = "Step";
            // The embedded \n puts the header on two lines where the grid column renders line
            // breaks. The same applies to the Program ID and repetitions headers.
            Monitor.ScheduleColumnInfusionAmountHeaderText = "Infusion\nAmount";
            Monitor.ScheduleColumnDoseHeaderText = "Dose";
            Monitor.ScheduleColumnDurationHeaderText = "Duration";
            Monitor.ScheduleColumnProgramIDHeaderText = "Program\nID";
            Monitor.ScheduleColumnRepeatTimesHeaderText = "Number of\nRepetitions";
            Monitor.ScheduleColumnStartTimeHeaderText = "Start Time"; 
            Monitor.ScheduleColumnEndTimeHeaderText = "End Time";
            Monitor.LabelExchangeTime = "Exchange/Refill Scheduled Time";
            Monitor.TitleBar = "Monitor";
            Monitor.MsgScheduleHeaderText_InfAmount = "Infusion\nAmount";
            // Plural here, while the grid column header above is singular. The two fields are
            // independent.
            Monitor.MsgScheduleHeaderText_Dose = "Doses";
            Monitor.MsgScheduleHeaderText_Duration = "Duration";
            Monitor.MsgBoxCalculationError_Caption = "Error";
            Monitor.MsgBoxCalculationError_Message = "Calculation Error";
        }

        /// <summary>
        /// Fills the network settings texts. The two status lines are full sentences that include
        /// the "Status : " prefix.
        /// </summary>
        private void initNetworkSetting()
        {
            NetworkSetting.GroupBoxNetworkSetting = "Network Setting";
            NetworkSetting.LabelHostStatusConnect = "Status : Connected";
            NetworkSetting.LabelHostStatusDisconnect = "Status : Disconnected";
            NetworkSetting.LabelHostIPAddress = "Host IP Address";
            NetworkSetting.TitleBar = "Network Setting";
        }

        /// <summary>
        /// Fills the registration information screen: the user list headers and the institution and
        /// department labels.
        /// </summary>
        private void initRegistInfo()
        {
            RegistInfo.UserListAccountTypeHeaderText = "Account Type";
            RegistInfo.UserListUserNameHeaderText = "User Name";
            RegistInfo.LabelInstitution = "Institution";
            RegistInfo.LabelDepartment = "Department";
            RegistInfo.TitleBar = "Registration Information";
        }

        /// <summary>
        /// Fills the user registration group. The labels marked "(*)" match the "Please input"
        /// checks that follow. The password error texts are split by role: the Add message for
        /// operators and the Registry message for the administrator.
        /// </summary>
        private void initUserRegist()
        {
            // A doubled ampersand is shown as one literal & on a control that processes access
            // keys, instead of marking the next letter as a key. "Institution && Department"
            // therefore displays as "Institution & Department".
            UserRegist.GroupBoxBelong = "Institution && Department";
            UserRegist.LabelDepartment = "Department (*)";
            UserRegist.LabelInstitution = "Institution (*)";
            UserRegist.GroupBoxAdministratorRegistration = "Administrator (*)";
            UserRegist.LabelAdminMessage = "Input a Administrator's Name, ID and Password"; 
            UserRegist.LabelAdminConfirmation = "Confirmation";
            UserRegist.LabelAdminPassword = "Password"; 
            UserRegist.LabelAdminID = "Login ID";
            UserRegist.LabelAdminName = "User Name"; 
            UserRegist.GroupRegisteredOperators = "Operators"; 
            UserRegist.ListOperatorNameHeaderText = "User Name"; 
            UserRegist.ListOperaorIDHeaderText = "Login ID";
            UserRegist.LabelOperatorMessage = "Input Operator's Name, ID and Password";
            UserRegist.LabelOperatorConfirmation = "Confirmation";
            UserRegist.LabelOperatorPassword = "Password"; 
            UserRegist.LabelOperatorName = "User Name"; 
            UserRegist.LabelOperatorID = "Login ID";
            UserRegist.GroupBoxAccessControl = "Access Control";
            // Starts with a space and a colon, so it reads as a suffix to whatever sits before the
            // checkbox text.
            UserRegist.CheckBoxEnableAccessControl = " : Enable Access Control"; 
            UserRegist.TitleBar = "User Registration";
            UserRegist.MsgBox_Caption = "Error Message";
            UserRegist.MsgBoxButtonAdd_Message = "Operator Password Error!";
            UserRegist.MsgBoxButtonRegistry_Message = "Administrator Password Error!";
            UserRegist.MsgBoxCheckInstitution_Message = "Please input : Institution Name";
            UserRegist.MsgBoxCheckDepartment_Message = "Please input : Department Name";
            UserRegist.MsgBoxCheckAdminName_Message = "Please input : Administrator's Name";
            UserRegist.MsgBoxCheckAdminID_Message = "Please input : Administrator's Login ID";
            UserRegist.MsgBoxCheckAdminPassword_Message = "Please input : Administrator's Password";
            UserRegist.MsgBoxCheckOperatorName_Message = "Please input : Unique Operator's Name";
            // The AdminOperatorID and OperatorOperatorID checks currently show identical text.
            // They stay separate fields, so each case can be worded on its own.
            UserRegist.MsgBoxCheckAdminOperatorID_Message = "Please input : Unique Operator's Login ID";
            UserRegist.MsgBoxCheckOperatorOperatorID_Message = "Please input : Unique Operator's Login ID";
            UserRegist.MsgBoxCheckOperatorID_Message = "Please input : Unique Login ID";
            UserRegist.MsgBoxCheckNoOperatorID_Message = "Please input : 1 or more Operator Account";
        }

        /// <summary>
        /// Fills the study selection list. Its message box pair reports that log output has
        /// finished.
        /// </summary>
        private void initStudySelection()
        {
            StudySelection.ListStudyNameHeaderText = "Study Name";
            StudySelection.ListStudyIDHeaderText = "Study ID";
            StudySelection.ListStudyDateHeaderText = "Study Date"; 
            StudySelection.ListUserNameHeaderText = "User Name"; 
            StudySelection.TitleBar = "Study Selection"; 
            StudySelection.MsgBox_Caption = "Log Output"; 
            StudySelection.MsgBox_Message = "Output Complete";
        }

        /// <summary>
        /// Fills the animal grouping group. The list headers carry units where the value has one,
        /// such as [g], [ul/hr] and [ul].
        /// </summary>
        private void initAnimalGroup()
        {
            AnimalGroup.GroupBoxStudyInformation = "Study Information";
            AnimalGroup.LabelNumberOfGroups = "Number of Groups";
            AnimalGroup.LabelStudyID = "Study ID";
            AnimalGroup.LabelStudyName = "Study Name";
            AnimalGroup.GroupBoxGroupInformation = "Group Information";
            AnimalGroup.LabelWeightRane = "Weight Range [g]";
            AnimalGroup.LabelDoseRange = "Dose Range";
            AnimalGroup.LabelConcentration = "Concentration";
            AnimalGroup.LabelCompoundID = "Compound ID / Name";
            AnimalGroup.LabelGroupID = "Group ID";
            AnimalGroup.ListAnimalIDHeaderText = "Animal ID";
            AnimalGroup.ListWeightHeaderText = "Weight [g]";
            AnimalGroup.ListPumpIDHeaderText = "Pump ID";
            AnimalGroup.ListGroupIDHeaderText = "Group ID";
            AnimalGroup.ListFulishingFlowRateHeaderText = "Flow Rate [ul/hr]";
            AnimalGroup.ListTotalDeadVolumeHeaderText = "Total Dead Volume [ul]";
            AnimalGroup.ListKVOStartTimeHeaderText = "KVO Start Time";
            AnimalGroup.ListExchangeStartTimeHeaderText = "Drug Exchange Period";
            AnimalGroup.ListFlushingStartTimeHeaderText = "Flushing Start Time";
            AnimalGroup.ListFixedStartTimeHeaderText = "Administration Start Time";
            AnimalGroup.LabelSelectGroupID = "Group ID";
            AnimalGroup.LabelAdministrationStartTime = "Administration Start Time";

            // Message and caption pairs for grouping checks. Each message is assigned before its
            // caption here, while most other groups assign the caption first. Only the field names
            // decide which is which.
            AnimalGroup.MsgBoxAnimalWeightError_Message = "AnimalWeight : Out of range";
            AnimalGroup.MsgBoxAnimalWeightError_Caption = "Error";
            AnimalGroup.MsgBoxNoGrouAssignedError_Message = "Some pump assigned no group.";
            AnimalGroup.MsgBoxNoGrouAssignedError_Caption = "Error";
            AnimalGroup.MsgBoxPumpError_Message = "Some of pumps does not exist. Please Detect pump again.";
            AnimalGroup.MsgBoxPumpError_Caption = "Pump Error";
            AnimalGroup.MsgBoxDateIsToFarError_Message = "Infusion start date is too far from today.";
            AnimalGroup.MsgBoxDateIsToFarError_Caption = "Warning";
            // The text asks the user to pick <Ok> or <Cancel>, so the box that shows it needs both
            // buttons for the wording to match. It is a plain string with no placeholders, so it
            // can be shown without formatting.
            AnimalGroup.MsgBoxDateHasBeenPastError_Message = "KVO start time and/or administration time already elapsed or passed. <Ok> to continue to start with delay or <Cancel> to make changes. It will mean a delay to the various programmed start times. Modify <Administration Start Time> and/or check/modify Infusion Profile/Group ID to confirm Activation time, KVO start time (if programmed) and/or Administration Start time. You will also need to take into account recommended programming times. See KVO (if programmed) start time column in table and compare to current time. If in doubt, refer to User Manual related to Activation Time, KVO and Administration Start Time.";
            AnimalGroup.MsgBoxDateHasBeenPastError_Caption = "Warning";
        }

        /// <summary>
        /// Fills the animal registration group. "(*)" marks the Animal ID and Weight columns, the
        /// values the Next check message calls essential.
        /// </summary>
        private void initARegistration()
        {
            ARegistration.GroupBoxStudyInformation = "Study Information";
            ARegistration.LabelStudyID = "Study ID";
            ARegistration.LabelStudyName = "Study Name";
            ARegistration.LabelAnimals = "Animals";
            ARegistration.ButtonPumpDetect = "Detect Pump";
            ARegistration.LabelNumberOfAnimals = "Number of Animals";
            ARegistration.LabelAgeUnit = "Age Unit";
            ARegistration.ListAnimalIDHeaderText = "Animal ID (*)";
            ARegistration.ListWeightHeaderText = "Weight[g] (*)";
            ARegistration.ListPumpIDHeaderText = "Pump ID";
            ARegistration.ListCalFactorHeaderText = "Cal. value";
            ARegistration.ListSexHeaderText = "Sex";
            ARegistration.ListAgeHeaderText = "Age";
            ARegistration.ListAnimalSpeciesHeaderText = "Animal Species";
            ARegistration.ListAnimalStrainHeaderText = "Animal Strain";
            ARegistration.ListAdministrationRouteHeaderText = "Administration Route";

            ARegistration.MsgBoxButtonNext_Caption = "Animal Info : Line {0}";
            ARegistration.MsgBoxButtonNext_Message = "The essential information of animal is not entered";
            ARegistration.MsgBoxSetNumberOfAnimals_Caption = "Error";
            ARegistration.MsgBoxSetNumberOfAnimals_InvalidValueMessage = "Invalid Value";
            ARegistration.MsgBoxSetNumberOfAnimals_TooSmallMessage = "Please set 1 or more";
            // Needs the upper limit as argument {0}. For example, String.Format(message, 50) gives
            // "Please set 50 or less". The too-small message holds the fixed lower bound 1 and has
            // no placeholder.
            ARegistration.MsgBoxSetNumberOfAnimals_TooLargeMessage = "Please set {0} or less";
            ARegistration.MsgBoxCellValidation_Caption = "Error";
            // The range and value variants for weight, and likewise for age, currently hold the
            // same text. The caller picks the field by the kind of failure.
            ARegistration.MsgBoxCellValidation_InvalidWeightRangeMessage = "Invalid Weight Value";
            ARegistration.MsgBoxCellValidation_InvalidWeightValueMessage = "Invalid Weight Value";
            ARegistration.MsgBoxCellValidation_InvalidAgeRangeMessage = "Invalid Age Value";
            ARegistration.MsgBoxCellValidation_InvalidAgeValueMessage = "Invalid Age Value";
            ARegistration.MsgBoxPumpError_Message = "Some of pumps does not exist. Please Detect pump again.";
            ARegistration.MsgBoxPumpError_Caption = "Pump Error";
            ARegistration.MsgBoxNoPumpDetect_Message = "Detect No Pump";
            ARegistration.MsgBoxNoPumpDetect_Caption = "Result";
            ARegistration.MsgBoxCommunicationError = "Communication Error! Check the Network Setting.";

            // Entries for the sex selection list. Code that stores or compares the selected value
            // against these strings depends on their exact text.
            ARegistration.StrComboBoxSex_Male = "Male";
            ARegistration.StrComboBoxSex_Female = "Female";
        }

        /// <summary>
        /// Fills the login screen texts and the single error pair used when the ID or password is
        /// missing.
        /// </summary>
        private void initLogin()
        {
            Login.TitleBar = "Login Form";
            Login.LabelLoginMessage = "Input Your ID and Password"; 
            Login.LabelLoginID = "Login ID";
            Login.LabelPassword = "Password";
            Login.MsgBoxLoginError_Caption = "Login Error";
            Login.MsgBoxLoginError_Message = "Missing User ID or Password";
        }

        /// <summary>
        /// Fills the study start group. Each button column has both a header text and the text on
        /// the button in its cells, and here the two match.
        /// </summary>
        private void initStudyStart()
        {
            StudyStart.LabelStudyName = "Study Name";
            StudyStart.LabelStudyID = "Study ID";
            StudyStart.LabelStudyStart = "Study Start";
            StudyStart.LabelStudyStop = "Study Stop";
            StudyStart.ListColumnAnimalIDHeaderText = "Animal ID";
            StudyStart.ListColumnWeightHeaderText = "Weight [g]";
            StudyStart.ListColumnPumpIDHeaderText = "Pump ID";
            StudyStart.ListColumnStartTimeHeaderText = "Pump Start Time"; 
            StudyStart.ListColumnButtonStartHeaderText = "Start";
            StudyStart.ListColumnButtonStartText = "Start";
            StudyStart.ListColumnButtonAbortHeaderText = "Abort";
            StudyStart.ListColumnButtonAbortText = "Abort";
            StudyStart.ListColumnStatusHeaderText = "Status";
            StudyStart.MsgBoxStudyComplete_Caption = "Complete";
            StudyStart.MsgBoxStudyComplete_Message = "Study Complete";
            StudyStart.MsgBoxStudyAbortAll_Caption = "Study All Abort";
            StudyStart.MsgBoxStudyAbortAll_Message = "Are you sure you want to abort this study?";
            StudyStart.MsgBoxStudyAbort_Caption = "Study Abort";
            StudyStart.MsgBoxStudyAbort_Message = "Are you sure you want to abort a pump?";
            StudyStart.MsgBoxStudyStartAll_PumpCheck_Caption = "Activation Error";
            StudyStart.MsgBoxStudyStartAll_PumpCheck_Message = "Some Pump not Activated";
        }

        /// <summary>
        /// Fills the infusion profile list. The unit and ID labels end with " : " to sit in front
        /// of a value. The repetitions header uses \n to split over two lines.
        /// </summary>
        private void initGroupProfileList()
        {
            GroupProfileList.TitleBar = "Infusion Profile List";
            GroupProfileList.LabelGroupProfileList = "Infusion Profile List";
            GroupProfileList.LabelGroupID = "Group ID : ";
            GroupProfileList.LabelInfutionUnit = "Infusion Unit : ";
            GroupProfileList.LabelTimeUnit = "Time Unit : ";
            GroupProfileList.ListColumnIndexText = "Index";
            GroupProfileList.ListColumnGroupIDText = "Group ID";
            GroupProfileList.ListColumnConcentrationText = "Concentration";
            GroupProfileList.ListColumnUnitText = "Unit";
            GroupProfileList.ListColumnWeightRangeLowerText = "Weight Range : Lower[g]"; 
            GroupProfileList.ListColumnWeightRangeUpperText = "Weight Range : Upper[g]";
            GroupProfileList.ListColumnStepText = "Step";
            GroupProfileList.ListColumnInfusionAmountText = "Infusion Amount"; 
            GroupProfileList.ListColumnDurationText = "Duration";
            GroupProfileList.ListColumnRepeatTimesText = "Number of\nRepetitions";
            GroupProfileList.ListColumnStartTimeText = "Start Time"; 
            GroupProfileList.ListColumnEndTimeText = "End Time";
        }

        /// <summary>
        /// Fills the group profile editor. This method also allocates the interval list array, so
        /// each instance gets its own array.
        /// </summary>
        private void initGroupProfileEdit()
        {
            GroupProfileEdit.TitleBar = "Group Profile";
            GroupProfileEdit.GroupBoxGeneralInformation = "General Information";
            GroupProfileEdit.GroupBoxRepeatSetting = "Repetitions Setting";
            GroupProfileEdit.LabelGroupID = "Group ID";
            GroupProfileEdit.LabelComposedID = "Compound ID";
            GroupProfileEdit.LabelInfusionUnit = "Infusion Unit";
            GroupProfileEdit.LabelTimeUnit = "Time Unit";
            GroupProfileEdit.LabelConcentration = "Concentration";
            GroupProfileEdit.LabelWeightRange = "Weight Range [g]";
            GroupProfileEdit.LabelDoseRange = "Dose Range";
            GroupProfileEdit.LabelInfusionAmount = "Infusion Amount";
            GroupProfileEdit.LabelDuration = "Duration";
            GroupProfileEdit.LabelRepeatStart = "Start";
            GroupProfileEdit.LabelRepeatTimes = "Number of\nRepetitions"; 
            GroupProfileEdit.LabelRepeatEnd = "End";
            GroupProfileEdit.LabelStartTime = "Start Time";
            GroupProfileEdit.LabelEndTime = "End Time";
            GroupProfileEdit.LabelCurrentConsumption = "Current Consumption";
            GroupProfileEdit.LabelRemainingBatteryCapa = "Remaining Battery Capa.";
            GroupProfileEdit.LabelRemainingBatteryLife = "Remaining Battery Life";
            GroupProfileEdit.GroupKVO = "KVO";
            GroupProfileEdit.CheckBoxKVO = "KVO";
            GroupProfileEdit.GroupActivation = "Activation";
            GroupProfileEdit.CheckBoxActivation = "Activation";
            GroupProfileEdit.LabelActivationStartTime = "Start Time";
            GroupProfileEdit.labelWakeupInterval = "Comms Avail.";
            // Sixteen slots are allocated, and only indexes 0 to 7 carry interval wording.
            // Anything that pairs a list position with an interval setting depends on this exact
            // order. Index 1 is "none", placed between the per-minute entry and the hourly ones,
            // so the order is not sorted by length of interval.
            GroupProfileEdit.comboBoxWakeupInterval = new String[16];
            // The single-digit hour entries carry two spaces after "every", so their numbers line
            // up under the two-digit entries at 6 and 7. This entry keeps the same double space.
            GroupProfileEdit.comboBoxWakeupInterval[0] = "every  minute";
            GroupProfileEdit.comboBoxWakeupInterval[1] = "none";
            GroupProfileEdit.comboBoxWakeupInterval[2] = "every  1 hour";
            GroupProfileEdit.comboBoxWakeupInterval[3] = "every  2 hours";
            GroupProfileEdit.comboBoxWakeupInterval[4] = "every  4 hours";
            GroupProfileEdit.comboBoxWakeupInterval[5] = "every  6 hours";
            GroupProfileEdit.comboBoxWakeupInterval[6] = "every 12 hours";
            GroupProfileEdit.comboBoxWakeupInterval[7] = "every 24 hours";
            // Slots 8 to 15 are assigned as well, so every element of the 16-slot array holds a
            // string object and not the null that new String[16] leaves in each slot.
            GroupProfileEdit.comboBoxWakeupInterval[8] = "";
            GroupProfileEdit.comboBoxWakeupInterval[9] = "";
            GroupProfileEdit.comboBoxWakeupInterval[10] = "";
            GroupProfileEdit.comboBoxWakeupInterval[11] = "";
            GroupProfileEdit.comboBoxWakeupInterval[12] = "";
            GroupProfileEdit.comboBoxWakeupInterval[13] = "";
            GroupProfileEdit.comboBoxWakeupInterval[14] = "";
            GroupProfileEdit.comboBoxWakeupInterval[15] = "";
            GroupProfileEdit.MsgBoxForButtonOK_Caption = "Save and Close";
            GroupProfileEdit.MsgBoxForButtonOK_Message = "Save the Group Profile and close this form";
            // The alert asks for <Ok> to continue, so it belongs in a box that also offers a way
            // to decline. It is separate from the plain save confirmation message above it.
            GroupProfileEdit.MsgBoxForButtonOK_AlertMessage = "Warning- Recommended battery duration exceeded. <Ok> to continue";
            GroupProfileEdit.MsgBoxForButtonCancel_Caption = "Cancel";
            GroupProfileEdit.MsgBoxForButtonCancel_Message = "Close this form";
            GroupProfileEdit.MsgBoxBadCharForGroupID_Caption = "Error";
            // A nine-index template like the Study ID one. String.Format needs nine arguments or
            // it throws FormatException.
            GroupProfileEdit.MsgBoxBadCharForGroupID_Message = "Unable to use charactors \"{0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}\" for Group ID ";
            GroupProfileEdit.MsgBoxBadNameForGroupID_Caption = "Error";
            GroupProfileEdit.MsgBoxBadNameForGroupID_Message = "Same Group ID name already exist. Change Group ID name";
            GroupProfileEdit.MsgBoxGroupIDNoSet_Caption = "Error";
            GroupProfileEdit.MsgBoxGroupIDNoSet_Message = "Please set Group ID";
            GroupProfileEdit.MsgBoxDVnotSet_Caption = "Error";
            GroupProfileEdit.MsgBoxDVnotSet_Message = "Dead volume is not set yet";
            GroupProfileEdit.MsgBoxInsertKVO_Caption = "Warning";
            // The text describes inserting three KVO steps ahead of the existing ones, under a
            // limit of 15 steps. With 13 steps, they shift to positions 4 to 16, so the original
            // step 13 falls past 15 and is lost. With 15 steps, the original steps 13 to 15 are
            // lost.
            GroupProfileEdit.MsgBoxInsertKVO_Message = "Infusion Profile will be modified to accommodate KVO associated steps. Up to 3 steps could be deleted. <Ok> to continue <Cancel> to stop. Check that profile is still to your requirements and this includes study duration, repeat mode and remaining battery life. Steps 1 to 3 required for KVO option. These steps will be inserted into Group Profile. Original Step 1 will become step 4 etc. Any steps exceeding 15 steps will be overwritten. Therefore, if 13 steps already programmed before KVO option, step 13 will be overwritten. If 15 steps programmed, steps 13 to 15 will be overwritten when all steps moved down to accommodate the additional 3 steps at the beginning of the Infusion Profile."; 
        }

        /// <summary>
        /// Fills the about box. LabelSupport1 and LabelSupport2 are lead-in texts, and LabelEmail
        /// and LabelURL hold the contact values that follow them. Changing the contact details
        /// means changing only these strings.
        /// </summary>
        private void initVersion()
        {
            VersionList.TitleBar = "About torbeNia Manager";
            VersionList.LabelProductName = "Product Name";
            VersionList.LabelProductVerswion = "Product Version";
            VersionList.LabelCompanyName = "Company Name";
            VersionList.LabelSupport1 = "For support, please contact +1-555-0100 or";
            VersionList.LabelSupport2 = "E-mail : ";
            VersionList.LabelEmail = "support@pumpvendor.example";
            VersionList.LabelURL = "www.pumpvendor.example";
        }
    }
}
