/*
 * Turns a project id into a calibration process: it looks up the class whose project attribute
 * matches the id and creates it through its parameterless constructor.
 */
using GARDENOR.Calibration.Base.Config;
using GARDENOR.Calibration.Base.Model;
using System;

namespace GARDENOR.Calibration.TestProcess.CalibrationProcess
{
    public static class CalibrationProcessFactory
    {
        /// <summary>
        /// 获取校准处理实例
        /// </summary>
        /// <param name="projectId"></param>
        /// <returns></returns>
        public static ICalibrationProcess GetCalibrationProcess(string projectId)
        {
            ICalibrationProcess result = null;
            Type type = ProjectInfoAttribute.GetMatchedClassType<ICalibrationProcess>(projectId);
            // With no match, or an object that isn't an ICalibrationProcess, null is returned, so
            // callers must check.
            if (type != null)
            {
                result = Activator.CreateInstance(type) as ICalibrationProcess;
            }
            return result;
        }
    }
}
