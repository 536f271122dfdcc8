using System;
using System.Drawing;
using System.Windows.Forms;
using DrsMainLib;
using TalmeTo;

namespace RptMain.Controls
{
    /// <summary>
    /// One system of the setup list: its icon and a box that chooses it. A system chosen for the
    /// first time is added to the configuration's applet list.
    /// </summary>
    public partial class SetupControlItem : UserControl
    {
        AppletConfig appletConfig;
        RptRecordConfig recordConfig;

        public SetupControlItem(AppletConfig appletConfig, SupportedSystem system, Bitmap bmp, RptRecordConfig recordConfig)
        {
            InitializeComponent();
            this.appletConfig = appletConfig;
            this.recordConfig = recordConfig;
            pictureBox1.Image = bmp;
            enabledCheckBox.Text = system.Title;
            enabledCheckBox.Checked = appletConfig.Enabled == 1;
            enabledCheckBox.CheckedChanged += enabledCheckBox_CheckedChanged;
        }

        void enabledCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            appletConfig.Enabled = enabledCheckBox.Checked ? 1 : 0;
            if (!recordConfig.Applets.Contains(appletConfig))
                recordConfig.Applets.Add(appletConfig);
        }

        public void Lock(bool connect)
        {
            enabledCheckBox.Enabled = !connect;
        }
    }
}
