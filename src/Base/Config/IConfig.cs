namespace GARDENOR.Calibration.Base.Config
{
    /// <summary>
    /// The config that every calibration routine receives.
    /// </summary>
    public interface IConfig
    {
    }
}
