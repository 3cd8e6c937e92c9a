namespace GARDENOR.Calibration.Base.Global
{
    /// <summary>
    /// The messengers shared with the calling program.
    /// </summary>
    public static class VMMessager
    {
        public static Messager CalibrationMessager { get; } = new Messager();
    }
}
