using System;
using System.Windows.Forms;

namespace Applets
{
    /// <summary>
    /// The electronics window: a lamp and the last message of each unit, the address this
    /// computer takes on the units' network and the master console's address.
    /// </summary>
    public partial class ControlSetup : Form
    {
        public ControlSetup()
        {
            InitializeComponent();
            App.DataBaseText.GetLocalizedForm(this, toolTip1);
            radioButtonManual.Checked = App.DataBase.LoadBool(Name, "Manual", radioButtonManual.Checked);
            radioButtonAuto.Checked = !radioButtonManual.Checked;
            textBoxManualIP.Text = App.DataBase.LoadString(Name, "ManualIP", textBoxManualIP.Text);
            textBoxMasterIP.Text = App.DataBase.LoadString(Name, "MasterIP", textBoxMasterIP.Text);
        }

        private void Setup_Load(object sender, EventArgs e)
        {
            Icon = App.Icon;
            App.DataBase.LoadForm(this);
        }

        private void Setup_FormClosing(object sender, FormClosingEventArgs e)
        {
            App.DataBase.SaveForm(this);
            Terminate();
            if (e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;
            Hide();
            Messages.ReleaseFocus();
        }

        /// <summary>
        /// The addresses are read when the units are set up, so a change counts from the next
        /// start.
        /// </summary>
        public void Terminate()
        {
            App.DataBase.SavePara(Name, "Manual", radioButtonManual.Checked);
            App.DataBase.SavePara(Name, "ManualIP", textBoxManualIP.Text);
            App.DataBase.SavePara(Name, "MasterIP", textBoxMasterIP.Text);
        }
    }
}
