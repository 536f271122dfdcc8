/*
 * Three 5001 handlers: a fixed-output F25 variant, a general one that reads a program id, two
 * counts and a comment, and an RSP variant that also keeps two optional trailing fields. Each Read
 * checks a minimum field count before indexing.
 */
using SyvoVio;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace WeldaRel.Formats
{
    public class F25ProgramVersion5001 : DataLine
    {
        public override void Read(IUnitConverter convert, string[] values)
        {
            if (values.Length < 7)
                throw new ArgumentException("5001 needs 7 fields");
        }

        public override List<string> Write(IUnitConverter convert)
        {
            // Write ignores anything Read saw and always returns these seven entries.
            return new List<string> { "5001", "25.15", "1", "40", "3", "1", "LWDmod".PadRight(16) };
        }
    }

    public class ProgramVersion5001 : DataLine
    {
        public double ProgramId;
        public int HeaderCount;
        public int HeaderLineCount;
        public string Comment;
        public override void Read(IUnitConverter convert, string[] values)
        {
            // Only five fields are required here, against seven for the F25 variant.
            if (values.Length < 5)
                throw new ArgumentException("5001 needs 5 fields");
            // Fields after index 4 are ignored here and are lost on write.
            ProgramId = Double.Parse(values[1], CultureInfo.InvariantCulture);
            HeaderCount = ToI(values[2]);
            HeaderLineCount = ToI(values[3]);
            Comment = values[4];
        }

        public override List<string> Write(IUnitConverter convert)
        {
            // ProgramId goes back through ToS, so the text "1.50" is written as "1.5". The counts
            // use the double overload, so 3 is written as "3".
            return new List<string> { "5001", ToS(ProgramId),
                ToS(HeaderCount), ToS(HeaderLineCount), Comment };
        }
    }

    // 5001 has been found with extra fields in RSP files, this demonstrates
    // how to handle per-file class modifications, by overriding the base IDataLine
    // implementations.
    public class ProgramVersion5001_RSP : DataLine
    {
        /// <summary>
        /// These fields have the same meaning and parsing as in ProgramVersion5001.
        /// </summary>
        public double ProgramId;
        public int HeaderCount;
        public int HeaderLineCount;
        public string Comment;

        // Extra fields we have found, specific to this new class
        public string Version { get; set; }
        public string GUID { get; set; }
        public override void Read(IUnitConverter convert, string[] values)
        {
            if (values.Length < 5)
                throw new ArgumentException("5001 needs 5 fields");
            ProgramId = Double.Parse(values[1], CultureInfo.InvariantCulture);
            HeaderCount = ToI(values[2]);
            HeaderLineCount = ToI(values[3]);
            Comment = values[4];

            // Missing optional fields become empty strings, so Write always emits seven entries
            // even for a five-field row.
            Version = values.Length > 5 ? values[5] : "";
            GUID = values.Length > 6 ? values[6] : "";
        }

        public override List<string> Write(IUnitConverter convert)
        {
            return new List<string> { "5001", ToS(ProgramId),
                ToS(HeaderCount), ToS(HeaderLineCount), Comment, Version, GUID };
        }
    }

}
