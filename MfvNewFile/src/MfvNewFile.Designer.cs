using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
namespace Applets {
    public class MfvNewFile : Form {
        public string Filename { get; set; }
        public string Comment { get; private set; }

        public NumericStation DmiStation = new NumericStation();
        public NumericStation DmiStart = new NumericStation();
        public NumericStation DmiStop = new NumericStation();

        private GroupBox filebnameGroupBox;
        private Button browseButton;
        private Label directoryLabel;
        private Label filenameLabel;
        private TextBox filenameTextBox;
        private GroupBox infoGroupBox;
        private TextBox facilityTextBox;
        private Label facilityLabel;
        private GroupBox dmiGroupBox;
        private TextBox endTextBox;
        private TextBox startTextBox;
        private Label label2;
        private TextBox sectionTextBox;
        private Label sectionLabel;
        private IContainer components = null;
        private static bool FormReady = false;
        private static bool NewFileChanged = false;
        private static Color TextColor = SystemColors.WindowText;
        private ToolTip toolTip1;
        private System.Windows.Forms.Timer WatchDog;
        public static bool Success = false;
        private TextBox directoryTextBox;
        private Label Label5;
        private Button buttonApply;
        private Button buttonCancel;
        private Button buttonOk;
        private Label label1;
        private Label stopUnitLabel;
        private Label startUnitLabel;
        private TextBox DmiStartTextBox;
        private TextBox DmiStopTextBox;
        private Label label3;
        private Label label4;
        private TextBox DmiStopDefaultTextBox;
        private TextBox DmiStartDefaultTextBox;
        public ComboBox stopComboBox;
        public ComboBox startComboBox;
        private CheckBox defaultFilenameIsDateCheckBox;
        private Label labelUpDn;
        private PictureBox pictureBoxDN;
        private PictureBox pictureBoxUP;
        private TextBox DmiDefaultTextBox;
        private TextBox DmiTextBox;
        private Label DmiUnitLabel;
        public MfvNewFile() {
            InitializeComponent();
            FormReady = false;
            App.DataBaseText.GetLocalizedForm(this, toolTip1);
        }

        // If no dir or file, create new
        private void GenerateFilename() {
            if (!Directory.Exists(directoryTextBox.Text)) {
                directoryTextBox.Text = SyvoVio.Util.LocalPath("C:\\Data");
            }

            if (!Directory.Exists(directoryTextBox.Text)) {
                Directory.CreateDirectory(directoryTextBox.Text);
            }

            string dir = directoryTextBox.Text;
            string previousFilename = Path.GetFileNameWithoutExtension(filenameTextBox.Text) ?? "";
            filenameTextBox.Text = previousFilename;
            if (Regex.Match(previousFilename, "20\\d\\d-").Success)
                previousFilename=""; //Auto generated file names, no change

            Func<int, string> GenName = num => previousFilename + num.ToString("D3");

            if (defaultFilenameIsDateCheckBox.Checked) {
                filenameTextBox.Text = DateTime.Now.ToString("yyyy-MM-dd_HH_mm");
            } else {

                if (!string.IsNullOrEmpty(previousFilename)) {
                    if (File.Exists(Path.Combine(directoryTextBox.Text, previousFilename + ".mfv"))) {
                        //  Default is previous file name, there is a file, new name
                        int fileNum = 1;
                        var numberMatch = Regex.Match(previousFilename, @"(\d+)$");
                        if (numberMatch.Success && int.TryParse(numberMatch.Groups[1].Value, out int parsedNum)) {
                            fileNum = parsedNum + 1;
                            int trimLength = previousFilename.Length - numberMatch.Groups[1].Value.Length;
                            previousFilename = previousFilename.Substring(0, trimLength);
                        }

                        string fPath = Path.Combine(dir, GenName(fileNum));

                        while (File.Exists(fPath + ".mfv")) {
                            fileNum++;
                            fPath = Path.Combine(dir, GenName(fileNum));
                        }
                        filenameTextBox.Text = GenName(fileNum);

                        SyvoVio.Logger.I.Write("NewFileControl \"{0}\" -> \"{1}\"",previousFilename,filenameTextBox.Text);
                    }
                }
            }
        }

        private void MfvNewFile_Load(object sender, EventArgs e) {
            Icon = App.Icon;
            App.DataBase.LoadForm(this);
            LoadControls();
            Util.CheckFormSize(this, buttonCancel);

            DmiUnitLabel.Text = DmiStation.UnitLabel();
            startUnitLabel.Text = DmiStart.UnitLabel();
            stopUnitLabel.Text = DmiStop.UnitLabel();

            labelUpDn.Height = pictureBoxUP.Image.Height + 4;
            labelUpDn.Width = pictureBoxUP.Image.Width + 4;

            UpdateFacility();
            UpdateSection();

            Success = false;
            WatchDog.Enabled = true;
            FormReady = true;
        }

        public void LoadControls() {
            FormReady = false;
            App.DataBase.LoadControlValues(this);
            GenerateFilename();

            DmiStation.Default = Util.ToD(DmiDefaultTextBox.Text);
            DmiStart.Default = Util.ToD(DmiStartDefaultTextBox.Text);
            DmiStartTextBox.Text = DmiStart.UserText;
            DmiStop.Default = Util.ToD(DmiStopDefaultTextBox.Text);
            DmiStopTextBox.Text = DmiStop.UserText;

            Util.SetFontNormal(this);
            SetVariables();
            PrepareShow();
        }

        private void SaveControls() {
            FormReady = false;

            DmiStation.UserText = DmiTextBox.Text;
            DmiStart.UserText = DmiStartTextBox.Text;
            if (double.IsNaN(DmiStart.Default)) {
                DmiStart.Default = 0;
                DmiStartTextBox.Text = DmiStart.UserText;
            }
            DmiStartDefaultTextBox.Text = DmiStart.DefaultText;
            DmiStop.UserText = DmiStopTextBox.Text;
            if (double.IsNaN(DmiStop.Default)) {
                DmiStop.Default = 0;
                DmiStopTextBox.Text = DmiStop.UserText;
            }
            DmiStopDefaultTextBox.Text = DmiStop.DefaultText;

            SetVariables();
            App.DataBase.SaveControlValues(this);
            PrepareShow();
        }

        private void SetVariables() {
            Messages.SendFacilityName(facilityTextBox.Text.Trim());
            Messages.SendSectionName(sectionTextBox.Text.Trim());
            Messages.SendSectionStart(startTextBox.Text.Trim());
            Messages.SendSectionEnd(endTextBox.Text.Trim());

            Messages.Send_FileParameters(Guid.NewGuid().ToString("N"), directoryTextBox.Text.Trim(), filenameTextBox.Text.Trim(), "mfv");
        }

        public void UpdateControls() {
        }

        public void Terminate() {
        }

        private void PrepareShow() {
            buttonOk.Enabled = true;
            buttonCancel.Enabled = true;
            buttonApply.Enabled = false;
            NewFileChanged = false;
            buttonOk.Focus();
            FormReady = true;
        }

        public void SetDirectionImage() {
            if (Messages.MessageData.DmiDirection == 1) {
                labelUpDn.Image = pictureBoxUP.Image;
            } else {
                labelUpDn.Image = pictureBoxDN.Image;
            }
        }

        private void labelUpDn_Click(object sender, EventArgs e) {
            if (Equipment.Status == Status.Stopped) {
                Messages.MessageData.DmiDirection = Messages.MessageData.DmiDirection * -1;
                Messages.Send_SET_DMI_Direction(Messages.MessageData.DmiDirection);
                SetDirectionImage();
                buttonOk.Focus();
            }
        }

        private void browseButton_Click(object sender, EventArgs e) {
            var fileDialog = new SaveFileDialog {
                InitialDirectory = directoryTextBox.Text,
                FileName = filenameTextBox.Text,
                Filter = "MFV|*.mfv"
            };

            if (fileDialog.ShowDialog() == DialogResult.OK) {
                string fullpath = fileDialog.FileName.Trim();
                string newFilename = Path.GetFileNameWithoutExtension(fullpath);
                directoryTextBox.Text = Path.GetDirectoryName(fullpath);
                foreach (char ch in Path.GetInvalidFileNameChars())
                    newFilename = newFilename.Replace(ch.ToString(), "_");
                filenameTextBox.Text = newFilename.Trim();
                SyvoVio.Logger.I.Write("browseButton_Click {0}", fileDialog.FileName);
            }
        }

        private void buttonOk_Click(object sender, EventArgs e) {
            if (NewFileChanged) {
                SaveControls();
            }

            App.DataBase.SaveForm(this);
            Success = true;
            FormReady = false;
            Hide();
            SyvoVio.Logger.I.Write("browseOk_Click");
        }

        private void UpdateFacility() {
            facilityTextBox.Text = Messages.MessageData.Facility.Name;
            Messages.MessageData.Facility.News = false;
        }

        private void UpdateSection() {
            sectionTextBox.Text = Messages.MessageData.Section.Name;
            startTextBox.Text = Messages.MessageData.Section.Start;
            endTextBox.Text = Messages.MessageData.Section.End;
            Messages.MessageData.Section.News = false;
        }

        private void UpdateGUI() {
            FormReady = false;

            if (Messages.MessageData.Facility.News) UpdateFacility();
            if (Messages.MessageData.Section.News) UpdateSection();

            SetDirectionImage();
            bool isStartAuto = startComboBox.SelectedIndex ==1;
            bool isStopAuto = stopComboBox.SelectedIndex == 1;
            DmiStartTextBox.Enabled = isStartAuto;
            DmiStopTextBox.Enabled = isStopAuto;

            int dir = Messages.MessageData.DmiDirection;
            if (!DmiTextBox.Focused)
                DmiTextBox.Text = Messages.MessageData.Dmi.UserText;
            double dmi = Util.ToD(DmiTextBox.Text);
            double start = Util.ToD(DmiStartTextBox.Text);
            double stop = Util.ToD(DmiStopTextBox.Text);
            Color everyColor = TextColor;
            if (isStartAuto && dir * dmi >= dir * start) everyColor = Color.Red;
            DmiTextBox.ForeColor = everyColor;
            DmiStartTextBox.ForeColor = everyColor;

            everyColor = TextColor;
            if (isStopAuto && dir * start >= dir * stop) everyColor = Color.Red;
            if (everyColor == Color.Red) DmiStartTextBox.ForeColor = everyColor;
            DmiStopTextBox.ForeColor = everyColor;

            FormReady = true;
        }

        private void WatchDog_Tick(object sender, EventArgs e) {
            WatchDog.Stop();
            if (App.ExitFlag) {
                Program.MainExit();
                return;
            }

            UpdateGUI();

            Program.Applet.WalkingTheDog();

            WatchDog.Start();
        }

        private void buttonCancel_Click(object sender, EventArgs e) {
            LoadControls();
            Success = false;
            if (!buttonApply.Enabled) {
                App.DataBase.SaveForm(this);
                FormReady = false;
                Hide();
                SyvoVio.Logger.I.Write("Cancel File creation");
            }
        }

        private void buttonApply_Click(object sender, EventArgs e) {
            SaveControls();
            Util.SetFontNormal(this);
        }

        private void AnyChange(object sender, EventArgs e) {
            if (!FormReady) return;
            Util.SetFontBold(sender);
            NewFileChanged = true;
            buttonOk.Enabled = true;
            buttonCancel.Enabled = true;
            buttonApply.Enabled = true;
        }

        /// <summary>
        /// Send new DMI to equipment when TextChanged (typing.
        /// </summary>
        private void DmiTextBox_TextChanged(object sender, EventArgs e) {
            DmiStation.UserText = DmiTextBox.Text;
            if (FormReady && Visible) {
                Messages.Send_SET_DMI(DmiStation.Default);
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(MfvNewFile));
            filebnameGroupBox = new GroupBox();
            defaultFilenameIsDateCheckBox = new CheckBox();
            directoryTextBox = new TextBox();
            browseButton = new Button();
            directoryLabel = new Label();
            filenameLabel = new Label();
            filenameTextBox = new TextBox();
            infoGroupBox = new GroupBox();
            label1 = new Label();
            endTextBox = new TextBox();
            startTextBox = new TextBox();
            label2 = new Label();
            sectionTextBox = new TextBox();
            sectionLabel = new Label();
            facilityTextBox = new TextBox();
            facilityLabel = new Label();
            dmiGroupBox = new GroupBox();
            DmiUnitLabel = new Label();
            DmiDefaultTextBox = new TextBox();
            DmiTextBox = new TextBox();
            pictureBoxDN = new PictureBox();
            pictureBoxUP = new PictureBox();
            labelUpDn = new Label();
            DmiStopDefaultTextBox = new TextBox();
            DmiStartDefaultTextBox = new TextBox();
            stopUnitLabel = new Label();
            startUnitLabel = new Label();
            stopComboBox = new ComboBox();
            startComboBox = new ComboBox();
            DmiStartTextBox = new TextBox();
            DmiStopTextBox = new TextBox();
            label3 = new Label();
            label4 = new Label();
            Label5 = new Label();
            toolTip1 = new ToolTip(components);
            WatchDog = new System.Windows.Forms.Timer(components);
            buttonApply = new Button();
            buttonCancel = new Button();
            buttonOk = new Button();
            filebnameGroupBox.SuspendLayout();
            infoGroupBox.SuspendLayout();
            dmiGroupBox.SuspendLayout();
            ((ISupportInitialize)(pictureBoxDN)).BeginInit();
            ((ISupportInitialize)(pictureBoxUP)).BeginInit();
            SuspendLayout();
            // 
            // filebnameGroupBox
            // 
            filebnameGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            filebnameGroupBox.Controls.Add(defaultFilenameIsDateCheckBox);
            filebnameGroupBox.Controls.Add(directoryTextBox);
            filebnameGroupBox.Controls.Add(browseButton);
            filebnameGroupBox.Controls.Add(directoryLabel);
            filebnameGroupBox.Controls.Add(filenameLabel);
            filebnameGroupBox.Controls.Add(filenameTextBox);
            filebnameGroupBox.Location = new Point(4, 4);
            filebnameGroupBox.Margin = new Padding(4);
            filebnameGroupBox.Name = "filebnameGroupBox";
            filebnameGroupBox.Padding = new Padding(4);
            filebnameGroupBox.Size = new Size(1178, 140);
            filebnameGroupBox.TabIndex = 0;
            filebnameGroupBox.TabStop = false;
            filebnameGroupBox.Text = "File Location";
            // 
            // defaultFilenameIsDateCheckBox
            // 
            defaultFilenameIsDateCheckBox.AutoSize = true;
            defaultFilenameIsDateCheckBox.Location = new Point(963, 76);
            defaultFilenameIsDateCheckBox.Margin = new Padding(4);
            defaultFilenameIsDateCheckBox.Name = "defaultFilenameIsDateCheckBox";
            defaultFilenameIsDateCheckBox.Size = new Size(154, 22);
            defaultFilenameIsDateCheckBox.TabIndex = 6;
            defaultFilenameIsDateCheckBox.Text = "Use Date and Time";
            toolTip1.SetToolTip(defaultFilenameIsDateCheckBox, "Use current date and time when showing new file dialog");
            defaultFilenameIsDateCheckBox.UseVisualStyleBackColor = true;
            defaultFilenameIsDateCheckBox.CheckedChanged += AnyChange;
            // 
            // directoryTextBox
            // 
            directoryTextBox.AcceptsReturn = true;
            directoryTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            directoryTextBox.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            directoryTextBox.Location = new Point(152, 26);
            directoryTextBox.Margin = new Padding(4);
            directoryTextBox.Name = "directoryTextBox";
            directoryTextBox.Size = new Size(787, 29);
            directoryTextBox.TabIndex = 5;
            directoryTextBox.Text = "Directory";
            directoryTextBox.TextChanged += AnyChange;
            // 
            // browseButton
            // 
            browseButton.Anchor = AnchorStyles.Right;
            browseButton.Location = new Point(963, 26);
            browseButton.Margin = new Padding(4);
            browseButton.Name = "browseButton";
            browseButton.Size = new Size(114, 32);
            browseButton.TabIndex = 4;
            browseButton.Text = "Browse";
            browseButton.UseVisualStyleBackColor = true;
            browseButton.Click += browseButton_Click;
            // 
            // directoryLabel
            // 
            directoryLabel.AutoSize = true;
            directoryLabel.Location = new Point(9, 36);
            directoryLabel.Margin = new Padding(4, 0, 4, 0);
            directoryLabel.Name = "directoryLabel";
            directoryLabel.Size = new Size(68, 18);
            directoryLabel.TabIndex = 0;
            directoryLabel.Text = "Directory";
            // 
            // filenameLabel
            // 
            filenameLabel.AutoSize = true;
            filenameLabel.Location = new Point(14, 78);
            filenameLabel.Margin = new Padding(4, 0, 4, 0);
            filenameLabel.Name = "filenameLabel";
            filenameLabel.Size = new Size(68, 18);
            filenameLabel.TabIndex = 2;
            filenameLabel.Text = "Filename";
            // 
            // filenameTextBox
            // 
            filenameTextBox.AcceptsReturn = true;
            filenameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            filenameTextBox.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            filenameTextBox.Location = new Point(152, 71);
            filenameTextBox.Margin = new Padding(4);
            filenameTextBox.Name = "filenameTextBox";
            filenameTextBox.Size = new Size(787, 29);
            filenameTextBox.TabIndex = 3;
            filenameTextBox.Text = "File";
            filenameTextBox.TextChanged += AnyChange;
            // 
            // infoGroupBox
            // 
            infoGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            infoGroupBox.Controls.Add(label1);
            infoGroupBox.Controls.Add(endTextBox);
            infoGroupBox.Controls.Add(startTextBox);
            infoGroupBox.Controls.Add(label2);
            infoGroupBox.Controls.Add(sectionTextBox);
            infoGroupBox.Controls.Add(sectionLabel);
            infoGroupBox.Controls.Add(facilityTextBox);
            infoGroupBox.Controls.Add(facilityLabel);
            infoGroupBox.Location = new Point(6, 152);
            infoGroupBox.Margin = new Padding(4);
            infoGroupBox.Name = "infoGroupBox";
            infoGroupBox.Padding = new Padding(4);
            infoGroupBox.Size = new Size(584, 215);
            infoGroupBox.TabIndex = 1;
            infoGroupBox.TabStop = false;
            infoGroupBox.Text = "Information";
            // 
            // label1
            // 
            label1.Location = new Point(22, 150);
            label1.Margin = new Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new Size(118, 24);
            label1.TabIndex = 7;
            label1.Text = "End";
            label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // endTextBox
            // 
            endTextBox.AcceptsReturn = true;
            endTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            endTextBox.Location = new Point(150, 145);
            endTextBox.Margin = new Padding(4);
            endTextBox.Name = "endTextBox";
            endTextBox.Size = new Size(396, 24);
            endTextBox.TabIndex = 4;
            endTextBox.TextChanged += AnyChange;
            // 
            // startTextBox
            // 
            startTextBox.AcceptsReturn = true;
            startTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            startTextBox.Location = new Point(150, 109);
            startTextBox.Margin = new Padding(4);
            startTextBox.Name = "startTextBox";
            startTextBox.Size = new Size(396, 24);
            startTextBox.TabIndex = 3;
            startTextBox.TextChanged += AnyChange;
            // 
            // label2
            // 
            label2.Location = new Point(22, 114);
            label2.Margin = new Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Size = new Size(118, 24);
            label2.TabIndex = 2;
            label2.Text = "Start";
            label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // sectionTextBox
            // 
            sectionTextBox.AcceptsReturn = true;
            sectionTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            sectionTextBox.Location = new Point(150, 73);
            sectionTextBox.Margin = new Padding(4);
            sectionTextBox.Name = "sectionTextBox";
            sectionTextBox.Size = new Size(396, 24);
            sectionTextBox.TabIndex = 6;
            sectionTextBox.TextChanged += AnyChange;
            // 
            // sectionLabel
            // 
            sectionLabel.Location = new Point(22, 78);
            sectionLabel.Margin = new Padding(4, 0, 4, 0);
            sectionLabel.Name = "sectionLabel";
            sectionLabel.Size = new Size(118, 24);
            sectionLabel.TabIndex = 5;
            sectionLabel.Text = "Section";
            sectionLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // facilityTextBox
            // 
            facilityTextBox.AcceptsReturn = true;
            facilityTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            facilityTextBox.Location = new Point(150, 37);
            facilityTextBox.Margin = new Padding(4);
            facilityTextBox.Name = "facilityTextBox";
            facilityTextBox.Size = new Size(396, 24);
            facilityTextBox.TabIndex = 1;
            facilityTextBox.TextChanged += AnyChange;
            // 
            // facilityLabel
            // 
            facilityLabel.Location = new Point(22, 42);
            facilityLabel.Margin = new Padding(4, 0, 4, 0);
            facilityLabel.Name = "facilityLabel";
            facilityLabel.Size = new Size(118, 24);
            facilityLabel.TabIndex = 0;
            facilityLabel.Text = "Facility";
            facilityLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // dmiGroupBox
            // 
            dmiGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            dmiGroupBox.Controls.Add(DmiUnitLabel);
            dmiGroupBox.Controls.Add(DmiDefaultTextBox);
            dmiGroupBox.Controls.Add(DmiTextBox);
            dmiGroupBox.Controls.Add(pictureBoxDN);
            dmiGroupBox.Controls.Add(pictureBoxUP);
            dmiGroupBox.Controls.Add(labelUpDn);
            dmiGroupBox.Controls.Add(DmiStopDefaultTextBox);
            dmiGroupBox.Controls.Add(DmiStartDefaultTextBox);
            dmiGroupBox.Controls.Add(stopUnitLabel);
            dmiGroupBox.Controls.Add(startUnitLabel);
            dmiGroupBox.Controls.Add(stopComboBox);
            dmiGroupBox.Controls.Add(startComboBox);
            dmiGroupBox.Controls.Add(DmiStartTextBox);
            dmiGroupBox.Controls.Add(DmiStopTextBox);
            dmiGroupBox.Controls.Add(label3);
            dmiGroupBox.Controls.Add(label4);
            dmiGroupBox.Controls.Add(Label5);
            dmiGroupBox.Location = new Point(598, 152);
            dmiGroupBox.Margin = new Padding(4);
            dmiGroupBox.Name = "dmiGroupBox";
            dmiGroupBox.Padding = new Padding(4);
            dmiGroupBox.Size = new Size(584, 215);
            dmiGroupBox.TabIndex = 2;
            dmiGroupBox.TabStop = false;
            dmiGroupBox.Text = "DMI";
            // 
            // DmiUnitLabel
            // 
            DmiUnitLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            DmiUnitLabel.AutoSize = true;
            DmiUnitLabel.Location = new Point(270, 46);
            DmiUnitLabel.Margin = new Padding(4, 0, 4, 0);
            DmiUnitLabel.Name = "DmiUnitLabel";
            DmiUnitLabel.Size = new Size(13, 18);
            DmiUnitLabel.TabIndex = 25;
            DmiUnitLabel.Text = "-";
            // 
            // DmiDefaultTextBox
            // 
            DmiDefaultTextBox.AcceptsReturn = true;
            DmiDefaultTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            DmiDefaultTextBox.Font = new Font("Lucida Console", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            DmiDefaultTextBox.Location = new Point(507, 176);
            DmiDefaultTextBox.Margin = new Padding(4);
            DmiDefaultTextBox.Name = "DmiDefaultTextBox";
            DmiDefaultTextBox.Size = new Size(67, 23);
            DmiDefaultTextBox.TabIndex = 24;
            DmiDefaultTextBox.Text = "0.000";
            DmiDefaultTextBox.TextAlign = HorizontalAlignment.Right;
            DmiDefaultTextBox.Visible = false;
            // 
            // DmiTextBox
            // 
            DmiTextBox.AcceptsReturn = true;
            DmiTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            DmiTextBox.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            DmiTextBox.Location = new Point(102, 43);
            DmiTextBox.Margin = new Padding(4);
            DmiTextBox.Name = "DmiTextBox";
            DmiTextBox.Size = new Size(154, 24);
            DmiTextBox.TabIndex = 23;
            DmiTextBox.Text = "0.000";
            DmiTextBox.TextAlign = HorizontalAlignment.Right;
            DmiTextBox.TextChanged += DmiTextBox_TextChanged;
            // 
            // pictureBoxDN
            // 
            pictureBoxDN.Image = (System.Drawing.Image)(resources.GetObject("pictureBoxDN.Image"));
            pictureBoxDN.InitialImage = (System.Drawing.Image)resources.GetObject("pictureBoxDN.InitialImage");
            pictureBoxDN.Location = new Point(546, 12);
            pictureBoxDN.Name = "pictureBoxDN";
            pictureBoxDN.Size = new Size(30, 28);
            pictureBoxDN.TabIndex = 22;
            pictureBoxDN.TabStop = false;
            pictureBoxDN.Visible = false;
            // 
            // pictureBoxUP
            // 
            pictureBoxUP.Image = (System.Drawing.Image)(resources.GetObject("pictureBoxUP.Image"));
            pictureBoxUP.InitialImage = (System.Drawing.Image)resources.GetObject("pictureBoxUP.InitialImage");
            pictureBoxUP.Location = new Point(546, 46);
            pictureBoxUP.Name = "pictureBoxUP";
            pictureBoxUP.Size = new Size(30, 28);
            pictureBoxUP.TabIndex = 21;
            pictureBoxUP.TabStop = false;
            pictureBoxUP.Visible = false;
            // 
            // labelUpDn
            // 
            labelUpDn.Image = (System.Drawing.Image)(resources.GetObject("labelUpDn.Image"));
            labelUpDn.ImageAlign = ContentAlignment.MiddleLeft;
            labelUpDn.Location = new Point(54, 33);
            labelUpDn.Margin = new Padding(0);
            labelUpDn.Name = "labelUpDn";
            labelUpDn.Size = new Size(46, 40);
            labelUpDn.TabIndex = 20;
            labelUpDn.Click += labelUpDn_Click;
            // 
            // DmiStopDefaultTextBox
            // 
            DmiStopDefaultTextBox.AcceptsReturn = true;
            DmiStopDefaultTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            DmiStopDefaultTextBox.Font = new Font("Lucida Console", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            DmiStopDefaultTextBox.Location = new Point(512, 143);
            DmiStopDefaultTextBox.Margin = new Padding(4);
            DmiStopDefaultTextBox.Name = "DmiStopDefaultTextBox";
            DmiStopDefaultTextBox.Size = new Size(67, 23);
            DmiStopDefaultTextBox.TabIndex = 19;
            DmiStopDefaultTextBox.Text = "0.000";
            DmiStopDefaultTextBox.TextAlign = HorizontalAlignment.Right;
            DmiStopDefaultTextBox.Visible = false;
            // 
            // DmiStartDefaultTextBox
            // 
            DmiStartDefaultTextBox.AcceptsReturn = true;
            DmiStartDefaultTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            DmiStartDefaultTextBox.Font = new Font("Lucida Console", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            DmiStartDefaultTextBox.Location = new Point(512, 114);
            DmiStartDefaultTextBox.Margin = new Padding(4);
            DmiStartDefaultTextBox.Name = "DmiStartDefaultTextBox";
            DmiStartDefaultTextBox.Size = new Size(67, 23);
            DmiStartDefaultTextBox.TabIndex = 18;
            DmiStartDefaultTextBox.Text = "0.000";
            DmiStartDefaultTextBox.TextAlign = HorizontalAlignment.Right;
            DmiStartDefaultTextBox.Visible = false;
            // 
            // stopUnitLabel
            // 
            stopUnitLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            stopUnitLabel.AutoSize = true;
            stopUnitLabel.Location = new Point(270, 154);
            stopUnitLabel.Margin = new Padding(4, 0, 4, 0);
            stopUnitLabel.Name = "stopUnitLabel";
            stopUnitLabel.Size = new Size(13, 18);
            stopUnitLabel.TabIndex = 17;
            stopUnitLabel.Text = "-";
            // 
            // startUnitLabel
            // 
            startUnitLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            startUnitLabel.AutoSize = true;
            startUnitLabel.Location = new Point(270, 102);
            startUnitLabel.Margin = new Padding(4, 0, 4, 0);
            startUnitLabel.Name = "startUnitLabel";
            startUnitLabel.Size = new Size(13, 18);
            startUnitLabel.TabIndex = 16;
            startUnitLabel.Text = "-";
            // 
            // stopComboBox
            // 
            stopComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            stopComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            stopComboBox.FormattingEnabled = true;
            stopComboBox.Items.AddRange(new object[] { "Manual", "Auto" });
            stopComboBox.Location = new Point(345, 141);
            stopComboBox.Margin = new Padding(4);
            stopComboBox.Name = "stopComboBox";
            stopComboBox.Size = new Size(130, 26);
            stopComboBox.TabIndex = 15;
            stopComboBox.SelectedIndexChanged += AnyChange;
            // 
            // startComboBox
            // 
            startComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            startComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            startComboBox.FormattingEnabled = true;
            startComboBox.Items.AddRange(new object[] { "Manual", "Auto" });
            startComboBox.Location = new Point(345, 91);
            startComboBox.Margin = new Padding(4);
            startComboBox.Name = "startComboBox";
            startComboBox.Size = new Size(130, 26);
            startComboBox.TabIndex = 12;
            startComboBox.SelectedIndexChanged += AnyChange;
            // 
            // DmiStartTextBox
            // 
            DmiStartTextBox.AcceptsReturn = true;
            DmiStartTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            DmiStartTextBox.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            DmiStartTextBox.Location = new Point(102, 99);
            DmiStartTextBox.Margin = new Padding(4);
            DmiStartTextBox.Name = "DmiStartTextBox";
            DmiStartTextBox.Size = new Size(154, 24);
            DmiStartTextBox.TabIndex = 11;
            DmiStartTextBox.Text = "0.000";
            DmiStartTextBox.TextAlign = HorizontalAlignment.Right;
            DmiStartTextBox.TextChanged += AnyChange;
            // 
            // DmiStopTextBox
            // 
            DmiStopTextBox.AcceptsReturn = true;
            DmiStopTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            DmiStopTextBox.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            DmiStopTextBox.Location = new Point(102, 151);
            DmiStopTextBox.Margin = new Padding(4);
            DmiStopTextBox.Name = "DmiStopTextBox";
            DmiStopTextBox.Size = new Size(154, 24);
            DmiStopTextBox.TabIndex = 14;
            DmiStopTextBox.Text = "0.000";
            DmiStopTextBox.TextAlign = HorizontalAlignment.Right;
            DmiStopTextBox.TextChanged += AnyChange;
            // 
            // label3
            // 
            label3.Location = new Point(10, 150);
            label3.Margin = new Padding(4, 0, 4, 0);
            label3.Name = "label3";
            label3.Size = new Size(86, 24);
            label3.TabIndex = 13;
            label3.Text = "Stop at";
            label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            label4.Location = new Point(10, 98);
            label4.Margin = new Padding(4, 0, 4, 0);
            label4.Name = "label4";
            label4.Size = new Size(86, 25);
            label4.TabIndex = 10;
            label4.Text = "At Start";
            label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // Label5
            // 
            Label5.AutoSize = true;
            Label5.Location = new Point(340, 42);
            Label5.Margin = new Padding(4, 0, 4, 0);
            Label5.Name = "Label5";
            Label5.Size = new Size(57, 18);
            Label5.TabIndex = 4;
            Label5.Text = "Current";
            // 
            // WatchDog
            // 
            WatchDog.Tick += WatchDog_Tick;
            // 
            // buttonApply
            // 
            buttonApply.Location = new Point(704, 388);
            buttonApply.Margin = new Padding(4);
            buttonApply.Name = "buttonApply";
            buttonApply.Size = new Size(150, 39);
            buttonApply.TabIndex = 83;
            buttonApply.Text = "&Apply";
            buttonApply.UseVisualStyleBackColor = true;
            buttonApply.Click += buttonApply_Click;
            // 
            // buttonCancel
            // 
            buttonCancel.Location = new Point(530, 388);
            buttonCancel.Margin = new Padding(4);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(150, 39);
            buttonCancel.TabIndex = 82;
            buttonCancel.Text = "&Cancel";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += buttonCancel_Click;
            // 
            // buttonOk
            // 
            buttonOk.Location = new Point(356, 388);
            buttonOk.Margin = new Padding(4);
            buttonOk.Name = "buttonOk";
            buttonOk.Size = new Size(150, 39);
            buttonOk.TabIndex = 81;
            buttonOk.Text = "&Ok";
            buttonOk.UseVisualStyleBackColor = true;
            buttonOk.Click += buttonOk_Click;
            // 
            // MfvNewFile
            // 
            AutoScaleDimensions = new SizeF(9F, 18F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1204, 444);
            Controls.Add(buttonApply);
            Controls.Add(buttonCancel);
            Controls.Add(buttonOk);
            Controls.Add(dmiGroupBox);
            Controls.Add(infoGroupBox);
            Controls.Add(filebnameGroupBox);
            Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Margin = new Padding(4);
            Name = "MfvNewFile";
            ShowIcon = false;
            Text = "New File";
            Load += MfvNewFile_Load;
            filebnameGroupBox.ResumeLayout(false);
            filebnameGroupBox.PerformLayout();
            infoGroupBox.ResumeLayout(false);
            infoGroupBox.PerformLayout();
            dmiGroupBox.ResumeLayout(false);
            dmiGroupBox.PerformLayout();
            ((ISupportInitialize)(pictureBoxDN)).EndInit();
            ((ISupportInitialize)(pictureBoxUP)).EndInit();
            ResumeLayout(false);
        }
    }

}
