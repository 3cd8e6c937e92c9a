/*
 * Runs one calibration routine from the command line and prints what it reports. The first
 * argument picks the routine by project id, and each later argument is a frequency point. Console
 * callbacks are registered on the shared messenger before the run, so progress and created-file
 * notices are printed as they arrive. The config holds one controller that keeps a one-item
 * ControlPart list under "ControlPart". The exit code is 0 on success and 1 on failure or when no
 * routine matches.
 */
using GARDENOR.Calibration.Base.Config.Lyra;
using GARDENOR.Calibration.Base.Config.Lyra.Model;
using GARDENOR.Calibration.Base.Global;
using GARDENOR.Calibration.TestProcess.CalibrationProcess;
using GARDENOR.MaxSign.HAL.Interface;
using GARDENOR.MaxSign.HAL.Interface.Common;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace GARDENOR.Calibration.Example
{
    /// <summary>
    /// The calling program's part: finds the routine for a project id, hears the messenger and runs it.
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            // At least one argument is required, because args[0] throws IndexOutOfRangeException
            // when none is given.
            ICalibrationProcess process = CalibrationProcessFactory.GetCalibrationProcess(args[0]);
            if (process == null)
            {
                Console.WriteLine($"No calibration routine serves project id '{args[0]}'.");
                return 1;
            }
            VMMessager.CalibrationMessager.Register("ProgressChanged", progress => Console.WriteLine($"Progress: {progress}%"));
            // The payload is cast to string and read as a file path, so a notice with any other
            // payload type throws here.
            VMMessager.CalibrationMessager.Register("TmpFileCreated", path => Console.WriteLine($"File: {path}\n{File.ReadAllText((string)path)}"));

            LyraConfig config = new LyraConfig();
            config.Equipment.Controllers.Add(new Controller { ExtensionValues = { ["ControlPart"] = new List<ControlPart> { new ControlPart() } } });
            // Invariant culture reads "700.5" the same way on every locale, so the arguments "ID
            // 900 700.5" give [900, 700.5].
            config.Template.FreqPoints.AddRange(args.Skip(1).Select(freq => double.Parse(freq, CultureInfo.InvariantCulture)));

            ReturnInfo result = process.Execute(config);
            Console.WriteLine($"Success: {result.IsSuccess}, error code: {result.ErrorCode}, message: {result.Message}");
            return result.IsSuccess ? 0 : 1;
        }
    }
}
