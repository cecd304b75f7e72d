using System.Text;
using System.Globalization;
using System.IO;

namespace AOUtils
{
    /// <summary>
    /// Writes one "x&lt;sep&gt;y" line per index of arrayX.
    /// </summary>
    public static class CSVExporter
    {
        #region Export Methods

        /// <summary>
        /// Takes two vectors of data and exports a CSV file containing one line for every data point.
        /// </summary>
        /// <param name="path">The path to the CSV file</param>
        /// <param name="arrayX">The X array i.e. the reference data</param>
        /// <param name="arrayY">The Y array i.e. the one we wish to plot agains X</param>
        public static void ExportToCSV(string path, string[] arrayX, string[] arrayY)
        {
            // When the culture uses a comma as its decimal separator, a semicolon is used instead
            // so the columns stay apart.
            string sep = ",";
            if (sep == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                sep = ";";

            string[][] output = new string[arrayX.Length][];
            // arrayY must be at least as long as arrayX or this throws; extra Y values are
            // ignored. Null entries throw on ToString.
            for (int i = 0; i < arrayX.Length; i++)
                output[i] = new string[] { arrayX[i].ToString(), arrayY[i].ToString() };

            int length = output.GetLength(0);
            StringBuilder sb = new StringBuilder();

            for (int index = 0; index < length; index++)
                sb.AppendLine(string.Join(sep, output[index]));

            // Values are written as given with no quoting, so a value containing the separator
            // shifts the columns.
            File.WriteAllText(path, sb.ToString());
        }

        #endregion
    }
}
