/*
 * Edits one animal group's dead-volume and KVO settings. The constructor loads the stored values
 * into the controls, using the constants below for any value under zero. It then wires every
 * dead-volume input to one handler that reruns calcAllRefresh. That method chains the calc helpers
 * through shared fields: outlet tube volume, then subtotal with inner volume, then connected tube
 * volume, then the total picked by the radio buttons, then flushing minutes. OK recomputes once
 * more and writes every value back to the group's DVSetting; Cancel closes without writing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PumpDBManager;

namespace prineRix
{
    public class DeadVolumeSettingForm : Form
    {
        /// <summary>
        /// Source and target of all settings: loadSettings reads DVSetting from it, and
        /// buttonOK_Click is the only place that writes DVSetting back.
        /// </summary>
        private GroupInformation m_GroupInfo;

        /// <summary>
        /// Defaults used by loadSettings when the matching stored value is below zero, which the
        /// code treats as "not set yet". Lengths and diameters are in mm and volumes in ul, so a
        /// tube volume in mm³ reads directly as ul.
        /// </summary>
        private const decimal INNER_VOLUME = 6.00M;
        /// <summary>
        /// Also used as the fixed outlet diameter in calcOutletTubeVolume, whatever the read-only
        /// diameter box shows.
        /// </summary>
        private const decimal OUTLET_TUBE_DIAMETER = 0.55M;
        private const decimal OUTLET_TUBE_LENGTH = 140M;
        private const decimal CONNECTED_TUBE_DIAMETER = 0.55M;
        private const decimal CONNECTED_TUBE_LENGTH = 100.0M;
        private const decimal CONNECTED_TUBE_ACTUAL_VOLUME = 0.00M;
        /// <summary>
        /// Flushing rate in ul/hr; the designer's minimum of 1 on the flow box keeps the division
        /// in calcFlushDuration away from zero.
        /// </summary>
        private const decimal FLUSHING_FLOWRATE = 10.0M;
        private const decimal KVO_FLOWRATE = 0.5M;
        private const decimal KVO_DURATION = 72.0M;
        private const decimal EXCHANGE_FLOWRATE = 0M;
        private const decimal EXCHANGE_DURATION = 0.5M;

        private IContainer components;
        private GroupBox groupBoxDeadVolumeSetting;
        private RadioButton radioButtonActualVolume;
        private RadioButton radioButtonCalculatedVolume;
        private Label labelTotalDeadVolume;
        private Label labelFlushingFlowRate;
        private Label labelFlushingDuration;
        private TextBox textBoxTotalDeadVolume;
        private TextBox textBoxFlushingDurationMins;
        private Label labelConnectedTubeDiameter;
        private Label labelConnectedTubeLength;
        private Button buttonOK;
        private Button buttonCancel;
        private Label labelUnitInnerVolume;
        private Label labelUnitOutletTubeLength;

        private Label labelUnitConnectedTubeDiameter;
        private Label labelUnitConnectedTubeLength;
        private Label labelUnitActualVolume;
        private Label labelUnitTotalDeadVolume;
        private Label labelUnitFlushingFlowRate;
        private Label labelUnitFlushingDurationMins;
        private NumericUpDown numericUpDownOutletTubeLength;
        private NumericUpDown numericUpDownConnectedTubeDiameter;
        private NumericUpDown numericUpDownActualVolume;
        private NumericUpDown numericUpDownConnectedTubeLength;
        private NumericUpDown numericUpDownFlushingFlowRate;
        private Label labelUnitSubTotal;
        private TextBox textBoxSubTotal;
        private Label labelUnitCalculatedVolume;
        private TextBox textBoxCalculatedVolume;
        private NumericUpDown numericUpDownInnerVolume;
        private GroupBox groupBoxInnerVolume;
        private GroupBox groupBoxConnectedTube;
        private Label labelOutletTubeDiameter;
        private Label labelOutletTubeLength;
        private Label labelUnitOutletTubeDiameter;
        private GroupBox groupBoxOutletTube;
        private Label labelSubTotal;
        private TextBox textBoxOutletTube;
        private Label labelUnitOutletTube;
        private Label labelUnitFlushingDurationWeeks;
        private TextBox textBoxFlushingDurationWeeks;
        private Label labelUnitFlushingDurationDays;
        private TextBox textBoxFlushingDurationDays;
        private Label labelUnitFlushingDurationHours;
        private TextBox textBoxFlushingDurationHours;
        private GroupBox groupBoxKVOSetting;
        private NumericUpDown numericUpDownKVODuration;
        private NumericUpDown numericUpDownKVOFlowRate;
        private Label labelFlushing;
        private Label labelDuration;
        private Label labelExchange;
        private Label labelInfusionAmount;
        private NumericUpDown numericUpDownExchangeDuration;
        private Label labelUnitExchangeDuration;
        private Label labelKVO;
        private NumericUpDown numericUpDownFlushingFlowRate2;
        private NumericUpDown numericUpDownFlushingDuration;
        private NumericUpDown numericUpDownExchangeFlowRate;
        private Label labelUnitFlushingFlowRate2;
        private Label labelUnitKVOFlowRate;
        private Label labelUnitExchangeFlowRate;
        private Label labelUnitFlushingDurationMins2;
        private Label labelUnitKVODuration;
        private Label labelOutletTubeSubTotal;
        private Label labelCalculatedVolumeSubTotal;
        private Label labelSeparator;
        private NumericUpDown numericUpDownOutletTubeDiameter;

        /// <summary>
        /// Intermediate results of calcAllRefresh, each rounded to 2 places before the next step
        /// reads it. They must be filled in order: subtotal needs the outlet volume, the total
        /// needs subtotal and connected volume, and the flush time needs the total.
        /// </summary>
        private decimal m_OutletTubeVolume = 0.0M;
        private decimal m_SubTotal = 0.0M;
        private decimal m_ConnectedTubeVolume = 0.0M;
        private decimal m_TotalDeadVolume = 0.0M;
        /// <summary>
        /// Whole minutes, at least 1; this is the value saved as FlushingDuration on OK.
        /// </summary>
        private decimal m_FlushDuration = 0.0M;

        /// <summary>
        /// msglst may be null; the designer's English texts and Arial then stay in place. Values
        /// are loaded before the ValueChanged handlers are attached, so loading does not fire a
        /// recompute per control; loadSettings runs calcAllRefresh once itself.
        /// </summary>
        public DeadVolumeSettingForm(ref GroupInformation groupinfo, MessageList msglst= null)
        {
            m_GroupInfo = groupinfo;

            InitializeComponent();
            this.Icon = UserDef.AppIcon;

            loadSettings();

            // All dead-volume inputs and both radio buttons share one handler. Switching the radio
            // buttons raises CheckedChanged on the button being cleared and on the one being set,
            // so the recompute runs twice per switch with the same final result.
            numericUpDownInnerVolume.ValueChanged += new EventHandler(numericUpDown_ValueChanged);
            numericUpDownOutletTubeLength.ValueChanged += new EventHandler(numericUpDown_ValueChanged);
            numericUpDownConnectedTubeDiameter.ValueChanged += new EventHandler(numericUpDown_ValueChanged);
            numericUpDownConnectedTubeLength.ValueChanged += new EventHandler(numericUpDown_ValueChanged);
            numericUpDownActualVolume.ValueChanged += new EventHandler(numericUpDown_ValueChanged);
            numericUpDownFlushingFlowRate.ValueChanged += new EventHandler(numericUpDown_ValueChanged);
            radioButtonCalculatedVolume.CheckedChanged += new EventHandler(numericUpDown_ValueChanged);
            radioButtonActualVolume.CheckedChanged += new EventHandler(numericUpDown_ValueChanged);
            drawText(msglst);
            // Needed here because the radio buttons were set in loadSettings before their handlers
            // were attached, so the enable state has not yet been applied.
            checkConnectedTubeRadioButton();

            setDisplayFont(msglst != null ? msglst.LanguageTitle : null);
        }

        /// <summary>
        /// Copies each stored value into its control, replacing any negative value with the default
        /// constant. Assigning Value on a NumericUpDown requires the value to lie within that
        /// control's Minimum and Maximum set in InitializeComponent.
        /// </summary>
        private void loadSettings()
        {
            if (m_GroupInfo.DVSetting.InnerVolume < 0.0M)
            { numericUpDownInnerVolume.Value = INNER_VOLUME; }
            else
            { numericUpDownInnerVolume.Value = m_GroupInfo.DVSetting.InnerVolume; }

            // Never loaded from the settings and never saved on OK; the outlet diameter is always
            // the constant.
            numericUpDownOutletTubeDiameter.Value = OUTLET_TUBE_DIAMETER;

            if (m_GroupInfo.DVSetting.OutletTubeLength < 0.0M)
            { numericUpDownOutletTubeLength.Value = OUTLET_TUBE_LENGTH; }
            else
            { numericUpDownOutletTubeLength.Value = m_GroupInfo.DVSetting.OutletTubeLength; }

            // Any style other than InnerDiameterAndLength selects the actual-volume mode.
            if (m_GroupInfo.DVSetting.CTubeStyle == ConnectedTubeType.InnerDiameterAndLength)
            { radioButtonCalculatedVolume.Checked = true; }
            else
            { radioButtonActualVolume.Checked = true; }

            if (m_GroupInfo.DVSetting.ConnectedTubeDiameter < 0.0M)
            { numericUpDownConnectedTubeDiameter.Value = CONNECTED_TUBE_DIAMETER; }
            else
            { numericUpDownConnectedTubeDiameter.Value = m_GroupInfo.DVSetting.ConnectedTubeDiameter; }

            if (m_GroupInfo.DVSetting.ConncetTubeLength < 0.0M)
            { numericUpDownConnectedTubeLength.Value = CONNECTED_TUBE_LENGTH; }
            else
            { numericUpDownConnectedTubeLength.Value = m_GroupInfo.DVSetting.ConncetTubeLength; }

            if (m_GroupInfo.DVSetting.ConnectedTubeVolume < 0.0M)
            { numericUpDownActualVolume.Value = CONNECTED_TUBE_ACTUAL_VOLUME; }
            else
            { numericUpDownActualVolume.Value = m_GroupInfo.DVSetting.ConnectedTubeVolume; }

            if (m_GroupInfo.DVSetting.FlushingFlowRate < 0.0M)
            { numericUpDownFlushingFlowRate.Value = FLUSHING_FLOWRATE; }
            else
            { numericUpDownFlushingFlowRate.Value = m_GroupInfo.DVSetting.FlushingFlowRate; }
            
            // Placed after the last dead-volume input is loaded; the KVO and exchange values below
            // take no part in the calculation, so they can follow.
            calcAllRefresh();

            if (m_GroupInfo.DVSetting.KVOFlowRate < 0.0M)
            { numericUpDownKVOFlowRate.Value = KVO_FLOWRATE; }
            else 
            { numericUpDownKVOFlowRate.Value = m_GroupInfo.DVSetting.KVOFlowRate; }
            
            if (m_GroupInfo.DVSetting.KVODuration < 0.0M)
            { numericUpDownKVODuration.Value = KVO_DURATION; }
            else
            { numericUpDownKVODuration.Value = m_GroupInfo.DVSetting.KVODuration; }

            if (m_GroupInfo.DVSetting.ExchangeFlowRate < 0.0M)
            { numericUpDownExchangeFlowRate.Value = EXCHANGE_FLOWRATE; }
            else
            { numericUpDownExchangeFlowRate.Value = m_GroupInfo.DVSetting.ExchangeFlowRate; }
            
            if (m_GroupInfo.DVSetting.ExchangeDuration < 0.0M)
            { numericUpDownExchangeDuration.Value = EXCHANGE_DURATION; }
            else
            { numericUpDownExchangeDuration.Value = m_GroupInfo.DVSetting.ExchangeDuration; }
        }

        /// <summary>
        /// Only changes which connected-tube inputs are enabled; the disabled ones keep their
        /// values and are still saved on OK.
        /// </summary>
        private void checkConnectedTubeRadioButton()
        {
            // Connect tube calculated volume. It is enable ConectTubeDiameter and ConnectTubeLength
            if (radioButtonCalculatedVolume.Checked == true)
            {
                numericUpDownConnectedTubeDiameter.Enabled = true;
                numericUpDownConnectedTubeLength.Enabled = true;
                textBoxCalculatedVolume.Enabled = true;
                numericUpDownActualVolume.Enabled = false;
            }
            // Connect tube actual volume. It is enable ConectTubeActualVolume
            else
            {
                numericUpDownConnectedTubeDiameter.Enabled = false;
                numericUpDownConnectedTubeLength.Enabled = false;
                textBoxCalculatedVolume.Enabled = false;
                numericUpDownActualVolume.Enabled = true;
            }
        }

        /// <summary>
        /// Handles every wired input change and is also called directly by OK with null arguments;
        /// neither argument is read.
        /// </summary>
        private void numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            checkConnectedTubeRadioButton();
            calcAllRefresh();
        }

        /// <summary>
        /// Recomputes every derived value and shows it. With the defaults (inner 6.00, outlet
        /// length 140, connected 0.55 mm by 100 mm, calculated mode, flow 10) it gives outlet
        /// 33.26, subtotal 39.26, connected 23.76, total 63.02 and 378 minutes.
        /// </summary>
        private void calcAllRefresh()
        {
            decimal intpart = 0.0M;

            //  OutletTubeVolume
            m_OutletTubeVolume = calcOutletTubeVolume();
            m_OutletTubeVolume = Math.Round(m_OutletTubeVolume, 2, MidpointRounding.AwayFromZero);
            textBoxOutletTube.Text = m_OutletTubeVolume.ToString();

            //  SubTotal
            m_SubTotal = calcSubTotal();
            m_SubTotal = Math.Round(m_SubTotal, 2, MidpointRounding.AwayFromZero);
            textBoxSubTotal.Text = m_SubTotal.ToString();

            //  Connected Tube Volume(Calculated)
            m_ConnectedTubeVolume = calcConnectedTubeVolume();
            m_ConnectedTubeVolume = Math.Round(m_ConnectedTubeVolume, 2, MidpointRounding.AwayFromZero);
            textBoxCalculatedVolume.Text = m_ConnectedTubeVolume.ToString();

            //  Total dead volume
            m_TotalDeadVolume = calcTotalDeadVolume();
            m_TotalDeadVolume = Math.Round(m_TotalDeadVolume, 2, MidpointRounding.AwayFromZero);
            textBoxTotalDeadVolume.Text = m_TotalDeadVolume.ToString();

            //  Flushing duration[min]
            decimal calc_min = calcFlushDuration();
            // Whole minutes are floored, not rounded, and 0 is raised to 1 so a flush of under a
            // minute still lasts one minute; 378.12 becomes 378.
            intpart = Math.Floor(calc_min);
            if (intpart == 0.0M) intpart = 1.0M;
            textBoxFlushingDurationMins.Text = intpart.ToString();
            m_FlushDuration = intpart;

            //  Flushing duration[min]
            numericUpDownFlushingDuration.Value = int.Parse(textBoxFlushingDurationMins.Text);
            numericUpDownFlushingFlowRate2.Value = numericUpDownFlushingFlowRate.Value;

            //  Flushing duration [hr]
            intpart = Math.Round(calc_min / 60.0M, 1, MidpointRounding.AwayFromZero);
            if (intpart == 0.0M) intpart = 0.1M;
            textBoxFlushingDurationHours.Text = intpart.ToString();

            //  Flushing duration [day]
            intpart = Math.Round(calc_min / 60.0M / 24.0M, 1, MidpointRounding.AwayFromZero);
            if (intpart == 0.0M) intpart = 0.1M;
            textBoxFlushingDurationDays.Text = intpart.ToString();
            //  Flushing duration [week]
            intpart = Math.Round(calc_min / 60.0M / 24.0M / 7.0M, 1, MidpointRounding.AwayFromZero);
            if (intpart == 0.0M) intpart = 0.1M;
            textBoxFlushingDurationWeeks.Text = intpart.ToString();
        }

        /// <summary>
        /// Volume of a cylinder, π·r²·length, with r half the fixed outlet diameter: 0.275² × π ×
        /// 140 ≈ 33.26 ul. The caller rounds the result.
        /// </summary>
        private decimal calcOutletTubeVolume()
        {
            decimal outlettubevol = 0.0M;

            try
            {
                double PI = 3.141592653589793;
                double innerDiaInMM = (double)OUTLET_TUBE_DIAMETER / 2.0;
                double tubelength = (double)numericUpDownOutletTubeLength.Value;

                // Computed in double and cast back to decimal; any exception in the try yields 0.
                outlettubevol = (decimal)(PI * Math.Pow(innerDiaInMM, 2) * tubelength);
            }
            catch (Exception ex)
            {
                outlettubevol = 0.0M;
            }

            return outlettubevol;
        }

        /// <summary>
        /// Inner volume plus the already rounded m_OutletTubeVolume, so calcAllRefresh must set
        /// that field first.
        /// </summary>
        private decimal calcSubTotal()
        {
            decimal subtotal = 0.0M;

            try
            {
                decimal innervol = numericUpDownInnerVolume.Value;
                decimal outlettubevol = m_OutletTubeVolume;

                subtotal = innervol + outlettubevol;
            }
            catch (Exception ex)
            {
                subtotal = 0.0M;
            }

            return subtotal;
        }

        /// <summary>
        /// Same cylinder formula as the outlet tube but with the editable diameter and length:
        /// 0.275² × π × 100 ≈ 23.76 ul. It is computed and shown even in actual-volume mode, where
        /// the total ignores it.
        /// </summary>
        private decimal calcConnectedTubeVolume()
        {
            decimal connecttubevol = 0.0M;

            try
            {
                double PI = 3.141592653589793;
                double innerDiaInMM = (double)numericUpDownConnectedTubeDiameter.Value / 2.0;
                double tubelength = (double)numericUpDownConnectedTubeLength.Value;

                connecttubevol = (decimal)(PI * Math.Pow(innerDiaInMM, 2) * tubelength);
            }
            catch (Exception ex)
            {
                connecttubevol = 0.0M;
            }

            return connecttubevol;
        }

        private decimal calcTotalDeadVolume()
        {
            decimal totaldv = 0.0M;

            try
            {
                // The radio button picks which connected-tube figure is added to the subtotal: the
                // computed volume or the typed actual volume. For example, with a subtotal of
                // 39.26 and an actual volume of 5.00, the total is 44.26.
                if (radioButtonCalculatedVolume.Checked == true)
                {
                    //  Calculated.
                    totaldv = m_SubTotal + m_ConnectedTubeVolume;
                }
                else
                {
                    //  Actual.
                    totaldv = m_SubTotal + numericUpDownActualVolume.Value;
                }
            }
            catch (Exception ex)
            {
                totaldv = 0.0M;
            }

            return totaldv;
        }

        private decimal calcFlushDuration()
        {
            decimal flushduration = 0.0M;

            try
            {
                // ul divided by ul/hr gives hours; e.g. 63.02 / 10 = 6.302 h. On an exception the
                // result is 0, which calcAllRefresh then raises to 1 minute.
                flushduration = m_TotalDeadVolume / numericUpDownFlushingFlowRate.Value;
            }
            catch (Exception ex)
            {
                flushduration = 0.0M;
            }

            // Converts hours to minutes: 6.302 × 60 = 378.12.
            flushduration *= 60.0M;

            return flushduration;
        }

        /// <summary>
        /// Closes the form without touching DVSetting, so the group keeps its previous values.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Recomputes first so that m_TotalDeadVolume and m_FlushDuration match the
                // controls at the moment of saving.
                numericUpDown_ValueChanged(null, null);

                m_GroupInfo.DVSetting.InnerVolume = numericUpDownInnerVolume.Value;
                m_GroupInfo.DVSetting.OutletTubeLength = numericUpDownOutletTubeLength.Value;
                if (radioButtonCalculatedVolume.Checked == true)
                { m_GroupInfo.DVSetting.CTubeStyle = ConnectedTubeType.InnerDiameterAndLength; }
                else
                { m_GroupInfo.DVSetting.CTubeStyle = ConnectedTubeType.Volume; }
                // Diameter, length and actual volume are all saved whatever the mode; CTubeStyle
                // records which of them the total was based on.
                m_GroupInfo.DVSetting.ConnectedTubeDiameter = numericUpDownConnectedTubeDiameter.Value;
                m_GroupInfo.DVSetting.ConncetTubeLength = numericUpDownConnectedTubeLength.Value;
                m_GroupInfo.DVSetting.ConnectedTubeVolume = numericUpDownActualVolume.Value;
                m_GroupInfo.DVSetting.TotalDeadVolume = m_TotalDeadVolume;
                m_GroupInfo.DVSetting.FlushingFlowRate = numericUpDownFlushingFlowRate.Value;
                m_GroupInfo.DVSetting.FlushingDuration = m_FlushDuration;
                // Marks the group's dead-volume setting as set by this dialog.
                m_GroupInfo.DVSetting.EnableDVSetting = true;

                m_GroupInfo.DVSetting.KVOFlowRate = numericUpDownKVOFlowRate.Value;
                m_GroupInfo.DVSetting.KVODuration = numericUpDownKVODuration.Value;
                m_GroupInfo.DVSetting.ExchangeFlowRate = numericUpDownExchangeFlowRate.Value;
                m_GroupInfo.DVSetting.ExchangeDuration = numericUpDownExchangeDuration.Value;
            }
            catch (Exception ex)
            {

            }

            // The form closes here whether or not the saving steps above threw.
            this.Close();
        }

        /// <summary>
        /// Replaces the designer texts with the language strings; with a null list the English
        /// designer texts stay.
        /// </summary>
        private void drawText(MessageList msglst)
        {
            if (msglst != null)
            {
                groupBoxKVOSetting.Text = msglst.DVSetting.GroupBoxKVOSetting;
                labelKVO.Text = msglst.DVSetting.LabelKVO;
                labelExchange.Text = msglst.DVSetting.LabelExchange;
                labelFlushing.Text = msglst.DVSetting.LabelFlushing;
                labelInfusionAmount.Text = msglst.DVSetting.LabelInfusionAmount;
                labelDuration.Text = msglst.DVSetting.LabelDuration;

                groupBoxDeadVolumeSetting.Text = msglst.DVSetting.GroupBoxDeadVolumeSetting;
                groupBoxInnerVolume.Text = msglst.DVSetting.GroupBoxInnerVolume;
                groupBoxOutletTube.Text = msglst.DVSetting.GroupBoxOutletTube;
                labelOutletTubeDiameter.Text = msglst.DVSetting.LabelOutletTubeDiameter;
                labelOutletTubeLength.Text = msglst.DVSetting.LabelOutletTubeLength;
                labelOutletTubeSubTotal.Text = msglst.DVSetting.LabelOutletTubeSubTotal;
                labelSubTotal.Text = msglst.DVSetting.LabelSubTotal;
                groupBoxConnectedTube.Text = msglst.DVSetting.GroupBoxConnectedTube;
                radioButtonActualVolume.Text = msglst.DVSetting.RadioButtonActualVolume;
                radioButtonCalculatedVolume.Text = msglst.DVSetting.RadioButtonCalculatedVolume;
                labelConnectedTubeDiameter.Text = msglst.DVSetting.LabelConnectedTubeDiameter;
                labelConnectedTubeLength.Text = msglst.DVSetting.LabelConnectedTubeLength;
                labelCalculatedVolumeSubTotal.Text = msglst.DVSetting.LabelCalculatedVolumeSubTotal;
                labelTotalDeadVolume.Text = msglst.DVSetting.LabelTotalDeadVolume;
                labelFlushingDuration.Text = msglst.DVSetting.LabelFlushingDuration;
                labelFlushingFlowRate.Text = msglst.DVSetting.LabelFlushingFlowRate;

                buttonOK.Text = msglst.Button.OK;
                buttonCancel.Text = msglst.Button.Cancel;

                this.Text = msglst.DVSetting.TitleBar;
            }
        }

        /// <summary>
        /// Chooses one font family, Japanese face for the Japanese language title and Arial for
        /// every other value including null, then applies it at size 9 to each control. Group boxes
        /// get bold, as in the designer. This runs after drawText so the new texts are drawn in the
        /// chosen font.
        /// </summary>
        public void setDisplayFont(string langTitle)
        {
            string str_font = "Arial";

            if (langTitle == "Default" || langTitle == "English")
                str_font = "Arial";
            else if (langTitle == "日本語")
                str_font = "ＭＳ Ｐゴシック";
            else
                str_font = "Arial";
                
            groupBoxKVOSetting.Font = new Font(str_font, 9, FontStyle.Bold);
            labelKVO.Font = new Font(str_font, 9);
            labelExchange.Font = new Font(str_font, 9);
            labelFlushing.Font = new Font(str_font, 9);
            labelInfusionAmount.Font = new Font(str_font, 9);
            labelDuration.Font = new Font(str_font, 9);
            numericUpDownKVOFlowRate.Font = new Font(str_font, 9);
            numericUpDownExchangeFlowRate.Font = new Font(str_font, 9);
            numericUpDownFlushingFlowRate2.Font = new Font(str_font, 9);
            numericUpDownKVODuration.Font = new Font(str_font, 9);
            numericUpDownExchangeDuration.Font = new Font(str_font, 9);
            numericUpDownFlushingDuration.Font = new Font(str_font, 9);
            labelUnitKVOFlowRate.Font = new Font(str_font, 9);
            labelUnitExchangeFlowRate.Font = new Font(str_font, 9);
            labelUnitFlushingFlowRate2.Font = new Font(str_font, 9);
            labelUnitKVODuration.Font = new Font(str_font, 9);
            labelUnitExchangeDuration.Font = new Font(str_font, 9);
            labelUnitFlushingDurationMins2.Font = new Font(str_font, 9);

            groupBoxDeadVolumeSetting.Font = new Font(str_font, 9, FontStyle.Bold);
            groupBoxInnerVolume.Font = new Font(str_font, 9, FontStyle.Bold);
            numericUpDownInnerVolume.Font = new Font(str_font, 9);
            labelUnitInnerVolume.Font = new Font(str_font, 9);
            groupBoxOutletTube.Font = new Font(str_font, 9, FontStyle.Bold);
            labelOutletTubeDiameter.Font = new Font(str_font, 9);
            numericUpDownOutletTubeDiameter.Font = new Font(str_font, 9);
            labelUnitOutletTubeDiameter.Font = new Font(str_font, 9);
            labelOutletTubeLength.Font = new Font(str_font, 9);
            numericUpDownOutletTubeLength.Font = new Font(str_font, 9);
            labelUnitOutletTubeLength.Font = new Font(str_font, 9);
            textBoxOutletTube.Font = new Font(str_font, 9);
            textBoxOutletTube.Font = new Font(str_font, 9);
            labelUnitOutletTube.Font = new Font(str_font, 9);
            labelOutletTubeSubTotal.Font = new Font(str_font, 9);
            textBoxSubTotal.Font = new Font(str_font, 9);
            labelUnitSubTotal.Font = new Font(str_font, 9);
            groupBoxConnectedTube.Font = new Font(str_font, 9, FontStyle.Bold);
            radioButtonActualVolume.Font = new Font(str_font, 9);
            radioButtonCalculatedVolume.Font = new Font(str_font, 9);
            labelConnectedTubeDiameter.Font = new Font(str_font, 9);
            numericUpDownConnectedTubeDiameter.Font = new Font(str_font, 9);
            labelUnitConnectedTubeDiameter.Font = new Font(str_font, 9);
            labelConnectedTubeLength.Font = new Font(str_font, 9);
            numericUpDownConnectedTubeLength.Font = new Font(str_font, 9);
            labelUnitConnectedTubeLength.Font = new Font(str_font, 9);
            numericUpDownActualVolume.Font = new Font(str_font, 9);
            labelUnitActualVolume.Font = new Font(str_font, 9);
            labelCalculatedVolumeSubTotal.Font = new Font(str_font, 9);
            textBoxCalculatedVolume.Font = new Font(str_font, 9);
            labelUnitCalculatedVolume.Font = new Font(str_font, 9);
            labelTotalDeadVolume.Font = new Font(str_font, 9);
            textBoxTotalDeadVolume.Font = new Font(str_font, 9);
            labelUnitTotalDeadVolume.Font = new Font(str_font, 9);
            labelFlushingFlowRate.Font = new Font(str_font, 9);
            numericUpDownFlushingFlowRate.Font = new Font(str_font, 9);
            labelUnitFlushingFlowRate.Font = new Font(str_font, 9);
            labelFlushingDuration.Font = new Font(str_font, 9);
            textBoxFlushingDurationMins.Font = new Font(str_font, 9);
            labelUnitFlushingDurationMins.Font = new Font(str_font, 9);
            textBoxFlushingDurationHours.Font = new Font(str_font, 9);
            labelUnitFlushingDurationHours.Font = new Font(str_font, 9);
            textBoxFlushingDurationDays.Font = new Font(str_font, 9);
            labelUnitFlushingDurationDays.Font = new Font(str_font, 9);
            textBoxFlushingDurationWeeks.Font = new Font(str_font, 9);
            labelUnitFlushingDurationWeeks.Font = new Font(str_font, 9);
            buttonOK.Font = new Font(str_font, 9);
            buttonCancel.Font = new Font(str_font, 9);
            
            this.Font = new Font(str_font, 9);
        }

        /// <summary>
        /// Wired to ValueChanged by the designer but empty, so KVO and exchange edits trigger no
        /// recompute; their values are read only in buttonOK_Click.
        /// </summary>
        private void numericUpDownKVOFlowRate_ValueChanged(object sender, EventArgs e)
        {
        }

        private void numericUpDownKVODuration_ValueChanged(object sender, EventArgs e)
        {
        }

        private void numericUpDownExchangeDuration_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer's component container when disposing is true, then the form
        /// itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the layout. Inner volume, outlet diameter, exchange flow, the flushing summary
        /// row and all result boxes are read-only, several with a zero increment. The subtotal,
        /// hours, days and weeks controls are hidden and placed beyond the client area, yet
        /// calcAllRefresh still fills them.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxDeadVolumeSetting = new GroupBox();
            this.labelSeparator = new Label();
            this.groupBoxConnectedTube = new GroupBox();
            this.labelCalculatedVolumeSubTotal = new Label();
            this.labelUnitCalculatedVolume = new Label();
            this.radioButtonCalculatedVolume = new RadioButton();
            this.textBoxCalculatedVolume = new TextBox();
            this.radioButtonActualVolume = new RadioButton();
            this.labelConnectedTubeDiameter = new Label();
            this.numericUpDownConnectedTubeLength = new NumericUpDown();
            this.numericUpDownActualVolume = new NumericUpDown();
            this.labelConnectedTubeLength = new Label();
            this.numericUpDownConnectedTubeDiameter = new NumericUpDown();
            this.labelUnitActualVolume = new Label();
            this.labelUnitConnectedTubeDiameter = new Label();
            this.labelUnitConnectedTubeLength = new Label();
            this.groupBoxOutletTube = new GroupBox();
            this.numericUpDownOutletTubeDiameter = new NumericUpDown();
            this.labelOutletTubeSubTotal = new Label();
            this.textBoxOutletTube = new TextBox();
            this.labelUnitOutletTube = new Label();
            this.labelUnitOutletTubeDiameter = new Label();
            this.numericUpDownOutletTubeLength = new NumericUpDown();
            this.labelUnitOutletTubeLength = new Label();
            this.labelOutletTubeDiameter = new Label();
            this.labelOutletTubeLength = new Label();
            this.numericUpDownFlushingFlowRate = new NumericUpDown();
            this.groupBoxInnerVolume = new GroupBox();
            this.numericUpDownInnerVolume = new NumericUpDown();
            this.labelUnitInnerVolume = new Label();
            this.labelUnitFlushingFlowRate = new Label();
            this.labelUnitTotalDeadVolume = new Label();
            this.textBoxTotalDeadVolume = new TextBox();
            this.labelFlushingDuration = new Label();
            this.labelFlushingFlowRate = new Label();
            this.labelTotalDeadVolume = new Label();
            this.textBoxFlushingDurationMins = new TextBox();
            this.labelUnitFlushingDurationMins = new Label();
            this.labelUnitFlushingDurationWeeks = new Label();
            this.textBoxFlushingDurationWeeks = new TextBox();
            this.labelUnitFlushingDurationDays = new Label();
            this.textBoxFlushingDurationDays = new TextBox();
            this.labelUnitFlushingDurationHours = new Label();
            this.textBoxFlushingDurationHours = new TextBox();
            this.labelSubTotal = new Label();
            this.textBoxSubTotal = new TextBox();
            this.labelUnitSubTotal = new Label();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.groupBoxKVOSetting = new GroupBox();
            this.labelUnitFlushingFlowRate2 = new Label();
            this.labelUnitKVOFlowRate = new Label();
            this.labelUnitExchangeFlowRate = new Label();
            this.labelUnitFlushingDurationMins2 = new Label();
            this.labelUnitKVODuration = new Label();
            this.numericUpDownFlushingFlowRate2 = new NumericUpDown();
            this.numericUpDownFlushingDuration = new NumericUpDown();
            this.numericUpDownExchangeFlowRate = new NumericUpDown();
            this.numericUpDownExchangeDuration = new NumericUpDown();
            this.labelUnitExchangeDuration = new Label();
            this.numericUpDownKVODuration = new NumericUpDown();
            this.labelKVO = new Label();
            this.numericUpDownKVOFlowRate = new NumericUpDown();
            this.labelFlushing = new Label();
            this.labelDuration = new Label();
            this.labelExchange = new Label();
            this.labelInfusionAmount = new Label();
            this.groupBoxDeadVolumeSetting.SuspendLayout();
            this.groupBoxConnectedTube.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDownConnectedTubeLength)).BeginInit();
            ((ISupportInitialize)(this.numericUpDownActualVolume)).BeginInit();
            ((ISupportInitialize)(this.numericUpDownConnectedTubeDiameter)).BeginInit();
            this.groupBoxOutletTube.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDownOutletTubeDiameter)).BeginInit();
            ((ISupportInitialize)(this.numericUpDownOutletTubeLength)).BeginInit();
            ((ISupportInitialize)(this.numericUpDownFlushingFlowRate)).BeginInit();
            this.groupBoxInnerVolume.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDownInnerVolume)).BeginInit();
            this.groupBoxKVOSetting.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDownFlushingFlowRate2)).BeginInit();
            ((ISupportInitialize)(this.numericUpDownFlushingDuration)).BeginInit();
            ((ISupportInitialize)(this.numericUpDownExchangeFlowRate)).BeginInit();
            ((ISupportInitialize)(this.numericUpDownExchangeDuration)).BeginInit();
            ((ISupportInitialize)(this.numericUpDownKVODuration)).BeginInit();
            ((ISupportInitialize)(this.numericUpDownKVOFlowRate)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxDeadVolumeSetting
            // 
            this.groupBoxDeadVolumeSetting.Controls.Add(this.labelSeparator);
            this.groupBoxDeadVolumeSetting.Controls.Add(this.groupBoxConnectedTube);
            this.groupBoxDeadVolumeSetting.Controls.Add(this.groupBoxOutletTube);
            this.groupBoxDeadVolumeSetting.Controls.Add(this.numericUpDownFlushingFlowRate);
            this.groupBoxDeadVolumeSetting.Controls.Add(this.groupBoxInnerVolume);
            this.groupBoxDeadVolumeSetting.Controls.Add(this.labelUnitFlushingFlowRate);
            this.groupBoxDeadVolumeSetting.Controls.Add(this.labelUnitTotalDeadVolume);
            this.groupBoxDeadVolumeSetting.Controls.Add(this.textBoxTotalDeadVolume);
            this.groupBoxDeadVolumeSetting.Controls.Add(this.labelFlushingDuration);
            this.groupBoxDeadVolumeSetting.Controls.Add(this.labelFlushingFlowRate);
            this.groupBoxDeadVolumeSetting.Controls.Add(this.labelTotalDeadVolume);
            this.groupBoxDeadVolumeSetting.Controls.Add(this.textBoxFlushingDurationMins);
            this.groupBoxDeadVolumeSetting.Controls.Add(this.labelUnitFlushingDurationMins);
            this.groupBoxDeadVolumeSetting.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.groupBoxDeadVolumeSetting.ForeColor = Color.DarkSlateBlue;
            this.groupBoxDeadVolumeSetting.Location = new Point(12, 141);
            this.groupBoxDeadVolumeSetting.Name = "groupBoxDeadVolumeSetting";
            this.groupBoxDeadVolumeSetting.Size = new Size(419, 387);
            this.groupBoxDeadVolumeSetting.TabIndex = 1;
            this.groupBoxDeadVolumeSetting.TabStop = false;
            this.groupBoxDeadVolumeSetting.Text = "Dead Volume Setting";
            // 
            // labelSeparator
            // 
            this.labelSeparator.BorderStyle = BorderStyle.FixedSingle;
            this.labelSeparator.Font = new Font("Arial", 9F);
            this.labelSeparator.ForeColor = SystemColors.ControlText;
            this.labelSeparator.Location = new Point(16, 316);
            this.labelSeparator.Name = "labelSeparator";
            this.labelSeparator.Size = new Size(380, 1);
            this.labelSeparator.TabIndex = 12;
            this.labelSeparator.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // groupBoxConnectedTube
            // 
            this.groupBoxConnectedTube.Controls.Add(this.labelCalculatedVolumeSubTotal);
            this.groupBoxConnectedTube.Controls.Add(this.labelUnitCalculatedVolume);
            this.groupBoxConnectedTube.Controls.Add(this.radioButtonCalculatedVolume);
            this.groupBoxConnectedTube.Controls.Add(this.textBoxCalculatedVolume);
            this.groupBoxConnectedTube.Controls.Add(this.radioButtonActualVolume);
            this.groupBoxConnectedTube.Controls.Add(this.labelConnectedTubeDiameter);
            this.groupBoxConnectedTube.Controls.Add(this.numericUpDownConnectedTubeLength);
            this.groupBoxConnectedTube.Controls.Add(this.numericUpDownActualVolume);
            this.groupBoxConnectedTube.Controls.Add(this.labelConnectedTubeLength);
            this.groupBoxConnectedTube.Controls.Add(this.numericUpDownConnectedTubeDiameter);
            this.groupBoxConnectedTube.Controls.Add(this.labelUnitActualVolume);
            this.groupBoxConnectedTube.Controls.Add(this.labelUnitConnectedTubeDiameter);
            this.groupBoxConnectedTube.Controls.Add(this.labelUnitConnectedTubeLength);
            this.groupBoxConnectedTube.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxConnectedTube.ForeColor = Color.DarkSlateBlue;
            this.groupBoxConnectedTube.Location = new Point(9, 153);
            this.groupBoxConnectedTube.Name = "groupBoxConnectedTube";
            this.groupBoxConnectedTube.Size = new Size(397, 125);
            this.groupBoxConnectedTube.TabIndex = 2;
            this.groupBoxConnectedTube.TabStop = false;
            this.groupBoxConnectedTube.Text = "Additional catheter";
            // 
            // labelCalculatedVolumeSubTotal
            // 
            this.labelCalculatedVolumeSubTotal.AutoSize = true;
            this.labelCalculatedVolumeSubTotal.Font = new Font("Arial", 9F);
            this.labelCalculatedVolumeSubTotal.ForeColor = SystemColors.ControlText;
            this.labelCalculatedVolumeSubTotal.Location = new Point(261, 50);
            this.labelCalculatedVolumeSubTotal.Name = "labelCalculatedVolumeSubTotal";
            this.labelCalculatedVolumeSubTotal.Size = new Size(55, 15);
            this.labelCalculatedVolumeSubTotal.TabIndex = 9;
            this.labelCalculatedVolumeSubTotal.Text = "Sub total";
            this.labelCalculatedVolumeSubTotal.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelUnitCalculatedVolume
            // 
            this.labelUnitCalculatedVolume.AutoSize = true;
            this.labelUnitCalculatedVolume.Font = new Font("Arial", 9F);
            this.labelUnitCalculatedVolume.ForeColor = SystemColors.ControlText;
            this.labelUnitCalculatedVolume.Location = new Point(339, 71);
            this.labelUnitCalculatedVolume.Name = "labelUnitCalculatedVolume";
            this.labelUnitCalculatedVolume.Size = new Size(23, 15);
            this.labelUnitCalculatedVolume.TabIndex = 8;
            this.labelUnitCalculatedVolume.Text = "[ul]";
            this.labelUnitCalculatedVolume.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // radioButtonCalculatedVolume
            // 
            this.radioButtonCalculatedVolume.AutoSize = true;
            this.radioButtonCalculatedVolume.Checked = true;
            this.radioButtonCalculatedVolume.Font = new Font("Arial", 9F);
            this.radioButtonCalculatedVolume.ForeColor = SystemColors.ControlText;
            this.radioButtonCalculatedVolume.Location = new Point(10, 18);
            this.radioButtonCalculatedVolume.Name = "radioButtonCalculatedVolume";
            this.radioButtonCalculatedVolume.Size = new Size(158, 19);
            this.radioButtonCalculatedVolume.TabIndex = 0;
            this.radioButtonCalculatedVolume.TabStop = true;
            this.radioButtonCalculatedVolume.Text = "Calculated dead volume";
            this.radioButtonCalculatedVolume.UseVisualStyleBackColor = true;
            // 
            // textBoxCalculatedVolume
            // 
            this.textBoxCalculatedVolume.Font = new Font("Arial", 9F);
            this.textBoxCalculatedVolume.ForeColor = SystemColors.ControlText;
            this.textBoxCalculatedVolume.Location = new Point(264, 68);
            this.textBoxCalculatedVolume.Name = "textBoxCalculatedVolume";
            this.textBoxCalculatedVolume.ReadOnly = true;
            this.textBoxCalculatedVolume.Size = new Size(69, 21);
            this.textBoxCalculatedVolume.TabIndex = 7;
            this.textBoxCalculatedVolume.TextAlign = HorizontalAlignment.Right;
            // 
            // radioButtonActualVolume
            // 
            this.radioButtonActualVolume.AutoSize = true;
            this.radioButtonActualVolume.Font = new Font("Arial", 9F);
            this.radioButtonActualVolume.ForeColor = SystemColors.ControlText;
            this.radioButtonActualVolume.Location = new Point(10, 98);
            this.radioButtonActualVolume.Name = "radioButtonActualVolume";
            this.radioButtonActualVolume.Size = new Size(132, 19);
            this.radioButtonActualVolume.TabIndex = 9;
            this.radioButtonActualVolume.Text = "Actual dead volume";
            this.radioButtonActualVolume.UseVisualStyleBackColor = true;
            // 
            // labelConnectedTubeDiameter
            // 
            this.labelConnectedTubeDiameter.AutoSize = true;
            this.labelConnectedTubeDiameter.Font = new Font("Arial", 9F);
            this.labelConnectedTubeDiameter.ForeColor = SystemColors.ControlText;
            this.labelConnectedTubeDiameter.Location = new Point(42, 45);
            this.labelConnectedTubeDiameter.Name = "labelConnectedTubeDiameter";
            this.labelConnectedTubeDiameter.Size = new Size(87, 15);
            this.labelConnectedTubeDiameter.TabIndex = 1;
            this.labelConnectedTubeDiameter.Text = "Inner diameter";
            this.labelConnectedTubeDiameter.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // numericUpDownConnectedTubeLength
            // 
            this.numericUpDownConnectedTubeLength.DecimalPlaces = 1;
            this.numericUpDownConnectedTubeLength.Font = new Font("Arial", 9F);
            this.numericUpDownConnectedTubeLength.ForeColor = SystemColors.ControlText;
            this.numericUpDownConnectedTubeLength.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDownConnectedTubeLength.Location = new Point(135, 68);
            this.numericUpDownConnectedTubeLength.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numericUpDownConnectedTubeLength.Name = "numericUpDownConnectedTubeLength";
            this.numericUpDownConnectedTubeLength.Size = new Size(69, 21);
            this.numericUpDownConnectedTubeLength.TabIndex = 5;
            this.numericUpDownConnectedTubeLength.TextAlign = HorizontalAlignment.Right;
            // 
            // numericUpDownActualVolume
            // 
            this.numericUpDownActualVolume.DecimalPlaces = 2;
            this.numericUpDownActualVolume.Font = new Font("Arial", 9F);
            this.numericUpDownActualVolume.ForeColor = SystemColors.ControlText;
            this.numericUpDownActualVolume.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDownActualVolume.Location = new Point(264, 96);
            this.numericUpDownActualVolume.Maximum = new decimal(new int[] { 475, 0, 0, 0 });
            this.numericUpDownActualVolume.Name = "numericUpDownActualVolume";
            this.numericUpDownActualVolume.Size = new Size(69, 21);
            this.numericUpDownActualVolume.TabIndex = 10;
            this.numericUpDownActualVolume.TextAlign = HorizontalAlignment.Right;
            // 
            // labelConnectedTubeLength
            // 
            this.labelConnectedTubeLength.AutoSize = true;
            this.labelConnectedTubeLength.Font = new Font("Arial", 9F);
            this.labelConnectedTubeLength.ForeColor = SystemColors.ControlText;
            this.labelConnectedTubeLength.Location = new Point(42, 70);
            this.labelConnectedTubeLength.Name = "labelConnectedTubeLength";
            this.labelConnectedTubeLength.Size = new Size(45, 15);
            this.labelConnectedTubeLength.TabIndex = 4;
            this.labelConnectedTubeLength.Text = "Length";
            this.labelConnectedTubeLength.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // numericUpDownConnectedTubeDiameter
            // 
            this.numericUpDownConnectedTubeDiameter.DecimalPlaces = 2;
            this.numericUpDownConnectedTubeDiameter.Font = new Font("Arial", 9F);
            this.numericUpDownConnectedTubeDiameter.ForeColor = SystemColors.ControlText;
            this.numericUpDownConnectedTubeDiameter.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDownConnectedTubeDiameter.Location = new Point(135, 43);
            this.numericUpDownConnectedTubeDiameter.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownConnectedTubeDiameter.Name = "numericUpDownConnectedTubeDiameter";
            this.numericUpDownConnectedTubeDiameter.Size = new Size(69, 21);
            this.numericUpDownConnectedTubeDiameter.TabIndex = 2;
            this.numericUpDownConnectedTubeDiameter.TextAlign = HorizontalAlignment.Right;
            // 
            // labelUnitActualVolume
            // 
            this.labelUnitActualVolume.AutoSize = true;
            this.labelUnitActualVolume.Font = new Font("Arial", 9F);
            this.labelUnitActualVolume.ForeColor = SystemColors.ControlText;
            this.labelUnitActualVolume.Location = new Point(339, 98);
            this.labelUnitActualVolume.Name = "labelUnitActualVolume";
            this.labelUnitActualVolume.Size = new Size(23, 15);
            this.labelUnitActualVolume.TabIndex = 11;
            this.labelUnitActualVolume.Text = "[ul]";
            this.labelUnitActualVolume.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelUnitConnectedTubeDiameter
            // 
            this.labelUnitConnectedTubeDiameter.AutoSize = true;
            this.labelUnitConnectedTubeDiameter.Font = new Font("Arial", 9F);
            this.labelUnitConnectedTubeDiameter.ForeColor = SystemColors.ControlText;
            this.labelUnitConnectedTubeDiameter.Location = new Point(211, 45);
            this.labelUnitConnectedTubeDiameter.Name = "labelUnitConnectedTubeDiameter";
            this.labelUnitConnectedTubeDiameter.Size = new Size(35, 15);
            this.labelUnitConnectedTubeDiameter.TabIndex = 3;
            this.labelUnitConnectedTubeDiameter.Text = "[mm]";
            this.labelUnitConnectedTubeDiameter.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelUnitConnectedTubeLength
            // 
            this.labelUnitConnectedTubeLength.AutoSize = true;
            this.labelUnitConnectedTubeLength.Font = new Font("Arial", 9F);
            this.labelUnitConnectedTubeLength.ForeColor = SystemColors.ControlText;
            this.labelUnitConnectedTubeLength.Location = new Point(211, 70);
            this.labelUnitConnectedTubeLength.Name = "labelUnitConnectedTubeLength";
            this.labelUnitConnectedTubeLength.Size = new Size(35, 15);
            this.labelUnitConnectedTubeLength.TabIndex = 6;
            this.labelUnitConnectedTubeLength.Text = "[mm]";
            this.labelUnitConnectedTubeLength.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // groupBoxOutletTube
            // 
            this.groupBoxOutletTube.Controls.Add(this.numericUpDownOutletTubeDiameter);
            this.groupBoxOutletTube.Controls.Add(this.labelOutletTubeSubTotal);
            this.groupBoxOutletTube.Controls.Add(this.textBoxOutletTube);
            this.groupBoxOutletTube.Controls.Add(this.labelUnitOutletTube);
            this.groupBoxOutletTube.Controls.Add(this.labelUnitOutletTubeDiameter);
            this.groupBoxOutletTube.Controls.Add(this.numericUpDownOutletTubeLength);
            this.groupBoxOutletTube.Controls.Add(this.labelUnitOutletTubeLength);
            this.groupBoxOutletTube.Controls.Add(this.labelOutletTubeDiameter);
            this.groupBoxOutletTube.Controls.Add(this.labelOutletTubeLength);
            this.groupBoxOutletTube.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxOutletTube.ForeColor = Color.DarkSlateBlue;
            this.groupBoxOutletTube.Location = new Point(9, 72);
            this.groupBoxOutletTube.Name = "groupBoxOutletTube";
            this.groupBoxOutletTube.Size = new Size(397, 75);
            this.groupBoxOutletTube.TabIndex = 1;
            this.groupBoxOutletTube.TabStop = false;
            this.groupBoxOutletTube.Text = "Remain tube";
            // 
            // numericUpDownOutletTubeDiameter
            // 
            this.numericUpDownOutletTubeDiameter.DecimalPlaces = 2;
            this.numericUpDownOutletTubeDiameter.Font = new Font("Arial", 9F);
            this.numericUpDownOutletTubeDiameter.ForeColor = SystemColors.ControlText;
            this.numericUpDownOutletTubeDiameter.Increment = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericUpDownOutletTubeDiameter.Location = new Point(135, 19);
            this.numericUpDownOutletTubeDiameter.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDownOutletTubeDiameter.Name = "numericUpDownOutletTubeDiameter";
            this.numericUpDownOutletTubeDiameter.ReadOnly = true;
            this.numericUpDownOutletTubeDiameter.Size = new Size(69, 21);
            this.numericUpDownOutletTubeDiameter.TabIndex = 1;
            this.numericUpDownOutletTubeDiameter.TextAlign = HorizontalAlignment.Right;
            this.numericUpDownOutletTubeDiameter.Value = new decimal(new int[] { 55, 0, 0, 131072 });
            // 
            // labelOutletTubeSubTotal
            // 
            this.labelOutletTubeSubTotal.AutoSize = true;
            this.labelOutletTubeSubTotal.Font = new Font("Arial", 9F);
            this.labelOutletTubeSubTotal.ForeColor = SystemColors.ControlText;
            this.labelOutletTubeSubTotal.Location = new Point(261, 26);
            this.labelOutletTubeSubTotal.Name = "labelOutletTubeSubTotal";
            this.labelOutletTubeSubTotal.Size = new Size(55, 15);
            this.labelOutletTubeSubTotal.TabIndex = 6;
            this.labelOutletTubeSubTotal.Text = "Sub total";
            this.labelOutletTubeSubTotal.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // textBoxOutletTube
            // 
            this.textBoxOutletTube.Font = new Font("Arial", 9F);
            this.textBoxOutletTube.ForeColor = SystemColors.ControlText;
            this.textBoxOutletTube.Location = new Point(264, 43);
            this.textBoxOutletTube.Name = "textBoxOutletTube";
            this.textBoxOutletTube.ReadOnly = true;
            this.textBoxOutletTube.Size = new Size(69, 21);
            this.textBoxOutletTube.TabIndex = 7;
            this.textBoxOutletTube.TextAlign = HorizontalAlignment.Right;
            // 
            // labelUnitOutletTube
            // 
            this.labelUnitOutletTube.AutoSize = true;
            this.labelUnitOutletTube.Font = new Font("Arial", 9F);
            this.labelUnitOutletTube.ForeColor = SystemColors.ControlText;
            this.labelUnitOutletTube.Location = new Point(340, 46);
            this.labelUnitOutletTube.Name = "labelUnitOutletTube";
            this.labelUnitOutletTube.Size = new Size(23, 15);
            this.labelUnitOutletTube.TabIndex = 8;
            this.labelUnitOutletTube.Text = "[ul]";
            this.labelUnitOutletTube.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelUnitOutletTubeDiameter
            // 
            this.labelUnitOutletTubeDiameter.AutoSize = true;
            this.labelUnitOutletTubeDiameter.Font = new Font("Arial", 9F);
            this.labelUnitOutletTubeDiameter.ForeColor = SystemColors.ControlText;
            this.labelUnitOutletTubeDiameter.Location = new Point(210, 23);
            this.labelUnitOutletTubeDiameter.Name = "labelUnitOutletTubeDiameter";
            this.labelUnitOutletTubeDiameter.Size = new Size(35, 15);
            this.labelUnitOutletTubeDiameter.TabIndex = 2;
            this.labelUnitOutletTubeDiameter.Text = "[mm]";
            this.labelUnitOutletTubeDiameter.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // numericUpDownOutletTubeLength
            // 
            this.numericUpDownOutletTubeLength.DecimalPlaces = 1;
            this.numericUpDownOutletTubeLength.Font = new Font("Arial", 9F);
            this.numericUpDownOutletTubeLength.ForeColor = SystemColors.ControlText;
            this.numericUpDownOutletTubeLength.Location = new Point(135, 44);
            this.numericUpDownOutletTubeLength.Maximum = new decimal(new int[] { 170, 0, 0, 0 });
            this.numericUpDownOutletTubeLength.Name = "numericUpDownOutletTubeLength";
            this.numericUpDownOutletTubeLength.Size = new Size(69, 21);
            this.numericUpDownOutletTubeLength.TabIndex = 4;
            this.numericUpDownOutletTubeLength.TextAlign = HorizontalAlignment.Right;
            // 
            // labelUnitOutletTubeLength
            // 
            this.labelUnitOutletTubeLength.AutoSize = true;
            this.labelUnitOutletTubeLength.Font = new Font("Arial", 9F);
            this.labelUnitOutletTubeLength.ForeColor = SystemColors.ControlText;
            this.labelUnitOutletTubeLength.Location = new Point(211, 46);
            this.labelUnitOutletTubeLength.Name = "labelUnitOutletTubeLength";
            this.labelUnitOutletTubeLength.Size = new Size(35, 15);
            this.labelUnitOutletTubeLength.TabIndex = 5;
            this.labelUnitOutletTubeLength.Text = "[mm]";
            this.labelUnitOutletTubeLength.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelOutletTubeDiameter
            // 
            this.labelOutletTubeDiameter.AutoSize = true;
            this.labelOutletTubeDiameter.Font = new Font("Arial", 9F);
            this.labelOutletTubeDiameter.ForeColor = SystemColors.ControlText;
            this.labelOutletTubeDiameter.Location = new Point(42, 23);
            this.labelOutletTubeDiameter.Name = "labelOutletTubeDiameter";
            this.labelOutletTubeDiameter.Size = new Size(87, 15);
            this.labelOutletTubeDiameter.TabIndex = 0;
            this.labelOutletTubeDiameter.Text = "Inner diameter";
            this.labelOutletTubeDiameter.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelOutletTubeLength
            // 
            this.labelOutletTubeLength.AutoSize = true;
            this.labelOutletTubeLength.Font = new Font("Arial", 9F);
            this.labelOutletTubeLength.ForeColor = SystemColors.ControlText;
            this.labelOutletTubeLength.Location = new Point(42, 46);
            this.labelOutletTubeLength.Name = "labelOutletTubeLength";
            this.labelOutletTubeLength.Size = new Size(45, 15);
            this.labelOutletTubeLength.TabIndex = 3;
            this.labelOutletTubeLength.Text = "Length";
            this.labelOutletTubeLength.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // numericUpDownFlushingFlowRate
            // 
            this.numericUpDownFlushingFlowRate.DecimalPlaces = 1;
            this.numericUpDownFlushingFlowRate.Font = new Font("Arial", 9F);
            this.numericUpDownFlushingFlowRate.ForeColor = SystemColors.ControlText;
            this.numericUpDownFlushingFlowRate.Location = new Point(273, 329);
            this.numericUpDownFlushingFlowRate.Maximum = new decimal(new int[] { 100, 0, 0, 65536 });
            this.numericUpDownFlushingFlowRate.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownFlushingFlowRate.Name = "numericUpDownFlushingFlowRate";
            this.numericUpDownFlushingFlowRate.Size = new Size(69, 21);
            this.numericUpDownFlushingFlowRate.TabIndex = 7;
            this.numericUpDownFlushingFlowRate.TextAlign = HorizontalAlignment.Right;
            this.numericUpDownFlushingFlowRate.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // groupBoxInnerVolume
            // 
            this.groupBoxInnerVolume.Controls.Add(this.numericUpDownInnerVolume);
            this.groupBoxInnerVolume.Controls.Add(this.labelUnitInnerVolume);
            this.groupBoxInnerVolume.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxInnerVolume.ForeColor = Color.DarkSlateBlue;
            this.groupBoxInnerVolume.Location = new Point(9, 20);
            this.groupBoxInnerVolume.Name = "groupBoxInnerVolume";
            this.groupBoxInnerVolume.Size = new Size(397, 46);
            this.groupBoxInnerVolume.TabIndex = 0;
            this.groupBoxInnerVolume.TabStop = false;
            this.groupBoxInnerVolume.Text = "Inner volume";
            // 
            // numericUpDownInnerVolume
            // 
            this.numericUpDownInnerVolume.DecimalPlaces = 2;
            this.numericUpDownInnerVolume.Font = new Font("Arial", 9F);
            this.numericUpDownInnerVolume.ForeColor = SystemColors.ControlText;
            this.numericUpDownInnerVolume.Increment = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericUpDownInnerVolume.Location = new Point(264, 18);
            this.numericUpDownInnerVolume.Maximum = new decimal(new int[] { 6, 0, 0, 0 });
            this.numericUpDownInnerVolume.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownInnerVolume.Name = "numericUpDownInnerVolume";
            this.numericUpDownInnerVolume.ReadOnly = true;
            this.numericUpDownInnerVolume.Size = new Size(69, 21);
            this.numericUpDownInnerVolume.TabIndex = 0;
            this.numericUpDownInnerVolume.TextAlign = HorizontalAlignment.Right;
            this.numericUpDownInnerVolume.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // labelUnitInnerVolume
            // 
            this.labelUnitInnerVolume.AutoSize = true;
            this.labelUnitInnerVolume.Font = new Font("Arial", 9F);
            this.labelUnitInnerVolume.ForeColor = SystemColors.ControlText;
            this.labelUnitInnerVolume.Location = new Point(341, 20);
            this.labelUnitInnerVolume.Name = "labelUnitInnerVolume";
            this.labelUnitInnerVolume.Size = new Size(23, 15);
            this.labelUnitInnerVolume.TabIndex = 1;
            this.labelUnitInnerVolume.Text = "[ul]";
            this.labelUnitInnerVolume.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelUnitFlushingFlowRate
            // 
            this.labelUnitFlushingFlowRate.AutoSize = true;
            this.labelUnitFlushingFlowRate.Font = new Font("Arial", 9F);
            this.labelUnitFlushingFlowRate.ForeColor = SystemColors.ControlText;
            this.labelUnitFlushingFlowRate.Location = new Point(349, 331);
            this.labelUnitFlushingFlowRate.Name = "labelUnitFlushingFlowRate";
            this.labelUnitFlushingFlowRate.Size = new Size(37, 15);
            this.labelUnitFlushingFlowRate.TabIndex = 8;
            this.labelUnitFlushingFlowRate.Text = "[ul/hr]";
            this.labelUnitFlushingFlowRate.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelUnitTotalDeadVolume
            // 
            this.labelUnitTotalDeadVolume.AutoSize = true;
            this.labelUnitTotalDeadVolume.Font = new Font("Arial", 9F);
            this.labelUnitTotalDeadVolume.ForeColor = SystemColors.ControlText;
            this.labelUnitTotalDeadVolume.Location = new Point(348, 290);
            this.labelUnitTotalDeadVolume.Name = "labelUnitTotalDeadVolume";
            this.labelUnitTotalDeadVolume.Size = new Size(23, 15);
            this.labelUnitTotalDeadVolume.TabIndex = 5;
            this.labelUnitTotalDeadVolume.Text = "[ul]";
            this.labelUnitTotalDeadVolume.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // textBoxTotalDeadVolume
            // 
            this.textBoxTotalDeadVolume.Font = new Font("Arial", 9F);
            this.textBoxTotalDeadVolume.ForeColor = SystemColors.ControlText;
            this.textBoxTotalDeadVolume.Location = new Point(273, 287);
            this.textBoxTotalDeadVolume.Name = "textBoxTotalDeadVolume";
            this.textBoxTotalDeadVolume.ReadOnly = true;
            this.textBoxTotalDeadVolume.Size = new Size(69, 21);
            this.textBoxTotalDeadVolume.TabIndex = 4;
            this.textBoxTotalDeadVolume.TextAlign = HorizontalAlignment.Right;
            // 
            // labelFlushingDuration
            // 
            this.labelFlushingDuration.AutoSize = true;
            this.labelFlushingDuration.Font = new Font("Arial", 9F);
            this.labelFlushingDuration.ForeColor = SystemColors.ControlText;
            this.labelFlushingDuration.Location = new Point(16, 359);
            this.labelFlushingDuration.Name = "labelFlushingDuration";
            this.labelFlushingDuration.Size = new Size(103, 15);
            this.labelFlushingDuration.TabIndex = 9;
            this.labelFlushingDuration.Text = "Flushing duration";
            this.labelFlushingDuration.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelFlushingFlowRate
            // 
            this.labelFlushingFlowRate.AutoSize = true;
            this.labelFlushingFlowRate.Font = new Font("Arial", 9F);
            this.labelFlushingFlowRate.ForeColor = SystemColors.ControlText;
            this.labelFlushingFlowRate.Location = new Point(16, 332);
            this.labelFlushingFlowRate.Name = "labelFlushingFlowRate";
            this.labelFlushingFlowRate.Size = new Size(104, 15);
            this.labelFlushingFlowRate.TabIndex = 6;
            this.labelFlushingFlowRate.Text = "Flushing flow rate";
            this.labelFlushingFlowRate.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelTotalDeadVolume
            // 
            this.labelTotalDeadVolume.AutoSize = true;
            this.labelTotalDeadVolume.Font = new Font("Arial", 9F);
            this.labelTotalDeadVolume.ForeColor = SystemColors.ControlText;
            this.labelTotalDeadVolume.Location = new Point(16, 290);
            this.labelTotalDeadVolume.Name = "labelTotalDeadVolume";
            this.labelTotalDeadVolume.Size = new Size(107, 15);
            this.labelTotalDeadVolume.TabIndex = 3;
            this.labelTotalDeadVolume.Text = "Total dead volume";
            this.labelTotalDeadVolume.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // textBoxFlushingDurationMins
            // 
            this.textBoxFlushingDurationMins.Font = new Font("Arial", 9F);
            this.textBoxFlushingDurationMins.ForeColor = SystemColors.ControlText;
            this.textBoxFlushingDurationMins.Location = new Point(273, 356);
            this.textBoxFlushingDurationMins.Name = "textBoxFlushingDurationMins";
            this.textBoxFlushingDurationMins.ReadOnly = true;
            this.textBoxFlushingDurationMins.Size = new Size(69, 21);
            this.textBoxFlushingDurationMins.TabIndex = 10;
            this.textBoxFlushingDurationMins.TextAlign = HorizontalAlignment.Right;
            // 
            // labelUnitFlushingDurationMins
            // 
            this.labelUnitFlushingDurationMins.AutoSize = true;
            this.labelUnitFlushingDurationMins.Font = new Font("Arial", 9F);
            this.labelUnitFlushingDurationMins.ForeColor = SystemColors.ControlText;
            this.labelUnitFlushingDurationMins.Location = new Point(349, 358);
            this.labelUnitFlushingDurationMins.Name = "labelUnitFlushingDurationMins";
            this.labelUnitFlushingDurationMins.Size = new Size(49, 15);
            this.labelUnitFlushingDurationMins.TabIndex = 11;
            this.labelUnitFlushingDurationMins.Text = "[min(s)]";
            this.labelUnitFlushingDurationMins.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelUnitFlushingDurationWeeks
            // 
            this.labelUnitFlushingDurationWeeks.AutoSize = true;
            this.labelUnitFlushingDurationWeeks.Font = new Font("Arial", 9F);
            this.labelUnitFlushingDurationWeeks.ForeColor = SystemColors.ControlText;
            this.labelUnitFlushingDurationWeeks.Location = new Point(552, 482);
            this.labelUnitFlushingDurationWeeks.Name = "labelUnitFlushingDurationWeeks";
            this.labelUnitFlushingDurationWeeks.Size = new Size(57, 15);
            this.labelUnitFlushingDurationWeeks.TabIndex = 13;
            this.labelUnitFlushingDurationWeeks.Text = "[week(s)]";
            this.labelUnitFlushingDurationWeeks.TextAlign = ContentAlignment.MiddleLeft;
            this.labelUnitFlushingDurationWeeks.Visible = false;
            // 
            // textBoxFlushingDurationWeeks
            // 
            this.textBoxFlushingDurationWeeks.Font = new Font("Arial", 9F);
            this.textBoxFlushingDurationWeeks.ForeColor = SystemColors.ControlText;
            this.textBoxFlushingDurationWeeks.Location = new Point(476, 480);
            this.textBoxFlushingDurationWeeks.Name = "textBoxFlushingDurationWeeks";
            this.textBoxFlushingDurationWeeks.ReadOnly = true;
            this.textBoxFlushingDurationWeeks.Size = new Size(69, 21);
            this.textBoxFlushingDurationWeeks.TabIndex = 12;
            this.textBoxFlushingDurationWeeks.Visible = false;
            // 
            // labelUnitFlushingDurationDays
            // 
            this.labelUnitFlushingDurationDays.AutoSize = true;
            this.labelUnitFlushingDurationDays.Font = new Font("Arial", 9F);
            this.labelUnitFlushingDurationDays.ForeColor = SystemColors.ControlText;
            this.labelUnitFlushingDurationDays.Location = new Point(552, 457);
            this.labelUnitFlushingDurationDays.Name = "labelUnitFlushingDurationDays";
            this.labelUnitFlushingDurationDays.Size = new Size(47, 15);
            this.labelUnitFlushingDurationDays.TabIndex = 11;
            this.labelUnitFlushingDurationDays.Text = "[day(s)]";
            this.labelUnitFlushingDurationDays.TextAlign = ContentAlignment.MiddleLeft;
            this.labelUnitFlushingDurationDays.Visible = false;
            // 
            // textBoxFlushingDurationDays
            // 
            this.textBoxFlushingDurationDays.Font = new Font("Arial", 9F);
            this.textBoxFlushingDurationDays.ForeColor = SystemColors.ControlText;
            this.textBoxFlushingDurationDays.Location = new Point(476, 455);
            this.textBoxFlushingDurationDays.Name = "textBoxFlushingDurationDays";
            this.textBoxFlushingDurationDays.ReadOnly = true;
            this.textBoxFlushingDurationDays.Size = new Size(69, 21);
            this.textBoxFlushingDurationDays.TabIndex = 10;
            this.textBoxFlushingDurationDays.Visible = false;
            // 
            // labelUnitFlushingDurationHours
            // 
            this.labelUnitFlushingDurationHours.AutoSize = true;
            this.labelUnitFlushingDurationHours.Font = new Font("Arial", 9F);
            this.labelUnitFlushingDurationHours.ForeColor = SystemColors.ControlText;
            this.labelUnitFlushingDurationHours.Location = new Point(552, 432);
            this.labelUnitFlushingDurationHours.Name = "labelUnitFlushingDurationHours";
            this.labelUnitFlushingDurationHours.Size = new Size(39, 15);
            this.labelUnitFlushingDurationHours.TabIndex = 9;
            this.labelUnitFlushingDurationHours.Text = "[hr(s)]";
            this.labelUnitFlushingDurationHours.TextAlign = ContentAlignment.MiddleLeft;
            this.labelUnitFlushingDurationHours.Visible = false;
            // 
            // textBoxFlushingDurationHours
            // 
            this.textBoxFlushingDurationHours.Font = new Font("Arial", 9F);
            this.textBoxFlushingDurationHours.ForeColor = SystemColors.ControlText;
            this.textBoxFlushingDurationHours.Location = new Point(476, 430);
            this.textBoxFlushingDurationHours.Name = "textBoxFlushingDurationHours";
            this.textBoxFlushingDurationHours.ReadOnly = true;
            this.textBoxFlushingDurationHours.Size = new Size(69, 21);
            this.textBoxFlushingDurationHours.TabIndex = 8;
            this.textBoxFlushingDurationHours.Visible = false;
            // 
            // labelSubTotal
            // 
            this.labelSubTotal.AutoSize = true;
            this.labelSubTotal.Font = new Font("Arial", 9F);
            this.labelSubTotal.ForeColor = SystemColors.ControlText;
            this.labelSubTotal.Location = new Point(473, 245);
            this.labelSubTotal.Name = "labelSubTotal";
            this.labelSubTotal.Size = new Size(55, 15);
            this.labelSubTotal.TabIndex = 5;
            this.labelSubTotal.Text = "Sub total";
            this.labelSubTotal.TextAlign = ContentAlignment.MiddleLeft;
            this.labelSubTotal.Visible = false;
            // 
            // textBoxSubTotal
            // 
            this.textBoxSubTotal.Font = new Font("Arial", 9F);
            this.textBoxSubTotal.ForeColor = SystemColors.ControlText;
            this.textBoxSubTotal.Location = new Point(534, 242);
            this.textBoxSubTotal.Name = "textBoxSubTotal";
            this.textBoxSubTotal.ReadOnly = true;
            this.textBoxSubTotal.Size = new Size(69, 21);
            this.textBoxSubTotal.TabIndex = 6;
            this.textBoxSubTotal.Visible = false;
            // 
            // labelUnitSubTotal
            // 
            this.labelUnitSubTotal.AutoSize = true;
            this.labelUnitSubTotal.Font = new Font("Arial", 9F);
            this.labelUnitSubTotal.ForeColor = SystemColors.ControlText;
            this.labelUnitSubTotal.Location = new Point(610, 245);
            this.labelUnitSubTotal.Name = "labelUnitSubTotal";
            this.labelUnitSubTotal.Size = new Size(23, 15);
            this.labelUnitSubTotal.TabIndex = 7;
            this.labelUnitSubTotal.Text = "[ul]";
            this.labelUnitSubTotal.TextAlign = ContentAlignment.MiddleLeft;
            this.labelUnitSubTotal.Visible = false;
            // 
            // buttonOK
            // 
            this.buttonOK.Font = new Font("Arial", 9F);
            this.buttonOK.Location = new Point(8, 544);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new Font("Arial", 9F);
            this.buttonCancel.Location = new Point(356, 544);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // groupBoxKVOSetting
            // 
            this.groupBoxKVOSetting.Controls.Add(this.labelUnitFlushingFlowRate2);
            this.groupBoxKVOSetting.Controls.Add(this.labelUnitKVOFlowRate);
            this.groupBoxKVOSetting.Controls.Add(this.labelUnitExchangeFlowRate);
            this.groupBoxKVOSetting.Controls.Add(this.labelUnitFlushingDurationMins2);
            this.groupBoxKVOSetting.Controls.Add(this.labelUnitKVODuration);
            this.groupBoxKVOSetting.Controls.Add(this.numericUpDownFlushingFlowRate2);
            this.groupBoxKVOSetting.Controls.Add(this.numericUpDownFlushingDuration);
            this.groupBoxKVOSetting.Controls.Add(this.numericUpDownExchangeFlowRate);
            this.groupBoxKVOSetting.Controls.Add(this.numericUpDownExchangeDuration);
            this.groupBoxKVOSetting.Controls.Add(this.labelUnitExchangeDuration);
            this.groupBoxKVOSetting.Controls.Add(this.numericUpDownKVODuration);
            this.groupBoxKVOSetting.Controls.Add(this.labelKVO);
            this.groupBoxKVOSetting.Controls.Add(this.numericUpDownKVOFlowRate);
            this.groupBoxKVOSetting.Controls.Add(this.labelFlushing);
            this.groupBoxKVOSetting.Controls.Add(this.labelDuration);
            this.groupBoxKVOSetting.Controls.Add(this.labelExchange);
            this.groupBoxKVOSetting.Controls.Add(this.labelInfusionAmount);
            this.groupBoxKVOSetting.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.groupBoxKVOSetting.ForeColor = Color.DarkSlateBlue;
            this.groupBoxKVOSetting.Location = new Point(12, 12);
            this.groupBoxKVOSetting.Name = "groupBoxKVOSetting";
            this.groupBoxKVOSetting.Size = new Size(419, 123);
            this.groupBoxKVOSetting.TabIndex = 0;
            this.groupBoxKVOSetting.TabStop = false;
            this.groupBoxKVOSetting.Text = "KVO Setting";
            // 
            // labelUnitFlushingFlowRate2
            // 
            this.labelUnitFlushingFlowRate2.AutoSize = true;
            this.labelUnitFlushingFlowRate2.Font = new Font("Arial", 9F);
            this.labelUnitFlushingFlowRate2.ForeColor = SystemColors.ControlText;
            this.labelUnitFlushingFlowRate2.Location = new Point(215, 91);
            this.labelUnitFlushingFlowRate2.Name = "labelUnitFlushingFlowRate2";
            this.labelUnitFlushingFlowRate2.Size = new Size(37, 15);
            this.labelUnitFlushingFlowRate2.TabIndex = 14;
            this.labelUnitFlushingFlowRate2.Text = "[ul/hr]";
            this.labelUnitFlushingFlowRate2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelUnitKVOFlowRate
            // 
            this.labelUnitKVOFlowRate.AutoSize = true;
            this.labelUnitKVOFlowRate.Font = new Font("Arial", 9F);
            this.labelUnitKVOFlowRate.ForeColor = SystemColors.ControlText;
            this.labelUnitKVOFlowRate.Location = new Point(215, 37);
            this.labelUnitKVOFlowRate.Name = "labelUnitKVOFlowRate";
            this.labelUnitKVOFlowRate.Size = new Size(37, 15);
            this.labelUnitKVOFlowRate.TabIndex = 4;
            this.labelUnitKVOFlowRate.Text = "[ul/hr]";
            this.labelUnitKVOFlowRate.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelUnitExchangeFlowRate
            // 
            this.labelUnitExchangeFlowRate.AutoSize = true;
            this.labelUnitExchangeFlowRate.Font = new Font("Arial", 9F);
            this.labelUnitExchangeFlowRate.ForeColor = SystemColors.ControlText;
            this.labelUnitExchangeFlowRate.Location = new Point(215, 64);
            this.labelUnitExchangeFlowRate.Name = "labelUnitExchangeFlowRate";
            this.labelUnitExchangeFlowRate.Size = new Size(37, 15);
            this.labelUnitExchangeFlowRate.TabIndex = 9;
            this.labelUnitExchangeFlowRate.Text = "[ul/hr]";
            this.labelUnitExchangeFlowRate.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelUnitFlushingDurationMins2
            // 
            this.labelUnitFlushingDurationMins2.AutoSize = true;
            this.labelUnitFlushingDurationMins2.Font = new Font("Arial", 9F);
            this.labelUnitFlushingDurationMins2.ForeColor = SystemColors.ControlText;
            this.labelUnitFlushingDurationMins2.Location = new Point(346, 91);
            this.labelUnitFlushingDurationMins2.Name = "labelUnitFlushingDurationMins2";
            this.labelUnitFlushingDurationMins2.Size = new Size(49, 15);
            this.labelUnitFlushingDurationMins2.TabIndex = 16;
            this.labelUnitFlushingDurationMins2.Text = "[min(s)]";
            this.labelUnitFlushingDurationMins2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelUnitKVODuration
            // 
            this.labelUnitKVODuration.AutoSize = true;
            this.labelUnitKVODuration.Font = new Font("Arial", 9F);
            this.labelUnitKVODuration.ForeColor = SystemColors.ControlText;
            this.labelUnitKVODuration.Location = new Point(346, 37);
            this.labelUnitKVODuration.Name = "labelUnitKVODuration";
            this.labelUnitKVODuration.Size = new Size(39, 15);
            this.labelUnitKVODuration.TabIndex = 6;
            this.labelUnitKVODuration.Text = "[hr(s)]";
            this.labelUnitKVODuration.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // numericUpDownFlushingFlowRate2
            // 
            this.numericUpDownFlushingFlowRate2.DecimalPlaces = 1;
            this.numericUpDownFlushingFlowRate2.Font = new Font("Arial", 9F);
            this.numericUpDownFlushingFlowRate2.ForeColor = SystemColors.ControlText;
            this.numericUpDownFlushingFlowRate2.Increment = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericUpDownFlushingFlowRate2.Location = new Point(144, 89);
            this.numericUpDownFlushingFlowRate2.Maximum = new decimal(new int[] { 100, 0, 0, 65536 });
            this.numericUpDownFlushingFlowRate2.Name = "numericUpDownFlushingFlowRate2";
            this.numericUpDownFlushingFlowRate2.ReadOnly = true;
            this.numericUpDownFlushingFlowRate2.Size = new Size(69, 21);
            this.numericUpDownFlushingFlowRate2.TabIndex = 13;
            this.numericUpDownFlushingFlowRate2.TextAlign = HorizontalAlignment.Right;
            this.numericUpDownFlushingFlowRate2.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // numericUpDownFlushingDuration
            // 
            this.numericUpDownFlushingDuration.Font = new Font("Arial", 9F);
            this.numericUpDownFlushingDuration.ForeColor = SystemColors.ControlText;
            this.numericUpDownFlushingDuration.Increment = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericUpDownFlushingDuration.Location = new Point(270, 89);
            this.numericUpDownFlushingDuration.Maximum = new decimal(new int[] { 201600, 0, 0, 0 });
            this.numericUpDownFlushingDuration.Name = "numericUpDownFlushingDuration";
            this.numericUpDownFlushingDuration.ReadOnly = true;
            this.numericUpDownFlushingDuration.Size = new Size(70, 21);
            this.numericUpDownFlushingDuration.TabIndex = 15;
            this.numericUpDownFlushingDuration.TextAlign = HorizontalAlignment.Right;
            // 
            // numericUpDownExchangeFlowRate
            // 
            this.numericUpDownExchangeFlowRate.DecimalPlaces = 1;
            this.numericUpDownExchangeFlowRate.Font = new Font("Arial", 9F);
            this.numericUpDownExchangeFlowRate.ForeColor = SystemColors.ControlText;
            this.numericUpDownExchangeFlowRate.Increment = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericUpDownExchangeFlowRate.Location = new Point(144, 62);
            this.numericUpDownExchangeFlowRate.Maximum = new decimal(new int[] { 100, 0, 0, 65536 });
            this.numericUpDownExchangeFlowRate.Name = "numericUpDownExchangeFlowRate";
            this.numericUpDownExchangeFlowRate.ReadOnly = true;
            this.numericUpDownExchangeFlowRate.Size = new Size(69, 21);
            this.numericUpDownExchangeFlowRate.TabIndex = 8;
            this.numericUpDownExchangeFlowRate.TextAlign = HorizontalAlignment.Right;
            this.numericUpDownExchangeFlowRate.Value = new decimal(new int[] { 1, 0, 0, 65536 });
            // 
            // numericUpDownExchangeDuration
            // 
            this.numericUpDownExchangeDuration.DecimalPlaces = 1;
            this.numericUpDownExchangeDuration.Font = new Font("Arial", 9F);
            this.numericUpDownExchangeDuration.ForeColor = SystemColors.ControlText;
            this.numericUpDownExchangeDuration.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDownExchangeDuration.Location = new Point(270, 62);
            this.numericUpDownExchangeDuration.Maximum = new decimal(new int[] { 2160, 0, 0, 0 });
            this.numericUpDownExchangeDuration.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDownExchangeDuration.Name = "numericUpDownExchangeDuration";
            this.numericUpDownExchangeDuration.Size = new Size(70, 21);
            this.numericUpDownExchangeDuration.TabIndex = 10;
            this.numericUpDownExchangeDuration.TextAlign = HorizontalAlignment.Right;
            this.numericUpDownExchangeDuration.Value = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numericUpDownExchangeDuration.ValueChanged += new EventHandler(this.numericUpDownExchangeDuration_ValueChanged);
            // 
            // labelUnitExchangeDuration
            // 
            this.labelUnitExchangeDuration.AutoSize = true;
            this.labelUnitExchangeDuration.Font = new Font("Arial", 9F);
            this.labelUnitExchangeDuration.ForeColor = SystemColors.ControlText;
            this.labelUnitExchangeDuration.Location = new Point(346, 64);
            this.labelUnitExchangeDuration.Name = "labelUnitExchangeDuration";
            this.labelUnitExchangeDuration.Size = new Size(39, 15);
            this.labelUnitExchangeDuration.TabIndex = 11;
            this.labelUnitExchangeDuration.Text = "[hr(s)]";
            this.labelUnitExchangeDuration.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // numericUpDownKVODuration
            // 
            this.numericUpDownKVODuration.DecimalPlaces = 1;
            this.numericUpDownKVODuration.Font = new Font("Arial", 9F);
            this.numericUpDownKVODuration.ForeColor = SystemColors.ControlText;
            this.numericUpDownKVODuration.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDownKVODuration.Location = new Point(270, 35);
            this.numericUpDownKVODuration.Maximum = new decimal(new int[] { 2160, 0, 0, 0 });
            this.numericUpDownKVODuration.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDownKVODuration.Name = "numericUpDownKVODuration";
            this.numericUpDownKVODuration.Size = new Size(70, 21);
            this.numericUpDownKVODuration.TabIndex = 5;
            this.numericUpDownKVODuration.TextAlign = HorizontalAlignment.Right;
            this.numericUpDownKVODuration.Value = new decimal(new int[] { 72, 0, 0, 0 });
            this.numericUpDownKVODuration.ValueChanged += new EventHandler(this.numericUpDownKVODuration_ValueChanged);
            // 
            // labelKVO
            // 
            this.labelKVO.AutoSize = true;
            this.labelKVO.Font = new Font("Arial", 9F);
            this.labelKVO.ForeColor = SystemColors.ControlText;
            this.labelKVO.Location = new Point(16, 37);
            this.labelKVO.Name = "labelKVO";
            this.labelKVO.Size = new Size(31, 15);
            this.labelKVO.TabIndex = 2;
            this.labelKVO.Text = "KVO";
            this.labelKVO.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // numericUpDownKVOFlowRate
            // 
            this.numericUpDownKVOFlowRate.DecimalPlaces = 1;
            this.numericUpDownKVOFlowRate.Font = new Font("Arial", 9F);
            this.numericUpDownKVOFlowRate.ForeColor = SystemColors.ControlText;
            this.numericUpDownKVOFlowRate.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDownKVOFlowRate.Location = new Point(144, 35);
            this.numericUpDownKVOFlowRate.Maximum = new decimal(new int[] { 100, 0, 0, 65536 });
            this.numericUpDownKVOFlowRate.Name = "numericUpDownKVOFlowRate";
            this.numericUpDownKVOFlowRate.Size = new Size(69, 21);
            this.numericUpDownKVOFlowRate.TabIndex = 3;
            this.numericUpDownKVOFlowRate.TextAlign = HorizontalAlignment.Right;
            this.numericUpDownKVOFlowRate.Value = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDownKVOFlowRate.ValueChanged += new EventHandler(this.numericUpDownKVOFlowRate_ValueChanged);
            // 
            // labelFlushing
            // 
            this.labelFlushing.AutoSize = true;
            this.labelFlushing.Font = new Font("Arial", 9F);
            this.labelFlushing.ForeColor = SystemColors.ControlText;
            this.labelFlushing.Location = new Point(16, 91);
            this.labelFlushing.Name = "labelFlushing";
            this.labelFlushing.Size = new Size(55, 15);
            this.labelFlushing.TabIndex = 12;
            this.labelFlushing.Text = "Flushing";
            this.labelFlushing.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelDuration
            // 
            this.labelDuration.AutoSize = true;
            this.labelDuration.Font = new Font("Arial", 9F);
            this.labelDuration.ForeColor = SystemColors.ControlText;
            this.labelDuration.Location = new Point(267, 17);
            this.labelDuration.Name = "labelDuration";
            this.labelDuration.Size = new Size(54, 15);
            this.labelDuration.TabIndex = 1;
            this.labelDuration.Text = "Duration";
            this.labelDuration.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelExchange
            // 
            this.labelExchange.AutoSize = true;
            this.labelExchange.Font = new Font("Arial", 9F);
            this.labelExchange.ForeColor = SystemColors.ControlText;
            this.labelExchange.Location = new Point(16, 64);
            this.labelExchange.Name = "labelExchange";
            this.labelExchange.Size = new Size(61, 15);
            this.labelExchange.TabIndex = 7;
            this.labelExchange.Text = "Exchange";
            this.labelExchange.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelInfusionAmount
            // 
            this.labelInfusionAmount.AutoSize = true;
            this.labelInfusionAmount.Font = new Font("Arial", 9F);
            this.labelInfusionAmount.ForeColor = SystemColors.ControlText;
            this.labelInfusionAmount.Location = new Point(132, 17);
            this.labelInfusionAmount.Name = "labelInfusionAmount";
            this.labelInfusionAmount.Size = new Size(95, 15);
            this.labelInfusionAmount.TabIndex = 0;
            this.labelInfusionAmount.Text = "Infusion Amount";
            this.labelInfusionAmount.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // DeadVolumeSettingForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(445, 582);
            this.Controls.Add(this.groupBoxKVOSetting);
            this.Controls.Add(this.labelUnitFlushingDurationWeeks);
            this.Controls.Add(this.labelSubTotal);
            this.Controls.Add(this.textBoxFlushingDurationWeeks);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.labelUnitFlushingDurationDays);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxFlushingDurationDays);
            this.Controls.Add(this.groupBoxDeadVolumeSetting);
            this.Controls.Add(this.labelUnitFlushingDurationHours);
            this.Controls.Add(this.textBoxSubTotal);
            this.Controls.Add(this.textBoxFlushingDurationHours);
            this.Controls.Add(this.labelUnitSubTotal);
            this.Font = new Font("Arial", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeadVolumeSettingForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "KVO & Dead Volume Setting";
            this.groupBoxDeadVolumeSetting.ResumeLayout(false);
            this.groupBoxDeadVolumeSetting.PerformLayout();
            this.groupBoxConnectedTube.ResumeLayout(false);
            this.groupBoxConnectedTube.PerformLayout();
            ((ISupportInitialize)(this.numericUpDownConnectedTubeLength)).EndInit();
            ((ISupportInitialize)(this.numericUpDownActualVolume)).EndInit();
            ((ISupportInitialize)(this.numericUpDownConnectedTubeDiameter)).EndInit();
            this.groupBoxOutletTube.ResumeLayout(false);
            this.groupBoxOutletTube.PerformLayout();
            ((ISupportInitialize)(this.numericUpDownOutletTubeDiameter)).EndInit();
            ((ISupportInitialize)(this.numericUpDownOutletTubeLength)).EndInit();
            ((ISupportInitialize)(this.numericUpDownFlushingFlowRate)).EndInit();
            this.groupBoxInnerVolume.ResumeLayout(false);
            this.groupBoxInnerVolume.PerformLayout();
            ((ISupportInitialize)(this.numericUpDownInnerVolume)).EndInit();
            this.groupBoxKVOSetting.ResumeLayout(false);
            this.groupBoxKVOSetting.PerformLayout();
            ((ISupportInitialize)(this.numericUpDownFlushingFlowRate2)).EndInit();
            ((ISupportInitialize)(this.numericUpDownFlushingDuration)).EndInit();
            ((ISupportInitialize)(this.numericUpDownExchangeFlowRate)).EndInit();
            ((ISupportInitialize)(this.numericUpDownExchangeDuration)).EndInit();
            ((ISupportInitialize)(this.numericUpDownKVODuration)).EndInit();
            ((ISupportInitialize)(this.numericUpDownKVOFlowRate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
