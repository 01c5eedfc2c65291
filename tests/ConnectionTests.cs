/*
 * Drives the connection timer by hand: a missing port reports "Not connected", then the StandIn
 * logger's port shows "Connecting..." on the first tick and "Connected" on the second.
 */
using System;
using Xunit;

namespace dortator.Tests
{
    public class ConnectionTests
    {
        [Fact]
        public void timerReportsEachStateOfTheConnection()
        {
            using (StandIn logger = new StandIn())
            {
                MainForm form = logger.Window;
                Assert.Equal("Not connected", StandIn.connect(form, "/nonexistent/ttyLOGGER"));
                form.portBox.Text = logger.Port;
                form.connectTimer_Tick(null, EventArgs.Empty);
                Assert.Equal("Connecting...", form.statusLabel.Text);
                form.connectTimer_Tick(null, EventArgs.Empty);
                Assert.Equal("Connected", form.statusLabel.Text);
            }
        }
    }
}
