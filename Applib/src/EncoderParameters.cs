using System.Linq;
using System.Text;

namespace Applets
{
    /// <summary>Encoder parameters</summary>
    /// Keeps track of the encoder parameters.
    /// These parameters are stored in the EncoderInterface section of the database.
    public static class EncoderParameters
    {
        /// <summary>Container for the distance to the last beacon left laser transition</summary>
        public static NumericStation Distance1 = new NumericStation(0.01);
        /// <summary>Container for the distance to the last beacon right laser transition</summary>
        public static NumericStation Distance2 = new NumericStation(0.01);

        /// <summary>External frame rate of green LED camera</summary>
        public static double FrameRate1 = 5;
        /// <summary>External frame rate of red LED camera</summary>
        public static double FrameRate2 = 5;

        /// <summary>Serial port number for communicating with encoder, -1 = none, could be different that in Equipment</summary>
        public static int ComPortLocal = -1;

        /// <summary>Data source is NONE</summary>
        public static bool SourceNone = false;
        /// <summary>Data source is RSP</summary>
        public static bool SourceRSP = false;
        /// <summary>Data source is SURVEY</summary>
        public static bool SourceSurvey = false;
        /// <summary>Data source is SIMULATOR</summary>
        public static bool SourceSimulator = true;
        /// <summary>Speed of the simulator</summary>
        public static int SimulatorSpeed = 0;

        /// <summary>Reverse encoder direction</summary>
        public static bool ReverseEncoder = false;
        /// <summary>Reverse encoder direction in simulator</summary>
        public static bool ReverseSimulator = false;
        /// <summary>Reverse encoder direction in RSP</summary>
        public static bool ReverseRSP = false;
        /// <summary>Reverse encoder direction in output</summary>
        public static bool ReverseOutput1 = false;
        /// <summary>Reverse encoder direction in output 2</summary>
        public static bool ReverseOutput2 = false;
        /// <summary>Reverse encoder direction in reporter </summary>
        public static bool ReverseRpt = false;

        /// <summary>RSP prescaler</summary>
        public static int RSPPrescaler = 0;
        /// <summary>Output1 prescaler</summary>
        public static int Output1Prescaler = 0;
        /// <summary>First output LRIS encoder mode</summary>
        public static bool LRISMode = true;
        /// <summary>Output2 prescaler</summary>
        public static int Output2Prescaler = 0;
        /// <summary>Second output LCMS encoder mode</summary>
        public static bool LCMSMode = true;
        /// <summary>Report prescaler</summary>
        public static int RptPrescaler = 0;


        /// <summary>Load the encoder parameters from the MS database</summary>
        public static void Load()
        {
            // Equipment.ComPort is overwritten with the local port on every Load, so a port set in
            // Equipment before Load does not survive it.
            App.DataBase.LoadPara("EncoderInterface", "ComPortLocal", ref ComPortLocal);
            Equipment.ComPort = ComPortLocal;
            // Each Source flag is read on its own, so which sources end up set is exactly what the
            // database holds.
            App.DataBase.LoadPara("EncoderInterface", "SourceNone", ref SourceNone);
            App.DataBase.LoadPara("EncoderInterface", "SourceRSP", ref SourceRSP);
            App.DataBase.LoadPara("EncoderInterface", "SourceSurvey", ref SourceSurvey);
            App.DataBase.LoadPara("EncoderInterface", "SourceSimulator", ref SourceSimulator);
            App.DataBase.LoadPara("EncoderInterface", "SimulatorSpeed", ref SimulatorSpeed);
            App.DataBase.LoadPara("EncoderInterface", "ReverseEncoder", ref ReverseEncoder);
            App.DataBase.LoadPara("EncoderInterface", "ReverseSimulator", ref ReverseSimulator);
            App.DataBase.LoadPara("EncoderInterface", "RSPPrescaler", ref RSPPrescaler);
            App.DataBase.LoadPara("EncoderInterface", "ReverseRSP", ref ReverseRSP);
            App.DataBase.LoadPara("EncoderInterface", "Output1Prescaler", ref Output1Prescaler);
            App.DataBase.LoadPara("EncoderInterface", "ReverseOutput1", ref ReverseOutput1);
            App.DataBase.LoadPara("EncoderInterface", "LRISMode", ref LRISMode);
            App.DataBase.LoadPara("EncoderInterface", "Output2Prescaler",ref Output2Prescaler);
            App.DataBase.LoadPara("EncoderInterface", "ReverseOutput2", ref ReverseOutput2);
            App.DataBase.LoadPara("EncoderInterface", "LCMSMode", ref LCMSMode);
            // Distance1 and Distance2 are passed without ref, so LoadPara cannot replace these
            // objects; other code holding a reference to them keeps the same instance after a
            // load.
            App.DataBase.LoadPara("EncoderInterface", "Distance1", Distance1);
            App.DataBase.LoadPara("EncoderInterface", "Distance2", Distance2);
            App.DataBase.LoadPara("EncoderInterface", "FrameRate1", ref FrameRate1);
            App.DataBase.LoadPara("EncoderInterface", "FrameRate2", ref FrameRate2);
            App.DataBase.LoadPara("EncoderInterface", "RptPrescaler", ref RptPrescaler);
            App.DataBase.LoadPara("EncoderInterface", "ReverseRpt", ref ReverseRpt);
            // The key strings are the stored parameter names in the EncoderInterface section.
            // Renaming a field is harmless, but changing a string leaves the old stored value
            // unread.
            SyvoVio.Logger.I.WriteDebug("Encoder parameters loaded from MDB");
        }

        /// <summary>Save the encoder parameters to the MS database</summary>
        public static void Save()
        {
            // Every key written here must match its key in Load exactly, or a saved value is never
            // read back. ComPortLocal is saved, not Equipment.ComPort, and Load copies it over the
            // equipment port again.
            App.DataBase.SavePara("EncoderInterface", "ComPortLocal", ComPortLocal);
            App.DataBase.SavePara("EncoderInterface", "SourceNone", SourceNone);
            App.DataBase.SavePara("EncoderInterface", "SourceRSP", SourceRSP);
            App.DataBase.SavePara("EncoderInterface", "SourceSurvey", SourceSurvey);
            App.DataBase.SavePara("EncoderInterface", "SourceSimulator", SourceSimulator);
            App.DataBase.SavePara("EncoderInterface", "SimulatorSpeed", SimulatorSpeed);
            App.DataBase.SavePara("EncoderInterface", "ReverseEncoder", ReverseEncoder);
            App.DataBase.SavePara("EncoderInterface", "ReverseSimulator", ReverseSimulator);
            App.DataBase.SavePara("EncoderInterface", "RSPPrescaler", RSPPrescaler);
            App.DataBase.SavePara("EncoderInterface", "ReverseRSP", ReverseRSP);
            App.DataBase.SavePara("EncoderInterface", "Output1Prescaler", Output1Prescaler);
            App.DataBase.SavePara("EncoderInterface", "ReverseOutput1", ReverseOutput1);
            App.DataBase.SavePara("EncoderInterface", "LRISMode", LRISMode);
            App.DataBase.SavePara("EncoderInterface", "Output2Prescaler", Output2Prescaler);
            App.DataBase.SavePara("EncoderInterface", "ReverseOutput2", ReverseOutput2);
            App.DataBase.SavePara("EncoderInterface", "LCMSMode", LCMSMode);
            // The NumericStation objects are passed whole, the same objects Load fills.
            App.DataBase.SavePara("EncoderInterface", "Distance1", Distance1);
            App.DataBase.SavePara("EncoderInterface", "Distance2", Distance2);
            App.DataBase.SavePara("EncoderInterface", "FrameRate1", FrameRate1);
            App.DataBase.SavePara("EncoderInterface", "FrameRate2", FrameRate2);
            App.DataBase.SavePara("EncoderInterface", "RptPrescaler", RptPrescaler);
            App.DataBase.SavePara("EncoderInterface", "ReverseRpt", ReverseRpt);
            SyvoVio.Logger.I.WriteDebug("Encoder parameters saved to MDB");

        }
    }
}
