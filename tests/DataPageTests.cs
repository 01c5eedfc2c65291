/*
 * Checks the data page against the recording file, either opened directly or downloaded from the
 * StandIn logger. Helpers open the file, read the listed impacts back as seconds and select an
 * impact or none, after which the tests check the impact list, the axis bounds and each series'
 * points.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace dortator.Tests
{
    public class DataPageTests
    {
        /// <summary>
        /// Sets FileName and calls the FileOk handler directly, so no dialog is shown.
        /// </summary>
        static MainForm openRecording()
        {
            MainForm form = new MainForm();
            form.openFileDialog.FileName = StandIn.Recording;
            form.openFileDialog_FileOk(null, null);
            return form;
        }

        /// <summary>
        /// Each item's text goes through Utils.dateToUtc, the same conversion drawCharts uses. A
        /// text that does not read back would fail here.
        /// </summary>
        static int[] listedTimes(MainForm form)
        {
            return form.impactList.Items.Cast<System.Windows.Forms.ListViewItem>().Select(item => Utils.dateToUtc(item.Text)).ToArray();
        }

        static void select(MainForm form, int item)
        {
            // Mono's ListView keeps a selection only once it has a window handle.
            form.impactList.Handle.ToString();
            // Only one item is ever selected. An item of -1 leaves none, which drawCharts treats
            // as time 0, meaning all impacts. The redraw is called directly rather than relying on
            // a selection event.
            form.impactList.SelectedItems.Clear();
            if (item >= 0) form.impactList.Items[item].Selected = true;
            form.chartSetting_Changed(null, EventArgs.Empty);
        }

        static double[] xs(Series series) { return series.Points.Select(p => p.XValue).ToArray(); }

        static double[] ys(Series series) { return series.Points.Select(p => p.YValues[0]).ToArray(); }

        [Fact]
        public void downloadShowsTheLoggersRecording()
        {
            using (StandIn logger = new StandIn())
            {
                logger.Window.downloadButton_Click(null, EventArgs.Empty);
                // Download ends without a newline, so the file is compared with its trailing
                // whitespace trimmed.
                Assert.Equal(File.ReadAllText(StandIn.Recording).TrimEnd(), Device.sensorsDataToFile());
                Assert.Equal(new[] { 1785000010, 1785000015, 1785000025 }, listedTimes(logger.Window));
            }
        }

        [Fact]
        public void openedFileIsSavedUnchanged()
        {
            string saved = Path.GetTempFileName();
            // On a machine whose decimal separator is a comma, too.
            StandIn.inFrench(() =>
            {
                using (MainForm form = openRecording())
                {
                    form.saveFileDialog.FileName = saved;
                    form.saveFileDialog_FileOk(null, null);
                }
            });
            Assert.Equal(File.ReadAllText(StandIn.Recording).TrimEnd(), File.ReadAllText(saved));
            File.Delete(saved);
        }

        [Fact]
        public void impactListFollowsTheChannelsAndSelection()
        {
            using (MainForm form = openRecording())
            {
                Assert.Equal(new[] { 1785000010, 1785000015, 1785000025 }, listedTimes(form));
                // Listed on a French machine, the impacts still read back as times.
                StandIn.inFrench(() => form.a2Check.Checked = false);
                // Unchecking A2 drops 1785000015, so that impact came only from A2.
                Assert.Equal(new[] { 1785000010, 1785000025 }, listedTimes(form));
                select(form, 1);
                // Item 1 is now 1785000025 and sets the X minimum. With no selection, the minimum
                // falls back to the earliest impact.
                Assert.Equal(1785000025, form.accChart.ChartAreas[0].AxisX.Minimum);
                select(form, -1);
                Assert.Equal(1785000010, form.accChart.ChartAreas[0].AxisX.Minimum);
            }
        }

        [Fact]
        public void accelerationChartShowsTheChosenImpactOrAll()
        {
            using (MainForm form = openRecording())
            {
                form.axisBox.SelectedIndex = 1;
                form.scaleBox.Value = 10;
                select(form, 0);
                Axis y = form.accChart.ChartAreas[0].AxisY;
                // A scale of 10 gives a Y range of -10 to 10.
                Assert.Equal(new double[] { -10, 10 }, new[] { y.Minimum, y.Maximum });
                Series a0 = form.accChart.Series[0];
                Assert.Equal(new double[] { 0, -2, 8, 6, 0 }, ys(a0));
                // Offsets are rounded to 6 places because a double near 1.8e9 keeps only about
                // 2e-7 s of precision. For example, 1785000010.005 − 1785000010 is not exactly
                // 0.005.
                Assert.Equal(new double[] { 0, 0, 0.005, 0.01, 0.01 }, xs(a0).Select(x => Math.Round(x - 1785000010, 6)));
                Assert.Equal(6, form.accChart.Series[1].Points.Count);
                Assert.Empty(form.accChart.Series[2].Points);

                select(form, -1);
                // Series 0–2 are A0–A2 with all impacts drawn. A0's first five points belong to
                // the impact at ...10 (checked above), so Points[5] is the first point of the next
                // one, at ...25.
                Assert.Equal(new[] { 12, 6, 4 }, form.accChart.Series.Take(3).Select(s => s.Points.Count));
                Assert.Equal(1785000025, form.accChart.Series[0].Points[5].XValue);
            }
        }

        [Fact]
        public void temperatureChartShowsTheChosenTimeOrAll()
        {
            using (MainForm form = openRecording())
            {
                select(form, 0);
                Series t0 = form.tempChart.Series[0];
                // The selected impact at ...10 gives the readings at ...10 and ...11.
                Assert.Equal(new double[] { 1785000010, 1785000011 }, xs(t0));
                Assert.Equal(new double[] { 21.25, 21.25 }, ys(t0));

                // The impact at 1785000025 falls on the temperature block's end second, just past
                // its last reading: no reading is chosen, and the whole block is drawn.
                select(form, 2);
                Assert.Equal(20, form.tempChart.Series[0].Points.Count);

                select(form, -1);
                t0 = form.tempChart.Series[0];
                // The block runs from ...05 to ...24 in one-second steps, so ...25 is just past
                // its last reading.
                Assert.Equal(Enumerable.Range(0, 20).Select(n => 1785000005.0 + n), xs(t0));
                Assert.Equal(21.5, t0.Points[19].YValues[0]);
            }
        }
    }
}
