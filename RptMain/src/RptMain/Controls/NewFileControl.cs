/*
 * A modal dialog that gathers what a new .rpt file needs: its directory and name, a comment,
 * facility details, operator and driver, a first mileage post and a DMI setup. The constructor
 * fills the fields from the caller's FacilityInfo and RptOptions, proposes a name derived from the
 * last filename or from the current time, and loads an optional comment template. Browse picks a
 * location through a save dialog and cleans the chosen name. OK validates the name and the DMI
 * start, then sets the public properties, writes the entries back into the shared facilityInfo and
 * options objects, and closes the dialog with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Applets;
using DrsMainLib;
using DrsClientLib;
using DrsMainLib.Controls;
using DraleTra;
using SyvoVio;

namespace RptMain.Controls
{
    /// <summary>
    /// Used to determine information about a new file to be prepared.
    /// </summary>
    public class NewFileControl : Form
    {
        /// <summary>
        /// Directory to store this preparation to
        /// </summary>
        public string FilePath { get; private set; }

        /// <summary>
        /// Filename to save this file to.
        /// </summary>
        public string Filename { get; set; }

        /// <summary>
        /// Comment about this file
        /// </summary>
        public string Comment { get; private set; }
        /// <summary>
        /// First mileage post
        /// </summary>
        public string FirstMileagePost { get; private set; }

        /// <summary>
        /// A dmi setup for the preparation.
        /// </summary>
        private DmiSetup dmiSetup;

        /// <summary>
        /// A general information about the facility/section/start/end.
        /// </summary>

        private FacilityInfo facilityInfo;

        /// <summary>
        /// RPT options used for default file name.
        /// </summary>

        private TalmeTo.RptOptions options;

        /// <summary>
        /// Application providing the dmi setup and direction.
        /// </summary>
        private IApp app;

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="facilityInfo"></param>
        public NewFileControl(string filePath, FacilityInfo facilityInfo, IApp app, TalmeTo.RptOptions options)
        {

            // Creates every control, so it must run before any line below touches a control or
            // toolTip1.
            InitializeComponent();

            // Runs after InitializeComponent because it needs the controls and toolTip1 to exist.
            Applets.App.DataBaseText.GetLocalizedForm(this, toolTip1);

            // facilityInfo and options are the caller's objects, and okButton_Click_internal
            // writes the user's entries back into them.
            this.facilityInfo = facilityInfo;
            this.options = options;
            this.app = app;

            // The same reference is handed to dmiSetupControl1.GetDmiSetup when OK is pressed, and
            // its Start is then checked.
            dmiSetup = app.DmiSetup;
            dmiSetupControl1.Init(app.DmiSetup);
            // Must come before the filename search, because the numbering loop below looks for
            // existing files in FilePath.
            SetDirectory(filePath);

            // Find the filename of the previously prepared test
            string previousFilename = Path.GetFileNameWithoutExtension(options.LastFilename) ?? "";

            // Do NOT use date/times already in the filename
            if (Regex.Match(previousFilename, @"20\d\d-").Success)
            {
                // A name such as "Test_2021-03" is dropped entirely, so the box stays empty unless
                // the timestamp option is set.
                previousFilename = "";
            }

            // purpose is ensure we do not confuse operator with entering new information
            // clear display, so when this form is displayed no data exists

            Func<int, string> nextFileNameFunc = (num) => previousFilename + "_" + num.ToString("D3");

            // start with empty textbox which clears previous of previous file name
            filenameTextBox.Text = "";

            // newfile name forced to use date
            if (options.DefaultFilenameIsData)
            {
                // The time format uses underscores instead of colons, because colons are not
                // allowed in Windows file names.
                filenameTextBox.Text = filenameTextBox.Text = DateTime.Now.ToString("yyyy-MM-dd_HH_mm");
            }
            // newfile name incrementally related to older name
            else if (!String.IsNullOrEmpty(previousFilename))
            {
                // look for numeric suffix
                Match m = Regex.Match(previousFilename, @"(\d+)$");

                if (m.Success && int.TryParse(m.Groups[1].Value, out int k1))
                {
                    // The numeric suffix is replaced by the next number, padded to at least three
                    // digits. "Run7" becomes "Run008" and "Run012" becomes "Run013". A suffix too
                    // large for int is handled by the branch below instead.

                    int l = previousFilename.Length - m.Groups[1].Value.Length;

                    // The stub keeps everything before the digit run: for "Run012", 6 minus 3
                    // gives 3, so the stub is "Run".
                    string stub = previousFilename.Substring(0, l);

                    filenameTextBox.Text = stub + (k1+1).ToString("D3");
                }
                else
                {
                    // With no usable numeric suffix, names _001, _002 and so on are tried until no
                    // .rpt of that name exists in FilePath. For example, "Survey" becomes
                    // "Survey_002" when Survey_001.rpt is present. The numeric branch above does
                    // not check for existing files.
                    int q = 1;
                    string f = Path.Combine(FilePath, nextFileNameFunc(q) + ".rpt");

                    while (File.Exists(f))
                    {
                        q++;
                        f = Path.Combine(FilePath, nextFileNameFunc(q) + ".rpt");

                    }
                    filenameTextBox.Text = nextFileNameFunc(q);
                }

                // Only reached when a previous name survived, so otherwise the arrow keeps its
                // designer text until it is clicked.
                SetDirectionText();
                Logger.I.Write("NewFileControl \"{0}\" -> \"{1}\"", previousFilename, filenameTextBox.Text);
            }

            // Get default template
            string templateFilename = SyvoVio.Util.LocalPath(@"C:\Evredor\data\template.txt");
            // The template is optional, and without it the comment box stays empty. The path goes
            // through LocalPath, while the tooltip shows the unresolved path.
            if (File.Exists(templateFilename))
            {
                commentTextBox.Text = File.ReadAllText(templateFilename);
            }

            // Each facility value is trimmed and copied only when it is non-null, so a null value
            // leaves its box empty.
            if (this.facilityInfo.Facility != null)
            {
                facilityTextBox.Text = this.facilityInfo.Facility.Trim();
            }
            if (this.facilityInfo.Start != null)
            {
                startTextBox.Text = this.facilityInfo.Start.Trim();
            }
            if (this.facilityInfo.End != null)
            {
                endTextBox.Text = this.facilityInfo.End.Trim();
            }
            if (this.facilityInfo.Section != null)
            {
                sectionTextBox.Text = this.facilityInfo.Section.Trim();
            }

            // Only null falls back to the placeholder word, and an empty stored value stays empty.
            operatorTextBox.Text = options.Operator ?? "Operator";
            driverTextBox.Text = options.Driver ?? "Driver";

        }

        public void SetDirectionText()
        {
            // A direction of 1 shows an up arrow, and any other value shows a down arrow.
            dmiDirectionLabel.Text = app.DmiDirection == 1 ? "⇑": "⇓";
        }

        private void dmiDirectionLabel_Click(object sender, EventArgs e)
        {
            // Negating swaps 1 and -1. The value is written straight to app, so the change holds
            // even if the dialog is never confirmed.
            app.DmiDirection = -1 * app.DmiDirection;
            SetDirectionText();
        }
        /// <summary>
        /// Occurs on load event.
        /// </summary>
        private void PrepareUserControl1_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sets the file directory that this control will save a file.
        /// </summary>
        /// <param name="filePath"></param>
        public void SetDirectory(string filePath)
        {
            // FilePath and its label are kept in step, since every directory change in this form
            // goes through here.
            FilePath = filePath;
            directoryValueLabel.Text = filePath;
        }

        /// <summary>
        /// Occurs on browse button click event. Shows
        /// the user the save file dialog.
        /// </summary>
        private void browseButton_Click(object sender, EventArgs e)
        {


            // The dialog starts in the current directory with the proposed name, and the filter
            // shows only .rpt files.
            SaveFileDialog fd = new SaveFileDialog
            {
                InitialDirectory = FilePath,
                FileName = filenameTextBox.Text,
                Filter = "RPT|*.rpt",
            };


            if (fd.ShowDialog() == DialogResult.OK)
            {

                // Remove invalid path characters
                string filename = fd.FileName.Trim();
                string shortFilename = Path.GetFileName(filename);
                // The chosen folder replaces FilePath, and only the bare file name goes back into
                // the textbox.
                SetDirectory(Path.GetDirectoryName(filename));

                // Invalid path characters are only logged here, so FilePath keeps them.
                foreach (char c in Path.GetInvalidPathChars())
                {
                    if (FilePath.Contains(c))
                    {
                        Logger.I.Write("Warning {0} in path \"{1}\"", c, FilePath);
                    }
                }

                // Each invalid file name character becomes an underscore. An extension picked in
                // the dialog stays in the textbox, and OK then adds no second one.
                foreach (char c in Path.GetInvalidFileNameChars())
                {
                    shortFilename = shortFilename.Replace(c.ToString(), "_");
                }

                filenameTextBox.Text = shortFilename.Trim();

                Logger.I.Write("browseButton_Click {0}", fd.FileName);
            }


        }

        /// <summary>
        /// Occurs on ok button click event. 
        /// </summary>
        public void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from validation or the setup control is logged and shown.
                // DialogResult is not set, so the dialog stays open for another try.
                okButton_Click_internal(sender, e);
            }
            catch (Exception ex)
            {
                Logger.I.WriteException(1, ex, "NewFileControl OK");
                MessageBox.Show(ex.Message, "Error");
            }
        }

        public void okButton_Click_internal(object sender, EventArgs e)
        {
            string filename = filenameTextBox.Text;
           
            // Check for filename.
            if (string.IsNullOrEmpty(filename))
            {
                // With no name, focus returns to the box and the dialog stays open.
                filenameTextBox.Focus();
                return;
            }

            // Get the dmi setup information
            dmiSetupControl1.GetDmiSetup(dmiSetup);

            // Check for valid dmi start.
            if (double.IsNaN(dmiSetup.Start))
            {
                // A NaN start means the setup control produced no start value, so focus goes there
                // and the dialog stays open.
                dmiSetupControl1.FocusStartDmi();
                return;
            }

            filename = filename.Trim();

            // Set the filename with .rpt ext.
            if (!filename.EndsWith(".rpt")) filename += ".rpt";
            // The extension check is case-sensitive: "Run008" becomes FilePath\Run008.rpt, and
            // "A.RPT" becomes "A.RPT.rpt".
            Filename = Path.Combine(FilePath, filename);

            // Set the comment.
            // Many times people copy and paste text from word. We
            // need to trim all whitespaces incase they add a bunch
            // of whitespaces to the beginning or end of the comment.
            Comment = commentTextBox.Text.Trim();

            FirstMileagePost = firstMileagePostTextBox.Text.Trim();


            // Get facility information.
            facilityInfo.Facility = facilityTextBox.Text.Trim();
            // These writes change the caller's FacilityInfo object directly.
            facilityInfo.Start = startTextBox.Text.Trim();
            facilityInfo.End = endTextBox.Text.Trim();
            facilityInfo.Section = sectionTextBox.Text.Trim();

            // Operator and driver are stored untrimmed, unlike the other fields, and go into the
            // caller's options object.
            options.Operator = operatorTextBox.Text;
            options.Driver = driverTextBox.Text;

            // Setting DialogResult on a modal form closes it, and this is the only place in the
            // file that sets it to OK.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Clean up.
        /// </summary>

        protected override void Dispose(bool disposing)
        {
            // components holds toolTip1, so disposing it releases the tooltip along with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Method for initializing this component.
        /// </summary>

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.filebnameGroupBox = new System.Windows.Forms.GroupBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.directoryValueLabel = new System.Windows.Forms.Label();
            this.directoryLabel = new System.Windows.Forms.Label();
            this.filenameLabel = new System.Windows.Forms.Label();
            this.filenameTextBox = new System.Windows.Forms.TextBox();
            this.infoGroupBox = new System.Windows.Forms.GroupBox();
            this.operatorTextBox = new System.Windows.Forms.TextBox();
            this.operatorLabel = new System.Windows.Forms.Label();
            this.driverTextBox = new System.Windows.Forms.TextBox();
            this.driverLabel = new System.Windows.Forms.Label();
            this.endTextBox = new System.Windows.Forms.TextBox();
            this.startTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.sectionTextBox = new System.Windows.Forms.TextBox();
            this.sectionLabel = new System.Windows.Forms.Label();
            this.facilityTextBox = new System.Windows.Forms.TextBox();
            this.facilityLabel = new System.Windows.Forms.Label();
            this.dmiGroupBox = new System.Windows.Forms.GroupBox();
            this.dmiDirectionLabel = new System.Windows.Forms.Label();
            this.firstMileagePostTextBox = new System.Windows.Forms.TextBox();
            this.firstMileagePostLabel = new System.Windows.Forms.Label();
            this.dmiSetupControl1 = new DrsMainLib.Controls.DmiSetupControl();
            this.okButton = new System.Windows.Forms.Button();
            this.commentGroupBox = new System.Windows.Forms.GroupBox();
            this.commentTextBox = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.filebnameGroupBox.SuspendLayout();
            this.infoGroupBox.SuspendLayout();
            this.dmiGroupBox.SuspendLayout();
            this.commentGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // filebnameGroupBox
            // 
            this.filebnameGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.filebnameGroupBox.Controls.Add(this.browseButton);
            this.filebnameGroupBox.Controls.Add(this.directoryValueLabel);
            this.filebnameGroupBox.Controls.Add(this.directoryLabel);
            this.filebnameGroupBox.Controls.Add(this.filenameLabel);
            this.filebnameGroupBox.Controls.Add(this.filenameTextBox);
            this.filebnameGroupBox.Location = new System.Drawing.Point(3, 3);
            this.filebnameGroupBox.Name = "filebnameGroupBox";
            this.filebnameGroupBox.Size = new System.Drawing.Size(730, 101);
            this.filebnameGroupBox.TabIndex = 0;
            this.filebnameGroupBox.TabStop = false;
            this.filebnameGroupBox.Text = "File Location";
            // 
            // browseButton
            // 
            this.browseButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.browseButton.Location = new System.Drawing.Point(604, 51);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(76, 23);
            this.browseButton.TabIndex = 4;
            this.browseButton.Text = "Browse";
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // directoryValueLabel
            // 
            this.directoryValueLabel.AutoSize = true;
            this.directoryValueLabel.Location = new System.Drawing.Point(102, 26);
            this.directoryValueLabel.Name = "directoryValueLabel";
            this.directoryValueLabel.Size = new System.Drawing.Size(10, 13);
            this.directoryValueLabel.TabIndex = 1;
            this.directoryValueLabel.Text = "-";
            // 
            // directoryLabel
            // 
            this.directoryLabel.AutoSize = true;
            this.directoryLabel.Location = new System.Drawing.Point(6, 26);
            this.directoryLabel.Name = "directoryLabel";
            this.directoryLabel.Size = new System.Drawing.Size(49, 13);
            this.directoryLabel.TabIndex = 0;
            this.directoryLabel.Text = "Directory";
            // 
            // filenameLabel
            // 
            this.filenameLabel.AutoSize = true;
            this.filenameLabel.Location = new System.Drawing.Point(9, 56);
            this.filenameLabel.Name = "filenameLabel";
            this.filenameLabel.Size = new System.Drawing.Size(49, 13);
            this.filenameLabel.TabIndex = 2;
            this.filenameLabel.Text = "Filename";
            // 
            // filenameTextBox
            // 
            this.filenameTextBox.AcceptsReturn = true;
            this.filenameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.filenameTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filenameTextBox.Location = new System.Drawing.Point(101, 48);
            this.filenameTextBox.Name = "filenameTextBox";
            this.filenameTextBox.Size = new System.Drawing.Size(483, 29);
            this.filenameTextBox.TabIndex = 3;
            this.filenameTextBox.Text = "File";
            // 
            // infoGroupBox
            // 
            this.infoGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.infoGroupBox.Controls.Add(this.operatorTextBox);
            this.infoGroupBox.Controls.Add(this.operatorLabel);
            this.infoGroupBox.Controls.Add(this.driverTextBox);
            this.infoGroupBox.Controls.Add(this.driverLabel);
            this.infoGroupBox.Controls.Add(this.endTextBox);
            this.infoGroupBox.Controls.Add(this.startTextBox);
            this.infoGroupBox.Controls.Add(this.label2);
            this.infoGroupBox.Controls.Add(this.sectionTextBox);
            this.infoGroupBox.Controls.Add(this.sectionLabel);
            this.infoGroupBox.Controls.Add(this.facilityTextBox);
            this.infoGroupBox.Controls.Add(this.facilityLabel);
            this.infoGroupBox.Location = new System.Drawing.Point(4, 110);
            this.infoGroupBox.Name = "infoGroupBox";
            this.infoGroupBox.Size = new System.Drawing.Size(419, 177);
            this.infoGroupBox.TabIndex = 1;
            this.infoGroupBox.TabStop = false;
            this.infoGroupBox.Text = "Information";
            // 
            // operatorTextBox
            // 
            this.operatorTextBox.AcceptsReturn = true;
            this.operatorTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.operatorTextBox.Location = new System.Drawing.Point(100, 139);
            this.operatorTextBox.Name = "operatorTextBox";
            this.operatorTextBox.Size = new System.Drawing.Size(110, 20);
            this.operatorTextBox.TabIndex = 10;
            // 
            // operatorLabel
            // 
            this.operatorLabel.AutoSize = true;
            this.operatorLabel.Location = new System.Drawing.Point(15, 142);
            this.operatorLabel.Name = "operatorLabel";
            this.operatorLabel.Size = new System.Drawing.Size(48, 13);
            this.operatorLabel.TabIndex = 9;
            this.operatorLabel.Text = "Operator";
            // 
            // driverTextBox
            // 
            this.driverTextBox.AcceptsReturn = true;
            this.driverTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.driverTextBox.Location = new System.Drawing.Point(100, 114);
            this.driverTextBox.Name = "driverTextBox";
            this.driverTextBox.Size = new System.Drawing.Size(110, 20);
            this.driverTextBox.TabIndex = 8;
            // 
            // driverLabel
            // 
            this.driverLabel.AutoSize = true;
            this.driverLabel.Location = new System.Drawing.Point(15, 114);
            this.driverLabel.Name = "driverLabel";
            this.driverLabel.Size = new System.Drawing.Size(35, 13);
            this.driverLabel.TabIndex = 7;
            this.driverLabel.Text = "Driver";
            // 
            // endTextBox
            // 
            this.endTextBox.AcceptsReturn = true;
            this.endTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.endTextBox.Location = new System.Drawing.Point(280, 53);
            this.endTextBox.Name = "endTextBox";
            this.endTextBox.Size = new System.Drawing.Size(110, 20);
            this.endTextBox.TabIndex = 4;
            // 
            // startTextBox
            // 
            this.startTextBox.AcceptsReturn = true;
            this.startTextBox.Location = new System.Drawing.Point(100, 53);
            this.startTextBox.Name = "startTextBox";
            this.startTextBox.Size = new System.Drawing.Size(164, 20);
            this.startTextBox.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "&Start/End";
            // 
            // sectionTextBox
            // 
            this.sectionTextBox.AcceptsReturn = true;
            this.sectionTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.sectionTextBox.Location = new System.Drawing.Point(100, 79);
            this.sectionTextBox.Name = "sectionTextBox";
            this.sectionTextBox.Size = new System.Drawing.Size(290, 20);
            this.sectionTextBox.TabIndex = 6;
            // 
            // sectionLabel
            // 
            this.sectionLabel.AutoSize = true;
            this.sectionLabel.Location = new System.Drawing.Point(15, 82);
            this.sectionLabel.Name = "sectionLabel";
            this.sectionLabel.Size = new System.Drawing.Size(43, 13);
            this.sectionLabel.TabIndex = 5;
            this.sectionLabel.Text = "S&ection";
            // 
            // facilityTextBox
            // 
            this.facilityTextBox.AcceptsReturn = true;
            this.facilityTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.facilityTextBox.Location = new System.Drawing.Point(100, 27);
            this.facilityTextBox.Name = "facilityTextBox";
            this.facilityTextBox.Size = new System.Drawing.Size(290, 20);
            this.facilityTextBox.TabIndex = 1;
            // 
            // facilityLabel
            // 
            this.facilityLabel.AutoSize = true;
            this.facilityLabel.Location = new System.Drawing.Point(15, 30);
            this.facilityLabel.Name = "facilityLabel";
            this.facilityLabel.Size = new System.Drawing.Size(39, 13);
            this.facilityLabel.TabIndex = 0;
            this.facilityLabel.Text = "Facilit&y";
            // 
            // dmiGroupBox
            // 
            this.dmiGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dmiGroupBox.Controls.Add(this.dmiDirectionLabel);
            this.dmiGroupBox.Controls.Add(this.firstMileagePostTextBox);
            this.dmiGroupBox.Controls.Add(this.firstMileagePostLabel);
            this.dmiGroupBox.Controls.Add(this.dmiSetupControl1);
            this.dmiGroupBox.Location = new System.Drawing.Point(429, 110);
            this.dmiGroupBox.Name = "dmiGroupBox";
            this.dmiGroupBox.Size = new System.Drawing.Size(276, 177);
            this.dmiGroupBox.TabIndex = 2;
            this.dmiGroupBox.TabStop = false;
            this.dmiGroupBox.Text = "DMI";
            // 
            // dmiDirectionLabel
            // 
            this.dmiDirectionLabel.AutoSize = true;
            this.dmiDirectionLabel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.dmiDirectionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dmiDirectionLabel.Location = new System.Drawing.Point(6, 139);
            this.dmiDirectionLabel.Name = "dmiDirectionLabel";
            this.dmiDirectionLabel.Size = new System.Drawing.Size(32, 31);
            this.dmiDirectionLabel.TabIndex = 12;
            this.dmiDirectionLabel.Text = "⇨";
            this.toolTip1.SetToolTip(this.dmiDirectionLabel, "DMI Direction");
            this.dmiDirectionLabel.Click += new System.EventHandler(this.dmiDirectionLabel_Click);
            // 
            // firstMileagePostTextBox
            // 
            this.firstMileagePostTextBox.AcceptsReturn = true;
            this.firstMileagePostTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.firstMileagePostTextBox.Location = new System.Drawing.Point(115, 111);
            this.firstMileagePostTextBox.Name = "firstMileagePostTextBox";
            this.firstMileagePostTextBox.Size = new System.Drawing.Size(78, 20);
            this.firstMileagePostTextBox.TabIndex = 11;
            // 
            // firstMileagePostLabel
            // 
            this.firstMileagePostLabel.AutoSize = true;
            this.firstMileagePostLabel.Location = new System.Drawing.Point(6, 114);
            this.firstMileagePostLabel.Name = "firstMileagePostLabel";
            this.firstMileagePostLabel.Size = new System.Drawing.Size(90, 13);
            this.firstMileagePostLabel.TabIndex = 11;
            this.firstMileagePostLabel.Text = "First Mileage &Post";
            // 
            // dmiSetupControl1
            // 
            this.dmiSetupControl1.Location = new System.Drawing.Point(7, 20);
            this.dmiSetupControl1.Margin = new System.Windows.Forms.Padding(4);
            this.dmiSetupControl1.Name = "dmiSetupControl1";
            this.dmiSetupControl1.Size = new System.Drawing.Size(263, 88);
            this.dmiSetupControl1.TabIndex = 0;
            // 
            // okButton
            // 
            this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.okButton.Location = new System.Drawing.Point(316, 457);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(107, 27);
            this.okButton.TabIndex = 4;
            this.okButton.Text = "&OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // commentGroupBox
            // 
            this.commentGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.commentGroupBox.Controls.Add(this.commentTextBox);
            this.commentGroupBox.Location = new System.Drawing.Point(4, 293);
            this.commentGroupBox.Name = "commentGroupBox";
            this.commentGroupBox.Size = new System.Drawing.Size(704, 149);
            this.commentGroupBox.TabIndex = 3;
            this.commentGroupBox.TabStop = false;
            this.commentGroupBox.Text = "&Comment";
            // 
            // commentTextBox
            // 
            this.commentTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.commentTextBox.Location = new System.Drawing.Point(3, 16);
            this.commentTextBox.Multiline = true;
            this.commentTextBox.Name = "commentTextBox";
            this.commentTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.commentTextBox.Size = new System.Drawing.Size(698, 130);
            this.commentTextBox.TabIndex = 0;
            this.toolTip1.SetToolTip(this.commentTextBox, "C:\\Evredor\\data\\template.txt");
            // 
            // NewFileControl
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 496);
            this.Controls.Add(this.commentGroupBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.dmiGroupBox);
            this.Controls.Add(this.infoGroupBox);
            this.Controls.Add(this.filebnameGroupBox);
            this.Name = "NewFileControl";
            this.ShowIcon = false;
            this.Text = "New File";
            this.Load += new System.EventHandler(this.PrepareUserControl1_Load);
            this.filebnameGroupBox.ResumeLayout(false);
            this.filebnameGroupBox.PerformLayout();
            this.infoGroupBox.ResumeLayout(false);
            this.infoGroupBox.PerformLayout();
            this.dmiGroupBox.ResumeLayout(false);
            this.dmiGroupBox.PerformLayout();
            this.commentGroupBox.ResumeLayout(false);
            this.commentGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// These controls are created and laid out in InitializeComponent, and the handlers above
        /// read and write them by these names.
        /// </summary>
        private GroupBox filebnameGroupBox;
        private Button browseButton;
        private Label directoryValueLabel;
        private Label directoryLabel;
        private Label filenameLabel;
        private TextBox filenameTextBox;
        private GroupBox infoGroupBox;
        private TextBox facilityTextBox;
        private Label facilityLabel;
        private GroupBox dmiGroupBox;
        private Button okButton;
        private DmiSetupControl dmiSetupControl1;
        private GroupBox commentGroupBox;
        private TextBox commentTextBox;
        private TextBox endTextBox;
        private TextBox startTextBox;
        private Label label2;
        private TextBox sectionTextBox;
        private Label sectionLabel;
        private ToolTip toolTip1;
        private TextBox operatorTextBox;
        private Label operatorLabel;
        private TextBox driverTextBox;
        private Label driverLabel;
        private TextBox firstMileagePostTextBox;
        private Label firstMileagePostLabel;
        private Label dmiDirectionLabel;
    }
}
