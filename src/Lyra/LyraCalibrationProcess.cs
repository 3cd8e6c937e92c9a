/*
 * Calibration process for the project id in the attribute below. It reports progress across a
 * fixed loop, then gives each template frequency a random value. It writes those values to a
 * timestamped temporary CSV file and announces the file's path to listeners. Errors during the run
 * are logged and returned as a failed ReturnInfo; only a config of the wrong type throws.
 */
using GARDENOR.Calibration.Base;
using GARDENOR.Calibration.Base.Config;
using GARDENOR.Calibration.Base.Config.Lyra;
using GARDENOR.Calibration.Base.Config.Lyra.Model;
using GARDENOR.Calibration.Base.Global;
using GARDENOR.Calibration.Base.Model;
using GARDENOR.Calibration.Base.CalibrationProcess.Model.Lyra;
using GARDENOR.MaxSign.HAL.Interface;
using GARDENOR.MaxSign.HAL.Interface.Common;
using GARDENOR.MaxSign.HAL.Interface.ErrorCode;
using GARDENOR.MaxSign.HAL.Interface.Utility;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace GARDENOR.Calibration.TestProcess.CalibrationProcess.Lyra
{
    [ProjectInfoAttribute("2B4578ADF7F69B80FEE7AA64AEAB39AC", "RC5000 OTA")]
    class LyraCalibrationProcess : CalibrationProcessBase
    {
        public override ReturnInfo Execute(IConfig c)
        {
            //report process
            ReportProgress(0);

            if (c is LyraConfig config)
            {
                ReturnInfo result;
                try
                {
                    // Index 0 throws if no controller is configured, and the catch below turns
                    // that into a failure result.
                    IList<ControlPart> controlParts = config.Equipment.Controllers[0].GetExtensionValue<IList<ControlPart>>("ControlPart");
                    List<double> freqList = config.Template.GetFreqList();
                    //demo data
                    List<FreqValue> values = new List<FreqValue>();
                    
                    // Reports 0, 5, … 100, which is 21 calls about 1 ms apart; 0 goes out twice
                    // because it was already sent above.
                    for (int i = 0; i <= 100; i = i + 5)
                    {
                        ReportProgress(i);
                        System.Threading.Tasks.Task.Delay(1).Wait();
                    }
                    //随机生成测试数据
                    Random rd = new Random(Guid.NewGuid().GetHashCode());
                    freqList.ForEach(freq => { 
                        // Next(1, 10) gives 1 to 9 and the rounded fraction gives 0.000 to 1.000,
                        // so 4 + 0.237 becomes 4.237, and values range from 1 to 10.
                        var calIntensity = rd.Next(1, 10) + Math.Round(rd.NextDouble(), 3);
                        values.Add(new FreqValue() { Freq = freq, Value =  calIntensity});
                    });

                    CreateFileAndReportUpper(config, values);
                    ReportProgress(100);
                    result = new ReturnInfo(true, ErrorCodeKind.Success);
                }
                catch (Exception ex)
                {
                    LogHelper.DebugUpper(ex, LogDisplay.ToUser);
                    // The failure keeps both the message and the exception so callers can show or
                    // inspect it.
                    result = new ReturnInfo(false, ErrorCodeKind.Failure, ex.Message, ex);
                }
                return result;
            }
            else
            {
                // A config of the wrong type escapes as an exception instead of a failure result.
                throw new ArgumentException($"Parameter type error, need Type '{typeof(LyraConfig).Name}'");
            }
        }

        /// <summary>
        /// Writes the helper-built content into "tmp" under the current working directory, creating
        /// the folder on first use.
        /// </summary>
        private void CreateFileAndReportUpper(LyraConfig config, List<FreqValue> values)
        {
            // create file in 'tmp' folder
            string tmpFilePath = Path.Combine(Environment.CurrentDirectory, "tmp");
            // Millisecond timestamps keep names apart across runs; two runs in the same
            // millisecond would share a name.
            string tmpFileName = $"fileTmp_{DateTime.Now:yyyyMMddHHmmssfff}.csv.tmp";
            string tmpFileFullName = Path.Combine(tmpFilePath, tmpFileName);
            // create directory if not exists;
            if (!Directory.Exists(Path.GetDirectoryName(tmpFileFullName)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(tmpFileFullName));
            }
            string content = CalibrationFileHelper.GetFileContent(config, values);
            // Passing false overwrites instead of appending, and disposing closes the file before
            // listeners are told its path.
            using (StreamWriter sw = new StreamWriter(tmpFileFullName, false, Encoding.UTF8))
            {
                sw.Write(content);
            }
            // notify ui tmp file created.
            VMMessager.CalibrationMessager.NotifyColleagues("TmpFileCreated", tmpFileFullName);
        }
    }
}
