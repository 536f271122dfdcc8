using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using DrsClientLib;

namespace RptMain.Controls
{
    /// <summary>
    /// Survey points marked with the digit keys while recording: each is listed and added to the
    /// survey CSV file (recording, station in metres, key).
    /// </summary>
    public partial class SurveyControl : UserControl
    {
        Rpt rpt;
        string csvPath;
        string recording = "";

        public SurveyControl()
        {
            InitializeComponent();
        }

        public void InitControl(Rpt rpt, string csvPath)
        {
            this.rpt = rpt;
            this.csvPath = SyvoVio.Util.LocalPath(csvPath);
        }

        public void PrepareRecording(PrepareInfo prepareInfo)
        {
            recording = Path.GetFileNameWithoutExtension(prepareInfo.MainFilename);
            listBox1.Items.Clear();
        }

        public void OnKeyEvent(double station, string key)
        {
            string line = string.Format(CultureInfo.InvariantCulture, "{0},{1:F3},{2}", recording, station, key);
            listBox1.Items.Insert(0, line);
            File.AppendAllText(csvPath, line + Environment.NewLine);
        }
    }
}
