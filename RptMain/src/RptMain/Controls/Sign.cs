/*
 * Draws and drives a panel for a warning sign on a serial line. The constructor draws each pattern
 * button's plain and highlighted bitmap. InitControl then supplies the configuration and the
 * status-circle images that connecting and colouring rely on. Connect opens the configured COM
 * port and puts the sign in a known state. Pattern buttons and the night box go through Send,
 * which writes one byte. A 500 ms timer polls for the sign's one-byte replies and updates either
 * the brightness label or the highlighted pattern. sendLight and sendDimmer hold the last code of
 * each kind that was sent, until a reply of that kind arrives.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using RptMain.Properties;
using DrsMainLib;
using TalmeTo;
using SyvoVio;

namespace RptMain.Controls
{
    /// <summary>
    /// Panel that drives a warning sign over a serial line. Each command and each reply is a single
    /// byte holding one of the CODE_ values.
    /// </summary>
    public class Sign : UserControl
    {
        /// <summary>
        /// Codes 0 to 4 are light patterns and 8 and 9 set brightness. The panel's own controls
        /// send only these. 10 and 11 appear only as names in GetResponseText.
        /// </summary>
        private const int CODE_OFF = 0;
        private const int CODE_CROSS = 1;
        private const int CODE_LEFT_ARROW = 2;
        private const int CODE_CORNER = 3;
        private const int CODE_RIGHT_ARROW = 4;
        private const int CODE_NIGHT = 8;
        private const int CODE_DAY = 9;
        private const int CODE_EXTERNAL_LIGHT_ON = 10;
        private const int CODE_EXTERNAL_LIGHT_OFF = 11;

        private SerialPort port;
        /// <summary>
        /// One-byte buffers are reused for every read and write. The timer ticks and the click
        /// handlers all run on the UI thread, so they never overlap.
        /// </summary>
        private readonly byte[] rxBuffer = new byte[1];
        private readonly byte[] txBuffer = new byte[1];
        private RptRecordConfig config;
        private ImageResources imageResources;
        /// <summary>
        /// Set by Send and cleared by the timer when a reply of the same kind comes back. sendLight
        /// is also shown in the debug log line of a pattern reply.
        /// </summary>
        private int? sendLight = null;
        private int? sendDimmer = null;

        /// <summary>
        /// Edge length of every square button bitmap, taken once from the cross button's height.
        /// </summary>
        private int imageWidth;
        private Bitmap activeCrossButtonImage;
        private Bitmap activeLeftArrowButtonImage;
        private Bitmap activeRightArrowButtonImage;
        private Bitmap activeOffButtonImage;
        private Bitmap activeCornerButtonImage;
        private Bitmap crossButtonImage;
        private Bitmap leftArrowButtonImage;
        private Bitmap rightArrowButtonImage;
        private Bitmap offButtonImage;
        private Bitmap cornerButtonImage;

        /// <summary>
        /// Owns timer1, timer2 and the tooltip, so Dispose releases them through this container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Button connectButton;
        private Timer timer1;
        private Timer timer2;
        private Label dimmerLabel;
        private Button leftArrowButton;
        private FlowLayoutPanel flowLayoutPanel1;
        private Button rightArrowButton;
        private Button crossButton;
        private Button offButton;
        private Button cornerButton;
        private CheckBox nightCheckBox;
        private ToolTip toolTip1;
        private PictureBox imagePictureBox;

        /// <summary>
        /// Sending and reading replies both use this test, so a code is sorted the same way in both
        /// directions.
        /// </summary>
        private static bool IsDimmerCode(int code)
        {
            return code == CODE_NIGHT || code == CODE_DAY;
        }

        public Sign()
        {
            InitializeComponent();
            var list = SerialPort.GetPortNames();

            // Images are square and sized from the button height. All pattern buttons are 45x45.
            imageWidth = crossButton.Size.Height;
            // Each bitmap is built once here. SetImages later only swaps between the plain and the
            // highlighted one and never redraws.
            crossButtonImage = CreateCrossBitMap(true, true);
            leftArrowButtonImage = CreateCrossBitMap(true, false);
            rightArrowButtonImage = CreateCrossBitMap(false, true);
            offButtonImage = CreateCrossBitMap(false, false);
            cornerButtonImage = CreateCornerBitMap(false, false);
            activeCrossButtonImage = CreateCrossBitMap(true, true, true);
            activeLeftArrowButtonImage = CreateCrossBitMap(true, false, true);
            activeRightArrowButtonImage = CreateCrossBitMap(false, true, true);
            activeOffButtonImage = CreateCrossBitMap(false, false, true);
            activeCornerButtonImage = CreateCornerBitMap(false, false, true);
            // Nothing is highlighted yet because the sign's state is unknown until it replies.
            SetImages(active: 0xff);
            // Text is cleared so only the drawn images show.
            SetImageButtons(button => { button.Text = ""; });
            // Pattern and night controls stay unusable until a connection is made.
            flowLayoutPanel1.Visible = false;
            nightCheckBox.Enabled = false;
        }
        
        /// <summary>
        /// Covers only the five pattern buttons. The connect button and the night box are left out.
        /// </summary>
        private void SetImageButtons(Action<Button> action)
        {
            action(crossButton);
            action(leftArrowButton);
            action(rightArrowButton);
            action(cornerButton);
            action(offButton);
        }


        /// <summary>
        /// The active values match the CODE_ light constants, e.g. 4 highlights the right arrow.
        /// The default 0xff matches no button, so all are drawn inactive.
        /// </summary>
        private void SetImages(int active = 0xff)
        {
            offButton.BackgroundImage = active == 0 ? activeOffButtonImage : offButtonImage;
            crossButton.BackgroundImage = active == 1 ? activeCrossButtonImage : crossButtonImage;
            leftArrowButton.BackgroundImage = active == 2 ? activeLeftArrowButtonImage : leftArrowButtonImage;
            // The right arrow is compared with 4 and the corner with 3, matching the codes rather
            // than the button order on screen.
            rightArrowButton.BackgroundImage = active == 4 ? activeRightArrowButtonImage : rightArrowButtonImage;
            cornerButton.BackgroundImage = active == 3 ? activeCornerButtonImage : cornerButtonImage;
        }

        /// <summary>
        /// Grey marks the not-yet-connected state. This call must come before connecting, because
        /// connect reads config.SignComPort and every status colour comes from imageResources.
        /// </summary>
        public void InitControl(RptRecordConfig config, ImageResources imageResources)
        {
            this.config = config;
            this.imageResources = imageResources;

            SetConnectColor("grey");
        }

        private void connectButton_Click(object sender, EventArgs e)
        {
            try
            {
                Logger.I.Write("Connect to sign on {0}", config.SignComPort);
                SetErrorText("", false);
                // The controls are shown before the port opens. The catch hides the pattern panel
                // again if opening throws.
                flowLayoutPanel1.Visible = true;
                nightCheckBox.Enabled = true;
                // Only port name, 2400 baud and no parity are set. Data bits and stop bits keep
                // SerialPort's defaults of 8 and one.
                port = new SerialPort(config.SignComPort, 2400, Parity.None);
                port.Open();
                if (port.IsOpen)
                {
                    // Sets a known state on the sign: light off, then day brightness.
                    Send(CODE_OFF);
                    Send(CODE_DAY);
                }
                SetConnectColor("green");
                // Disabled after a successful open so the same COM port is not opened twice.
                connectButton.Enabled = false;
            }
            catch (Exception ex)
            {
                Logger.I.WriteException(1, ex, "Connect to sign failed");
                // The message becomes the status icon's tooltip, so clicking the icon later can
                // show it in a copyable window.
                SetErrorText(ex.Message);
                MessageBox.Show(ex.Message, config.SignComPort);
                flowLayoutPanel1.Visible = false;
                SetConnectColor("red");
            }
        }


        /// <summary>
        /// This always turns the circle red and replaces the stored error text. The connect path
        /// calls it with an empty text to clear any old error. The circle then stays red only until
        /// a successful open sets it green.
        /// </summary>
        private void SetErrorText(string errorText, bool visible = true)
        {
            SetConnectColor("red");
            toolTip1.SetToolTip(imagePictureBox, errorText);

        }

        private void SetConnectColor(string color)
        {
            // The colour name is mapped to an index in the small circle image list. This control
            // uses "grey", "green" and "red".
            int index = imageResources.getCircleImageColorIndex(color);
            imagePictureBox.Image = imageResources.getSmallCircleImageList().Images[index];

        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Keeps the designer from touching the serial port.
            if (DesignMode)
            {
                return;
            }
            if (port == null)
            {
                return; // not connected
            }
            if (!port.IsOpen)
            {
                return;
            }
            // Reads at most one byte per 500 ms tick, so the sign's replies to the two bytes sent
            // on connect are shown one tick apart. Extra bytes wait in the port buffer for later
            // ticks.
            if (port.BytesToRead > 0)
            {
                // Only one byte is removed per tick, and a byte is read only once BytesToRead
                // reports it, so the Read call does not wait.
                port.Read(rxBuffer, 0, 1);
                int response = rxBuffer[0];
                // Replies 8 and 9 report brightness and only update the label. Any other byte
                // counts as the current light pattern. An unknown value leaves every pattern
                // button unhighlighted.
                if (IsDimmerCode(response))
                {
                    dimmerLabel.Text = GetResponseText(response);
                    // A brightness reply ends the "..." state that Send put on the label.
                    sendDimmer = null;
                    Logger.I.WriteDebug("Sign returns 0x{0:x}", response);
                }
                else
                {
                    // The reply is passed straight in as the highlight value. For example, 2
                    // highlights the left arrow, while 10, 11 or any other byte matches no button.
                    SetImages(response);
                    Logger.I.WriteDebug("Sign returns 0x{0:x} sendLight={1}", response, sendLight);
                    sendLight = null;
                }
            }
        }

        /// <summary>
        /// Gives the names used in Send's log lines and in the brightness label. For example, code
        /// 9 gives "Day" and an unknown 15 gives "f ".
        /// </summary>
        private string GetResponseText(int code)
        {
            switch (code)
            {
                case CODE_OFF:
                    return "Off";
                case CODE_CROSS:
                    return "Cross";
                case CODE_LEFT_ARROW:
                    return "Left Arrow";
                case CODE_CORNER:
                    return "Corner";
                case CODE_RIGHT_ARROW:
                    return "Right Arrow";
                case CODE_NIGHT:
                    return "Night";
                case CODE_DAY:
                    return "Day";
                case CODE_EXTERNAL_LIGHT_ON:
                    return "Ext_Lamp";
                case CODE_EXTERNAL_LIGHT_OFF:
                    return "Ext_Lamp_OFF";
                default:
                    // Unknown codes are shown in hex with a trailing space.
                    return String.Format("{0:x} ", code);
            }

        }


        private void nightCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Each change of the box sends once: checked sends 8 for night and unchecked sends 9
            // for day.
            Send(nightCheckBox.Checked ? CODE_NIGHT : CODE_DAY);
        }

        /// <summary>
        /// The pending code is recorded before the port check, so it is stored even when nothing
        /// can be written.
        /// </summary>
        private void Send(int code)
        {
            if (IsDimmerCode(code))
            {
                sendDimmer = code;
                // The label shows "..." until the sign's 8 or 9 reply replaces it on a timer tick.
                dimmerLabel.Text = "...";
            }
            else
            {
                sendLight = code;
            }
            // The codes this panel sends run from 0 to 9, so the cast keeps their value.
            txBuffer[0] = (byte) code;
            if (port != null && port.IsOpen)
            {
                Logger.I.Write("Send code {0} {1}", code, GetResponseText(code));
                port.Write(txBuffer, 0, 1);
            }
            else
            {
                Logger.I.WriteError("Send code {0} {1} | Port closed!", code, GetResponseText(code));
                // Hides the pattern buttons so the user cannot go on issuing commands after the
                // port is gone.
                flowLayoutPanel1.Visible = false;
            }
        }

        private void button_Click(object sender, EventArgs e)
        {
            // The designer Tag holds the code as a string, e.g. "4" for the right arrow. The
            // button is highlighted at once, and the sign's reply sets it again.
            int code = int.Parse(((Button) sender).Tag as string);
            SetImages(code);
            Send(code);
        }


        /// <summary>
        /// Both flags draw a cross. One flag draws a single diagonal with an arrow head at its
        /// lower end. No flags leave the square blank, which serves as the "off" image.
        /// </summary>
        private Bitmap CreateCrossBitMap(bool left, bool right, bool active = false)
        {
            Bitmap bmp = new Bitmap(imageWidth, imageWidth);
            Pen pen = new Pen(Color.Black, 2);
            Brush brush = SystemBrushes.Control;
            if (active)
            {
                brush = new SolidBrush(Color.GreenYellow);
            }

            using (Graphics graph = Graphics.FromImage(bmp))
            {
                // bd insets the lines from the bitmap edges, and arrowLength is the length of each
                // arrow-head arm.
                int bd = 10;
                int arrowLength = 10;
                // With the 45-pixel buttons, s is 44, so the right diagonal runs from (10,10) to
                // (34,34).
                int s = imageWidth - 1;
                graph.FillRectangle(brush, new Rectangle(0, 0, s, s));
                if (right)
                {
                    graph.DrawLine(pen, bd, bd, s - bd, s - bd);
                }
                if (left)
                {
                    // With s = 44 this runs from (10,34) to (34,10), the opposite diagonal to the
                    // one drawn for right.
                    graph.DrawLine(pen, bd, s - bd, s - bd, bd);
                }
                if (right && !left)
                {
                    // The arrow head sits at the lower right end (34,34). It has a horizontal arm
                    // from (24,34) and a vertical arm from (34,24).
                    graph.DrawLine(pen, s - bd - arrowLength, s - bd, s - bd, s - bd);
                    graph.DrawLine(pen, s - bd, s - bd - arrowLength, s - bd, s - bd);
                }
                if (left && !right)
                {
                    // The arrow head sits at the lower left end (10,34). Its arms reach to (20,34)
                    // and up to (10,24).
                    graph.DrawLine(pen, bd, s - bd, bd + arrowLength, s - bd);
                    graph.DrawLine(pen, bd, s - bd, bd, s - bd - arrowLength);
                }
            }

            return bmp;
        }
        /// <summary>
        /// Draws the corner pattern as four small circles, one near each corner, on the same plain
        /// or highlighted background as the cross images.
        /// </summary>
        private Bitmap CreateCornerBitMap(bool left, bool right, bool active = false)
        {
            Bitmap bmp = new Bitmap(imageWidth, imageWidth);
            Pen pen = new Pen(Color.Black, 2);
            Brush brush = SystemBrushes.Control;
            if (active)
            {
                brush = new SolidBrush(Color.GreenYellow);
            }

            using (Graphics graph = Graphics.FromImage(bmp))
            {
                // Four circles of diameter 6 sit in the corners. With s = 44 the far circles start
                // at 32.
                int bd = 6;
                int s = imageWidth - 1;
                graph.FillRectangle(brush, new Rectangle(0, 0, s, s));
                graph.DrawEllipse(pen, bd, bd, bd, bd);
                // Each circle is drawn in a 6 by 6 box, so with s = 44 a far circle spans 32 to
                // 38, leaving the same 6-pixel inset as the near ones.
                graph.DrawEllipse(pen, s - 2 * bd, bd, bd, bd);
                graph.DrawEllipse(pen, bd, s - 2 * bd, bd, bd);
                graph.DrawEllipse(pen, s - 2 * bd, s - 2 * bd, bd, bd);
            }

            return bmp;
        }

        private void imagePictureBox_Click(object sender, EventArgs e)
        {
            // An empty tooltip means no error is stored, so nothing is shown.
            string text = toolTip1.GetToolTip(imagePictureBox);
            if (!String.IsNullOrEmpty(text))
            {
                GuiUtil.ShowFormWithCopyableText(text);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing && port != null)
            {
                // Disposing the SerialPort also closes it. Setting the field to null makes
                // timer1_Tick return early and makes Send take its port-closed path.
                port.Dispose();
                port = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: timer1 starts enabled at 500 ms, and the button Tags carry the codes
        /// that button_Click parses: left 2, right 4, cross 1, corner 3, off 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.connectButton = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.dimmerLabel = new System.Windows.Forms.Label();
            this.leftArrowButton = new System.Windows.Forms.Button();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.rightArrowButton = new System.Windows.Forms.Button();
            this.crossButton = new System.Windows.Forms.Button();
            this.cornerButton = new System.Windows.Forms.Button();
            this.offButton = new System.Windows.Forms.Button();
            this.nightCheckBox = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.imagePictureBox = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imagePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // connectButton
            // 
            this.connectButton.Location = new System.Drawing.Point(38, 5);
            this.connectButton.Name = "connectButton";
            this.connectButton.Size = new System.Drawing.Size(67, 23);
            this.connectButton.TabIndex = 0;
            this.connectButton.Text = "Connect";
            this.connectButton.UseVisualStyleBackColor = true;
            this.connectButton.Click += new System.EventHandler(this.connectButton_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // dimmerLabel
            // 
            this.dimmerLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dimmerLabel.AutoSize = true;
            this.dimmerLabel.Location = new System.Drawing.Point(212, 10);
            this.dimmerLabel.Name = "dimmerLabel";
            this.dimmerLabel.Size = new System.Drawing.Size(10, 13);
            this.dimmerLabel.TabIndex = 6;
            this.dimmerLabel.Text = "-";
            this.toolTip1.SetToolTip(this.dimmerLabel, "Acknowledge");
            // 
            // leftArrowButton
            // 
            this.leftArrowButton.Location = new System.Drawing.Point(3, 3);
            this.leftArrowButton.Name = "leftArrowButton";
            this.leftArrowButton.Size = new System.Drawing.Size(45, 45);
            this.leftArrowButton.TabIndex = 7;
            this.leftArrowButton.Tag = "2";
            this.leftArrowButton.Text = "Left";
            this.leftArrowButton.UseVisualStyleBackColor = true;
            this.leftArrowButton.Click += new System.EventHandler(this.button_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Controls.Add(this.leftArrowButton);
            this.flowLayoutPanel1.Controls.Add(this.rightArrowButton);
            this.flowLayoutPanel1.Controls.Add(this.crossButton);
            this.flowLayoutPanel1.Controls.Add(this.cornerButton);
            this.flowLayoutPanel1.Controls.Add(this.offButton);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(6, 34);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(320, 146);
            this.flowLayoutPanel1.TabIndex = 8;
            // 
            // rightArrowButton
            // 
            this.rightArrowButton.Location = new System.Drawing.Point(54, 3);
            this.rightArrowButton.Name = "rightArrowButton";
            this.rightArrowButton.Size = new System.Drawing.Size(45, 45);
            this.rightArrowButton.TabIndex = 8;
            this.rightArrowButton.Tag = "4";
            this.rightArrowButton.Text = "Right";
            this.rightArrowButton.UseVisualStyleBackColor = true;
            this.rightArrowButton.Click += new System.EventHandler(this.button_Click);
            // 
            // crossButton
            // 
            this.crossButton.Location = new System.Drawing.Point(105, 3);
            this.crossButton.Name = "crossButton";
            this.crossButton.Size = new System.Drawing.Size(45, 45);
            this.crossButton.TabIndex = 9;
            this.crossButton.Tag = "1";
            this.crossButton.Text = "Cross";
            this.crossButton.UseVisualStyleBackColor = true;
            this.crossButton.Click += new System.EventHandler(this.button_Click);
            // 
            // cornerButton
            // 
            this.cornerButton.Location = new System.Drawing.Point(156, 3);
            this.cornerButton.Name = "cornerButton";
            this.cornerButton.Size = new System.Drawing.Size(45, 45);
            this.cornerButton.TabIndex = 11;
            this.cornerButton.Tag = "3";
            this.cornerButton.Text = "Corner";
            this.cornerButton.UseVisualStyleBackColor = true;
            this.cornerButton.Click += new System.EventHandler(this.button_Click);
            // 
            // offButton
            // 
            this.offButton.Location = new System.Drawing.Point(207, 3);
            this.offButton.Name = "offButton";
            this.offButton.Size = new System.Drawing.Size(45, 45);
            this.offButton.TabIndex = 10;
            this.offButton.Tag = "0";
            this.offButton.Text = "Off";
            this.offButton.UseVisualStyleBackColor = true;
            this.offButton.Click += new System.EventHandler(this.button_Click);
            // 
            // nightCheckBox
            // 
            this.nightCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nightCheckBox.AutoSize = true;
            this.nightCheckBox.Location = new System.Drawing.Point(275, 9);
            this.nightCheckBox.Name = "nightCheckBox";
            this.nightCheckBox.Size = new System.Drawing.Size(51, 17);
            this.nightCheckBox.TabIndex = 10;
            this.nightCheckBox.Text = "Night";
            this.nightCheckBox.UseVisualStyleBackColor = true;
            this.nightCheckBox.CheckedChanged += new System.EventHandler(this.nightCheckBox_CheckedChanged);
            // 
            // imagePictureBox
            // 
            this.imagePictureBox.Location = new System.Drawing.Point(10, 7);
            this.imagePictureBox.Margin = new System.Windows.Forms.Padding(4);
            this.imagePictureBox.Name = "imagePictureBox";
            this.imagePictureBox.Size = new System.Drawing.Size(21, 20);
            this.imagePictureBox.TabIndex = 12;
            this.imagePictureBox.TabStop = false;
            this.imagePictureBox.Click += new System.EventHandler(this.imagePictureBox_Click);
            // 
            // Sign
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.imagePictureBox);
            this.Controls.Add(this.nightCheckBox);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.dimmerLabel);
            this.Controls.Add(this.connectButton);
            this.Name = "Sign";
            this.Size = new System.Drawing.Size(329, 183);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imagePictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
