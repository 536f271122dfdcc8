/*
 * Fills its boxes in the constructor from the caller's options, facility info and DMI setup, and
 * suggests a file name from the last one used. It writes results back only in okButton_Click. The
 * caller reads Filename, a full path ending in .mfv, and Comment, and finds the trimmed facility
 * fields in its own FacilityInfo object. The DMI setup and direction are edited in the app's own
 * objects rather than in copies, so a direction change sticks even if the dialog closes without
 * OK. Browse may change both the folder and the name before OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DrsClientLib;
using DrsMainLib;
using DraleTra;
using SyvoVio;

namespace MfvMain.Controls
{
    /// <summary>
    /// Modal dialog that gathers the folder, file name, DMI start and direction, site details and
    /// comment for a new .mfv recording. The results are valid only after it closes with OK.
    /// </summary>
    public class NewFileControl : Form
    {
        /// <summary>
        /// The app's own DmiSetup object, not a copy; GetDmiSetup writes the controls into it on
        /// each OK click that gets past the name check, even when a NaN start then keeps the dialog
        /// open.
        /// </summary>
        DmiSetup dmiSetup;
        /// <summary>
        /// The caller's object; its four fields are overwritten only when OK succeeds.
        /// </summary>
        FacilityInfo facilityInfo;
        MfvOptions options;
        IApp app;
        public string FilePath { get; private set; }
        /// <summary>
        /// Holds the full path, FilePath plus the name with .mfv, once OK succeeds; before that it
        /// is null.
        /// </summary>
        public string Filename { get; set; }
        public string Comment { get; private set; }
        private System.ComponentModel.IContainer components = null;

        public NewFileControl(string filePath, FacilityInfo facilityInfo, IApp app, MfvOptions options)
        {
            InitializeComponent();
            Applets.App.DataBase.GetLocalizedForm(this, toolTip1);

            this.facilityInfo = facilityInfo;
            this.options = options;
            this.app = app;
            dmiSetup = app.DmiSetup;
            dmiSetupControl1.Init(app.DmiSetup);
            // This must run before the name suggestion, because the numbered-name probe looks for
            // existing files in FilePath.
            SetDirectory(filePath);

            string previousFilename = System.IO.Path.GetFileNameWithoutExtension(options.LastFilename) ?? "";
            // Names holding a year such as "2024-" are treated as date names and are not
            // continued. They fall back to the date or an empty box.
            if (System.Text.RegularExpressions.Regex.Match(previousFilename, @"20\d\d-").Success) previousFilename = "";
            // Appends an underscore and a number padded to three digits, so for "road" num 12
            // gives "road_012".
            Func<int, string> dateFile = num => previousFilename + "_" + num.ToString("D3");

            // Clears the designer placeholder "File". With no previous name and no date default,
            // the box stays empty and OK only refocuses it.
            filenameTextBox.Text = "";
            // The current time to the minute; such names match the year pattern above, so they are
            // never continued on a later call.
            if (options.DefaultFilenameIsData) filenameTextBox.Text = filenameTextBox.Text = DateTime.Now.ToString("yyyy-MM-dd_HH_mm");
            else if (!string.IsNullOrEmpty(previousFilename))
            {
                // Trailing digits are incremented and padded to at least three digits. For
                // example, "road_007" becomes "road_008", "run9" becomes "run010", and "run999"
                // becomes "run1000".
                System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(previousFilename, @"(\d+)$");
                // A digit run too long for int fails TryParse and falls through to the probe, so
                // "run12345678901" becomes "run12345678901_001".
                if (m.Success && int.TryParse(m.Groups[1].Value, out int suffix))
                {
                    // For "road_007" the length is 8 and the digits are 3, so head is "road_".
                    int nonDigits = previousFilename.Length - m.Groups[1].Value.Length;
                    string head = previousFilename.Substring(0, nonDigits);
                    // Unlike the probe below, the incremented name is not checked against files in
                    // the folder.
                    filenameTextBox.Text = head + (suffix + 1).ToString("D3");
                }
                else
                {
                    // If there are no trailing digits, this probes name_001, name_002 and so on
                    // until no such .mfv exists in the folder. For example, "road" becomes
                    // "road_001".
                    int num = 1;
                    string filename = System.IO.Path.Combine(FilePath, dateFile(num) + ".mfv");
                    // The first free number wins, so with road_001 and road_003 present the
                    // suggestion is road_002.
                    while (System.IO.File.Exists(filename))
                    {
                        ++num;
                        filename = System.IO.Path.Combine(FilePath, dateFile(num) + ".mfv");
                    }
                    filenameTextBox.Text = dateFile(num);
                }

                // Only this branch sets the arrow here; with a date name or no previous name, the
                // label keeps its designer arrow until it is clicked.
                SetDirectionText();
                Logger.I.Write("NewFileControl \"{0}\" -> \"{1}\"", previousFilename, filenameTextBox.Text);
            }

            // The tooltip on commentTextBox shows this same path, so change both together.
            string defaultComment = Util.LocalPath(@"C:\Evredor\data\template.txt");
            // The file's whole text replaces the comment box; with no file the box keeps its
            // designer text, which is empty.
            if (System.IO.File.Exists(defaultComment)) commentTextBox.Text = System.IO.File.ReadAllText(defaultComment);

            // Null fields leave their boxes empty. Values are trimmed here and again on OK.
            if (this.facilityInfo.Facility != null) facilityTextBox.Text = this.facilityInfo.Facility.Trim();
            if (this.facilityInfo.Start    != null) startTextBox.Text    = this.facilityInfo.Start.Trim();
            if (this.facilityInfo.End      != null) endTextBox.Text      = this.facilityInfo.End.Trim();
            if (this.facilityInfo.Section  != null) sectionTextBox.Text  = this.facilityInfo.Section.Trim();
        }

        public void SetDirectionText()
        {
            // Any value other than 1, including 0, shows the down arrow.
            dmiDirectionLabel.Text = app.DmiDirection == 1 ? "⇑" : "⇓";
        }

        private void dmiDirectionLabel_Click(object sender, EventArgs e)
        {
            // Negating flips the sign each click. The display shows up only for exactly 1 and down
            // for any other value.
            app.DmiDirection = -1 * app.DmiDirection;
            SetDirectionText();
        }

        private void PrepareUserControl1_Load(object sender, EventArgs e) { }

        public void SetDirectory(string filePath)
        {
            FilePath = filePath;
            // The folder is not checked for existence here; OK combines it with the name as given.
            directoryValueLabel.Text = filePath;
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            // A SaveFileDialog asks for confirmation by default when an existing file is chosen;
            // the current folder and name are its starting point.
            SaveFileDialog openFileDialog = new SaveFileDialog { InitialDirectory = FilePath, FileName = filenameTextBox.Text, Filter = "MFV|*.mfv" };
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string filePath = openFileDialog.FileName.Trim();
                string filename = System.IO.Path.GetFileName(filePath);
                // The chosen folder replaces FilePath, so Browse can move the recording to another
                // folder.
                SetDirectory(System.IO.Path.GetDirectoryName(filePath));
                // Bad path characters are only logged. Bad file-name characters are replaced with
                // "_".
                foreach (char ch in System.IO.Path.GetInvalidPathChars()) if (FilePath.Contains(ch)) Logger.I.Write("Warning {0} in path \"{1}\"", ch, FilePath);
                foreach (char ch in System.IO.Path.GetInvalidFileNameChars()) filename = filename.Replace(ch.ToString(), "_");
                // The name keeps any extension from the dialog; if it already ends in .mfv, OK
                // adds nothing.
                filenameTextBox.Text = filename.Trim();
                Logger.I.Write("browseButton_Click {0}", openFileDialog.FileName);
            }
        }

        public void okButton_Click(object sender, EventArgs e)
        {
            string filename = filenameTextBox.Text;
            // Leaving DialogResult unset keeps the dialog open, so the user can correct the field
            // that gets focus.
            if (string.IsNullOrEmpty(filename)) filenameTextBox.Focus();
            else
            {
                dmiSetupControl1.GetDmiSetup(dmiSetup);
                if (double.IsNaN(dmiSetup.Start)) dmiSetupControl1.FocusStartDmi();
                else
                {
                    filename = filename.Trim();
                    // The check is case-sensitive, so "x.MFV" becomes "x.MFV.mfv".
                    if (!filename.EndsWith(".mfv")) filename = filename + ".mfv";

                    // Path.Combine keeps subfolders typed in the name, so "sub\x" gives
                    // FilePath\sub\x.mfv; a rooted name replaces FilePath altogether.
                    Filename = System.IO.Path.Combine(FilePath, filename);
                    Comment  = commentTextBox.Text.Trim();

                    // Facility details are written back only when both name and DMI start pass.
                    facilityInfo.Facility = facilityTextBox.Text.Trim();
                    facilityInfo.Start    = startTextBox.Text.Trim();
                    facilityInfo.End      = endTextBox.Text.Trim();
                    facilityInfo.Section  = sectionTextBox.Text.Trim();

                    // Setting DialogResult on the modal dialog closes it and returns OK to
                    // ShowDialog.
                    DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container holding toolTip1; the controls themselves are disposed by
            // base.Dispose through the form's Controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            this.endTextBox = new System.Windows.Forms.TextBox();
            this.startTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.sectionTextBox = new System.Windows.Forms.TextBox();
            this.sectionLabel = new System.Windows.Forms.Label();
            this.facilityTextBox = new System.Windows.Forms.TextBox();
            this.facilityLabel = new System.Windows.Forms.Label();
            this.dmiGroupBox = new System.Windows.Forms.GroupBox();
            this.dmiDirectionLabel = new System.Windows.Forms.Label();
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
            this.filebnameGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.filebnameGroupBox.Controls.Add(this.browseButton);
            this.filebnameGroupBox.Controls.Add(this.directoryValueLabel);
            this.filebnameGroupBox.Controls.Add(this.directoryLabel);
            this.filebnameGroupBox.Controls.Add(this.filenameLabel);
            this.filebnameGroupBox.Controls.Add(this.filenameTextBox);
            this.filebnameGroupBox.Location = new System.Drawing.Point(3, 3);
            this.filebnameGroupBox.Name = "filebnameGroupBox";
            this.filebnameGroupBox.Size = new System.Drawing.Size(805, 101);
            this.filebnameGroupBox.TabIndex = 0;
            this.filebnameGroupBox.TabStop = false;
            this.filebnameGroupBox.Text = "File Location";
            // 
            // browseButton
            // 
            this.browseButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.browseButton.Location = new System.Drawing.Point(667, 51);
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
            this.filenameTextBox.Size = new System.Drawing.Size(546, 29);
            this.filenameTextBox.TabIndex = 3;
            this.filenameTextBox.Text = "File";
            // 
            // infoGroupBox
            // 
            this.infoGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.infoGroupBox.Controls.Add(this.endTextBox);
            this.infoGroupBox.Controls.Add(this.startTextBox);
            this.infoGroupBox.Controls.Add(this.label2);
            this.infoGroupBox.Controls.Add(this.sectionTextBox);
            this.infoGroupBox.Controls.Add(this.sectionLabel);
            this.infoGroupBox.Controls.Add(this.facilityTextBox);
            this.infoGroupBox.Controls.Add(this.facilityLabel);
            this.infoGroupBox.Location = new System.Drawing.Point(4, 110);
            this.infoGroupBox.Name = "infoGroupBox";
            this.infoGroupBox.Size = new System.Drawing.Size(443, 155);
            this.infoGroupBox.TabIndex = 1;
            this.infoGroupBox.TabStop = false;
            this.infoGroupBox.Text = "Information";
            // 
            // endTextBox
            // 
            this.endTextBox.AcceptsReturn = true;
            this.endTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.endTextBox.Location = new System.Drawing.Point(280, 53);
            this.endTextBox.Name = "endTextBox";
            this.endTextBox.Size = new System.Drawing.Size(139, 20);
            this.endTextBox.TabIndex = 4;
            // 
            // startTextBox
            // 
            this.startTextBox.AcceptsReturn = true;
            this.startTextBox.Location = new System.Drawing.Point(100, 53);
            this.startTextBox.Name = "startTextBox";
            this.startTextBox.Size = new System.Drawing.Size(162, 20);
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
            this.sectionTextBox.Size = new System.Drawing.Size(319, 20);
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
            this.facilityTextBox.Size = new System.Drawing.Size(319, 20);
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
            this.dmiGroupBox.Controls.Add(this.dmiSetupControl1);
            this.dmiGroupBox.Location = new System.Drawing.Point(453, 110);
            this.dmiGroupBox.Name = "dmiGroupBox";
            this.dmiGroupBox.Size = new System.Drawing.Size(327, 155);
            this.dmiGroupBox.TabIndex = 2;
            this.dmiGroupBox.TabStop = false;
            this.dmiGroupBox.Text = "DMI";
            // 
            // dmiDirectionLabel
            // 
            this.dmiDirectionLabel.AutoSize = true;
            this.dmiDirectionLabel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.dmiDirectionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dmiDirectionLabel.Location = new System.Drawing.Point(6, 109);
            this.dmiDirectionLabel.Name = "dmiDirectionLabel";
            this.dmiDirectionLabel.Size = new System.Drawing.Size(32, 31);
            this.dmiDirectionLabel.TabIndex = 2;
            this.dmiDirectionLabel.Text = "⇨";
            this.toolTip1.SetToolTip(this.dmiDirectionLabel, "DMI Direction");
            this.dmiDirectionLabel.Click += new System.EventHandler(this.dmiDirectionLabel_Click);
            // 
            // dmiSetupControl1
            // 
            this.dmiSetupControl1.Location = new System.Drawing.Point(6, 19);
            this.dmiSetupControl1.Name = "dmiSetupControl1";
            this.dmiSetupControl1.Size = new System.Drawing.Size(263, 87);
            this.dmiSetupControl1.TabIndex = 0;
            // 
            // okButton
            // 
            this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.okButton.Location = new System.Drawing.Point(353, 433);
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
            this.commentGroupBox.Location = new System.Drawing.Point(4, 271);
            this.commentGroupBox.Name = "commentGroupBox";
            this.commentGroupBox.Size = new System.Drawing.Size(779, 147);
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
            this.commentTextBox.Size = new System.Drawing.Size(773, 128);
            this.commentTextBox.TabIndex = 0;
            this.toolTip1.SetToolTip(this.commentTextBox, "C:\\Evredor\\data\\template.txt");
            // 
            // NewFileControl
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(795, 472);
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

        private System.Windows.Forms.GroupBox filebnameGroupBox;
        private System.Windows.Forms.Button browseButton;
        private System.Windows.Forms.Label directoryValueLabel;
        private System.Windows.Forms.Label directoryLabel;
        private System.Windows.Forms.Label filenameLabel;
        private System.Windows.Forms.TextBox filenameTextBox;
        private System.Windows.Forms.GroupBox infoGroupBox;
        private System.Windows.Forms.TextBox facilityTextBox;
        private System.Windows.Forms.Label facilityLabel;
        private System.Windows.Forms.GroupBox dmiGroupBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.GroupBox commentGroupBox;
        /// <summary>
        /// Enter in this multiline box presses OK, since AcceptsReturn is false and okButton is the
        /// AcceptButton; Ctrl+Enter adds a new line.
        /// </summary>
        private System.Windows.Forms.TextBox commentTextBox;
        private System.Windows.Forms.TextBox endTextBox;
        private System.Windows.Forms.TextBox startTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox sectionTextBox;
        private System.Windows.Forms.Label sectionLabel;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Edits the DMI start and setup; GetDmiSetup copies its values into dmiSetup, and a NaN
        /// start blocks OK.
        /// </summary>
        private DrsMainLib.Controls.DmiSetupControl dmiSetupControl1;
        private System.Windows.Forms.Label dmiDirectionLabel;
    }
}
