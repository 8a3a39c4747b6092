/*
 * Manages named presets kept in the main form's settingsManager.AllSettingsList, an ArrayList
 * whose entries are themselves ArrayLists with the name at index 0 and an in-use flag at index 4.
 * The combo box is rebuilt from that list after each load, delete or save, and its selection is
 * put on the first flagged preset. Loading passes the matching list index to the main form's
 * LoadSettings. Saving reads the main form's controls and helper objects into a new entry appended
 * to the list, and deleting removes the selected entry; both then persist through
 * settingsManager.Save. Every action ends by writing currentSettingsName and setting
 * buttonAction[7] to 1 on the main form.
 */
namespace VeltaLor
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class Presets : Form
    {
        /// <summary>
        /// Reference to the main form whose settings list, controls and helper objects every
        /// handler reads or writes; the dialog keeps no preset data of its own beyond what the
        /// combo box shows.
        /// </summary>
        private readonly frmMainForm frmMainForm;
        private Button btnDelete;
        private TextBox tbSaveSettings;
        private Button btnSaveSettings;
        private Button btnLoad;
        private ComboBox cmbLoadSettings;
        /// <summary>
        /// Designer container; InitializeComponent never assigns it, so it stays null and Dispose
        /// skips it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first so that cmbLoadSettings exists, and frmMainForm must
        /// be set before the refresh, because the refresh reads the settings list through it.
        /// </summary>
        public Presets(frmMainForm frmMainForm)
        {
            this.InitializeComponent();
            this.frmMainForm = frmMainForm;
            this.refreshCmbLoadSettingsDatasource();
        }

        /// <summary>
        /// Scans the list for the first entry whose name matches the combo's selected value and
        /// loads that index; if nothing matches, the handler does nothing.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.frmMainForm.settingsManager.AllSettingsList.Count; i++)
            {
                if (((ArrayList)this.frmMainForm.settingsManager.AllSettingsList[i])[0] == this.cmbLoadSettings.SelectedValue)
                {
                    this.frmMainForm.LoadSettings(i);
                    this.refreshCmbLoadSettingsDatasource();
                    // The name is read after the refresh, so it comes from the refreshed
                    // selection, which the refresh places on the first preset flagged in use.
                    this.frmMainForm.currentSettingsName = this.cmbLoadSettings.SelectedValue.ToString();
                    this.frmMainForm.buttonAction[7] = 1;
                    // Recomputes the lot under the settings just loaded, using the bid, ask and
                    // equity currently held in fd.
                    this.frmMainForm.calculateLotFromRisk(this.frmMainForm.fd.bid, this.frmMainForm.fd.ask, this.frmMainForm.fd.equity);
                    return;
                }
            }
        }

        /// <summary>
        /// Builds the names in list order, so combo index i always refers to AllSettingsList entry
        /// i; delete and getSettingsNameAt depend on that alignment.
        /// </summary>
        public void refreshCmbLoadSettingsDatasource()
        {
            List<string> list = new List<string>();
            foreach (ArrayList settings in this.frmMainForm.settingsManager.AllSettingsList)
            {
                list.Add(settings[0].ToString());
            }
            this.cmbLoadSettings.DataSource = list;
            // The selection is set after binding and lands on the first flagged preset, or on
            // index 0 when none is flagged.
            this.cmbLoadSettings.SelectedIndex = this.getIndexOfUsedSettings();
        }

        /// <summary>
        /// Returns the index of the first entry whose slot 4 converts to true; for example, flags
        /// false, true, true give 1, and all false gives 0.
        /// </summary>
        private int getIndexOfUsedSettings()
        {
            for (int i = 0; i < this.frmMainForm.settingsManager.AllSettingsList.Count; i++)
            {
                if (Convert.ToBoolean(((ArrayList)this.frmMainForm.settingsManager.AllSettingsList[i])[4]))
                {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// Needs a valid list index; a SelectedIndex of -1 would be out of range for the ArrayList
        /// indexer.
        /// </summary>
        private string getSettingsNameAt(int index) => ((ArrayList)this.frmMainForm.settingsManager.AllSettingsList[index])[0].ToString();

        /// <summary>
        /// Deletes the selected preset after a yes/no prompt. An entry named Default is not deleted
        /// outright; instead its entry is replaced through setDefaultSettings. Either path saves
        /// and then refreshes the combo.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            DialogResult result;
            // The name is looked up by list index rather than taken from the combo text, which
            // works because the refresh keeps both in the same order.
            if (this.getSettingsNameAt(this.cmbLoadSettings.SelectedIndex) != "Default")
            {
                result = MessageBox.Show(this, "Do you really want to delete " + this.cmbLoadSettings.Text + " presets?", "Delete settings", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.No)
                {
                    return;
                }
                // The combo index is used directly as the list index.
                this.frmMainForm.settingsManager.AllSettingsList.RemoveAt(this.cmbLoadSettings.SelectedIndex);
                this.frmMainForm.settingsManager.Save();
                this.refreshCmbLoadSettingsDatasource();
            }
            else
            {
                result = MessageBox.Show(this, "You cannot delete Default presets. \nDo you want to reset them to the built-in values?", "Delete settings", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.No)
                {
                    return;
                }
                // The Default entry is removed before setDefaultSettings runs, and the result is
                // saved.
                this.frmMainForm.settingsManager.AllSettingsList.RemoveAt(this.cmbLoadSettings.SelectedIndex);
                this.frmMainForm.settingsManager.setDefaultSettings();
                this.frmMainForm.settingsManager.Save();
                this.refreshCmbLoadSettingsDatasource();
            }
            // If the deleted entry was the one flagged in use and no other entry is flagged,
            // getIndexOfUsedSettings returns 0 and the first entry's name becomes current.
            this.frmMainForm.currentSettingsName = this.getSettingsNameAt(this.getIndexOfUsedSettings());
            this.frmMainForm.buttonAction[7] = 1;
        }

        /// <summary>
        /// Builds a full preset from the main form's current state and appends it to the list. A
        /// preset with the same name is replaced after confirmation, and the new entry becomes the
        /// only one flagged in use.
        /// </summary>
        private void btnSaveSettings_Click(object sender, EventArgs e)
        {
            // Counts completed stages so that the error message can show where a failure happened.
            int step = 0;
            try
            {
                ArrayList allSettingsList = this.frmMainForm.settingsManager.AllSettingsList;
                string settingsName = this.tbSaveSettings.Text;
                // An empty name falls back to the selected preset's name, which always matches an
                // existing entry, so the overwrite prompt follows.
                if (settingsName == "")
                {
                    settingsName = this.cmbLoadSettings.SelectedValue.ToString();
                }
                // After the loop, index holds the first entry with the same name, or equals Count
                // when there is none. Answering No returns before anything has changed.
                int index = 0;
                for (; index < allSettingsList.Count; index++)
                {
                    if (Convert.ToString(((ArrayList) allSettingsList[index])[0]) == settingsName)
                    {
                        DialogResult result = MessageBox.Show(this, "Settings with the same name already exists. \nDo you want to overwrite them?", "Save settings", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result == DialogResult.No)
                        {
                            return;
                        }
                        break;
                    }
                }
                // Final layout: 0 name, 1 menu, 2 tab 1, 3 columns, 4 in-use flag, 5 SL/TP, 6
                // partial close, 7 shortcuts, 8 time, 9 tab 2, 10 general.
                ArrayList preset = new ArrayList();
                preset.Add(settingsName);
                step++;
                ArrayList menuSettings = new ArrayList();
                // Find with true searches nested items and [0] takes the first match; a missing
                // name throws IndexOutOfRangeException, which the catch reports with step 1.
                menuSettings.Add(((ToolStripMenuItem)this.frmMainForm.cmsMain.Items.Find("showClosePendingcmsMain", true)[0]).Checked);
                menuSettings.Add(((ToolStripMenuItem)this.frmMainForm.cmsMain.Items.Find("showCloseMarketcmsMain", true)[0]).Checked);
                menuSettings.Add(((ToolStripMenuItem)this.frmMainForm.cmsMain.Items.Find("showCloseAllcmsMain", true)[0]).Checked);
                menuSettings.Add(((ToolStripMenuItem)this.frmMainForm.cmsMain.Items.Find("showAlwaysOnTopcmsMain", true)[0]).Checked);
                menuSettings.Add(((CheckBox)this.frmMainForm.Controls.Find("cbAlwaysOnTop", true)[0]).Checked);
                menuSettings.Add(((ToolStripMenuItem)this.frmMainForm.cmsMain.Items.Find("showTesterSpeedcmsMain", true)[0]).Checked);
                menuSettings.Add(((TrackBar)this.frmMainForm.Controls.Find("tbSpeed", true)[0]).Value);
                step++;
                // Each sub-list is positional, so inserting or reordering a value shifts every
                // later index that readers of the preset depend on.
                ArrayList tab1Settings = new ArrayList();
                tab1Settings.Add(((CheckBox)this.frmMainForm.Controls.Find("cbPending", true)[0]).Checked);
                tab1Settings.Add(((NumericUpDown)this.frmMainForm.Controls.Find("nudPending", true)[0]).Value);
                tab1Settings.Add(((ComboBox)this.frmMainForm.Controls.Find("cmbPending", true)[0]).SelectedIndex);
                tab1Settings.Add(((NumericUpDown)this.frmMainForm.Controls.Find("nudLot", true)[0]).Value);
                tab1Settings.Add(((ComboBox)this.frmMainForm.Controls.Find("cmbLotMode", true)[0]).SelectedIndex);
                tab1Settings.Add(((NumericUpDown)this.frmMainForm.Controls.Find("nudRisk", true)[0]).Value);
                tab1Settings.Add(((CheckBox)this.frmMainForm.Controls.Find("cbSL", true)[0]).Checked);
                tab1Settings.Add(((NumericUpDown)this.frmMainForm.Controls.Find("nudSL", true)[0]).Value);
                tab1Settings.Add(((ComboBox)this.frmMainForm.Controls.Find("cmbSL", true)[0]).SelectedIndex);
                tab1Settings.Add(((CheckBox)this.frmMainForm.Controls.Find("cbTP", true)[0]).Checked);
                tab1Settings.Add(((NumericUpDown)this.frmMainForm.Controls.Find("nudTP", true)[0]).Value);
                tab1Settings.Add(((ComboBox)this.frmMainForm.Controls.Find("cmbTP", true)[0]).SelectedIndex);
                tab1Settings.Add(((CheckBox)this.frmMainForm.Controls.Find("cbSlippage", true)[0]).Checked);
                tab1Settings.Add(((NumericUpDown)this.frmMainForm.Controls.Find("nudSlippage", true)[0]).Value);
                tab1Settings.Add(((CheckBox)this.frmMainForm.Controls.Find("cbMaxSpread", true)[0]).Checked);
                tab1Settings.Add(((NumericUpDown)this.frmMainForm.Controls.Find("nudMaxSpread", true)[0]).Value);
                // Panel visibility is looked up by panel name together with tab number 0, so the
                // same names on tab 1 are kept apart.
                tab1Settings.Add(this.frmMainForm.panelSettings.Find(p => (p.name == "Pending") && (p.tabNumber == 0)).show);
                tab1Settings.Add(this.frmMainForm.panelSettings.Find(p => (p.name == "Lot") && (p.tabNumber == 0)).show);
                tab1Settings.Add(this.frmMainForm.panelSettings.Find(p => (p.name == "SL") && (p.tabNumber == 0)).show);
                tab1Settings.Add(this.frmMainForm.panelSettings.Find(p => (p.name == "TP") && (p.tabNumber == 0)).show);
                tab1Settings.Add(this.frmMainForm.panelSettings.Find(p => (p.name == "Slippage") && (p.tabNumber == 0)).show);
                tab1Settings.Add(this.frmMainForm.panelSettings.Find(p => (p.name == "MaxSpread") && (p.tabNumber == 0)).show);
                tab1Settings.Add(this.frmMainForm.panelSettings.Find(p => (p.name == "Preview") && (p.tabNumber == 0)).show);
                tab1Settings.Add(((CheckBox)this.frmMainForm.Controls.Find("cbPreview", true)[0]).Checked);
                tab1Settings.Add(this.frmMainForm.panelSettings.Find(p => (p.name == "Comment") && (p.tabNumber == 0)).show);
                tab1Settings.Add(((CheckBox)this.frmMainForm.Controls.Find("cbComment", true)[0]).Checked);
                tab1Settings.Add(((TextBox)this.frmMainForm.Controls.Find("tbComment", true)[0]).Text);
                step++;
                ArrayList columnSettings = new ArrayList();
                // With frmOrder present, column visibility is read live from its grid in a fixed
                // order of ten columns; otherwise it is copied from the stored preset in use.
                if (this.frmMainForm.frmOrder != null)
                {
                    DataGridView dgvOrders = (DataGridView) this.frmMainForm.frmOrder.Controls.Find("dgvOrders", true)[0];
                    columnSettings.Add(dgvOrders.Columns["columnTicket"].Visible);
                    columnSettings.Add(dgvOrders.Columns["columnType"].Visible);
                    columnSettings.Add(dgvOrders.Columns["columnLot"].Visible);
                    columnSettings.Add(dgvOrders.Columns["columnEdit"].Visible);
                    columnSettings.Add(dgvOrders.Columns["columnBreakEven"].Visible);
                    columnSettings.Add(dgvOrders.Columns["columnPartialClose"].Visible);
                    columnSettings.Add(dgvOrders.Columns["columnClose"].Visible);
                    columnSettings.Add(dgvOrders.Columns["columnRev"].Visible);
                    columnSettings.Add(dgvOrders.Columns["columnPrice"].Visible);
                    columnSettings.Add(dgvOrders.Columns["columnOpenPrice"].Visible);
                }
                else
                {
                    ArrayList settingsList = this.frmMainForm.settingsManager.AllSettingsList;
                    ArrayList usedSettings = new ArrayList();
                    // If no entry is flagged, the loop leaves usedSettings on the last entry, so
                    // that entry's columns are copied.
                    for (int settingsIndex = 0; settingsIndex < settingsList.Count; settingsIndex++)
                    {
                        usedSettings = (ArrayList) settingsList[settingsIndex];
                        if (Convert.ToBoolean(usedSettings[4]))
                        {
                            break;
                        }
                    }
                    // Slot 3 of a preset holds the ten column flags in the same order as the live
                    // branch.
                    ArrayList usedColumns = (ArrayList) usedSettings[3];
                    columnSettings.Add(Convert.ToBoolean(usedColumns[0]));
                    columnSettings.Add(Convert.ToBoolean(usedColumns[1]));
                    columnSettings.Add(Convert.ToBoolean(usedColumns[2]));
                    columnSettings.Add(Convert.ToBoolean(usedColumns[3]));
                    columnSettings.Add(Convert.ToBoolean(usedColumns[4]));
                    columnSettings.Add(Convert.ToBoolean(usedColumns[5]));
                    columnSettings.Add(Convert.ToBoolean(usedColumns[6]));
                    columnSettings.Add(Convert.ToBoolean(usedColumns[7]));
                    columnSettings.Add(Convert.ToBoolean(usedColumns[8]));
                    columnSettings.Add(Convert.ToBoolean(usedColumns[9]));
                }
                //the preset saved over goes once its columns could be read, were it the one in use
                if (index < allSettingsList.Count)
                {
                    // Example: list Default, A, B with B in use, saving as A. index is 1, the
                    // columns come from B, and A is removed here, leaving Default, B.
                    allSettingsList.RemoveAt(index);
                }
                step++;
                // After the removal no remaining entry carries the new name, so every flag becomes
                // false; the appended preset then carries the only true.
                foreach (ArrayList settings in this.frmMainForm.settingsManager.AllSettingsList)
                {
                    settings[4] = ((string) settings[0]) == settingsName;
                }
                step++;
                ArrayList sltpSettings = new ArrayList();
                // Eleven SL/TP values are taken from sltpManagement: trailing stop, break-even and
                // the global SL/TP, in that order.
                sltpSettings.Add(this.frmMainForm.sltpManagement.TSon);
                sltpSettings.Add(this.frmMainForm.sltpManagement.TSStart);
                sltpSettings.Add(this.frmMainForm.sltpManagement.TSDistance);
                sltpSettings.Add(this.frmMainForm.sltpManagement.TSStep);
                sltpSettings.Add(this.frmMainForm.sltpManagement.BEon);
                sltpSettings.Add(this.frmMainForm.sltpManagement.BEStart);
                sltpSettings.Add(this.frmMainForm.sltpManagement.BEDistance);
                sltpSettings.Add(this.frmMainForm.sltpManagement.GlobalSLon);
                sltpSettings.Add(this.frmMainForm.sltpManagement.GlobalSLValue);
                sltpSettings.Add(this.frmMainForm.sltpManagement.GlobalTPon);
                sltpSettings.Add(this.frmMainForm.sltpManagement.GlobalTPValue);
                step++;
                ArrayList partialCloseSettings = new ArrayList();
                // One four-value list is added per partial-close entry, so this sub-list is as
                // long as lPartialClose.
                foreach (PartialClose close in this.frmMainForm.lPartialClose)
                {
                    ArrayList closeSettings = new ArrayList();
                    closeSettings.Add(close.isUsed);
                    closeSettings.Add(close.SLTP);
                    closeSettings.Add(close.pips);
                    closeSettings.Add(close.percent);
                    partialCloseSettings.Add(closeSettings);
                }
                step++;
                ArrayList shortcutSettings = new ArrayList();
                // Reuses index; the match position it held was already used by the removal.
                for (index = 0; index < this.frmMainForm.lShortcuts.Count; index++)
                {
                    ArrayList shortcut = new ArrayList();
                    shortcut.Add(this.frmMainForm.lShortcuts[index].useShortcut);
                    shortcut.Add(this.frmMainForm.lShortcuts[index].specialKey);
                    shortcut.Add(this.frmMainForm.lShortcuts[index].key);
                    shortcutSettings.Add(shortcut);
                }
                step++;
                // Nine values, as on/day/hour triples for closing orders, opening buys and opening
                // sells.
                ArrayList timeSettings = new ArrayList();
                timeSettings.Add(this.frmMainForm.timeManagement.closeOrdersOn);
                timeSettings.Add(this.frmMainForm.timeManagement.closeOrdersDay);
                timeSettings.Add(this.frmMainForm.timeManagement.closeOrdersHour);
                timeSettings.Add(this.frmMainForm.timeManagement.openBuyOn);
                timeSettings.Add(this.frmMainForm.timeManagement.openBuyDay);
                timeSettings.Add(this.frmMainForm.timeManagement.openBuyHour);
                timeSettings.Add(this.frmMainForm.timeManagement.openSellOn);
                timeSettings.Add(this.frmMainForm.timeManagement.openSellDay);
                timeSettings.Add(this.frmMainForm.timeManagement.openSellHour);
                step++;
                // Tab 2 keeps separate sell and buy values; its panel lookups use tab number 1,
                // and only tab 2 records a Risk panel.
                ArrayList tab2Settings = new ArrayList();
                tab2Settings.Add(((CheckBox)this.frmMainForm.Controls.Find("cbPendingSell", true)[0]).Checked);
                tab2Settings.Add(((NumericUpDown)this.frmMainForm.Controls.Find("nudPendingSell", true)[0]).Value);
                tab2Settings.Add(((ComboBox)this.frmMainForm.Controls.Find("cmbPendingTab2", true)[0]).SelectedIndex);
                tab2Settings.Add(((CheckBox)this.frmMainForm.Controls.Find("cbPendingBuy", true)[0]).Checked);
                tab2Settings.Add(((NumericUpDown)this.frmMainForm.Controls.Find("nudPendingBuy", true)[0]).Value);
                tab2Settings.Add(((NumericUpDown)this.frmMainForm.Controls.Find("nudLotSell", true)[0]).Value);
                tab2Settings.Add(((NumericUpDown)this.frmMainForm.Controls.Find("nudLotBuy", true)[0]).Value);
                tab2Settings.Add(((ComboBox)this.frmMainForm.Controls.Find("cmbLotModeSell", true)[0]).SelectedIndex);
                tab2Settings.Add(((NumericUpDown)this.frmMainForm.Controls.Find("nudRiskSell", true)[0]).Value);
                tab2Settings.Add(((ComboBox)this.frmMainForm.Controls.Find("cmbLotModeBuy", true)[0]).SelectedIndex);
                tab2Settings.Add(((NumericUpDown)this.frmMainForm.Controls.Find("nudRiskBuy", true)[0]).Value);
                tab2Settings.Add(((CheckBox)this.frmMainForm.Controls.Find("cbSLSell", true)[0]).Checked);
                tab2Settings.Add(((NumericUpDown)this.frmMainForm.Controls.Find("nudSLSell", true)[0]).Value);
                tab2Settings.Add(((ComboBox)this.frmMainForm.Controls.Find("cmbSLTab2", true)[0]).SelectedIndex);
                tab2Settings.Add(((CheckBox)this.frmMainForm.Controls.Find("cbSLBuy", true)[0]).Checked);
                tab2Settings.Add(((NumericUpDown)this.frmMainForm.Controls.Find("nudSLBuy", true)[0]).Value);
                tab2Settings.Add(((CheckBox)this.frmMainForm.Controls.Find("cbTPSell", true)[0]).Checked);
                tab2Settings.Add(((NumericUpDown)this.frmMainForm.Controls.Find("nudTPSell", true)[0]).Value);
                tab2Settings.Add(((ComboBox)this.frmMainForm.Controls.Find("cmbTPTab2", true)[0]).SelectedIndex);
                tab2Settings.Add(((CheckBox)this.frmMainForm.Controls.Find("cbTPBuy", true)[0]).Checked);
                tab2Settings.Add(((NumericUpDown)this.frmMainForm.Controls.Find("nudTPBuy", true)[0]).Value);
                tab2Settings.Add(((CheckBox)this.frmMainForm.Controls.Find("cbSlippageSell", true)[0]).Checked);
                tab2Settings.Add(((NumericUpDown)this.frmMainForm.Controls.Find("nudSlippageSell", true)[0]).Value);
                tab2Settings.Add(((CheckBox)this.frmMainForm.Controls.Find("cbSlippageBuy", true)[0]).Checked);
                tab2Settings.Add(((NumericUpDown)this.frmMainForm.Controls.Find("nudSlippageBuy", true)[0]).Value);
                tab2Settings.Add(((CheckBox)this.frmMainForm.Controls.Find("cbMaxSpreadSell", true)[0]).Checked);
                tab2Settings.Add(((NumericUpDown)this.frmMainForm.Controls.Find("nudMaxSpreadSell", true)[0]).Value);
                tab2Settings.Add(((CheckBox)this.frmMainForm.Controls.Find("cbMaxSpreadBuy", true)[0]).Checked);
                tab2Settings.Add(((NumericUpDown)this.frmMainForm.Controls.Find("nudMaxSpreadBuy", true)[0]).Value);
                tab2Settings.Add(this.frmMainForm.panelSettings.Find(p => (p.name == "Pending") && (p.tabNumber == 1)).show);
                tab2Settings.Add(this.frmMainForm.panelSettings.Find(p => (p.name == "Lot") && (p.tabNumber == 1)).show);
                tab2Settings.Add(this.frmMainForm.panelSettings.Find(p => (p.name == "Risk") && (p.tabNumber == 1)).show);
                tab2Settings.Add(this.frmMainForm.panelSettings.Find(p => (p.name == "SL") && (p.tabNumber == 1)).show);
                tab2Settings.Add(this.frmMainForm.panelSettings.Find(p => (p.name == "TP") && (p.tabNumber == 1)).show);
                tab2Settings.Add(this.frmMainForm.panelSettings.Find(p => (p.name == "Slippage") && (p.tabNumber == 1)).show);
                tab2Settings.Add(this.frmMainForm.panelSettings.Find(p => (p.name == "MaxSpread") && (p.tabNumber == 1)).show);
                tab2Settings.Add(this.frmMainForm.panelSettings.Find(p => (p.name == "Preview") && (p.tabNumber == 1)).show);
                tab2Settings.Add(((CheckBox)this.frmMainForm.Controls.Find("cbPreviewSellTab2", true)[0]).Checked);
                tab2Settings.Add(((CheckBox)this.frmMainForm.Controls.Find("cbPreviewBuyTab2", true)[0]).Checked);
                tab2Settings.Add(this.frmMainForm.panelSettings.Find(p => (p.name == "Comment") && (p.tabNumber == 1)).show);
                tab2Settings.Add(((CheckBox)this.frmMainForm.Controls.Find("cbCommentSell", true)[0]).Checked);
                tab2Settings.Add(((TextBox)this.frmMainForm.Controls.Find("tbCommentSell", true)[0]).Text);
                tab2Settings.Add(((CheckBox)this.frmMainForm.Controls.Find("cbCommentBuy", true)[0]).Checked);
                tab2Settings.Add(((TextBox)this.frmMainForm.Controls.Find("tbCommentBuy", true)[0]).Text);
                step++;
                // General options from the main form, including the three screenshot fields.
                ArrayList generalSettings = new ArrayList();
                generalSettings.Add(this.frmMainForm.oneClickTrading);
                generalSettings.Add(this.frmMainForm.infoRealization);
                generalSettings.Add(this.frmMainForm.infoError);
                generalSettings.Add(this.frmMainForm.Screenshot.Type);
                generalSettings.Add(this.frmMainForm.Screenshot.Path);
                generalSettings.Add(this.frmMainForm.Screenshot.Name);
                generalSettings.Add(this.frmMainForm.convertCFD);
                step++;
                // Appended in the layout order; the literal true at slot 4 marks the new preset as
                // the one in use.
                preset.Add(menuSettings);
                preset.Add(tab1Settings);
                preset.Add(columnSettings);
                preset.Add(true);
                preset.Add(sltpSettings);
                preset.Add(partialCloseSettings);
                preset.Add(shortcutSettings);
                preset.Add(timeSettings);
                preset.Add(tab2Settings);
                preset.Add(generalSettings);
                // Appending moves an overwritten preset to the end; in the example above the list
                // becomes Default, B, A.
                this.frmMainForm.settingsManager.AllSettingsList.Add(preset);
                this.frmMainForm.settingsManager.Save();
                this.refreshCmbLoadSettingsDatasource();
                // The stored name is the saved name itself, not a value re-read from the combo.
                this.frmMainForm.currentSettingsName = settingsName;
                this.frmMainForm.buttonAction[7] = 1;
                step++;
            }
            catch (Exception exception)
            {
                // The message carries the step count and the exception text. A failure reported
                // with step 4 or higher comes after the removal, so an overwritten entry is
                // already gone from the in-memory list while Save has not run.
                MessageBox.Show("btnSaveSettings_Click" + step + ", " + exception);
            }
        }

        /// <summary>
        /// Disposes the designer container when disposing managed resources, then lets Form release
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for a fixed-size dialog centred on its parent. The tab order runs combo
        /// 5, Load 6, Save 7, name box 8, Delete 9, and the window icon is read from the form's
        /// resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Presets));
            this.btnDelete = new Button();
            this.tbSaveSettings = new TextBox();
            this.btnSaveSettings = new Button();
            this.btnLoad = new Button();
            this.cmbLoadSettings = new ComboBox();
            base.SuspendLayout();
            this.btnDelete.Location = new Point(0xa4, 0x36);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(0x4b, 0x17);
            this.btnDelete.TabIndex = 9;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.tbSaveSettings.Location = new Point(20, 0x5c);
            this.tbSaveSettings.Name = "tbSaveSettings";
            this.tbSaveSettings.Size = new Size(0x79, 20);
            this.tbSaveSettings.TabIndex = 8;
            this.btnSaveSettings.Location = new Point(0xa4, 0x5c);
            this.btnSaveSettings.Name = "btnSaveSettings";
            this.btnSaveSettings.Size = new Size(0x4b, 0x17);
            this.btnSaveSettings.TabIndex = 7;
            this.btnSaveSettings.Text = "Save";
            this.btnSaveSettings.UseVisualStyleBackColor = true;
            this.btnSaveSettings.Click += new EventHandler(this.btnSaveSettings_Click);
            this.btnLoad.Location = new Point(0xa4, 0x18);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new Size(0x4b, 0x17);
            this.btnLoad.TabIndex = 6;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new EventHandler(this.btnLoad_Click);
            this.cmbLoadSettings.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbLoadSettings.FormattingEnabled = true;
            this.cmbLoadSettings.Location = new Point(20, 0x1a);
            this.cmbLoadSettings.Name = "cmbLoadSettings";
            this.cmbLoadSettings.Size = new Size(0x79, 0x15);
            this.cmbLoadSettings.TabIndex = 5;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x105, 0x99);
            base.Controls.Add(this.btnDelete);
            base.Controls.Add(this.tbSaveSettings);
            base.Controls.Add(this.btnSaveSettings);
            base.Controls.Add(this.btnLoad);
            base.Controls.Add(this.cmbLoadSettings);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Presets";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Presets";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
