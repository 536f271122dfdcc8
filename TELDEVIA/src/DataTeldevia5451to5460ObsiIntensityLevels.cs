/*
 * Handles the family of records coded 5451 to 5460. One class serves all ten codes by mapping the
 * numeric code in field 0 to an ObsiDataCode on Read and back to a number on Write. After the code
 * come two stations, a data quality, an overall value and a variable-length tail of intensities.
 * Write formats the numbers with fixed widths, so Read must run first to create the Intensities
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WeldaRel.Formats;

namespace Applets
{
    public class DataTeldevia5451to5460ObsiIntensityLevels : DataLineObsi
    {
        /// <summary>
        /// Any code outside 5451 to 5460 becomes Unknown. Write then emits 0, so an unrecognised
        /// code does not survive a round trip.
        /// </summary>
        public ObsiDataCode ObsiDataCode;
        public double DataQuality;
        public double OverallValue;
        public List<double> Intensities;
        
        public NumericStationHighResolution From = new NumericStationHighResolution();
        public NumericStationHighResolution To = new NumericStationHighResolution();

        #region IDataLine Members

        public override void Read(string[] values)
        {
            if (values.Length < 5)
                throw new System.ArgumentException("545x needs 5 fields");
            // Convert.ToInt32 throws FormatException on non-numeric text, so a malformed code
            // aborts Read before any field is stored.
            switch (Convert.ToInt32(values[0]))
            {
                case 5451:
                    ObsiDataCode = ObsiDataCode.NonSpectralCurvature;
                    break;
                case 5452:
                    ObsiDataCode = ObsiDataCode.NonSpectralGrade;
                    break;
                case 5453:
                    ObsiDataCode = ObsiDataCode.NonSpectralHorizontalAlignment;
                    break;
                case 5454:
                    ObsiDataCode = ObsiDataCode.NonSpectralLongitudinalRodSurface;
                    break;
                case 5455:
                    ObsiDataCode = ObsiDataCode.NonSpectralLongitudinalProfile;
                    break;
                case 5456:
                    ObsiDataCode = ObsiDataCode.NonSpectralTransverseProfile;
                    break;
                case 5457:
                    ObsiDataCode = ObsiDataCode.NonSpectralCrossSlopeVariations;
                    break;
                case 5458:
                    ObsiDataCode = ObsiDataCode.SpectralLongitudinalProfile;
                    break;
                case 5459:
                    ObsiDataCode = ObsiDataCode.SpectralTransverseProfile;
                    break;
                case 5460:
                    ObsiDataCode = ObsiDataCode.SpectralCrossSlopeVariations;
                    break;
                default:
                    ObsiDataCode = ObsiDataCode.Unknown;
                    break;
            }
            From.FileText = values[1];
            To.FileText = values[2];
            DataQuality = ToD(values[3]);
            OverallValue = ToD(values[4]);
            // Every field from index 5 onward is an intensity. A line with exactly five fields
            // yields an empty list.
            Intensities = new List<double>(values.Length - 5);
            for (int c = 5; c < values.Length; c++)
                Intensities.Add(ToD(values[c]));
        }

        public override List<string> Write()
        {
            // This switch is the exact inverse of the one in Read. Any new code has to be added to
            // both.
            int obsiCode = 0;
            switch (ObsiDataCode)
            {
                case ObsiDataCode.NonSpectralCurvature:
                    obsiCode = 5451;
                    break;

                case ObsiDataCode.NonSpectralGrade:
                    obsiCode = 5452;
                    break;

                case ObsiDataCode.NonSpectralHorizontalAlignment:
                    obsiCode = 5453;
                    break;

                case ObsiDataCode.NonSpectralLongitudinalRodSurface:
                    obsiCode = 5454;
                    break;

                case ObsiDataCode.NonSpectralLongitudinalProfile:
                    obsiCode = 5455;
                    break;

                case ObsiDataCode.NonSpectralTransverseProfile:
                    obsiCode = 5456;
                    break;

                case ObsiDataCode.NonSpectralCrossSlopeVariations:
                    obsiCode = 5457;
                    break;

                case ObsiDataCode.SpectralLongitudinalProfile:
                    obsiCode = 5458;
                    break;

                case ObsiDataCode.SpectralTransverseProfile:
                    obsiCode = 5459;
                    break;

                case ObsiDataCode.SpectralCrossSlopeVariations:
                    obsiCode = 5460;
                    break;

                case ObsiDataCode.Unknown:
                default:
                    obsiCode = 0;
                    break;
            }
            // PadLeft only adds leading spaces and never truncates, so a formatted quality of
            // "3.14" becomes "  3.14". A value longer than the width is written at its full
            // length.
            List<string> result = new List<string> 
            { 
                ToS(obsiCode), 
                From.FileText, 
                To.FileText, 
                ToS(DataQuality, "F2").PadLeft(6),
                ToS(OverallValue, "G4").PadLeft(9)
            };
            // Intensities is assigned only in Read. Calling Write before Read passes a null source
            // to the query, which throws.
            result.AddRange(from d in Intensities
                            select ToS(d, "F2").PadLeft(6));
            return result;
        }

        #endregion
    }
}
