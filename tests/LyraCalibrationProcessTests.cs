/*
 * Runs the Lyra routine through the factory and captures its messenger notices in static lists.
 * The tests then check the progress values, the file's location and content, and both failure
 * paths.
 */
using GARDENOR.Calibration.Base.Config;
using GARDENOR.Calibration.Base.Config.Lyra;
using GARDENOR.Calibration.Base.Config.Lyra.Model;
using GARDENOR.Calibration.Base.Global;
using GARDENOR.Calibration.TestProcess.CalibrationProcess;
using GARDENOR.MaxSign.HAL.Interface;
using GARDENOR.MaxSign.HAL.Interface.Common;
using GARDENOR.MaxSign.HAL.Interface.ErrorCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Xunit;

namespace GARDENOR.Calibration.Tests
{
    // One class, so that tests sharing the static messenger never run side by side.
    public class LyraCalibrationProcessTests : IDisposable
    {
        /// <summary>
        /// These lists are static because the static constructor registers once. Messager has no
        /// unregister, so registering in each test instance would pile up duplicate callbacks.
        /// </summary>
        static readonly List<int> Progress = new List<int>();
        static readonly List<string> Files = new List<string>();

        static LyraCalibrationProcessTests()
        {
            VMMessager.CalibrationMessager.Register("ProgressChanged", progress => Progress.Add((int)progress));
            VMMessager.CalibrationMessager.Register("TmpFileCreated", path => Files.Add((string)path));
        }

        class OtherConfig : IConfig
        {
        }

        static ReturnInfo Execute(IConfig config)
        {
            // Clearing before each run leaves only the current run's notices in the lists.
            Progress.Clear();
            Files.Clear();
            return CalibrationProcessFactory.GetCalibrationProcess("2B4578ADF7F69B80FEE7AA64AEAB39AC").Execute(config);
        }

        public void Dispose()
        {
            // Deletes every file reported by the run, so the tmp files do not stay after the test.
            Files.ForEach(File.Delete);
        }

        [Fact]
        public void ReportsProgressAndWritesOneLinePerFrequency()
        {
            LyraConfig config = new LyraConfig();
            config.Equipment.Controllers.Add(new Controller { ExtensionValues = { ["ControlPart"] = new List<ControlPart> { new ControlPart() } } });
            // The points are unsorted on purpose: the check below expects the file to keep this
            // order.
            config.Template.FreqPoints.AddRange(new[] { 900.0, 700.5, 800 });

            Assert.True(Execute(config).IsSuccess);
            Assert.Equal(0, Progress.First());
            Assert.Equal(100, Progress.Last());
            Assert.All(Progress, progress => Assert.InRange(progress, 0, 100));
            string path = Assert.Single(Files);
            Assert.Equal(Path.Combine(Environment.CurrentDirectory, "tmp"), Path.GetDirectoryName(path));
            string[] lines = File.ReadAllLines(path);
            Assert.Equal("Freq,Value", lines[0]);
            // "700.5" matches invariant-culture formatting of the frequency.
            Assert.Equal(new[] { "900", "700.5", "800" }, lines.Skip(1).Select(line => line.Split(',')[0]));
            // Each written value must lie between 1 and 10.
            Assert.All(lines.Skip(1), line => Assert.InRange(double.Parse(line.Split(',')[1], CultureInfo.InvariantCulture), 1, 10));
        }

        [Fact]
        public void FailsWithoutControllerAndThrowsForAnotherConfigType()
        {
            // This config has no controller, so the run must fail with Failure, carry the
            // exception's message and report no file.
            ReturnInfo result = Execute(new LyraConfig());
            Assert.False(result.IsSuccess);
            Assert.Equal(ErrorCodeKind.Failure, result.ErrorCode);
            Assert.Equal(result.Exception.Message, result.Message);
            Assert.Empty(Files);
            // Any config type other than LyraConfig throws ArgumentException instead of returning
            // a failed ReturnInfo.
            Assert.Throws<ArgumentException>(() => Execute(new OtherConfig()));
        }
    }
}
