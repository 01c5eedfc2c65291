/*
 * Tests the registers page against the StandIn logger. Reading shows the logger's values or "??"
 * when disconnected. A set register survives a reset to defaults. Write sends every row, with "??"
 * rows sent as defaults.
 */
using System;
using Xunit;

namespace dortator.Tests
{
    public class RegistersPageTests
    {
        /// <summary>
        /// Connecting to this path fails, which makes reads give "??".
        /// </summary>
        const string noLogger = "/nonexistent/ttyLOGGER";

        /// <summary>
        /// A0, A1 and A2 as the list shows them for one register row.
        /// </summary>
        static string[] row(MainForm form, int index)
        {
            var item = form.regList.Items[index];
            return new[] { item.SubItems[2].Text, item.SubItems[3].Text, item.SubItems[4].Text };
        }

        /// <summary>
        /// Selects the row, loads it into the boxes, overwrites them and presses Set, which sends
        /// that register to the logger at once.
        /// </summary>
        static void set(MainForm form, int index, string v0, string v1, string v2)
        {
            // Mono's ListView keeps a selection only once it has a window handle.
            form.regList.Handle.ToString();
            form.regList.Items[index].Selected = true;
            form.regList_SelectedIndexChanged(null, EventArgs.Empty);
            form.reg0Box.Text = v0;
            form.reg1Box.Text = v1;
            form.reg2Box.Text = v2;
            form.regSetButton_Click(null, EventArgs.Empty);
        }

        [Fact]
        public void readShowsTheLoggersRegistersOrUnknown()
        {
            using (StandIn logger = new StandIn())
            {
                MainForm form = logger.Window;
                StandIn.connect(form, noLogger);
                form.regReadButton_Click(null, EventArgs.Empty);
                Assert.Equal(new[] { "??", "??", "??" }, row(form, 0));
                Assert.Equal(new[] { "??", "??", "??" }, row(form, 54));

                StandIn.connect(form, logger.Port);
                form.regReadButton_Click(null, EventArgs.Empty);
                Assert.Equal(new[] { "AD", "00", "00" }, row(form, 0));
                Assert.Equal(new[] { "80", "00", "00" }, row(form, 45));
            }
        }

        [Fact]
        public void setRegisterIsReadBack()
        {
            using (StandIn logger = new StandIn())
            {
                MainForm form = logger.Window;
                form.regReadButton_Click(null, EventArgs.Empty);
                set(form, 20, "12", "34", "5F");
                form.regDefaultsButton_Click(null, EventArgs.Empty);
                // Defaults change only the list, so the read below proves that Set reached the
                // logger.
                Assert.Equal(new[] { "00", "00", "00" }, row(form, 20));
                form.regReadButton_Click(null, EventArgs.Empty);
                Assert.Equal(new[] { "12", "34", "5F" }, row(form, 20));
            }
        }

        [Fact]
        public void writeSendsEveryRegisterAndDefaultsForUnknown()
        {
            using (StandIn logger = new StandIn())
            {
                MainForm form = logger.Window;
                form.regReadButton_Click(null, EventArgs.Empty);
                set(form, 20, "12", "34", "56");

                // Disconnecting and reading again turns every row into "??", while row 21 is then
                // given known values.
                StandIn.connect(form, noLogger);
                form.regReadButton_Click(null, EventArgs.Empty);
                set(form, 21, "AB", "CD", "EF");
                StandIn.connect(form, logger.Port);
                form.regWriteButton_Click(null, EventArgs.Empty);

                form.regDefaultsButton_Click(null, EventArgs.Empty);
                form.regReadButton_Click(null, EventArgs.Empty);
                Assert.Equal(new[] { "AB", "CD", "EF" }, row(form, 21));
                // Row 20 was "??" when written, so its earlier 12 34 56 was overwritten by the
                // default 00.
                Assert.Equal(new[] { "00", "00", "00" }, row(form, 20));
                Assert.Equal(new[] { "AD", "00", "00" }, row(form, 0));
            }
        }
    }
}
