using GARDENOR.Calibration.Base.Config;
using GARDENOR.MaxSign.HAL.Interface.Common;

namespace GARDENOR.Calibration.TestProcess.CalibrationProcess
{
    /// <summary>
    /// 校准处理接口，每个不同的项目需要实例化一个对应的该接口实现的类
    /// </summary>
    public interface ICalibrationProcess
    {
        /// <summary>
        /// 执行校准功能
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        ReturnInfo Execute(IConfig config);
    }
}
