using System.Collections.Generic;
using System.IO;

namespace CsvFile
{
    public class CsvFileWriter : StreamWriter
    {
        private static readonly char[] _special = { ',', '"', '\r', '\n' };

        public CsvFileWriter(string filename)
            : base(filename)
        {
        }

        /// <summary>
        /// A field is quoted only where it holds a comma, a quote or a line break.
        /// </summary>
        public void WriteRow(List<string> columns)
        {
            for (int i = 0; i < columns.Count; i++)
            {
                if (i > 0)
                    Write(',');
                if (columns[i].IndexOfAny(_special) < 0)
                    Write(columns[i]);
                else
                    Write("\"" + columns[i].Replace("\"", "\"\"") + "\"");
            }
            WriteLine();
        }
    }
}
