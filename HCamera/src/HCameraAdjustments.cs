using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using SyvoVio;

namespace Applets
{
    /// <summary>
    /// The camera's adjustments, one row per generic parameter key: label, Auto check box, value,
    /// one-shot button and mode list, which the camera fills from its own parameter (and hides
    /// where it has none). Apply sets them, each value held within the parameter's range; Save
    /// writes them to the camera's parameter file, which is read when the camera opens.
    /// </summary>
    public partial class HCameraAdjustments : Form
    {
        /// <summary>
        /// This order sets the row order in the table. Each key is the parameter name given to the
        /// camera, and Save also looks up "auto_" plus the key.
        /// </summary>
        private static readonly string[] Keys = { "exposure", "video_gain", "frame_rate", "white_balance", "brightness", "contrast",
            "sharpness", "gamma", "hue", "saturation", "iris", "focus", "backlight_compensation", "flip_horizontal", "flip_vertical", "grab_timeout" };

        public class Row
        {
            public Label Label = new Label { AutoSize = true, Enabled = false, Anchor = AnchorStyles.Left };
            public CheckBox Check = new CheckBox { Text = "Auto", AutoSize = true, Enabled = false };
            public TextBox Text = new TextBox { Width = 90, Enabled = false };
            public Button Button = new Button { Text = "Once", Visible = false, Enabled = false };
            public ComboBox Combo = new ComboBox { Width = 110, DropDownStyle = ComboBoxStyle.DropDownList, Enabled = false };
        }

        public readonly Dictionary<string, Row> Rows = new Dictionary<string, Row>();

        public HCameraAdjustments()
        {
            InitializeComponent();
            App.DataBaseText.GetLocalizedForm(this);
        }

        private void Adjustments_Load(object sender, EventArgs e)
        {
            Icon = App.Icon;
            App.DataBase.LoadForm(this);
        }

        private void Adjustments_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Form settings are saved on every close. A user close only hides the form, so its
            // rows survive to be shown again, while other close reasons let it close.
            App.DataBase.SaveForm(this);
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            e.Cancel = true;
            Hide();
            Messages.ReleaseFocus();
        }

        public void Terminate()
        {
        }

        /// <summary>
        /// New rows for the camera just opened, filled from its parameters.
        /// </summary>
        public void InitializeCamera()
        {
            CameraBase camera = HCameraApplet.Display.Camera;
            // Both the table and Rows are cleared so no rows from a previously opened camera
            // remain.
            tableLayoutPanel1.Controls.Clear();
            Rows.Clear();
            foreach (string key in Keys)
            {
                Row row = new Row();
                row.Label.Text = key.Replace('_', ' ');
                string k = key;
                // The handler captures this iteration's key and row. It passes no check box or
                // text box, so only the button and the mode list reach the camera.
                row.Button.Click += delegate { camera.SetParameter(k, "", null, null, row.Button, row.Combo); };
                // Five controls per key match the table's five columns, so each key fills one
                // table row.
                tableLayoutPanel1.Controls.AddRange(new Control[] { row.Label, row.Check, row.Text, row.Button, row.Combo });
                Rows[key] = row;
                // The camera sets up and shows or hides the controls before they are filled with
                // its current value.
                camera.InitializeControls(key, "", row.Label, row.Check, row.Text, row.Button, row.Combo);
                camera.GetParameter(key, "", row.Check, row.Text, row.Button, row.Combo);
            }
            camera.InitializeDialogButtons(buttonDialog1, buttonDialog2);
        }

        public void buttonApply_Click(object sender, EventArgs e)
        {
            CameraBase camera = HCameraApplet.Display.Camera;
            if (camera == null)
                return;
            foreach (KeyValuePair<string, Row> r in Rows)
            {
                camera.SetParameter(r.Key, "", r.Value.Check, r.Value.Text, r.Value.Button, r.Value.Combo);
                // Reading back after setting shows the value the camera actually holds.
                camera.GetParameter(r.Key, "", r.Value.Check, r.Value.Text, r.Value.Button, r.Value.Combo);
            }
        }

        /// <summary>
        /// Each row's camera parameters, its Auto one first, as "TYPE name value" lines.
        /// </summary>
        public void buttonSave_Click(object sender, EventArgs e)
        {
            CameraHalcon camera = HCameraApplet.Display.Camera as CameraHalcon;
            // Nothing is written unless the open camera is a CameraHalcon.
            if (camera == null || !camera.IsCameraOpen)
                return;
            List<string> lines = new List<string>();
            foreach (string key in Rows.Keys)
            {
                foreach (string token in new string[] { camera.TranslateParaName("auto_" + key), camera.TranslateParaName(key) })
                {
                    // An empty translation means the camera has no such parameter.
                    if (token == "")
                        continue;
                    try
                    {
                        HalconParameter parameter = new HalconParameter(camera.Framegrabber, token);
                        lines.Add(parameter.HTupleType + " " + parameter.Name + " " + parameter.Value);
                    }
                    catch (Exception ex)
                    {
                        // A parameter that cannot be read is skipped, and the others are still
                        // saved.
                        App.IgnoreException(ex, "Save " + token);
                    }
                }
            }
            string filename = CameraHalcon.GetHcamFilenameForWriting(camera.System, camera.GetFramegrabberString("DeviceModelName"));
            // Any existing parameter file is overwritten.
            File.WriteAllLines(filename, lines);
            labelFile.Text = Path.GetFileName(filename);
            Logger.I.Write("Saved {0} parameters to {1}", lines.Count, filename);
        }

        private void buttonDialog_Click(object sender, EventArgs e)
        {
            if (HCameraApplet.Display.Camera != null)
                HCameraApplet.Display.Camera.OpenDialog(((Button)sender).Text);
        }
    }
}
