/*
 * Parses a CSV file one row per ReadRow call, with the handling of blank lines fixed when the
 * reader is built. Each call clears the caller's list, checks the blank-line mode, then walks one
 * line character by character. It tracks whether it is inside quotes and splits on commas only
 * outside them. A row comes from exactly one ReadLine, so a quoted field ends where its line ends.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace CsvFile
{
    /// <summary>
    /// Reads comma-separated rows; a field in double quotes may hold commas, and "" inside the
    /// quotes is one quote.
    /// </summary>
    public class CsvFileReader : StreamReader
    {
        /// <summary>
        /// Read by ReadRow each time it meets an empty line.
        /// </summary>
        private EmptyLineBehavior _emptyLineBehavior;

        public CsvFileReader(string filename, EmptyLineBehavior emptyLineBehavior)
            : base(filename)
        {
            _emptyLineBehavior = emptyLineBehavior;
        }

        /// <summary>
        /// Fills columns with the next row's fields; false at the end of the file.
        /// </summary>
        public bool ReadRow(List<string> columns)
        {
            string line;
            columns.Clear();
            // A mode not listed in the switch leaves this loop running, so those blank lines are
            // skipped until text or end of file.
            while ((line = ReadLine()) != null && line.Length == 0)
            {
                switch (_emptyLineBehavior)
                {
                    case EmptyLineBehavior.NoColumns:
                        return true;
                    case EmptyLineBehavior.EmptyColumn:
                        columns.Add("");
                        return true;
                    case EmptyLineBehavior.EndOfFile:
                        return false;
                }
            }
            // End of file, reached directly or after skipping blank lines.
            if (line == null)
                return false;

            StringBuilder value = new StringBuilder();
            bool quoted = false;
            for (int pos = 0; pos < line.Length; pos++)
            {
                char c = line[pos];
                // A quote opens quoting only when nothing has been collected yet, so x"y keeps its
                // quote as text.
                if (quoted)
                {
                    // A doubled quote appends one quote and skips the second, so "a""b" gives a"b.
                    // A lone quote closes quoting, and any text after it up to the next comma
                    // joins the same field.
                    if (c != '"')
                        value.Append(c);
                    else if (pos + 1 < line.Length && line[pos + 1] == '"')
                        value.Append(line[++pos]);
                    else
                        quoted = false;
                }
                else if (c == '"' && value.Length == 0)
                    quoted = true;
                else if (c == ',')
                {
                    columns.Add(value.ToString());
                    value.Clear();
                }
                else
                    value.Append(c);
            }
            // The last field has no comma after it. A line "a," therefore gives two fields: "a"
            // and "".
            columns.Add(value.ToString());
            return true;
        }
    }
}
