/*
 * Fills a flow panel with one item control per supported system, each paired with that system's
 * applet config from the record config and an icon, and keeps the enabled states of certain items
 * consistent. LoadConfig builds the items and subscribes to each item's UpdateEvent; it does not
 * clear earlier items, so FlushLayout empties the panel first when reloading. Item changes run
 * back into UpdateEvent, which reads and adjusts the other items, and Lock passes one flag to
 * every item.
 */
using DrsMainLib;
using SyvoVio;
using System;
using System.Drawing;
using System.Collections.Generic;
using WeldaRel;
using System.Windows.Forms;
using System.IO;
using MfvMain;

namespace MfvMain.Controls
{
    public partial class SetupControl : UserControl
    {
        private class NodeData
        {
            public SupportedSystem System { get; set; }
            public AppletConfig AppletConfig { get; set; }

            public NodeData(SupportedSystem system, AppletConfig appletConfig)
            {
                this.System = system;
                this.AppletConfig = appletConfig;
            }
        }

        private MfvRecordConfig recordConfig = null;
        private List<SupportedSystem> supportedSystems = SupportedSystems.SupportedMfvSystems();
        Icon missingIcon;

        public SetupControl()
        {
            InitializeComponent();

            missingIcon = GuiUtil.CreateRedCrossIcon();
        }

        public void FlushLayout()
        {
            flowLayoutPanel1.Controls.Clear();
        }

        internal void LoadConfig(MfvRecordConfig recordConfig)
        {
            // Checked before any item is added, so a bad config leaves the panel unchanged.
            if (recordConfig.Applets == null)
                throw new ArgumentException("Applets");

            this.recordConfig = recordConfig;

            foreach (SupportedSystem ss in supportedSystems)
            {
                string exeName = ss.Name;
                // Names ending in ".exe" take the icon of the executable found by AppletsStarter;
                // other names get a generated letter icon.
                bool isX = exeName.EndsWith(".exe");

                Bitmap bmp = null;
                if (isX)
                {
                    string path = AppletsStarter.GetPathTo(exeName);
                    bool exists = File.Exists(path);
                    // When the executable is missing, bmp stays null and the item is built without
                    // an image.
                    if (!exists)
                        path = exeName;
                    else
                        bmp = Icon.ExtractAssociatedIcon(path).ToBitmap();
                }
                else
                {
                    Icon icon = GuiUtil.CreateLetterIcon(exeName);
                    bmp = icon.ToBitmap();
                }

                // Systems with no saved config get a new one that starts disabled with a single
                // instance.
                AppletConfig appletConfig = recordConfig.FindAppletConfig(exeName);
                if (appletConfig == null)
                    appletConfig = new AppletConfig()
                    {
                        Enabled = 0, // disable new items!
                        Instance = 1,
                        Name = exeName
                    };

                SetupControlItem sci = new SetupControlItem(appletConfig, ss, bmp, recordConfig);
                sci.UpdateEvent += UpdateEvent;

                flowLayoutPanel1.Controls.Add(sci);
                Logger.I.Write($"System {ss.Title} {ss.Name} Enabled={appletConfig.Enabled} Instances={appletConfig.Instance}");
            }

        }
        /// <summary>
        /// Runs in two passes because the HCamera.exe state must be known before other items are
        /// changed: Trigger.exe is disabled while HCamera.exe is enabled, and CS_DMI.exe is
        /// disabled again whenever its config is not enabled.
        /// </summary>
        private void UpdateEvent(object sender, bool enabled)
        {
            bool HCameraEnabled = false;

            foreach (var ct in flowLayoutPanel1.Controls)
            {
                SetupControlItem sci = ct as SetupControlItem;
                if (sci.ConfigName == "HCamera.exe")
                    HCameraEnabled = sci.ConfigEnabled;
            }

            foreach (var ct in flowLayoutPanel1.Controls)
            {
                SetupControlItem sci = ct as SetupControlItem;
                if (sci.ConfigName == "Trigger.exe" && HCameraEnabled)
                    sci.Enable(false);
                if (sci.ConfigName == "CS_DMI.exe" && !sci.ConfigEnabled)
                    sci.Enable(false);
            }
        }

        /// <summary>
        /// The cast assumes every child of the panel is a SetupControlItem, as LoadConfig adds.
        /// </summary>
        internal void Lock(bool connect)
        {
            foreach (SetupControlItem sci in flowLayoutPanel1.Controls)
            {
                sci.Lock(connect);
            }
        }
    }
}
