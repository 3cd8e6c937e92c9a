namespace GARDENOR.Calibration.Base.Config.Lyra.Model
{
    /// <summary>
    /// A part that a controller drives.
    /// </summary>
    public class ControlPart
    {
    }
}
