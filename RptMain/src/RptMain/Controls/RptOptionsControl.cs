/*
 * Options dialog that loads settings from RptOptions and RptRecordConfig into its controls in the
 * constructor, lets the user edit them, and writes most of them back when OK is clicked.
 * Display-unit changes (SI, station unit, degree format) are the exception: they are written to
 * config at once and the sendUnits callback runs so other views can refresh. The FormReady flag
 * gates every event handler, so control values set by code during construction or a language
 * switch never reach config. The velocity threshold is kept in m/s in config but edited through a
 * NumericVelocity whose Default holds km/h.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using WeldaRel;
using TalmeTo;
using Object = System.Object;

namespace RptMain.Controls
{
    public partial class RptOptionsControl : Form
    {
        /// <summary>
        /// Holds the recording threshold while the dialog is open. Its Default is kept in km/h, and
        /// the text box shows its UserText with a matching UnitLabel.
        /// </summary>
        Applets.NumericVelocity recordVelocityThreshold = new Applets.NumericVelocity();

        RptOptions options;
        RptRecordConfig config;
        /// <summary>
        /// Invoked after each display-unit change so listeners see the new
        /// config.DisplayUnitConverter values.
        /// </summary>
        Action sendUnits;
        /// <summary>
        /// False until the constructor ends and again during a language switch. Each handler
        /// returns early while it is false.
        /// </summary>
        bool FormReady;

        public RptOptionsControl(RptOptions options, RptRecordConfig config, Action sendUnits)
        {
            this.ShowIcon = false;
            this.options = options;
            this.config = config;
            this.sendUnits = sendUnits;
            this.FormReady = false;
            // The designer wires the change handlers here, so the assignments below fire them.
            // That is why FormReady was set false beforehand.
            InitializeComponent();

            Applets.App.DataBaseText.GetLocalizedForm(this,this.toolTip1);
            // Setting Text raises TextChanged, but FormReady is still false, so the form is not
            // localized a second time.
            this.languageComboBox.Text = Applets.Command.UserLanguage;
            if (SyvoVio.Logger.I.DeveloperMode)
            {
                // Don't translate if we are in developer mode, it isn't supported.
                // It can happen that table.xml entries aren't found.
                this.languageComboBox.Enabled = false;
            }
            this.playSoundsCheckBox.Checked = options.PlaySound;
            this.defaultFilenameIsDateCheckBox.Checked = options.DefaultFilenameIsData;

            // Do meters per encoder ticks only need to be added in adjust server, even though these are read in gialoghelper
            // As the dialog appears modeless it is safest to handle all values here.
            this.meterPerEncoderTicksTextBox.Text = SyvoVio.Util.DoubleToString(config.MeterPerEncoderTicks);
            this.meterPerEncoderTicksRightTextBox.Text = SyvoVio.Util.DoubleToString(config.MeterPerEncoderTicksRight);
            this.meterPerEncoderTicksLeftTextBox.Text = SyvoVio.Util.DoubleToString(config.MeterPerEncoderTicksLeft);
            this.meterPerEncoderTicksCalTextBox.Text = SyvoVio.Util.DoubleToString(config.MeterPerEncoderTicksCal);

            this.recordVelocityThreshold.Format = "{0:G3}";
            this.recordVelocityThreshold.UsFormat = "{0:G3}";
            // Example: a config value of 5 m/s becomes a Default of 18 km/h.
            recordVelocityThreshold.Default = config.RecordVelocityThreshold * 3.6; // m/s -> kmph
            this.RecordVelocityThresholdTextBox.Text = recordVelocityThreshold.UserText;
            this.recordVelocityThresholdUnitLabel.Text = recordVelocityThreshold.UnitLabel();

            this.RowsPerGocatorFileTextBox.Text = config.RowsPerGocatorFile.ToString();
            this.serialNumberTextBox.Text = config.SerialNumber;
            this.simulationModeCheckBox.Checked = config.SimulationMode;

            displaySiCheckBox.Checked = config.DisplayUnitConverter.Metric;
            Applets.DataBaseText.SetComboBoxValue(displayStationUnitComboBox, config.DisplayUnitConverter.StationUnit.ToString());
            Applets.DataBaseText.SetComboBoxValue(displayDegreeComboBox, config.DisplayUnitConverter.DegreeUnit.ToString());
            signComPortComboBox.Text = config.SignComPort;
            // The saved port text is set before the system's port names are added. The combo is
            // not a DropDownList, so a saved port that is not currently present still shows.
            signComPortComboBox.Items.AddRange(SerialPort.GetPortNames());
            // A null StartupDocument becomes an empty string rather than failing on Trim.
            startupDocumentTextBox.Text = (config.RptOptions.StartupDocument ?? "").Trim();

            // Field users in the ChainageOnly role can see these values but cannot edit them.
            if (Applets.App.AppRole == Applets.AppRole.ChainageOnly)
            {
                // Users in field can't change these items
                this.serialNumberTextBox.Enabled = false;
                this.languageComboBox.Enabled = false;
                this.displaySiCheckBox.Enabled = false;
                this.displayStationUnitComboBox.Enabled = false;
                this.displayDegreeComboBox.Enabled = false;
            }

            // From here on, user edits reach the handlers.
            FormReady = true;
        }

        /// <summary>
        /// Puts the unit combos back from config after relocalization, using the WeldaRel string
        /// conversions.
        /// </summary>
        void SetCombos()
        {
            this.displayStationUnitComboBox.Text = WeldaRel.UnitTypes.StationUnitToString(config.DisplayUnitConverter.StationUnit);
            this.displayDegreeComboBox.Text = WeldaRel.UnitTypes.DegreeUnitToString(config.DisplayUnitConverter.DegreeUnit);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            string language = this.languageComboBox.Text.Trim();
            if (SyvoVio.Logger.I.DeveloperMode)
            {
                // In developer mode the language is always saved as English, whatever the combo
                // shows.
                language = "English";
            }
            options.Language = language;
            Applets.Command.UserLanguage = language;

            options.PlaySound = playSoundsCheckBox.Checked;
            options.DefaultFilenameIsData = defaultFilenameIsDateCheckBox.Checked;

            // Do meters per encoder ticks only need to be added in adjust server, even though these are read in gialoghelper
            // As the dialog appears modeless it is safest to handle all values here.
            config.MeterPerEncoderTicks = SyvoVio.Util.ToDouble(this.meterPerEncoderTicksTextBox.Text);
            config.MeterPerEncoderTicksRight = SyvoVio.Util.ToDouble(this.meterPerEncoderTicksRightTextBox.Text);
            config.MeterPerEncoderTicksLeft = SyvoVio.Util.ToDouble(this.meterPerEncoderTicksLeftTextBox.Text);
            config.MeterPerEncoderTicksCal = SyvoVio.Util.ToDouble(this.meterPerEncoderTicksCalTextBox.Text);

            recordVelocityThreshold.UserText = this.RecordVelocityThresholdTextBox.Text;
            // The typed text is parsed into Default in km/h, then divided back. Example: typing 18
            // stores 5 m/s.
            config.RecordVelocityThreshold = (this.recordVelocityThreshold.Default / 3.6); // kmph -> m/s

            config.SerialNumber = this.serialNumberTextBox.Text.Trim();
            config.SimulationMode = this.simulationModeCheckBox.Checked;
            int i;
            // Only a positive integer passes; "0", "-3" or "abc" show a message and return without
            // setting DialogResult, so the dialog stays open. Values above this point have already
            // been written to options and config, while the COM port and startup document have
            // not.
            if (int.TryParse(RowsPerGocatorFileTextBox.Text, out i) && i > 0)
            {
                config.RowsPerGocatorFile = i;
            }
            else
            {
                MessageBox.Show("Bad RowsPerGocatorFileTextBox");
                return;
            }
            // Setting DialogResult to OK below closes the dialog when it is shown modally.
            config.SignComPort = signComPortComboBox.Text;
            config.RptOptions.StartupDocument = startupDocumentTextBox.Text.Trim();

            // Close form
            this.DialogResult = DialogResult.OK;
        }

        private void displaySiCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!FormReady)
            {
                return;
            }
            // Save to internal storage
            this.recordVelocityThreshold.UserText = this.RecordVelocityThresholdTextBox.Text;
            // The typed threshold was captured just above under the old unit system. After Metric
            // changes and listeners are told, reading UserText back shows the same stored value in
            // the new system.
            this.config.DisplayUnitConverter.Metric = this.displaySiCheckBox.Checked;
            this.sendUnits();

            // Get from internal storage. No check needed, everything is feasible.
            this.RecordVelocityThresholdTextBox.Text = this.recordVelocityThreshold.UserText;

            recordVelocityThresholdUnitLabel.Text = recordVelocityThreshold.UnitLabel();

        }

        private void displayStationUnitComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!FormReady)
            {
                return;
            }

            // The selected text is parsed into the enum and applied immediately, not on OK.
            this.config.DisplayUnitConverter.StationUnit = Applets.DataBaseText.GetComboBoxValue<StationUnit>(displayStationUnitComboBox);
            this.sendUnits();
        }

        private void displayDegreeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!FormReady)
            {
                return;
            }

            this.config.DisplayUnitConverter.DegreeUnit = Applets.DataBaseText.GetComboBoxValue<DegreeUnit>(displayDegreeComboBox);
            this.sendUnits();
        }

        private void languageComboBox_TextChanged(object sender, EventArgs e)
        {
            if (!FormReady)
            {
                return;
            }

            // Blocks reentry: rewriting the language text and SetCombos below would otherwise fire
            // this handler and the unit handlers again.
            FormReady = false;
            // Language has changed, update all form labels
            // First the two language dependent combo boxes to avoid overwrite by getlocalizedform
            string language = this.languageComboBox.Text.Trim();
            Applets.Command.UserLanguage = this.languageComboBox.Text.Trim();
            Applets.App.DataBaseText.GetLocalizedForm(this,this.toolTip1);
            // Localization can replace control texts, so the chosen language and the unit combos
            // are restored afterwards.
            this.languageComboBox.Text = language;
            SetCombos();
            this.Update();
            FormReady = true;
        }

        private void startupDocumentTextBox_TextChanged(object sender, EventArgs e)
        {
            if (!FormReady)
            {
                return;
            }
            string document = startupDocumentTextBox.Text.Trim();
            // An empty path or an existing file gets the normal background, borrowed from the COM
            // port combo. Any other path turns yellow as a warning but is still saved on OK.
            if (File.Exists(document) || String.IsNullOrWhiteSpace(document))
            {
                startupDocumentTextBox.BackColor = signComPortComboBox.BackColor;
            }
            else
            {
                startupDocumentTextBox.BackColor = System.Drawing.Color.Yellow;
            }
        }
    }
}
