/*
 * Checks the default lower and upper mean thresholds of the calibration modes, and that the
 * schedule starts disabled at hour 8 and caps a set hour at 23.
 */
using RalbeRex.Application;
using Xunit;

namespace RalbeRex.Tests.Application
{
    public class LightCalibrationTests
    {
        [Fact]
        public void ModesBracketEachChannel_ScheduleDefaultsAndClampsTheHour()
        {
            var modes = new PeriodicallyLightCalibration();
            var post = modes.Post;
            Assert.Equal(53, post.LightingCalibrationLowerThreshold.threshold_70_mean);
            Assert.Equal(57, post.LightingCalibrationUpperThreshold.threshold_70_mean);
            Assert.Equal(43, modes.PreColour.LightingCalibrationLowerThreshold.threshold_70_mean);
            // A mode built from a name alone has no thresholds.
            Assert.Null(new MachineMode("post").LightingCalibrationLowerThreshold);

            var schedule = new LightCalibration();
            Assert.False(schedule.enable_periodically_light_calibration);
            Assert.Equal(8, schedule.set_hour);
            schedule.set_hour = 30;
            Assert.Equal(23, schedule.set_hour);
        }
    }
}
