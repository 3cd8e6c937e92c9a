/*
 * Abstract base for calibration processes: subclasses supply Execute, and ReportProgress lets them
 * publish a percentage to listeners through the calibration messenger under the "ProgressChanged"
 * key.
 */
using GARDENOR.Calibration.Base;
using GARDENOR.Calibration.Base.Config;
using GARDENOR.Calibration.Base.Global;
using GARDENOR.MaxSign.HAL.Interface;
using GARDENOR.MaxSign.HAL.Interface.Common;
using GARDENOR.MaxSign.HAL.Interface.ErrorCode;

namespace GARDENOR.Calibration.TestProcess.CalibrationProcess
{
    /// <summary>
    /// 校准处理基类
    /// </summary>
    public abstract class CalibrationProcessBase : ICalibrationProcess
    {
        public abstract ReturnInfo Execute(IConfig config);

        /// <summary>
        /// 报告进度(0-100%)
        /// </summary>
        /// <param name="progress"></param>
        internal void ReportProgress(int progress)
        {
            // Out-of-range values such as -1 or 105 are dropped silently, so listeners never see
            // them.
            if (progress < 0 || progress > 100)
                return;

            VMMessager.CalibrationMessager.NotifyColleagues("ProgressChanged", progress);
        }
    }
}
