using GARDENOR.Calibration.Base.Config.Lyra.Model;
using GARDENOR.MaxSign.HAL.Interface;

namespace GARDENOR.Calibration.Base.Config.Lyra
{
    /// <summary>
    /// The Lyra project's config: its equipment and its template.
    /// </summary>
    public class LyraConfig : IConfig
    {
        public Equipment Equipment { get; set; } = new Equipment();

        public LyraTemplate Template { get; set; } = new LyraTemplate();
    }
}
