using System.Collections.Generic;

namespace GARDENOR.MaxSign.HAL.Interface
{
    /// <summary>
    /// The equipment used in a calibration, with its controllers.
    /// </summary>
    public class Equipment
    {
        public List<Controller> Controllers { get; } = new List<Controller>();
    }
}
