using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TalmeTo;

namespace RptMain.Controls
{
    /// <summary>
    /// Chooses the test setup by name and edits its sensor setup. OK writes the setup and makes it
    /// the one the options name.
    /// </summary>
    public partial class RptTestSetupControl : Form
    {
        RptRecordConfig config;
        RptTestSetup testSetup;

        public RptTestSetupControl(RptRecordConfig config)
        {
            InitializeComponent();
            this.config = config;
            string folder = SyvoVio.Util.LocalPath(RptTestSetup.Folder);
            if (Directory.Exists(folder))
                nameComboBox.Items.AddRange(Directory.GetFiles(folder, "*.xml").Select(p => (object)Path.GetFileNameWithoutExtension(p)).ToArray());
            // The name from the options may not be among the files, so the setup is loaded here
            // rather than left to the selection event.
            nameComboBox.Text = config.RptOptions.TestSetup;
            LoadSetup();
        }

        void LoadSetup()
        {
            // When no setup is read, a new one is edited, so OK can still write it under the typed
            // name.
            testSetup = RptTestSetup.ReadTestSetupFile(nameComboBox.Text.Trim()) ?? new RptTestSetup();
            propertyGrid1.SelectedObject = testSetup.GocatorSetupInfo;
        }

        void nameComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadSetup();
        }

        void okButton_Click(object sender, EventArgs e)
        {
            string name = nameComboBox.Text.Trim();
            // A blank name writes nothing and leaves the dialog open.
            if (name.Length == 0)
                return;
            testSetup.WriteSetup(name);
            config.RptOptions.TestSetup = name;
            DialogResult = DialogResult.OK;
        }
    }
}
