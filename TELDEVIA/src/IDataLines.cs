using System.Collections.Generic;
using System.Linq;

namespace Applets
{
    /// <summary>
    /// Read takes the split fields of one line. Write returns property values as strings.
    /// </summary>
    public interface IDataLineObsi
    {
        /// <summary>
        /// Read values from parsed data file line
        /// </summary>
        void Read(string[] values);

        /// <summary>
        /// Used getting Property value
        /// </summary>
        List<string> Write();
    }

    public interface IDataLineReaderObsi
    {
        void Read(string[] values);
    }
}
