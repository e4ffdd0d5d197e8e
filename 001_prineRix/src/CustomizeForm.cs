/*
 * Edits three string pick lists and two decimal defaults held in a CustomizeData object, then
 * hands the result to DataManagement to save. The constructor copies the data into list boxes and
 * up-down controls, applies localized texts and fonts when a MessageList is given, and starts
 * every Add and Delete button disabled. TextChanged and SelectedIndexChanged handlers then switch
 * those buttons on and off, and the Add and Delete handlers edit only the list boxes. Nothing
 * reaches m_CustomData until OK copies the controls back and saves; Cancel just disposes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

#region IP20141210:変更
#endregion

namespace prineRix
{
    public partial class CustomizeForm : Form
    {
        #region Construct Area

        /// <summary>
        /// Settings object shown and edited by this form; initParams only reads it, and
        /// buttonOK_Click is the only place that writes back into it.
        /// </summary>
        private CustomizeData m_CustomData;
        /// <summary>
        /// Used only in buttonOK_Click, which calls saveCostomizeData with this object's
        /// BaseDirectory.
        /// </summary>
        private DataManagement m_DM;

        /// <summary>
        /// Per-list item caps checked by the Add handlers; an Add with the list already at its cap
        /// shows a warning and leaves both the list and the entry box unchanged.
        /// </summary>
        private const Int32 SPECIES_MAX = 50;
        private const Int32 STRAIN_MAX = 50;
        private const Int32 ROUTE_MAX = 50;

        #region IFADMIN2015
        /// <summary>
        /// IFADMIN2015 QA95 20150422_2 MessageInfo.xmlで言語設定を日本語以外にした場合
        /// ダイアログボックスを正しい文字列で表示する。
        /// </summary>
        public CustomizeForm(ref CustomizeData customdata, DataManagement dm, MessageList msglst = null)
        #endregion
        {
            // InitializeComponent must run first, because every following step uses controls it
            // creates.
            this.InitializeComponent();

            // 2014/12/16 ADD START
            this.Icon = UserDef.AppIcon;
            // 2014/12/16 ADD END

            this.textBoxAdministrationRoute.MaxLength = UserDef.TextLengthMax;
            // UserDef.TextLengthMax replaces the MaxLength given in the designer for all three
            // entry boxes.
            this.textBoxAnimalSpecies.MaxLength = UserDef.TextLengthMax;
            this.textBoxAnimalStrain.MaxLength = UserDef.TextLengthMax;

            // initParams reads m_CustomData, so the field has to be assigned before that call.
            this.m_CustomData = customdata;
            this.initParams();
            this.m_DM = dm;

            // 2014/10/10 ADD START
            this.numericUpDownKVOFlowRate.Validated += new EventHandler(this.numericUpDownKVOFlowRate_Validated);
            // From here on, validating either up-down control rounds its value to one decimal
            // place.
            this.numericUpDownKVODuration.Validated += new EventHandler(this.numericUpDownKVODuration_Validated);
            // 2014/10/10 ADD END

            #region IFADMIN2015
            // QA95 20150422_2 MessageInfo.xmlで言語設定を日本語以外にした場合
            // ダイアログボックスを正しい文字列で表示する。
            this.drawtext(msglst);
            #endregion

            // 2014/11/27 ADD START
            this.buttonAnimalSpeciesAdd.Enabled = false;
            // All Add and Delete buttons start disabled; typing in an entry box enables its Add
            // button and selecting a list item enables its Delete button.
            this.buttonAnimalSpeciesDelete.Enabled = false;
            this.buttonAnimalStrainAdd.Enabled = false;
            this.buttonAnimalStrainDelete.Enabled = false;
            this.buttonAdministrationRouteAdd.Enabled = false;
            this.buttonAdministrationRouteDelete.Enabled = false;
            // 2014/11/27 ADD END

            if (msglst != null)
            {
                // Fonts change only when a MessageList is supplied; otherwise the designer fonts
                // stay.
                setDisplayFont(msglst.LanguageTitle);
            }

        }
        #endregion

        #region 2014/10/10
        private void numericUpDownKVODuration_Validated(object sender, EventArgs e)
        {
            // Rounds to one decimal place with midpoints away from zero, so 2.25 becomes 2.3
            // rather than the 2.2 that Math.Round's default to-even rounding would give.
            this.numericUpDownKVODuration.Value = Math.Round(this.numericUpDownKVODuration.Value, 1, MidpointRounding.AwayFromZero);
        }
        #endregion

        #region 2014/10/10
        private void numericUpDownKVOFlowRate_Validated(object sender, EventArgs e)
        {
            // Same one-decimal, away-from-zero rounding as the duration handler.
            this.numericUpDownKVOFlowRate.Value = Math.Round(this.numericUpDownKVOFlowRate.Value, 1, MidpointRounding.AwayFromZero);
        }
        #endregion

        /// <summary>
        /// Rebuilds the three list boxes from m_CustomData in stored order, then loads the two
        /// defaults.
        /// </summary>
        private void initParams()
        {

            this.listBoxAnimalSpecies.Items.Clear();
            for (int i = 0; i < this.m_CustomData.AnimalSpecies.Count; i++)
            {
                this.listBoxAnimalSpecies.Items.Add(this.m_CustomData.AnimalSpecies[i]);
            }

            this.listBoxAnimalStrain.Items.Clear();
            for (int i = 0; i < this.m_CustomData.AnimalStrain.Count; i++)
            {
                this.listBoxAnimalStrain.Items.Add(this.m_CustomData.AnimalStrain[i]);
            }

            this.listBoxAdministrationRoute.Items.Clear();
            for (int i = 0; i < this.m_CustomData.AdministrationRoute.Count; i++)
            {
                this.listBoxAdministrationRoute.Items.Add(this.m_CustomData.AdministrationRoute[i]);
            }

            // NumericUpDown throws ArgumentOutOfRangeException for a Value outside its Minimum to
            // Maximum range, so stored defaults must fit the designer limits.
            this.numericUpDownKVOFlowRate.Value = this.m_CustomData.DefaultKVOFlowRate;
            this.numericUpDownKVODuration.Value = this.m_CustomData.DefaultKVODuration;
        }

        #region Button Event Area

        private void buttonAnimalSpeciesAdd_Click(object sender, EventArgs e)
        {
            // Empty text is ignored, but there is no trimming or duplicate check, so
            // whitespace-only or repeated entries are added as typed.
            if (string.IsNullOrEmpty(this.textBoxAnimalSpecies.Text) == false)
            {
                // With 50 items already present, the 51st Add stops here with the warning.
                if (this.listBoxAnimalSpecies.Items.Count >= SPECIES_MAX)
                {
                    MessageBox.Show(this.MsgBoxNoMoreRegistration_Message, this.MsgBoxNoMoreRegistration_Caption);
                    return;
                }

                this.listBoxAnimalSpecies.Items.Add(this.textBoxAnimalSpecies.Text);
                // Clearing the box raises TextChanged, which disables Add until new text is typed.
                this.textBoxAnimalSpecies.Text = string.Empty;
            }
        }

        private void buttonAnimalSpeciesDelete_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and the click then does nothing.
            if (this.listBoxAnimalSpecies.SelectedIndex >= 0)
            {
                int oScrollPos = this.listBoxAnimalSpecies.SelectedIndex;
                int oNewScrollPos = 0;
                this.listBoxAnimalSpecies.Items.RemoveAt(this.listBoxAnimalSpecies.SelectedIndex);

                // IF-SYSTEM-E-032 20131127 add
                if (this.listBoxAnimalSpecies.Items.Count > 0)
                {
                    // Selects the item before the removed one, or the first item when the first
                    // was removed: deleting index 2 of four items selects index 1, and deleting
                    // index 0 selects the new index 0. Setting SelectedIndex raises
                    // SelectedIndexChanged, which keeps Delete enabled.
                    oNewScrollPos = oScrollPos - 1;

                    if (oNewScrollPos < 0)
                    {
                        oNewScrollPos = 0;
                    }

                    this.listBoxAnimalSpecies.SelectedIndex = oNewScrollPos;
                }

                // With the list empty there is nothing left to select, so Delete stays off until a
                // later selection.
                if (this.listBoxAnimalSpecies.Items.Count == 0)
                {
                    this.buttonAnimalSpeciesDelete.Enabled = false;
                }
            }
        }

        private void buttonAnimalStrainAdd_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.textBoxAnimalStrain.Text) == false)
            {
                // Same cap check as for species, against STRAIN_MAX.
                if (this.listBoxAnimalStrain.Items.Count >= STRAIN_MAX)
                {
                    MessageBox.Show(this.MsgBoxNoMoreRegistration_Message, this.MsgBoxNoMoreRegistration_Caption);
                    return;
                }

                this.listBoxAnimalStrain.Items.Add(this.textBoxAnimalStrain.Text);
                // Clearing the box disables Add again through TextChanged.
                this.textBoxAnimalStrain.Text = string.Empty;
            }
        }

        private void buttonAnimalStrainDelete_Click(object sender, EventArgs e)
        {
            // IF-SYSTEM-E-032 20131127 change start
            int oScrollPos = this.listBoxAnimalStrain.SelectedIndex;
            // The index is captured before RemoveAt so the reselection below can be computed from
            // it.
            int oNewScrollPos = 0;
            // IF-SYSTEM-E-032 20131127 change end

            if (this.listBoxAnimalStrain.SelectedIndex >= 0)
            {
                // Same removal and reselection rule as for species: the previous item, or index 0.
                this.listBoxAnimalStrain.Items.RemoveAt(this.listBoxAnimalStrain.SelectedIndex);

                // IF-SYSTEM-E-032 20131127 add
                if (this.listBoxAnimalStrain.Items.Count > 0)
                {
                    oNewScrollPos = oScrollPos - 1;

                    if (oNewScrollPos < 0)
                    {
                        oNewScrollPos = 0;
                    }

                    this.listBoxAnimalStrain.SelectedIndex = oNewScrollPos;
                }

                if (this.listBoxAnimalStrain.Items.Count == 0)
                {
                    // An emptied list disables Delete, as for species.
                    this.buttonAnimalStrainDelete.Enabled = false;
                }
            }
        }

        private void buttonAdministrationRouteAdd_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.textBoxAdministrationRoute.Text) == false)
            {
                // Same cap check, against ROUTE_MAX.
                if (this.listBoxAdministrationRoute.Items.Count >= ROUTE_MAX)
                {
                    MessageBox.Show(this.MsgBoxNoMoreRegistration_Message, this.MsgBoxNoMoreRegistration_Caption);
                    return;
                }

                this.listBoxAdministrationRoute.Items.Add(this.textBoxAdministrationRoute.Text);
                // Clearing the box disables Add again through TextChanged.
                this.textBoxAdministrationRoute.Text = string.Empty;
            }
        }

        private void buttonAdministrationRouteDelete_Click(object sender, EventArgs e)
        {
            // IF-SYSTEM-E-032 20131127 change start
            int oScrollPos = this.listBoxAdministrationRoute.SelectedIndex;
            int oNewScrollPos = 0;
            // IF-SYSTEM-E-032 20131127 change end

            if (this.listBoxAdministrationRoute.SelectedIndex >= 0)
            {
                // Same removal and reselection rule as the other two lists.
                this.listBoxAdministrationRoute.Items.RemoveAt(this.listBoxAdministrationRoute.SelectedIndex);

                // IF-SYSTEM-E-032 20131127 add
                if (this.listBoxAdministrationRoute.Items.Count > 0)
                {
                    oNewScrollPos = oScrollPos - 1;

                    if (oNewScrollPos < 0)
                    {
                        oNewScrollPos = 0;
                    }

                    this.listBoxAdministrationRoute.SelectedIndex = oNewScrollPos;
                }

                if (this.listBoxAdministrationRoute.Items.Count == 0)
                {
                    this.buttonAdministrationRouteDelete.Enabled = false;
                }
            }
        }

        #endregion

        #region OK/Cancel Button Area

        /// <summary>
        /// Copies the controls back into m_CustomData: the two defaults first, then each list
        /// cleared and refilled in list box order, and only then saves through m_DM, so the saved
        /// data matches what was displayed.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.m_CustomData.DefaultKVOFlowRate = this.numericUpDownKVOFlowRate.Value;
            this.m_CustomData.DefaultKVODuration = this.numericUpDownKVODuration.Value;

            this.m_CustomData.AnimalSpecies.Clear();
            for (int i = 0; i < this.listBoxAnimalSpecies.Items.Count; i++)
            {
                // Items were added as strings, so ToString returns the entered text unchanged.
                this.m_CustomData.AnimalSpecies.Add(this.listBoxAnimalSpecies.Items[i].ToString());
            }

            this.m_CustomData.AnimalStrain.Clear();
            for (int i = 0; i < this.listBoxAnimalStrain.Items.Count; i++)
            {
                this.m_CustomData.AnimalStrain.Add(this.listBoxAnimalStrain.Items[i].ToString());
            }

            this.m_CustomData.AdministrationRoute.Clear();
            for (int i = 0; i < this.listBoxAdministrationRoute.Items.Count; i++)
            {
                this.m_CustomData.AdministrationRoute.Add(this.listBoxAdministrationRoute.Items[i].ToString());
            }

            // If saving throws, control leaves this handler before Close and the form stays
            // open.
            this.m_DM.saveCostomizeData(this.m_CustomData, this.m_DM.BaseDirectory);

            Close();
        }

        /// <summary>
        /// Closes without touching m_CustomData, so list and default edits made in the dialog are
        /// dropped.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region 2014/12/16 MessageInfo.xmlによるテキスト反映

        /// <summary>
        /// With a null MessageList nothing changes, and the designer texts remain, including the
        /// English defaults of the two warning strings.
        /// </summary>
        private void drawtext(MessageList msglst)
        {
            if (msglst != null)
            {
                this.groupBoxPullDownMenu.Text = msglst.Customize.GroupBoxPullDownMenu;
                buttonAdministrationRouteDelete.Text = msglst.Button.Del;
                buttonAnimalStrainDelete.Text = msglst.Button.Del;
                buttonAnimalSpeciesDelete.Text = msglst.Button.Del;
                buttonAdministrationRouteAdd.Text = msglst.Button.Ad;
                buttonAnimalStrainAdd.Text = msglst.Button.Ad;
                buttonAnimalSpeciesAdd.Text = msglst.Button.Ad;
                labelAdministrationRoute.Text = msglst.Customize.LabelAdministrationRoute;
                labelAnimalStrain.Text = msglst.Customize.LabelAnimalStrain;
                labelAnimalSpecies.Text = msglst.Customize.LabelAnimalSpecies;
                groupBoxKVOSetting.Text = msglst.Customize.GroupBoxKVOSetting;
                labelKVODurationUnit.Text = msglst.Customize.LabelKVODurationUnit;
                labelDuration.Text = msglst.Customize.LabelDuration;
                labelKVOFlowrateUnit.Text = msglst.Customize.LabelKVOFlowrateUnit;
                labelKVOFlowrate.Text = msglst.Customize.LabelKVOFlowrate;
                // These two strings feed the warning shown when an Add reaches a list cap.
                MsgBoxNoMoreRegistration_Caption = msglst.Customize.MsgBoxNoMoreRegistration_Caption;
                MsgBoxNoMoreRegistration_Message = msglst.Customize.MsgBoxNoMoreRegistration_Message;
                this.buttonOK.Text = msglst.Button.OK;
                this.buttonCancel.Text = msglst.Button.Cancel;
                this.Text = msglst.Customize.TitleBar;
            }
        }

        #endregion

        #region logファイル出力・ビューワ表示言語に対応したフォントの変更

        /// <summary>
        /// Gives every control a new 9-point font of one family, bold on the two group boxes; only
        /// the language title 日本語 selects the alternate family, and every other title gets Arial.
        /// </summary>
        public void setDisplayFont(string langTitle)
        {
            string fontName = "Arial";
            //IFADMIN2015 FJ201505【不具合】日本語ブラウザ上でViewLogと情報ウィンドウの表示がおかしい障害対応-------START
            if (langTitle == "Default" || langTitle == "English" || langTitle != "日本語")
            {
                fontName = "Arial";
            }
            else
            {
                fontName = "ＭＳ Ｐゴシック";
            }
            //IFADMIN2015 FJ201505------------------------------------------------END

            this.groupBoxPullDownMenu.Font = new System.Drawing.Font(fontName, 9F, System.Drawing.FontStyle.Bold);
            this.buttonAdministrationRouteDelete.Font = new System.Drawing.Font(fontName, 9F);
            this.buttonAnimalStrainDelete.Font = new System.Drawing.Font(fontName, 9F);
            this.buttonAnimalSpeciesDelete.Font = new System.Drawing.Font(fontName, 9F);
            this.buttonAdministrationRouteAdd.Font = new System.Drawing.Font(fontName, 9F);
            this.textBoxAdministrationRoute.Font = new System.Drawing.Font(fontName, 9F);
            this.buttonAnimalStrainAdd.Font = new System.Drawing.Font(fontName, 9F);
            this.textBoxAnimalStrain.Font = new System.Drawing.Font(fontName, 9F);
            this.buttonAnimalSpeciesAdd.Font = new System.Drawing.Font(fontName, 9F);
            this.textBoxAnimalSpecies.Font = new System.Drawing.Font(fontName, 9F);
            this.listBoxAdministrationRoute.Font = new System.Drawing.Font(fontName, 9F);
            this.listBoxAnimalStrain.Font = new System.Drawing.Font(fontName, 9F);
            this.listBoxAnimalSpecies.Font = new System.Drawing.Font(fontName, 9F);
            this.labelAdministrationRoute.Font = new System.Drawing.Font(fontName, 9F);
            this.labelAnimalStrain.Font = new System.Drawing.Font(fontName, 9F);
            this.labelAnimalSpecies.Font = new System.Drawing.Font(fontName, 9F);
            this.groupBoxKVOSetting.Font = new System.Drawing.Font(fontName, 9F, System.Drawing.FontStyle.Bold);
            this.numericUpDownKVODuration.Font = new System.Drawing.Font(fontName, 9F);
            this.numericUpDownKVOFlowRate.Font = new System.Drawing.Font(fontName, 9F);
            this.labelKVODurationUnit.Font = new System.Drawing.Font(fontName, 9F);
            this.labelDuration.Font = new System.Drawing.Font(fontName, 9F);
            this.labelKVOFlowrateUnit.Font = new System.Drawing.Font(fontName, 9F);
            this.labelKVOFlowrate.Font = new System.Drawing.Font(fontName, 9F);
            this.buttonOK.Font = new System.Drawing.Font(fontName, 9F);
            this.buttonCancel.Font = new System.Drawing.Font(fontName, 9F);
            // The form font is set last; each control above already has its own Font and does not
            // depend on this one.
            this.Font = new System.Drawing.Font(fontName, 9F);
        }

        #endregion

        #region 2014/11/07
        /// <summary>
        /// Any selection change enables Delete; the Delete handlers turn it off again only when the
        /// list becomes empty.
        /// </summary>
        private void listBoxAnimalSpecies_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.buttonAnimalSpeciesDelete.Enabled = true;
        }

        private void listBoxAnimalStrain_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.buttonAnimalStrainDelete.Enabled = true;
        }

        private void listBoxAdministrationRoute_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.buttonAdministrationRouteDelete.Enabled = true;
        }
        private void textBoxAnimalSpecies_TextChanged(object sender, EventArgs e)
        {
            // Add is enabled exactly when the entry box holds at least one character.
            if (string.IsNullOrEmpty(this.textBoxAnimalSpecies.Text))
            {
                this.buttonAnimalSpeciesAdd.Enabled = false;
            }
            else
            {
                this.buttonAnimalSpeciesAdd.Enabled = true;
            }
        }
        private void textBoxAnimalStrain_TextChanged(object sender, EventArgs e)
        {
            // Same enable rule for the strain Add button.
            if (string.IsNullOrEmpty(this.textBoxAnimalStrain.Text))
            {
                this.buttonAnimalStrainAdd.Enabled = false;
            }
            else
            {
                this.buttonAnimalStrainAdd.Enabled = true;
            }
        }

        private void textBoxAdministrationRoute_TextChanged(object sender, EventArgs e)
        {
            // Same enable rule for the route Add button.
            if (string.IsNullOrEmpty(this.textBoxAdministrationRoute.Text))
            {
                this.buttonAdministrationRouteAdd.Enabled = false;
            }
            else
            {
                this.buttonAdministrationRouteAdd.Enabled = true;
            }
        }

        /// <summary>
        /// Leaving the box reruns the TextChanged check, so the Add button state matches the final
        /// text.
        /// </summary>
        private void textBoxAnimalSpecies_Leave(object sender, EventArgs e)
        {
            this.textBoxAnimalSpecies_TextChanged(sender, e);
        }

        private void textBoxAnimalStrain_Leave(object sender, EventArgs e)
        {
            this.textBoxAnimalStrain_TextChanged(sender, e);
        }

        private void textBoxAdministrationRoute_Leave(object sender, EventArgs e)
        {
            this.textBoxAdministrationRoute_TextChanged(sender, e);
        }
        #endregion
    }
}
