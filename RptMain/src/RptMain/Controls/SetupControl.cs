using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DrsMainLib;
using SyvoVio;
using TalmeTo;

namespace RptMain.Controls
{
    /// <summary>
    /// The systems RptMain can use, each with a box to choose it. The choice is kept in the
    /// record configuration's applet list. In applet mode the launcher starts the applets, so
    /// only RptMain's own systems are listed.
    /// </summary>
    public partial class SetupControl : UserControl
    {
        List<SupportedSystem> supportedSystems = SupportedSystems.SupportedRptSystems();

        public SetupControl()
        {
            InitializeComponent();
        }

        public void FlushLayout()
        {
            flowLayoutPanel1.Controls.Clear();
        }

        internal void LoadConfig(RptRecordConfig recordConfig, bool appletMode)
        {
            foreach (SupportedSystem ss in supportedSystems)
            {
                bool isExe = ss.Name.EndsWith(".exe");
                if (appletMode && isExe)
                    continue;

                Bitmap bmp = null;
                if (!isExe)
                    bmp = GuiUtil.CreateLetterIcon(ss.Name).ToBitmap();
                else if (File.Exists(AppletsStarter.GetPathTo(ss.Name)))
                    bmp = GuiUtil.CreateLetterIcon(ss.Title).ToBitmap();
                else
                    bmp = GuiUtil.CreateRedCrossIcon().ToBitmap();

                AppletConfig appletConfig = recordConfig.Applets.FirstOrDefault(p => p.Name == ss.Name);
                if (appletConfig == null)
                    appletConfig = new AppletConfig { Enabled = 0, Instance = 1, Name = ss.Name };

                flowLayoutPanel1.Controls.Add(new SetupControlItem(appletConfig, ss, bmp, recordConfig));
                Logger.I.Write($"System {ss.Title} {ss.Name} Enabled={appletConfig.Enabled} Instances={appletConfig.Instance}");
            }
        }

        internal void Lock(bool connect)
        {
            foreach (SetupControlItem sci in flowLayoutPanel1.Controls)
                sci.Lock(connect);
        }
    }
}
