using System;
using System.Drawing;
using System.Windows.Forms;
using DrsMainLib;

namespace MfvMain.Controls
{
    /// <summary>
    /// One system of the setup list: its icon, title and whether it is started on connect. A
    /// change is kept in the applet's config, which joins the record config when first changed.
    /// </summary>
    public partial class SetupControlItem : UserControl
    {
        private AppletConfig appletConfig;
        private MfvRecordConfig recordConfig;

        public event Action<object, bool> UpdateEvent;

        public string ConfigName { get { return appletConfig.Name; } }
        public bool ConfigEnabled { get { return appletConfig.Enabled == 1; } }

        public SetupControlItem(AppletConfig appletConfig, SupportedSystem system, Bitmap bmp, MfvRecordConfig recordConfig)
        {
            InitializeComponent();

            this.appletConfig = appletConfig;
            this.recordConfig = recordConfig;
            pictureBox1.Image = bmp;
            enabledCheckBox.Text = system.Title;
            enabledCheckBox.Checked = ConfigEnabled;
            enabledCheckBox.CheckedChanged += enabledCheckBox_CheckedChanged;
        }

        public void Enable(bool enabled)
        {
            enabledCheckBox.Checked = enabled;
        }

        public void Lock(bool connect)
        {
            enabledCheckBox.Enabled = !connect;
        }

        private void enabledCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            appletConfig.Enabled = enabledCheckBox.Checked ? 1 : 0;
            if (!recordConfig.Applets.Contains(appletConfig))
                recordConfig.Applets.Add(appletConfig);
            UpdateEvent?.Invoke(this, enabledCheckBox.Checked);
        }
    }
}
