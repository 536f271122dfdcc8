/*
 * Writes an item as CSV header and row fields and parses a line back.
 */
using System.Collections.Generic;

namespace TalmeTo
{
    public interface ICsvData<T>
    {
        List<string> ToCsvHeader();
        List<string> ToCsvLine();
        T FromCsvLine(string line);
    }
}
