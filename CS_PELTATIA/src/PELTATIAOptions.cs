using System;
using System.Windows.Forms;

namespace Applets
{
    /// <summary>
    /// Acquisition options (OptionParameters): picks one of the named option sets and edits it.
    /// OK makes the shown set the active one; ParametersChanged is set when that changed a value,
    /// and the display then writes the configuration and initialises the sensors again.
    /// </summary>
    public partial class PELTATIAOptions : Form
    {
        /// <summary>
        /// Reset each time the form is shown and set by OK, so it covers only the last showing.
        /// </summary>
        public bool ParametersChanged = false;

        public PELTATIAOptions()
        {
            InitializeComponent();
            App.DataBaseText.GetLocalizedForm(this, toolTip1);
        }

        private void Options_Load(object sender, EventArgs e)
        {
            Icon = App.Icon;
            App.DataBase.LoadForm(this);
        }

        private void Options_FormClosing(object sender, FormClosingEventArgs e)
        {
            App.DataBase.SaveForm(this);
            Messages.ReleaseFocus();
        }

        public void Terminate()
        {
        }

        private void Options_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible) return;
            // Items.Clear leaves no selection, so setting SelectedIndex always raises
            // SelectedIndexChanged, which fills the boxes from that set.
            ParametersChanged = false;
            comboBoxSet.Items.Clear();
            comboBoxSet.Items.AddRange(OptionParameters.I.Name);
            comboBoxSet.SelectedIndex = OptionParameters.I.Index;
        }

        private void comboBoxSet_SelectedIndexChanged(object sender, EventArgs e)
        {
            OptionParameters o = OptionParameters.I;
            int i = comboBoxSet.SelectedIndex;
            textBoxName.Text = o.Name[i];
            textBoxExposureTime.Text = Util.DoubleToString(o.ExposureTime[i]);
            textBoxMeasuringRange.Text = o.MeasuringRange[i].UserText;
            labelMeasuringRangeUnit.Text = o.MeasuringRange[i].UnitLabel();
            textBoxLongitudinalResolution.Text = o.LongitudinalResolution[i].UserText;
            labelLongitudinalResolutionUnit.Text = o.LongitudinalResolution[i].UnitLabel();
            textBoxSectionLength.Text = o.SectionLength[i].UserText;
            labelSectionLengthUnit.Text = o.SectionLength[i].UnitLabel();
            textBoxMaximumSpeed.Text = o.MaximumSpeed[i].UserText;
            labelMaximumSpeedUnit.Text = o.MaximumSpeed[i].UnitLabel();
        }

        /// <summary>
        /// Snapshot of the active set, including its index, so choosing another set counts as a
        /// change even when the values are equal.
        /// </summary>
        private static string Values()
        {
            OptionParameters o = OptionParameters.I;
            int i = o.Index;
            return string.Join(";", i, o.Name[i], o.ExposureTime[i], o.MeasuringRange[i].DefaultText, o.LongitudinalResolution[i].DefaultText,
                o.SectionLength[i].DefaultText, o.MaximumSpeed[i].DefaultText);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            OptionParameters o = OptionParameters.I;
            // Taken before Index is reassigned, so it describes the set that was active before OK.
            string before = Values();
            int i = comboBoxSet.SelectedIndex;
            o.Index = i;
            o.Name[i] = textBoxName.Text.Trim();
            o.ExposureTime[i] = Util.ToDouble(textBoxExposureTime.Text);
            o.MeasuringRange[i].UserText = textBoxMeasuringRange.Text;
            // Values() is compared after Crop, so input that crops to the stored value is no
            // change.
            o.MeasuringRange[i].Crop();
            o.LongitudinalResolution[i].UserText = textBoxLongitudinalResolution.Text;
            o.LongitudinalResolution[i].Crop();
            o.SectionLength[i].UserText = textBoxSectionLength.Text;
            o.SectionLength[i].Crop();
            o.MaximumSpeed[i].UserText = textBoxMaximumSpeed.Text;
            o.MaximumSpeed[i].Crop();
            ParametersChanged = Values() != before;
            // Saved only on a real change.
            if (ParametersChanged)
            {
                o.Save();
            }
        }
    }
}
