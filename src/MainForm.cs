/*
 * Main window of the logger tool, with three pages that move values between their text boxes and
 * the static Device calls. The logger page reads the clock, temperature, storage, sensor enables
 * and thresholds into boxes, and writes the boxes back. On the data page, downloading or opening a
 * file loads Device's sensor data, and refreshData then rebuilds the impact list and redraws both
 * charts. Changing a chart setting only redraws. On the registers page, the regs array holds the
 * rows that regList shows: defaults replace it, Read fills it from the logger, and Set edits one
 * row and sends that row at once.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace dortator
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// The order matches sensorBoxes and the rows of thresholdBoxes. Loops to 4 include T0;
        /// loops to 3 cover only A0–A2, the channels with impact thresholds.
        /// </summary>
        static readonly string[] channels = { "A0", "A1", "A2", "T0" };
        readonly TextBox[] sensorBoxes;
        /// <summary>
        /// Rows are A0, A1, A2. Columns are the X, Y, Z boxes, then the P box, which is read and
        /// written separately from the other three.
        /// </summary>
        readonly TextBox[,] thresholdBoxes;
        /// <summary>
        /// The defaults button replaces this array. Read and Set change its elements in place, and
        /// the list is always redrawn from it.
        /// </summary>
        Register[] regs = Device.getRegisterDefaults();

        public MainForm()
        {
            InitializeComponent();
            // The boxes are created by InitializeComponent, so these arrays can only be built
            // after that call.
            sensorBoxes = new TextBox[] { a0EnBox, a1EnBox, a2EnBox, t0EnBox };
            thresholdBoxes = new TextBox[,] {
                { a0XBox, a0YBox, a0ZBox, a0PBox },
                { a1XBox, a1YBox, a1ZBox, a1PBox },
                { a2XBox, a2YBox, a2ZBox, a2PBox } };
            // Only ports present at startup are listed, but any path can be typed into portBox, as
            // the tests do.
            portBox.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
            // Selecting the axis draws the charts, empty until data is loaded.
            axisBox.SelectedIndex = 0;
            // The list shows the defaults until the first Read.
            Utils.setRegisters(regList, regs);
        }

        internal void connectTimer_Tick(object sender, EventArgs e)
        {
            // An empty status leaves the label as it was. The connection test sees "Connecting..."
            // after the first tick and "Connected" after the second.
            string status = Device.checkConnection(portBox.Text);
            if (status != "") statusLabel.Text = status;
        }

        #region Logger page
        internal void setTimeButton_Click(object sender, EventArgs e)
        {
            // The connection test expects the logger clock to read back within five seconds of
            // DateTime.Now after this call.
            Device.setLoggerTime(Utils.utcTimeNow());
        }

        internal void loggerReadButton_Click(object sender, EventArgs e)
        {
            // The time is formatted with the current culture, and the logger test parses it back
            // with DateTime.Parse.
            loggerTimeLabel.Text = Utils.utcToDateTime(Device.getLoggerTime()).ToString();
            float temp = Device.getLoggerTemp();
            // -500 is shown as "no reading", which is what a disconnected logger gives in the
            // tests. Otherwise the float is joined with the current culture, so 21.5 shows as
            // "21,5 °C" under French.
            tempLabel.Text = temp == -500 ? "no reading" : temp + " °C";
            storageBox.Text = Device.selectedStorage();
            for (int i = 0; i < 4; i++)
            {
                sensorBoxes[i].Text = Device.enabledSensor(channels[i]).ToString();
            }
            for (int i = 0; i < 3; i++)
            {
                // Four values are indexed below, so each channel's array must hold at least four.
                float[] thr = Device.getImpactThresholds(channels[i]);
                for (int j = 0; j < 4; j++) thresholdBoxes[i, j].Text = thr[j].ToString();
            }
            tempThresholdBox.Text = Device.getTempThreshold("T0").ToString();
        }

        internal void loggerWriteButton_Click(object sender, EventArgs e)
        {
            // Values are sent in this order. int.Parse or float.Parse throws on a box it cannot
            // read, so the values before that box are already sent and the rest are not. Parsing
            // uses the current culture: under French, "1,5" is 1.5.
            Device.selectStorage(storageBox.Text);
            for (int i = 0; i < 4; i++)
            {
                Device.enableSensor(channels[i], int.Parse(sensorBoxes[i].Text));
            }
            for (int i = 0; i < 3; i++)
            {
                float[] xyz = { float.Parse(thresholdBoxes[i, 0].Text), float.Parse(thresholdBoxes[i, 1].Text), float.Parse(thresholdBoxes[i, 2].Text) };
                Device.setImpactThresholds(channels[i], xyz, float.Parse(thresholdBoxes[i, 3].Text));
            }
            Device.setTempThreshold("T0", float.Parse(tempThresholdBox.Text));
        }
        #endregion

        #region Data page
        internal void downloadButton_Click(object sender, EventArgs e)
        {
            // Lines from all four channels, in channel order, are joined with "\n" with no
            // trailing newline. Device then loads them as file text, so download and open share
            // one path.
            ArrayList lines = new ArrayList();
            foreach (string ch in channels) lines.AddRange(Device.downloadData(ch));
            Device.sensorsDataFromFile(string.Join("\n", lines.ToArray()));
            refreshData();
        }

        private void openButton_Click(object sender, EventArgs e)
        {
            // The ShowDialog result is ignored. Loading happens only in the FileOk handler.
            openFileDialog.ShowDialog();
        }

        internal void openFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            // The CancelEventArgs is never read, so the tests pass null.
            Device.sensorsDataFromFile(File.ReadAllText(openFileDialog.FileName));
            refreshData();
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            saveFileDialog.ShowDialog();
        }

        internal void saveFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            // The data test expects a file that was opened and then saved to match the original
            // with trailing whitespace trimmed.
            File.WriteAllText(saveFileDialog.FileName, Device.sensorsDataToFile());
        }

        private void refreshData()
        {
            // Only the three acceleration checks choose which impacts are listed. t0Check only
            // affects the temperature chart.
            Utils.setSamples(impactList, Device.getTimes(a0Check.Checked, a1Check.Checked, a2Check.Checked));
            drawCharts();
        }

        internal void channelCheck_CheckedChanged(object sender, EventArgs e)
        {
            refreshData();
        }

        internal void chartSetting_Changed(object sender, EventArgs e)
        {
            drawCharts();
        }

        private void drawCharts()
        {
            // No selected impact is time 0, which draws all of them.
            int time = impactList.SelectedItems.Count > 0 ? Utils.dateToUtc(impactList.SelectedItems[0].Text) : 0;
            // The temperature chart below gets the same time, so selecting an impact narrows both
            // charts.
            Utils.DrawAccChart(accChart, time, Device.getSensors(), axisBox.SelectedIndex,
                a0Check.Checked, a1Check.Checked, a2Check.Checked, (int)scaleBox.Value);
            Utils.DrawTempChart(tempChart, time, Device.getSensors(), t0Check.Checked);
        }
        #endregion

        #region Registers page
        internal void regReadButton_Click(object sender, EventArgs e)
        {
            // One call for each of A0–A2, all into the shared regs array. With no connection, the
            // rows then show "??".
            for (int i = 0; i < 3; i++) Device.dumpRegisters(channels[i], regs);
            Utils.setRegisters(regList, regs);
        }

        internal void regWriteButton_Click(object sender, EventArgs e)
        {
            // Per the registers test, rows that were "??" when sent read back as their defaults.
            Device.saveRegisters(regs);
        }

        internal void regDefaultsButton_Click(object sender, EventArgs e)
        {
            // A fresh array drops any read or set values locally. Nothing is sent to the logger.
            regs = Device.getRegisterDefaults();
            Utils.setRegisters(regList, regs);
        }

        internal void regList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (regList.SelectedIndices.Count == 0) return;
            // The list index is used as the array index, so setRegisters must list one row per
            // register in array order.
            Register r = regs[regList.SelectedIndices[0]];
            reg0Box.Text = r.c0;
            reg1Box.Text = r.c1;
            reg2Box.Text = r.c2;
        }

        internal void regSetButton_Click(object sender, EventArgs e)
        {
            if (regList.SelectedIndices.Count == 0) return;
            Register r = regs[regList.SelectedIndices[0]];
            // The shared row is updated first, then only this register is sent, then the list is
            // redrawn from regs.
            r.set(reg0Box.Text, reg1Box.Text, reg2Box.Text);
            Device.setRegister(r.reg, r.c0, r.c1, r.c2);
            Utils.setRegisters(regList, regs);
        }
        #endregion
    }
}
