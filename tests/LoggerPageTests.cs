/*
 * Tests the logger page against the StandIn logger: setting the clock, showing the temperature
 * under each culture and with no connection, and writing every box from one window then reading it
 * back in a second.
 */
using System;
using Xunit;

namespace dortator.Tests
{
    public class LoggerPageTests
    {
        [Fact]
        public void clockIsSetToThePcTime()
        {
            using (StandIn logger = new StandIn())
            {
                // The clock is set far from now first, so the check below shows that the button
                // moved it.
                Device.setLoggerTime(1000000000);
                logger.Window.setTimeButton_Click(null, EventArgs.Empty);
                logger.Window.loggerReadButton_Click(null, EventArgs.Empty);
                Assert.InRange((DateTime.Now - DateTime.Parse(logger.Window.loggerTimeLabel.Text)).TotalSeconds, -5, 5);
            }
        }

        [Fact]
        public void temperatureIsShownOrNoReading()
        {
            using (StandIn logger = new StandIn())
            {
                MainForm form = logger.Window;
                form.loggerReadButton_Click(null, EventArgs.Empty);
                Assert.Equal("21.5 °C", form.tempLabel.Text);
                StandIn.inFrench(() => form.loggerReadButton_Click(null, EventArgs.Empty));
                // The label follows the current culture, so French shows a comma.
                Assert.Equal("21,5 °C", form.tempLabel.Text);

                // With the window pointed at a missing port, the read gives the -500 value, shown
                // as "no reading".
                Assert.Equal("Not connected", StandIn.connect(form, "/nonexistent/ttyLOGGER"));
                form.loggerReadButton_Click(null, EventArgs.Empty);
                Assert.Equal("no reading", form.tempLabel.Text);
            }
        }

        [Fact]
        public void sensorsAndThresholdsAreWrittenAndReadBack()
        {
            using (StandIn logger = new StandIn())
            using (MainForm form = new MainForm())
            {
                MainForm writer = logger.Window;
                // The read fills every box first, so the unedited ones hold the logger's values
                // rather than empty text, which int.Parse or float.Parse would reject.
                writer.loggerReadButton_Click(null, EventArgs.Empty);
                writer.a0EnBox.Text = "1";
                writer.a2EnBox.Text = "3";
                writer.t0EnBox.Text = "4";
                writer.a0XBox.Text = "1,5";
                writer.a0PBox.Text = "40";
                writer.a1YBox.Text = "2";
                writer.a2ZBox.Text = "-3";
                writer.tempThresholdBox.Text = "-10,5";
                // Typed on a machine whose decimal separator is a comma.
                StandIn.inFrench(() => writer.loggerWriteButton_Click(null, EventArgs.Empty));

                // This read runs in the test's default culture, so "1,5" typed in French comes
                // back as "1.5" and "-10,5" as "-10.5".
                form.loggerReadButton_Click(null, EventArgs.Empty);
                Assert.Equal(new[] { "1", "0", "3", "4" }, new[] { form.a0EnBox.Text, form.a1EnBox.Text, form.a2EnBox.Text, form.t0EnBox.Text });
                Assert.Equal(new[] { "1.5", "0", "0", "40", "0", "2", "0", "0", "0", "0", "-3", "0" }, new[] {
                    form.a0XBox.Text, form.a0YBox.Text, form.a0ZBox.Text, form.a0PBox.Text,
                    form.a1XBox.Text, form.a1YBox.Text, form.a1ZBox.Text, form.a1PBox.Text,
                    form.a2XBox.Text, form.a2YBox.Text, form.a2ZBox.Text, form.a2PBox.Text });
                Assert.Equal("-10.5", form.tempThresholdBox.Text);
            }
        }
    }
}
