/*
 * Converts between Unix-second timestamps and local dates, and fills WinForms charts and list
 * views from sensor data. For acceleration, hrange scans the three channel lists to get one shared
 * time span and step, then drawSeries plots each channel. DrawTempChart scans and plots the
 * temperature blocks itself. A time of zero means every block, and any other value narrows the
 * chart to matching blocks. setSamples and dateToUtc use one display format, so a listed row can
 * be parsed back into its timestamp.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;

namespace dortator {
    class Utils {
        /// <summary>
        /// Gives the whole seconds since the Unix epoch for the current UTC moment, truncated by
        /// the cast to Int32.
        /// </summary>
        public static int utcTimeNow () {
            int elapsedSeconds = (Int32) (DateTime.UtcNow - (new DateTime (1970, 1, 1))).TotalSeconds;
            return elapsedSeconds;
        }

        /// <summary>
        /// Turns Unix seconds into a local-time DateTime. The epoch is built as UTC, so ToLocalTime
        /// shifts it by the machine's offset.
        /// </summary>
        public static DateTime utcToDateTime (double unixTimeStamp) {
            DateTime utcDateTime = new DateTime (1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            utcDateTime = utcDateTime.AddSeconds (unixTimeStamp).ToLocalTime ();
            return utcDateTime;
        }

        /// <summary>
        /// Holds the horizontal extent collected by hrange, in seconds, and inter is the sample
        /// step in seconds. A min of zero is read as not yet set.
        /// </summary>
        public class Range {
            public float inter;
            public int min;
            public int max;

            public Range () {
                this.inter = 0f;
                this.min = this.max = 0;
            }
        }

        /// <summary>
        /// Widens the passed range to cover the matching blocks and returns it, so chained calls
        /// build one span over several lists. Only the first matching block sets inter. End uses
        /// integer math: t=100, i=500 ms and 10 readings give 100+5000/1000=105.
        /// </summary>
        public static Range hrange (Range range, ArrayList data, int time) {
            for (int i = 0; i < data.Count; i++) {
                AccSample sample = (AccSample) data[i];
                if (time == 0 || time == sample.t) {
                    if (range.inter == 0f)
                        range.inter = sample.i / 1000f;
                    int end = sample.t + sample.i * sample.v.Count / 1000;
                    if (range.min == 0 || sample.t < range.min) range.min = sample.t;
                    if (end > range.max) range.max = end;
                }
            }
            return range;
        }

        /// <summary>
        /// Adds a block's readings at x = t + interval*j, taking component axis of each float[]
        /// reading. Each non-empty block is framed by points at y 0 at its start and at its last
        /// reading. The line between separate blocks then runs along zero instead of joining one
        /// block's last value to the next block's first.
        /// </summary>
        public static void drawSeries (ArrayList data, Series series, int axis, float interval, int time) {
            for (int i = 0; i < data.Count; i++) {
                AccSample sample = (AccSample) data[i];
                if (time == 0 || time == sample.t) {
                    if (sample.v.Count > 0) {
                        series.Points.AddXY (sample.t, 0);
                        int j = 0;
                        for (; j < sample.v.Count; j++) {
                            float[] v = (float[]) sample.v[j];
                            series.Points.AddXY (sample.t + (double) interval * j, v[axis]);
                        }
                        series.Points.AddXY (sample.t + (double) interval * (j - 1), 0);
                    }
                }
            }
        }

        /// <summary>
        /// The span is taken over all three lists before any drawing, so the channels share one x
        /// axis even when some are switched off. Channels that are off still get an empty series.
        /// </summary>
        public static void DrawAccChart (Chart chart, int time, Sensors data, int axis, bool ch1, bool ch2, bool ch3, int scale) {
            int offset = 0;
            Range range = new Range ();
            range = hrange (range, data.A0, time);
            range = hrange (range, data.A1, time);
            range = hrange (range, data.A2, time);

            // An empty or single-instant span would give equal axis bounds. With no matching data
            // both bounds stay 0, and the axis becomes 0 to 1.
            if (range.min == range.max) {
                range.max = range.min + 1;
            }
            range.min = range.min - offset;
            range.max = range.max + offset;

            chart.Titles.Clear ();
            chart.Series.Clear ();
            chart.Titles.Add ("");
            Series s0 = chart.Series.Add ("A0");
            Series s1 = chart.Series.Add ("A1");
            Series s2 = chart.Series.Add ("A2");
            Series line = chart.Series.Add ("ZeroLine");

            chart.ChartAreas[0].AxisX.LabelStyle.Enabled = false;
            chart.ChartAreas[0].AxisX.LabelStyle.Angle = 0;
            chart.ChartAreas[0].AxisX.LineColor = System.Drawing.Color.White;
            chart.ChartAreas[0].AxisX.Minimum = range.min;
            chart.ChartAreas[0].AxisX.Maximum = range.max;
            chart.ChartAreas[0].AxisX.Interval = range.inter;
            chart.ChartAreas[0].AxisY.LabelStyle.Enabled = true;

            // The vertical axis is symmetric around zero, from -scale to scale.
            chart.ChartAreas[0].AxisY.Minimum = -scale;
            chart.ChartAreas[0].AxisY.Maximum = scale;
            chart.ChartAreas[0].AxisY.MinorGrid.Enabled = false;
            chart.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
            chart.ChartAreas[0].AxisX.MajorGrid.LineColor = System.Drawing.Color.White;
            chart.ChartAreas[0].AxisY.MajorGrid.LineColor = System.Drawing.Color.White;
            chart.ChartAreas[0].AxisX.Interval = 1.0;
            s0.ChartType = SeriesChartType.Line;
            s0.Color = System.Drawing.Color.Red;
            s1.ChartType = SeriesChartType.Line;
            s1.Color = System.Drawing.Color.Blue;
            s2.ChartType = SeriesChartType.Line;
            s2.Color = System.Drawing.Color.Green;
            line.ChartType = SeriesChartType.Line;
            line.Color = System.Drawing.Color.Gray;
            chart.ChartAreas[0].AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;
            chart.ChartAreas[0].AxisX.IsMarginVisible = true;
            chart.ChartAreas[0].AxisX.LabelStyle.IsEndLabelVisible = true;
            // Draws a gray reference line at y 0 across the whole span.
            line.Points.AddXY (range.min, 0);
            line.Points.AddXY (range.max, 0);

            if (ch1) drawSeries (data.A0, s0, axis, range.inter, time);
            if (ch2) drawSeries (data.A1, s1, axis, range.inter, time);
            if (ch3) drawSeries (data.A2, s2, axis, range.inter, time);
        }

        /// <summary>
        /// With time set, finds the temperature block containing that second and keeps its reading
        /// in t. Otherwise it spans all blocks and takes the step from the first block. t starts at
        /// -1000 as a marker: if no block contains time, it stays below -500 and all blocks are
        /// plotted instead of a flat line.
        /// </summary>
        public static void DrawTempChart (Chart chart, int time, Sensors data, bool en) {
            int offset = 0;
            int scrange = 60;
            int min = 0;
            int max = 0;
            float divider = 0f;
            float t = -1000f;

            for (int i = 0; i < data.T0.Count; i++) {
                TempSample sample = (TempSample) data.T0[i];
                if (time != 0) {
                    int end = sample.t + sample.v.Count * sample.i / 1000;
                    // The end bound is exclusive: a time exactly at end would give idx equal to
                    // v.Count, one past the last reading.
                    if (time >= sample.t && time < end) {
                        // Example: a block with t=1000, i=2000 ms and 5 readings ends at 1010, and
                        // time 1004 gives idx 4*1000/2000 = 2.
                        int idx = (time - sample.t) * 1000 / sample.i;
                        t = (float) sample.v[idx];
                        // Marks a single instant, which is widened to time..time+1 below.
                        min = max = time;
                        break;
                    }
                } else {
                    t = sample.t;
                    if (divider == 0f)
                        divider = sample.i / 1000f;
                    // The cast truncates the float product: with divider 0.5 and 7 readings, the
                    // block ends 3 seconds after t.
                    int end = sample.t + (int) (divider * sample.v.Count);
                    if (min == 0 || sample.t < min) min = sample.t;
                    if (end > max) max = end;
                }
            }
            if (min == max) max = min + 1;
            min = min - offset;
            max = max + offset;

            chart.Titles.Clear ();
            chart.Series.Clear ();
            chart.Titles.Add ("");
            Series s0 = chart.Series.Add ("T0");
            Series line = chart.Series.Add ("ZeroLine");

            chart.ChartAreas[0].AxisX.LabelStyle.Enabled = false;
            chart.ChartAreas[0].AxisX.LabelStyle.Angle = 0;
            chart.ChartAreas[0].AxisX.LineColor = System.Drawing.Color.White;
            chart.ChartAreas[0].AxisX.Minimum = min;
            chart.ChartAreas[0].AxisX.Maximum = max;
            // Uses a fixed vertical range of -60 to 60.
            chart.ChartAreas[0].AxisY.Minimum = -scrange;
            chart.ChartAreas[0].AxisY.Maximum = scrange;
            chart.ChartAreas[0].AxisY.MinorGrid.Enabled = false;
            chart.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
            chart.ChartAreas[0].AxisY.MajorGrid.LineColor = System.Drawing.Color.White;
            chart.ChartAreas[0].AxisY.LabelStyle.Enabled = true;
            chart.ChartAreas[0].AxisX.Interval = divider;
            s0.ChartType = SeriesChartType.Line;
            s0.Color = System.Drawing.Color.Magenta;
            line.ChartType = SeriesChartType.Line;
            line.Color = System.Drawing.Color.Gray;
            chart.ChartAreas[0].AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;
            chart.ChartAreas[0].AxisX.IsMarginVisible = true;
            chart.ChartAreas[0].AxisX.LabelStyle.IsEndLabelVisible = true;
            if (min == max) return;
            line.Points.AddXY (min, 0);
            line.Points.AddXY (max, 0);

            if (en) {
                // A found reading is drawn as a flat line across the one-second window.
                if (time > 0 && t > -500) {
                    s0.Points.AddXY (min, t);
                    s0.Points.AddXY (max, t);
                } else
                    for (int i = 0; i < data.T0.Count; i++) {
                        TempSample sample = (TempSample) data.T0[i];
                        for (int n = 0; n < sample.v.Count; n++) {
                            float v = (float) sample.v[n];
                            s0.Points.AddXY (sample.t + (double) divider * n, v);
                        }
                    }
            }
        }

        /// <summary>
        /// Adds one row per register, with columns reg, name, c0, c1 and c2.
        /// </summary>
        public static void setRegisters (ListView reglist, Register[] regs) {
            reglist.Items.Clear ();
            for (int i = 0; i < regs.Count (); i++) {
                reglist.Items.Add (new ListViewItem (new String[] { regs[i].reg, regs[i].name, regs[i].c0, regs[i].c1, regs[i].c2 }));
            }
        }

        public static void setSamples (ListView list, int[] times) {
            list.Items.Clear ();
            for (int i = 0; i < times.Count (); i++) {
                DateTime dt = utcToDateTime (times[i]);
                // This format and culture must match the ones parsed in dateToUtc, so listed
                // entries can be turned back into timestamps.
                list.Items.Add (new ListViewItem (dt.ToString ("dd MMM yyyy, HH:mm:ss", new CultureInfo ("en-US"))));
            }
        }

        /// <summary>
        /// Parses text in the setSamples format with the en-US culture, and ParseExact throws
        /// FormatException if the text does not match. The parsed value has no kind, so
        /// ToUniversalTime treats it as local time, which undoes the local shift applied by
        /// utcToDateTime.
        /// </summary>
        public static int dateToUtc (String date) {
            System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("en-US");
            String format = "dd' 'MMM' 'yyyy', 'HH':'mm':'ss";
            DateTime timeStamp = DateTime.ParseExact(date, format, culture);
            DateTime utcTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            int epoch = (int)(timeStamp.ToUniversalTime() - utcTime).TotalSeconds;
            return epoch;
        }
    }
}
