using GARDENOR.Calibration.Base.CalibrationProcess.Model.Lyra;
using GARDENOR.Calibration.Base.Config.Lyra;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace GARDENOR.Calibration.Base
{
    /// <summary>
    /// Builds the text of calibration files.
    /// </summary>
    public static class CalibrationFileHelper
    {
        /// <summary>
        /// CSV text: a header line, then one line per value, in the invariant culture.
        /// </summary>
        public static string GetFileContent(LyraConfig config, List<FreqValue> values)
        {
            StringBuilder content = new StringBuilder("Freq,Value\n");
            values.ForEach(value => content.Append(string.Format(CultureInfo.InvariantCulture, "{0},{1}\n", value.Freq, value.Value)));
            return content.ToString();
        }
    }
}
