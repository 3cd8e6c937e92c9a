using System.Collections.Generic;

namespace GARDENOR.Calibration.Base.Config.Lyra.Model
{
    /// <summary>
    /// The Lyra template: the frequency points to calibrate.
    /// </summary>
    public class LyraTemplate
    {
        public List<double> FreqPoints { get; } = new List<double>();

        /// <summary>
        /// The frequency points, in order.
        /// </summary>
        public List<double> GetFreqList()
        {
            return new List<double>(FreqPoints);
        }
    }
}
