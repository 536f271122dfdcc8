using System;
using System.Windows.Forms;

namespace Applets
{
    /// <summary>
    /// Start and exit options, and the program file each target starts.
    /// </summary>
    public partial class ControlOptions : Form
    {
        public ControlOptions()
        {
            InitializeComponent();
            App.DataBaseText.GetLocalizedForm(this);
            checkBoxAutoStart.Checked = App.DataBase.LoadBool(Name, "AutoStart", false);
            checkBoxAutoExit.Checked = App.DataBase.LoadBool(Name, "AutoExit", false);
            // Set at construction so the options hold before the form is ever shown.
            ControlApplet.OptionAutoStart = checkBoxAutoStart.Checked;
            ControlApplet.OptionAutoExit = checkBoxAutoExit.Checked;
        }

        /// <summary>
        /// Gives each program target the file name stored for it and lists them all.
        /// </summary>
        public void UpdateExeNames()
        {
            dataGridViewExe.Rows.Clear();
            foreach (AppTarget apptarget in ControlTargets.Apps)
            {
                // Targets with an empty name are neither looked up nor listed. The stored name is
                // keyed by AppName plus "_ExeName", with the current name as the default.
                if (apptarget.ExeName == "") continue;
                apptarget.ExeName = App.DataBase.LoadString(Name, apptarget.AppName + "_ExeName", apptarget.ExeName);
                dataGridViewExe.Rows.Add(apptarget.AppName.ToString(), apptarget.ExeName);
            }
        }

        private void Options_Load(object sender, EventArgs e)
        {
            Icon = App.Icon;
        }

        private void Options_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is the only place edits are kept: the statics are updated as well as saved.
            ControlApplet.OptionAutoStart = checkBoxAutoStart.Checked;
            ControlApplet.OptionAutoExit = checkBoxAutoExit.Checked;
            App.DataBase.SavePara(Name, "AutoStart", checkBoxAutoStart.Checked);
            App.DataBase.SavePara(Name, "AutoExit", checkBoxAutoExit.Checked);
            foreach (DataGridViewRow row in dataGridViewExe.Rows)
            {
                // Cell 0 holds the AppName text, so these keys match the ones UpdateExeNames
                // reads. An empty cell is saved as an empty string.
                App.DataBase.SavePara(Name, row.Cells[0].Value + "_ExeName", Convert.ToString(row.Cells[1].Value));
            }
            // Rebuilds the list from the names just saved.
            UpdateExeNames();
        }
    }
}
