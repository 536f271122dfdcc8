/*
 * Holds five presets of acquisition settings in parallel arrays indexed by slot, plus Index, which
 * picks the active preset. The one shared instance, I, starts with defaults. Load then reads Index
 * and every slot from App.DataBase under keys such as "Name[2]". Save writes Index but only the
 * active slot. The applet reads the active slot's SectionLength and MaximumSpeed when it sets
 * stations and sends speed limits.
 */
using System;

namespace Applets
{
    public class OptionParameters
    {
        public const int Count = 5;
        /// <summary>
        /// Must stay within 0 to Count - 1, because every use indexes the arrays directly and any
        /// other value throws IndexOutOfRangeException.
        /// </summary>
        public int Index = 0;

        public string[] Name = new string[Count];
        public double[] ExposureTime = new double[Count];
        public NumericMilliMeter[] MeasuringRange = new NumericMilliMeter[Count];
        public NumericMilliMeter[] LongitudinalResolution = new NumericMilliMeter[Count];
        public NumericMeter[] SectionLength = new NumericMeter[Count];
        public NumericVelocity[] MaximumSpeed = new NumericVelocity[Count];

        private OptionParameters()
        {
            Name[0] = "Standard settings";
            Name[1] = "Smooth, low bounce pavement";
            Name[2] = "Urban, low speed testing";
            Name[3] = "User mode 1";
            Name[4] = "User mode 2";
            for (int i = 0; i < Count; i++)
            {
                ExposureTime[i] = 54.72;
                MeasuringRange[i] = new NumericMilliMeter(250, 125, 400);
                LongitudinalResolution[i] = new NumericMilliMeter(5, 1, 20);
                SectionLength[i] = new NumericMeter(10, 1, 20);
                MaximumSpeed[i] = new NumericVelocity(40, 20, 120);
            }
        }

        private void Load(int i)
        {
            // Builds a key suffix such as "[3]". Save(int) builds the same suffix, so the key
            // names in both methods must keep matching.
            string iText = "[" + i.ToString() + "]";
            App.DataBase.LoadPara("OptionParameters", "Name" + iText, ref Name[i]);
            App.DataBase.LoadPara("OptionParameters", "ExposureTime" + iText, ref ExposureTime[i]);
            // The numeric objects are passed without ref, so the array keeps the same instance;
            // only the string and double slots can be replaced.
            App.DataBase.LoadPara("OptionParameters", "MeasuringRange" + iText, MeasuringRange[i]);
            App.DataBase.LoadPara("OptionParameters", "LongitudinalResolution" + iText, LongitudinalResolution[i]);
            App.DataBase.LoadPara("OptionParameters", "SectionLength" + iText, SectionLength[i]);
            App.DataBase.LoadPara("OptionParameters", "MaximumSpeed" + iText, MaximumSpeed[i]);
        }

        public void Load()
        {
            App.DataBase.LoadPara("OptionParameters", "Index", ref Index);
            for (int i = 0; i < Count; i++)
            {
                Load(i);
            }
        }
        
        private void Save(int i)
        {
            string iText = "[" + i.ToString() + "]";
            App.DataBase.SavePara("OptionParameters", "Name" + iText, Name[i]);
            App.DataBase.SavePara("OptionParameters", "ExposureTime" + iText, ExposureTime[i]);
            App.DataBase.SavePara("OptionParameters", "MeasuringRange" + iText, MeasuringRange[i]);
            App.DataBase.SavePara("OptionParameters", "LongitudinalResolution" + iText, LongitudinalResolution[i]);
            App.DataBase.SavePara("OptionParameters", "SectionLength" + iText, SectionLength[i]);
            App.DataBase.SavePara("OptionParameters", "MaximumSpeed" + iText, MaximumSpeed[i]);
        }

        public void Save()
        {
            App.DataBase.SavePara("OptionParameters", "Index", Index);
            Save(Index);
        }

        public static OptionParameters I = new OptionParameters();
    }
}
