/*
 * Checks lookup by project id. The known id gives a LyraCalibrationProcess and a new instance on
 * each call, while an unknown id or an abstract tagged class gives null.
 */
using GARDENOR.Calibration.Base.Model;
using GARDENOR.Calibration.TestProcess.CalibrationProcess;
using Xunit;

namespace GARDENOR.Calibration.Tests
{
    public class CalibrationProcessFactoryTests
    {
        /// <summary>
        /// Because this class is tagged and abstract, the lookup finds a matching id that it must
        /// skip, as GetMatchedClassType requires !type.IsAbstract.
        /// </summary>
        [ProjectInfoAttribute("ABSTRACT", "abstract")]
        abstract class AbstractProcess : CalibrationProcessBase
        {
        }

        [Fact]
        public void GivesANewLyraRoutineForItsIdAndNullOtherwise()
        {
            ICalibrationProcess first = CalibrationProcessFactory.GetCalibrationProcess("2B4578ADF7F69B80FEE7AA64AEAB39AC");
            Assert.Equal("LyraCalibrationProcess", first.GetType().Name);
            Assert.NotSame(first, CalibrationProcessFactory.GetCalibrationProcess("2B4578ADF7F69B80FEE7AA64AEAB39AC"));
            Assert.Null(CalibrationProcessFactory.GetCalibrationProcess("UNKNOWN"));
            Assert.Null(CalibrationProcessFactory.GetCalibrationProcess("ABSTRACT"));
        }
    }
}
