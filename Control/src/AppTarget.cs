/*
 * Describes one launchable program: where its executable lives, what arguments it gets, whether
 * the user has selected it, and the picture box that shows that choice. Selection always goes
 * through Toggle, which ignores the request while the display is missing or a run has started.
 * Toggle also swaps the picture between image 0 and image 1. Initialize loads the selection by
 * program name and Dispose saves it, but only for programs that are not required. Alive, Ready,
 * CanStart and Arguments read the ControlTargets.Elec units, so they assume that table has been
 * built.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;

namespace Applets
{
    public class AppTarget  // Intended for Applets only.
    {
        public AppName AppName = AppName.None;
        public string Path = "";
        public string ExeName = "";
        public bool Main = false;
        public bool Primary = false;
        public bool Multi = false;
        public string HWND = "";
        public decimal Instances = 1; // numbers to start for multi-instances
        private string _Arguments = "";
        /// <summary>
        /// The setter calls Toggle only when the value differs, and Toggle can ignore the request,
        /// so reading the property back may still give the old value.
        /// </summary>
        public bool Selected
        {
            get
            {
                return _Selected;
            }
            set
            {
                if (value != _Selected)
                {
                    Toggle();
                }
            }
        }
        public string Arguments
        {
            get
            {
                // For these two programs the argument is built from which response units have
                // reported a version: 3 for DPU and 4 for EPU. Both give "/RSP7", DPU alone gives
                // "/RSP3" and neither gives "/RSP0"; any stored value is ignored.
                if (AppName == AppName.RspWin || AppName == AppName.RspSink)
                {
                    int rsp = 0;
                    if (ControlTargets.Elec[(int)ElecName.DPU].Version != "") rsp += 3;
                    if (ControlTargets.Elec[(int)ElecName.EPU].Version != "") rsp += 4;
                    return "/RSP" + rsp.ToString();
                }
                else
                {
                    return _Arguments;
                }
            }
            set
            {
                _Arguments = value;
            }
        }
        public bool Required = false;  // when clicked for RunFULL
        public ElecName ElecName = ElecName.None;
        public PictureBox PictureBox;
        public ImageList ImageList;
        private int ImageIndex = 1;
        public bool Started = false;
        public string SerialNumber = "*";
        public int ProcessID = 0; // not the same as A.ProcessID but a backup. Set when process is started it PollSubscriptions is called
        private bool _Selected = false;

        public bool[] Checked = new bool[8];  // pair of checkboxes on AppControl form

        public int ConnectionID = 0; // 0 if not running, else, FrmLaunch Form.Text is the HWND

        public void Initialize(AppName appname, string folder, string exename, ElecName elecname, bool main, bool multi, bool required, PictureBox picturebox, ImageList imagelist)
        {
            AppName = appname;
            // A folder beginning with "C:" is used as given. An empty folder means the startup
            // folder, and any other name is resolved next to the startup folder.
            if (folder.StartsWith("C:"))
                Path = folder;
            else
            {
                if (folder == "")
                    Path = App.StartupPath;
                else
                // "FwdWin" -> .\..\FwdWin
                    Path = App.StartupPath + @"\..\" + folder;
            }

            ExeName = exename;
            ElecName = elecname;
            Main = main;
            Multi = multi;
            Required = required;
            PictureBox = picturebox;
            ImageList = imagelist;
            ImageIndex = 1;
            // Selection starts false, so Toggle turns a required program on. Required programs are
            // never loaded from or saved to the database.
            if (Required)
            {
                Toggle();
            }

            if (!Required)
            {
                // Restores the saved choice from the key "<AppName>_Selected", using the current
                // value as the default; the setter toggles only when the loaded value differs.
                Selected = App.DataBase.LoadBool("ControlTargets", AppName.ToString() + "_Selected", _Selected);
            }
        }

        public void Dispose()
        {
            if (!Required)
            {
                App.DataBase.SavePara("ControlTargets", AppName.ToString() + "_Selected", _Selected);
            }
        }

        public void Toggle()
        {
            if (ControlApplet.Display == null) return;
            if (ControlApplet.Display.Started) return;
            _Selected = !_Selected;
            if (PictureBox == null) return;
            if (_Selected)
            {
                PictureBox.Image = ImageList.Images[1];
            }
            else
            {
                PictureBox.Image = ImageList.Images[0];
                // Deselecting clears Required, so a program turned off by hand has its selection
                // persisted from then on.
                Required = false;
            }
        }

        public void Animate()
        {
            if (!_Selected)
            {
                return;
            }
            if (PictureBox == null) return;
            PictureBox.Image = ImageList.Images[ImageIndex];
            ImageIndex++;
            // Frames run from 1 to Count-1 and then wrap to 1, leaving frame 0 for the unselected
            // state; with four images the order is 1, 2, 3, 1.
            if (ImageIndex >= ImageList.Images.Count)
            {
                ImageIndex = 1;
            }
        }

        public bool Alive()  // any required electronics ready, dependent on appname
        {
            // Returns true as soon as one required unit bound to this program is Ready. It returns
            // false when no unit is bound or required.
            for (int i = 0; i < 23; i++) // excludes Master
            {
                if (ControlTargets.Elec[i].AppName == AppName)
                {
                    if (ControlTargets.Elec[i].Required)
                    {
                        if (ControlTargets.Elec[i].Ready) return true;
                    }
                }
            }
            return false;
        }

        public bool Ready()  // all electronics ready, dependent on appname
        {
            for (int i = 0; i < 23; i++) // excludes Master
            {
                if (ControlTargets.Elec[i].AppName == AppName)
                {
                    if (ControlTargets.Elec[i].Required)
                    {
                        // A single required unit that is not Ready fails the check. With no
                        // required units bound, the result is true.
                        if (!ControlTargets.Elec[i].Ready) return false;
                    }
                }
            }
            return true;
        }

        public bool CanStart()  // Selected and Ready
        {
            if (!Selected) return false;
            return Ready();
        }
    }
}
