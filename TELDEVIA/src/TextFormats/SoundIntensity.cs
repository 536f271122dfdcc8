/*
 * Parses one split data row whose field 0 is a semicolon-separated intensity record and field 2 an
 * index record. Both records expose the twelve fields starting at position 3. The intensity fields
 * are kept as raw strings and as doubles with (+) and (-) stripped, and the first kept double
 * serves as the time.
 */
using System;
using System.Linq;

namespace Applets.TextFormats
{
    /// <summary>
    /// Intensity^
    /// </summary>
    public class SoundIntensity
    {
        double time; //seconds

        string intensity; //for other code
        private string piIndex;

        private string[] intensityStrings;
        private double[] intensityDoubles;

        public SoundIntensity(string[] line)
        {
            //parse line (here)
            this.intensity = line[0];
            this.piIndex = line[2];

            intensityStrings = Fields(intensity);
            // Every field is converted, including the first three. Array.Copy throws when the
            // record has fewer than 15 fields, because it needs positions 3 through 14.
            this.intensityDoubles = SubArray(intensityStrings.Select(x => Util.ToDouble(x.Replace("(+)","").Replace("(-)", ""))).ToArray(),3, 12);
            this.time = intensityDoubles[0];
        }
        private string[] Fields(string line)
        {
            return line.Split(';');
        }
        public double getTime()
        {
            return time;
        }

        public static T[] SubArray<T>(T[] data, int index, int length)
        {
            T[] result = new T[length];
            Array.Copy(data, index, result, 0, length);
            return result;
        }

        public double[] GetIntensityValues()
        {
            // Returns the stored array itself, so any change a caller makes shows up in later
            // calls.
            return this.intensityDoubles;
        }

        public string[] getIntensityLevelsWithIndicator()
        {
            return SubArray(this.intensityStrings, 3, 12);
        }

        public string[] getPiIndex()
        {
            return SubArray(Fields(this.piIndex), 3, 12);
        }
    }
}
