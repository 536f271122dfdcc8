namespace Applets
{
    partial class ControlSetup
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.LedMaster = new System.Windows.Forms.Label();
            this.labelMaster = new System.Windows.Forms.Label();
            this.LedDPU = new System.Windows.Forms.Label();
            this.labelDPU = new System.Windows.Forms.Label();
            this.LedEPU = new System.Windows.Forms.Label();
            this.labelEPU = new System.Windows.Forms.Label();
            this.LedVCU = new System.Windows.Forms.Label();
            this.labelVCU = new System.Windows.Forms.Label();
            this.LedRPTDAQ = new System.Windows.Forms.Label();
            this.labelRPTDAQ = new System.Windows.Forms.Label();
            this.LedRPTDIO = new System.Windows.Forms.Label();
            this.labelRPTDIO = new System.Windows.Forms.Label();
            this.LedFPIO = new System.Windows.Forms.Label();
            this.labelFPIO = new System.Windows.Forms.Label();
            this.LedFDAQ = new System.Windows.Forms.Label();
            this.labelFDAQ = new System.Windows.Forms.Label();
            this.LedFPS600 = new System.Windows.Forms.Label();
            this.labelFPS600 = new System.Windows.Forms.Label();
            this.LedCP15 = new System.Windows.Forms.Label();
            this.labelCP15 = new System.Windows.Forms.Label();
            this.LedAux = new System.Windows.Forms.Label();
            this.labelAux = new System.Windows.Forms.Label();
            this.LedNORLAVIK = new System.Windows.Forms.Label();
            this.labelNORLAVIK = new System.Windows.Forms.Label();
            this.LedPark = new System.Windows.Forms.Label();
            this.labelPark = new System.Windows.Forms.Label();
            this.radioButtonAuto = new System.Windows.Forms.RadioButton();
            this.radioButtonManual = new System.Windows.Forms.RadioButton();
            this.textBoxManualIP = new System.Windows.Forms.TextBox();
            this.labelMasterIP = new System.Windows.Forms.Label();
            this.textBoxMasterIP = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // LedMaster
            // 
            this.LedMaster.Image = global::Applib.Properties.Resources.LedGray;
            this.LedMaster.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LedMaster.Location = new System.Drawing.Point(10, 10);
            this.LedMaster.Name = "LedMaster";
            this.LedMaster.Size = new System.Drawing.Size(90, 20);
            this.LedMaster.Text = "     MASTER";
            this.LedMaster.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMaster
            // 
            this.labelMaster.Location = new System.Drawing.Point(100, 10);
            this.labelMaster.Name = "labelMaster";
            this.labelMaster.Size = new System.Drawing.Size(300, 20);
            this.labelMaster.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LedDPU
            // 
            this.LedDPU.Image = global::Applib.Properties.Resources.LedGray;
            this.LedDPU.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LedDPU.Location = new System.Drawing.Point(10, 32);
            this.LedDPU.Name = "LedDPU";
            this.LedDPU.Size = new System.Drawing.Size(90, 20);
            this.LedDPU.Text = "     DPU";
            this.LedDPU.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDPU
            // 
            this.labelDPU.Location = new System.Drawing.Point(100, 32);
            this.labelDPU.Name = "labelDPU";
            this.labelDPU.Size = new System.Drawing.Size(300, 20);
            this.labelDPU.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LedEPU
            // 
            this.LedEPU.Image = global::Applib.Properties.Resources.LedGray;
            this.LedEPU.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LedEPU.Location = new System.Drawing.Point(10, 54);
            this.LedEPU.Name = "LedEPU";
            this.LedEPU.Size = new System.Drawing.Size(90, 20);
            this.LedEPU.Text = "     EPU";
            this.LedEPU.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelEPU
            // 
            this.labelEPU.Location = new System.Drawing.Point(100, 54);
            this.labelEPU.Name = "labelEPU";
            this.labelEPU.Size = new System.Drawing.Size(300, 20);
            this.labelEPU.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LedVCU
            // 
            this.LedVCU.Image = global::Applib.Properties.Resources.LedGray;
            this.LedVCU.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LedVCU.Location = new System.Drawing.Point(10, 76);
            this.LedVCU.Name = "LedVCU";
            this.LedVCU.Size = new System.Drawing.Size(90, 20);
            this.LedVCU.Text = "     VCU";
            this.LedVCU.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelVCU
            // 
            this.labelVCU.Location = new System.Drawing.Point(100, 76);
            this.labelVCU.Name = "labelVCU";
            this.labelVCU.Size = new System.Drawing.Size(300, 20);
            this.labelVCU.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LedRPTDAQ
            // 
            this.LedRPTDAQ.Image = global::Applib.Properties.Resources.LedGray;
            this.LedRPTDAQ.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LedRPTDAQ.Location = new System.Drawing.Point(10, 98);
            this.LedRPTDAQ.Name = "LedRPTDAQ";
            this.LedRPTDAQ.Size = new System.Drawing.Size(90, 20);
            this.LedRPTDAQ.Text = "     RPTDAQ";
            this.LedRPTDAQ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelRPTDAQ
            // 
            this.labelRPTDAQ.Location = new System.Drawing.Point(100, 98);
            this.labelRPTDAQ.Name = "labelRPTDAQ";
            this.labelRPTDAQ.Size = new System.Drawing.Size(300, 20);
            this.labelRPTDAQ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LedRPTDIO
            // 
            this.LedRPTDIO.Image = global::Applib.Properties.Resources.LedGray;
            this.LedRPTDIO.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LedRPTDIO.Location = new System.Drawing.Point(10, 120);
            this.LedRPTDIO.Name = "LedRPTDIO";
            this.LedRPTDIO.Size = new System.Drawing.Size(90, 20);
            this.LedRPTDIO.Text = "     RPTDIO";
            this.LedRPTDIO.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelRPTDIO
            // 
            this.labelRPTDIO.Location = new System.Drawing.Point(100, 120);
            this.labelRPTDIO.Name = "labelRPTDIO";
            this.labelRPTDIO.Size = new System.Drawing.Size(300, 20);
            this.labelRPTDIO.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LedFPIO
            // 
            this.LedFPIO.Image = global::Applib.Properties.Resources.LedGray;
            this.LedFPIO.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LedFPIO.Location = new System.Drawing.Point(10, 142);
            this.LedFPIO.Name = "LedFPIO";
            this.LedFPIO.Size = new System.Drawing.Size(90, 20);
            this.LedFPIO.Text = "     FPIO";
            this.LedFPIO.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelFPIO
            // 
            this.labelFPIO.Location = new System.Drawing.Point(100, 142);
            this.labelFPIO.Name = "labelFPIO";
            this.labelFPIO.Size = new System.Drawing.Size(300, 20);
            this.labelFPIO.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LedFDAQ
            // 
            this.LedFDAQ.Image = global::Applib.Properties.Resources.LedGray;
            this.LedFDAQ.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LedFDAQ.Location = new System.Drawing.Point(10, 164);
            this.LedFDAQ.Name = "LedFDAQ";
            this.LedFDAQ.Size = new System.Drawing.Size(90, 20);
            this.LedFDAQ.Text = "     FDAQ";
            this.LedFDAQ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelFDAQ
            // 
            this.labelFDAQ.Location = new System.Drawing.Point(100, 164);
            this.labelFDAQ.Name = "labelFDAQ";
            this.labelFDAQ.Size = new System.Drawing.Size(300, 20);
            this.labelFDAQ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LedFPS600
            // 
            this.LedFPS600.Image = global::Applib.Properties.Resources.LedGray;
            this.LedFPS600.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LedFPS600.Location = new System.Drawing.Point(10, 186);
            this.LedFPS600.Name = "LedFPS600";
            this.LedFPS600.Size = new System.Drawing.Size(90, 20);
            this.LedFPS600.Text = "     FPS600";
            this.LedFPS600.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelFPS600
            // 
            this.labelFPS600.Location = new System.Drawing.Point(100, 186);
            this.labelFPS600.Name = "labelFPS600";
            this.labelFPS600.Size = new System.Drawing.Size(300, 20);
            this.labelFPS600.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LedCP15
            // 
            this.LedCP15.Image = global::Applib.Properties.Resources.LedGray;
            this.LedCP15.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LedCP15.Location = new System.Drawing.Point(10, 208);
            this.LedCP15.Name = "LedCP15";
            this.LedCP15.Size = new System.Drawing.Size(90, 20);
            this.LedCP15.Text = "     CP15";
            this.LedCP15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCP15
            // 
            this.labelCP15.Location = new System.Drawing.Point(100, 208);
            this.labelCP15.Name = "labelCP15";
            this.labelCP15.Size = new System.Drawing.Size(300, 20);
            this.labelCP15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LedAux
            // 
            this.LedAux.Image = global::Applib.Properties.Resources.LedGray;
            this.LedAux.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LedAux.Location = new System.Drawing.Point(10, 230);
            this.LedAux.Name = "LedAux";
            this.LedAux.Size = new System.Drawing.Size(90, 20);
            this.LedAux.Text = "     AUX";
            this.LedAux.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAux
            // 
            this.labelAux.Location = new System.Drawing.Point(100, 230);
            this.labelAux.Name = "labelAux";
            this.labelAux.Size = new System.Drawing.Size(300, 20);
            this.labelAux.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LedNORLAVIK
            // 
            this.LedNORLAVIK.Image = global::Applib.Properties.Resources.LedGray;
            this.LedNORLAVIK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LedNORLAVIK.Location = new System.Drawing.Point(10, 252);
            this.LedNORLAVIK.Name = "LedNORLAVIK";
            this.LedNORLAVIK.Size = new System.Drawing.Size(90, 20);
            this.LedNORLAVIK.Text = "     NORLAVIK";
            this.LedNORLAVIK.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelNORLAVIK
            // 
            this.labelNORLAVIK.Location = new System.Drawing.Point(100, 252);
            this.labelNORLAVIK.Name = "labelNORLAVIK";
            this.labelNORLAVIK.Size = new System.Drawing.Size(300, 20);
            this.labelNORLAVIK.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LedPark
            // 
            this.LedPark.Image = global::Applib.Properties.Resources.LedGray;
            this.LedPark.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LedPark.Location = new System.Drawing.Point(10, 274);
            this.LedPark.Name = "LedPark";
            this.LedPark.Size = new System.Drawing.Size(90, 20);
            this.LedPark.Text = "     PARK";
            this.LedPark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPark
            // 
            this.labelPark.Location = new System.Drawing.Point(100, 274);
            this.labelPark.Name = "labelPark";
            this.labelPark.Size = new System.Drawing.Size(300, 20);
            this.labelPark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radioButtonAuto
            // 
            this.radioButtonAuto.Checked = true;
            this.radioButtonAuto.Location = new System.Drawing.Point(10, 302);
            this.radioButtonAuto.Name = "radioButtonAuto";
            this.radioButtonAuto.Size = new System.Drawing.Size(120, 20);
            this.radioButtonAuto.TabStop = true;
            this.radioButtonAuto.Text = "Local IP";
            // 
            // radioButtonManual
            // 
            this.radioButtonManual.Location = new System.Drawing.Point(140, 302);
            this.radioButtonManual.Name = "radioButtonManual";
            this.radioButtonManual.Size = new System.Drawing.Size(120, 20);
            this.radioButtonManual.Text = "Manual IP";
            // 
            // textBoxManualIP
            // 
            this.textBoxManualIP.Location = new System.Drawing.Point(270, 302);
            this.textBoxManualIP.Name = "textBoxManualIP";
            this.textBoxManualIP.Size = new System.Drawing.Size(40, 20);
            this.textBoxManualIP.Text = "1";
            // 
            // labelMasterIP
            // 
            this.labelMasterIP.Location = new System.Drawing.Point(10, 326);
            this.labelMasterIP.Name = "labelMasterIP";
            this.labelMasterIP.Size = new System.Drawing.Size(250, 20);
            this.labelMasterIP.Text = "Master IP";
            this.labelMasterIP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxMasterIP
            // 
            this.textBoxMasterIP.Location = new System.Drawing.Point(270, 326);
            this.textBoxMasterIP.Name = "textBoxMasterIP";
            this.textBoxMasterIP.Size = new System.Drawing.Size(40, 20);
            // 
            // ControlSetup
            // 
            this.ClientSize = new System.Drawing.Size(410, 356);
            this.Controls.Add(this.LedMaster);
            this.Controls.Add(this.labelMaster);
            this.Controls.Add(this.LedDPU);
            this.Controls.Add(this.labelDPU);
            this.Controls.Add(this.LedEPU);
            this.Controls.Add(this.labelEPU);
            this.Controls.Add(this.LedVCU);
            this.Controls.Add(this.labelVCU);
            this.Controls.Add(this.LedRPTDAQ);
            this.Controls.Add(this.labelRPTDAQ);
            this.Controls.Add(this.LedRPTDIO);
            this.Controls.Add(this.labelRPTDIO);
            this.Controls.Add(this.LedFPIO);
            this.Controls.Add(this.labelFPIO);
            this.Controls.Add(this.LedFDAQ);
            this.Controls.Add(this.labelFDAQ);
            this.Controls.Add(this.LedFPS600);
            this.Controls.Add(this.labelFPS600);
            this.Controls.Add(this.LedCP15);
            this.Controls.Add(this.labelCP15);
            this.Controls.Add(this.LedAux);
            this.Controls.Add(this.labelAux);
            this.Controls.Add(this.LedNORLAVIK);
            this.Controls.Add(this.labelNORLAVIK);
            this.Controls.Add(this.LedPark);
            this.Controls.Add(this.labelPark);
            this.Controls.Add(this.radioButtonAuto);
            this.Controls.Add(this.radioButtonManual);
            this.Controls.Add(this.textBoxManualIP);
            this.Controls.Add(this.labelMasterIP);
            this.Controls.Add(this.textBoxMasterIP);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ControlSetup";
            this.ShowInTaskbar = false;
            this.Text = "Electronics";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Setup_FormClosing);
            this.Load += new System.EventHandler(this.Setup_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.Label LedMaster;
        public System.Windows.Forms.Label LedDPU;
        public System.Windows.Forms.Label LedEPU;
        public System.Windows.Forms.Label LedVCU;
        public System.Windows.Forms.Label LedRPTDAQ;
        public System.Windows.Forms.Label LedRPTDIO;
        public System.Windows.Forms.Label LedFPIO;
        public System.Windows.Forms.Label LedFDAQ;
        public System.Windows.Forms.Label LedFPS600;
        public System.Windows.Forms.Label LedCP15;
        public System.Windows.Forms.Label LedAux;
        public System.Windows.Forms.Label LedNORLAVIK;
        public System.Windows.Forms.Label LedPark;
        public System.Windows.Forms.Label labelMaster;
        public System.Windows.Forms.Label labelDPU;
        public System.Windows.Forms.Label labelEPU;
        public System.Windows.Forms.Label labelVCU;
        public System.Windows.Forms.Label labelRPTDAQ;
        public System.Windows.Forms.Label labelRPTDIO;
        public System.Windows.Forms.Label labelFPIO;
        public System.Windows.Forms.Label labelFDAQ;
        public System.Windows.Forms.Label labelFPS600;
        public System.Windows.Forms.Label labelCP15;
        public System.Windows.Forms.Label labelAux;
        public System.Windows.Forms.Label labelNORLAVIK;
        public System.Windows.Forms.Label labelPark;
        private System.Windows.Forms.RadioButton radioButtonAuto;
        public System.Windows.Forms.RadioButton radioButtonManual;
        public System.Windows.Forms.TextBox textBoxManualIP;
        private System.Windows.Forms.Label labelMasterIP;
        public System.Windows.Forms.TextBox textBoxMasterIP;
    }
}
