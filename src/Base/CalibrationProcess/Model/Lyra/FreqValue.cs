namespace GARDENOR.Calibration.Base.CalibrationProcess.Model.Lyra
{
    /// <summary>
    /// A calibrated value at one frequency.
    /// </summary>
    public class FreqValue
    {
        public double Freq { get; set; }

        public double Value { get; set; }
    }
}
