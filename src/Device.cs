/*
 * Talks to a data logger over a serial line and keeps its sensor samples and register tables in
 * static state. checkConnection opens the port and then probes it. Every command goes through
 * send, which writes one text line and collects reply lines until an "OK" line; the outcome of
 * send sets the connection state that all later calls see. Wrapper methods issue single commands
 * for time, temperature, thresholds, enabling sensors and registers. Downloaded impacts, saved
 * files and the in-memory Sensors lists share one text format: a section header followed by t, i
 * and v lines, which sensorsDataToFile writes and sensorsDataFromFile reads back.
 */
using dortator;
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace dortator
{
    /// <summary>
    /// All members are static, so one port, one connection state and one data set are shared by
    /// every caller.
    /// </summary>
    class Device
    {
        /// <summary>
        /// Port name of the last checkConnection call; a different name on the next call forces a
        /// reopen.
        /// </summary>
        static string comPort = "";
        /// <summary>
        /// Set while checkConnection runs its switch, so a call arriving meanwhile returns "" at
        /// once.
        /// </summary>
        private static bool tryingConnect = false;
        /// <summary>
        /// COM_OPENED means the port is open but has not yet answered; COM_READY is set after any
        /// complete reply in send.
        /// </summary>
        private enum ComState
        {
            COM_NONE = 0,
            COM_OPENED,
            COM_READY,
            COM_BUSY
        }

        /// <summary>
        /// Read by send before each exchange: in COM_NONE no command is sent and every wrapper sees
        /// null.
        /// </summary>
        private static ComState comState = ComState.COM_NONE;

        static System.Collections.ArrayList command = new System.Collections.ArrayList();
        static System.Threading.Mutex mutex = new System.Threading.Mutex();
        static readonly SemaphoreSlim _mutex = new SemaphoreSlim(1);
        /// <summary>
        /// Last logger time read; getLoggerTime returns it unchanged, starting at 0, when the
        /// device does not answer.
        /// </summary>
        static int loggerUtc = 0;
        static float loggerTemp = 0;
        /// <summary>
        /// Created lazily by the getters, replaced whole by sensorsDataFromFile, and read by
        /// sensorsDataToFile and getTimes.
        /// </summary>
        static Sensors sensorsData;
        /// <summary>
        /// Same values as getRegisterDefaults, 55 entries; saveRegisters reads it by position to
        /// replace "??" entries, so its order must match the arrays passed there.
        /// </summary>
        static Register[] regDefaults = new Register[]
        {
            new Register("00","DEVID_AD","AD","00","00"),
            new Register("01","DEVID_MST","1D","00","00"),
            new Register("02","PARTID","FA","00","00"),
            new Register("03","REVID","02","00","00"),
            new Register("04","STATUS","A0","00","00"),
            new Register("05","STATUS2","00","00","00"),
            new Register("06","FIFO_ENTRIES2","00","00","00"),
            new Register("07","FIFO_ENTRIES","00","00","00"),
            new Register("08","XDATA_H","00","00","00"),
            new Register("09","XDATA_L","00","00","00"),
            new Register("0A","YDATA_H","00","00","00"),
            new Register("0B","YDATA_L","00","00","00"),
            new Register("0C","ZDATA_H","00","00","00"),
            new Register("0D","ZDATA_L","00","00","00"),
            new Register("15","MAXPEAK_X_H","00","00","00"),
            new Register("16","MAXPEAK_X_L","00","00","00"),
            new Register("17","MAXPEAK_Y_H","00","00","00"),
            new Register("18","MAXPEAK_Y_L","00","00","00"),
            new Register("19","MAXPEAK_Z_H","00","00","00"),
            new Register("1A","MAXPEAK_Z_L","00","00","00"),
            new Register("20","OFFSET_X","00","00","00"),
            new Register("21","OFFSET_Y","00","00","00"),
            new Register("22","OFFSET_Z","00","00","00"),
            new Register("23","THRESH_ACT_X_H","00","00","00"),
            new Register("24","THRESH_ACT_X_L","00","00","00"),
            new Register("25","THRESH_ACT_Y_H","00","00","00"),
            new Register("26","THRESH_ACT_Y_L","00","00","00"),
            new Register("27","THRESH_ACT_Z_H","00","00","00"),
            new Register("28","THRESH_ACT_Z_L","00","00","00"),
            new Register("29","TIME_ACT","00","00","00"),
            new Register("2A","THRESH_INACT_X_H","00","00","00"),
            new Register("2B","THRESH_INACT_X_L","00","00","00"),
            new Register("2C","THRESH_INACT_Y_H","00","00","00"),
            new Register("2D","THRESH_INACT_Y_L","00","00","00"),
            new Register("2E","THRESH_INACT_Z_H","00","00","00"),
            new Register("2F","THRESH_INACT_Z_L","00","00","00"),
            new Register("30","TIME_INACT_H","00","00","00"),
            new Register("31","TIME_INACT_L","00","00","00"),
            new Register("32","THRESH_ACT2_X_H","00","00","00"),
            new Register("33","THRESH_ACT2_X_L","00","00","00"),
            new Register("34","THRESH_ACT2_Y_H","00","00","00"),
            new Register("35","THRESH_ACT2_Y_L","00","00","00"),
            new Register("36","THRESH_ACT2_Z_H","00","00","00"),
            new Register("37","THRESH_ACT2_Z_L","00","00","00"),
            new Register("38","HPF","00","00","00"),
            new Register("39","FIFO_SAMPLES","80","00","00"),
            new Register("3A","FIFO_CTL","00","00","00"),
            new Register("3B","INT1_MAP","00","00","00"),
            new Register("3C","INT2_MAP","00","00","00"),
            new Register("3D","TIMING","00","00","00"),
            new Register("3E","MEASURE","00","00","00"),
            new Register("3F","POWER_CTL","00","00","00"),
            new Register("40","SELF_TEST","00","00","00"),
            new Register("41","RESET","00","00","00"),
            new Register("42","FIFO_DATA","00","00","00")
        };

        /// <summary>
        /// Needs repeated calls to connect: the first call opens the port and reports
        /// "Connecting...", and the next call probes it with checkInterface and reports "Connected"
        /// or "Not connected". After "Not connected", the following call reopens the port.
        /// </summary>
        public static string checkConnection(string port)
        {
            if (tryingConnect) return "";

            // A new port name drops the state to COM_NONE, so the switch below closes the old port
            // and opens the new one.
            if (!comPort.Equals(port))
            {
                comState = ComState.COM_NONE;
            }
            comPort = port;
            tryingConnect = true;
            switch (comState)
            {
                case ComState.COM_NONE:
                    // The old port is closed before it is replaced, so its handle is released
                    // before the same port name is opened again.
                    if (serialPort != null && serialPort.IsOpen)
                    {
                        serialPort.Close();
                    }
                    try
                    {
                        // 115200 baud, 8 data bits, no parity, one stop bit; the 1000 ms read
                        // timeout is replaced by send on every byte it reads.
                        serialPort = new System.IO.Ports.SerialPort(port, 115200, System.IO.Ports.Parity.None, 8, System.IO.Ports.StopBits.One);
                        serialPort.WriteTimeout = 500;
                        serialPort.ReadTimeout = 1000;
                        serialPort.Open();
                        if (serialPort.IsOpen)
                        {
                            // Opening alone only reaches COM_OPENED; a reply to a command is
                            // needed for COM_READY.
                            comState = ComState.COM_OPENED;
                        }
                    }
                    catch (Exception)
                    {
                        // An open failure, such as a missing or busy port, leaves the state at
                        // COM_NONE, and the call returns "Not connected".
                        comState = ComState.COM_NONE;
                    }
                    break;
                default:
                    // send inside checkInterface sets comState to COM_READY on a full reply, or to
                    // COM_NONE on a timeout, so the status returned below reflects this probe.
                    checkInterface();
                    break;

            }
            tryingConnect = false;
            if (comState == ComState.COM_NONE) return "Not connected";
            else if (comState == ComState.COM_OPENED) return "Connecting...";
            else if (comState == ComState.COM_READY) return "Connected";
            else return "";
        }

        /// <summary>
        /// Appends the start time t of each AccSample in samples; every element must be an
        /// AccSample or the cast throws.
        /// </summary>
        private static void addTimes(ArrayList arr, ArrayList samples)
        {
            for(int i = 0; i < samples.Count; i++)
            {
                AccSample s = (AccSample)samples[i];
                arr.Add(s.t);
            }
        }
        /// <summary>
        /// Merged, sorted, distinct start times of the chosen accelerometer channels. Example: A0
        /// times {5,3} and A1 times {3,8} give [3,3,5,8] after sorting, then [3,5,8].
        /// </summary>
        public static int[] getTimes(bool a0, bool a1, bool a2)
        {
            ArrayList arr = new ArrayList();
            if (sensorsData == null) sensorsData = new Sensors();
            if(a0) addTimes(arr, sensorsData.A0);
            if (a1) addTimes(arr, sensorsData.A1);
            if (a2) addTimes(arr, sensorsData.A2);
            arr.Sort();
            int last = 0;
            ArrayList times = new ArrayList();
            for (int i = 0; i < arr.Count; i++)
            {
                // last starts at 0, so a start time of 0 is always dropped from the result.
                if(last != (int)arr[i])
                {
                    times.Add(arr[i]);
                    last = (int)arr[i];
                }
            }
            return (int[])times.ToArray(typeof(int));
        }
        /// <summary>
        /// The section header lines "A0", "A1", "A2" and "T0" pick the target list and whether
        /// values are triples or single numbers. A "t,&lt;n&gt;" line starts a new sample in that
        /// list, and "i" and "v" lines fill the most recent sample. The data set is replaced before
        /// parsing, so a parse exception leaves it partly filled.
        /// </summary>
        public static void sensorsDataFromFile(string text)
        {
            sensorsData = new Sensors();
            bool acc = false;
            ArrayList data = null;
            AccSample a = null;
            TempSample t = null;

            string[] lines = text.Split('\n');
            for (int n = 0; n < lines.Length; ++n)
            {
                string s = lines[n];
                // Prefixes are case-sensitive, so "T0" is a header and a line starting with
                // lowercase "t" is a sample start.
                if (s.StartsWith("A0"))
                {
                    acc = true;
                    data = sensorsData.A0;
                }
                else if (s.StartsWith("A1"))
                {
                    acc = true;
                    data = sensorsData.A1;
                }
                else if (s.StartsWith("A2"))
                {
                    acc = true;
                    data = sensorsData.A2;
                }
                else if (s.StartsWith("T0"))
                {
                    acc = false;
                    data = sensorsData.T0;
                }
                else if (s.StartsWith("t"))
                {
                    // Only the field after the first comma is read, so "t,120" starts a sample at
                    // 120.
                    string[] tt = s.Split(',');
                    if (acc)
                    {
                        a = new AccSample();
                        a.t = Convert.ToInt32(tt[1]);
                        data.Add(a);
                    }
                    else
                    {
                        t = new TempSample();                        
                        t.t = Convert.ToInt32(tt[1]);
                        data.Add(t);
                    }
                }
                else if (s.StartsWith("i"))
                {
                    string[] ii = s.Split(',');
                    // An "i" or "v" line before any "t" line has no current sample to fill and
                    // throws.
                    if (acc) a.i = Convert.ToInt32(ii[1]);
                    else t.i = Convert.ToInt32(ii[1]);
                }
                else if (s.StartsWith("v"))
                {
                    string[] vv = s.Split(',');
                    if (acc)
                    {
                        float[] f = {
                        float.Parse(vv[1], CultureInfo.InvariantCulture),
                        float.Parse(vv[2], CultureInfo.InvariantCulture),
                        float.Parse(vv[3], CultureInfo.InvariantCulture) };
                        // An accelerometer value line needs three numbers, "v,1,10,-2", each
                        // parsed with the invariant culture.
                        a.v.Add(f);
                    }
                    else
                    {
                        t.v.Add(float.Parse(vv[1], CultureInfo.InvariantCulture));
                    }
                }
            }
        }
        /// <summary>
        /// Builds a new array on each call, so callers can change the returned registers without
        /// altering regDefaults.
        /// </summary>
        public static Register[] getRegisterDefaults()
        {
            Register[] regs = new Register[]
            {
                new Register("00","DEVID_AD","AD","00","00"),
                new Register("01","DEVID_MST","1D","00","00"),
                new Register("02","PARTID","FA","00","00"),
                new Register("03","REVID","02","00","00"),
                new Register("04","STATUS","A0","00","00"),
                new Register("05","STATUS2","00","00","00"),
                new Register("06","FIFO_ENTRIES2","00","00","00"),
                new Register("07","FIFO_ENTRIES","00","00","00"),
                new Register("08","XDATA_H","00","00","00"),
                new Register("09","XDATA_L","00","00","00"),
                new Register("0A","YDATA_H","00","00","00"),
                new Register("0B","YDATA_L","00","00","00"),
                new Register("0C","ZDATA_H","00","00","00"),
                new Register("0D","ZDATA_L","00","00","00"),
                new Register("15","MAXPEAK_X_H","00","00","00"),
                new Register("16","MAXPEAK_X_L","00","00","00"),
                new Register("17","MAXPEAK_Y_H","00","00","00"),
                new Register("18","MAXPEAK_Y_L","00","00","00"),
                new Register("19","MAXPEAK_Z_H","00","00","00"),
                new Register("1A","MAXPEAK_Z_L","00","00","00"),
                new Register("20","OFFSET_X","00","00","00"),
                new Register("21","OFFSET_Y","00","00","00"),
                new Register("22","OFFSET_Z","00","00","00"),
                new Register("23","THRESH_ACT_X_H","00","00","00"),
                new Register("24","THRESH_ACT_X_L","00","00","00"),
                new Register("25","THRESH_ACT_Y_H","00","00","00"),
                new Register("26","THRESH_ACT_Y_L","00","00","00"),
                new Register("27","THRESH_ACT_Z_H","00","00","00"),
                new Register("28","THRESH_ACT_Z_L","00","00","00"),
                new Register("29","TIME_ACT","00","00","00"),
                new Register("2A","THRESH_INACT_X_H","00","00","00"),
                new Register("2B","THRESH_INACT_X_L","00","00","00"),
                new Register("2C","THRESH_INACT_Y_H","00","00","00"),
                new Register("2D","THRESH_INACT_Y_L","00","00","00"),
                new Register("2E","THRESH_INACT_Z_H","00","00","00"),
                new Register("2F","THRESH_INACT_Z_L","00","00","00"),
                new Register("30","TIME_INACT_H","00","00","00"),
                new Register("31","TIME_INACT_L","00","00","00"),
                new Register("32","THRESH_ACT2_X_H","00","00","00"),
                new Register("33","THRESH_ACT2_X_L","00","00","00"),
                new Register("34","THRESH_ACT2_Y_H","00","00","00"),
                new Register("35","THRESH_ACT2_Y_L","00","00","00"),
                new Register("36","THRESH_ACT2_Z_H","00","00","00"),
                new Register("37","THRESH_ACT2_Z_L","00","00","00"),
                new Register("38","HPF","00","00","00"),
                new Register("39","FIFO_SAMPLES","80","00","00"),
                new Register("3A","FIFO_CTL","00","00","00"),
                new Register("3B","INT1_MAP","00","00","00"),
                new Register("3C","INT2_MAP","00","00","00"),
                new Register("3D","TIMING","00","00","00"),
                new Register("3E","MEASURE","00","00","00"),
                new Register("3F","POWER_CTL","00","00","00"),
                new Register("40","SELF_TEST","00","00","00"),
                new Register("41","RESET","00","00","00"),
                new Register("42","FIFO_DATA","00","00","00"),
            };
            return regs;
        }


        /// <summary>
        /// Sends every register as three hex bytes, one per column c0, c1 and c2; a "??" cell, as
        /// written by dumpRegisters when a read fails, is replaced by the default at the same
        /// index. Example: c0 "AD", c1 "??" and c2 "00" give " 0xAD 0x00 0x00". regs may not be
        /// longer than regDefaults.
        /// </summary>
        public static void saveRegisters(Register[] regs)
        {
            string s = "";
            for (int i = 0; i < regs.Count(); i++)
            {
                string sn0 = regs[i].c0.Equals("??") ? regDefaults[i].c0 : regs[i].c0;
                string sn1 = regs[i].c1.Equals("??") ? regDefaults[i].c1 : regs[i].c1;
                string sn2 = regs[i].c2.Equals("??") ? regDefaults[i].c2 : regs[i].c2;
                // Each group starts with a space, so the command sent by setRegisters is "reg"
                // followed by two spaces before the first value.
                s += " 0x" + sn0 + " 0x" + sn1 + " 0x" + sn2;
            }
            setRegisters(s);
        }
        /// <summary>
        /// Writes a t line, an i line and one v line per float for each temperature sample, the
        /// layout sensorsDataFromFile parses.
        /// </summary>
        private static void txtTempSensor(ArrayList sensor, ArrayList list)
        {
            for (int i = 0; i < sensor.Count; ++i)
            {
                TempSample s = (TempSample)sensor[i];
                list.Add("t," + s.t.ToString());
                list.Add("i," + s.i.ToString());
                for (int ii = 0; ii < s.v.Count; ++ii)
                {
                    float f = (float)s.v[ii];
                    // The float is formatted with the invariant culture, as sensorsDataFromFile
                    // parses it, so a saved file reads back whatever the machine's decimal separator.
                    list.Add("v," + f.ToString(CultureInfo.InvariantCulture));
                }
            }
        }
        /// <summary>
        /// Same layout as the temperature writer, but each v line carries three comma-separated
        /// numbers.
        /// </summary>
        private static void txtAccSensor(ArrayList sensor, ArrayList list)
        {
            for (int i = 0; i < sensor.Count; ++i)
            {
                AccSample s = (AccSample)sensor[i];
                list.Add("t," + s.t.ToString());
                list.Add("i," + s.i.ToString());
                for (int ii = 0; ii < s.v.Count; ++ii)
                {
                    float[] f = (float[])s.v[ii];
                    list.Add("v," + f[0].ToString(CultureInfo.InvariantCulture) + "," + f[1].ToString(CultureInfo.InvariantCulture) + "," + f[2].ToString(CultureInfo.InvariantCulture));
                }
            }
        }
        /// <summary>
        /// Writes sections in the fixed order A0, A1, A2, T0, joined by '\n' with no trailing
        /// newline. When no data exists, it first fills a small fixed set in which one AccSample
        /// object is shared by all three accelerometer lists.
        /// </summary>
        public static string sensorsDataToFile()
        {
            if (sensorsData == null)
            {
                sensorsData = new Sensors();
                TempSample t = new TempSample();
                t.t = 0;
                t.i = 1000;
                t.v.Add(12.3f);
                t.v.Add(14.6f);
                AccSample acc = new AccSample();
                float[] v0 = { 1, 10, -2 };
                float[] v1 = { 8, 6, -10 };
                acc.t = 0;
                acc.i = 5;
                acc.v.Add(v0);
                acc.v.Add(v1);
                sensorsData.A0.Add(acc);
                sensorsData.A1.Add(acc);
                sensorsData.A2.Add(acc);
                sensorsData.T0.Add(t);
            }
            ArrayList list = new ArrayList();

            list.Add("A0");
            txtAccSensor(sensorsData.A0, list);
            list.Add("A1");
            txtAccSensor(sensorsData.A1, list);
            list.Add("A2");
            txtAccSensor(sensorsData.A2, list);
            list.Add("T0");
            txtTempSensor(sensorsData.T0, list);
            return string.Join("\n", list.ToArray());
        }

        /// <summary>
        /// Returns the live object, so changes made by callers change the data that is later saved.
        /// </summary>
        public static Sensors getSensors()
        {
            if (sensorsData == null) sensorsData = new Sensors();
            return sensorsData;
        }
        /// <summary>
        /// Returns the live list for a channel name; any name other than the four case-sensitive
        /// ones gives null.
        /// </summary>
        public static ArrayList getSensorSamples(string ch)
        {
            if (sensorsData == null) sensorsData = new Sensors();
            if (ch.Equals("A0"))
            {
                return sensorsData.A0;
            }
            else if (ch.Equals("A1"))
            {
                return sensorsData.A1;
            }
            else if (ch.Equals("A2"))
            {
                return sensorsData.A2;
            }
            else if (ch.Equals("T0"))
            {
                return sensorsData.T0;
            }           
            return null;
        }
        /// <summary>
        /// Whole seconds of DateTime.Now ticks plus the remaining ticks of 100 ns, padded to seven
        /// digits, so 1.5 s is shown as "1.5000000" and 0.05 s as "0.0500000".
        /// </summary>
        private static string timestamp()
        {
            long ticks = DateTime.Now.Ticks;
            long secs = ticks / TimeSpan.TicksPerSecond;
            long fraction = ticks % TimeSpan.TicksPerSecond;
            return secs + "." + fraction.ToString("D7");
        }
        /// <summary>
        /// Uses a 1000 ms gap limit between bytes.
        /// </summary>
        private static string[] send(string cmd)
        {
            return send(cmd, 1000);
        }
        /// <summary>
        /// Writes cmd followed by CRLF and gathers the reply lines up to an "OK" line, returning
        /// them without "OK" and without blank lines. Example: the bytes "1234\r\nOK\r\n" give
        /// ["1234"]. It returns null on failure and also when the reply was only "OK".
        /// </summary>
        private static string[] send(string cmd, int timeout)
        {
            // Nothing is sent while the state is COM_NONE, so after one failure every command
            // returns null until checkConnection reopens the port.
            if (comState == ComState.COM_NONE) return null;
            while (progress) Thread.Sleep(5);
            // progress marks an exchange in flight; it is cleared on every path below so the next
            // waiting call can go on.
            progress = true;
            System.Collections.ArrayList sl = new System.Collections.ArrayList();
            // Caps the count of characters stored, CR and LF excluded, so a reply with no "OK"
            // line cannot loop forever.
            int rtimes = 10000000;
            if (serialPort == null || !serialPort.IsOpen)
            {
                progress = false;
                return null;
            }
            try
            {
                string req = cmd + "\r\n";
                Console.WriteLine("Req  [" + timestamp() + "]: " + cmd);
                // Buffers are emptied before writing so leftover bytes from an earlier, aborted
                // reply are not read as part of this one.
                serialPort.BaseStream.Flush();
                serialPort.DiscardOutBuffer();
                serialPort.DiscardInBuffer();
                serialPort.Write(req);
                serialPort.BaseStream.Flush();
                string resp = "";
                bool stop = false;
                while (!stop && rtimes > 0)
                {
                    // The timeout is a limit on the gap between single bytes, not on the whole
                    // reply; ReadByte throws when it passes, and the catch below handles that.
                    serialPort.ReadTimeout = timeout;
                    int c = serialPort.ReadByte();
                    // A carriage return is skipped, so both CRLF and bare LF end a line.
                    if (c == 13) { Console.WriteLine("??"); continue; }
                    if (c == 10)  // \n
                    {
                        Console.WriteLine("Resp  [" + timestamp() + "]: " + resp);
                        if (resp.Equals("OK")) stop = true;
                        else
                        {
                            if(!resp.Equals("")) sl.Add(resp);
                        }
                        resp = "";
                        continue;
                    }
                    // Each byte becomes one char, so only single-byte text is read as sent.
                    resp += Convert.ToChar(c).ToString();
                    --rtimes;
                };
                if (rtimes <= 0)
                {
                    sl.Clear();
                    throw new Exception("Invalid response");
                }
                // Any complete reply, whatever its content, marks the link COM_READY.
                comState = ComState.COM_READY;
            }
            catch (Exception)
            {
                Console.WriteLine("Cant read or invalid response..");
                sl.Clear();
                // A timeout, a closed port or an overlong reply all mark COM_NONE and discard any
                // lines already gathered.
                comState = ComState.COM_NONE;
            }
            progress = false;
            if (sl.Count > 0) return (string[])sl.ToArray(typeof(string));
            return null;
        }
        private static bool progress = false;
        static System.IO.Ports.SerialPort serialPort = null;
        #region Device events
        public delegate void DeviceEventSelectStorage(bool ok);
        public delegate void DeviceEventSelectedStorage(string storage);
        public delegate void DeviceEventGetLoggerTime(int utc);
        public delegate void DeviceEventGetLoggerTemp(int temp);
        public delegate void DeviceEventSetLoggerTime(bool ok);

        #endregion
        /// <summary>
        /// Returns the sensor name followed by t, i and v lines for every impact listed by the
        /// device, ready to join with '\n' for sensorsDataFromFile. An empty impact list leaves
        /// only the name.
        /// </summary>
        public static ArrayList downloadData(string sensor)
        {
            ArrayList ret = new ArrayList();
            ArrayList impacts = downloadImpactList(sensor);
            ret.Add(sensor);
            for (int i = 0; i < impacts.Count; i++)
            {
                downloadSensorData(sensor, (int)impacts[i], ret);
            }
            return ret;
        }

        /// <summary>
        /// True only if the "time" reply held at least one line besides "OK"; the COM_READY or
        /// COM_NONE state set inside send matters more to checkConnection than this result.
        /// </summary>
        public static bool checkInterface()
        {
            string[] args = send("time", 500);
            if (args != null)
            {
                return true;
            }
            return false;
        }
        public static long getLoggerTime()
        {
            string[] args = send("time");
            if (args != null)
            {
                // The first reply line must be an integer, or int.Parse throws.
                loggerUtc = int.Parse(args[0]);
            }
            return loggerUtc;
        }
        public static void setLoggerTime(int utc)
        {
            String cmd = String.Format("time {0}", utc);
            send(cmd);
        }
        public static float getLoggerTemp()
        {
            string[] args = send("temp");
            // -500 marks no reply; loggerTemp keeps its old value then.
            if (args == null) return -500;
            loggerTemp = (float)double.Parse(args[0], CultureInfo.InvariantCulture);

            return loggerTemp;
        }
        /// <summary>
        /// Returns its argument and sends nothing; selectedStorage below likewise always answers
        /// "FLASH" without the device.
        /// </summary>
        public static string selectStorage(string type)
        {
            return type;
        }
        public static string selectedStorage()
        {
            return "FLASH";
        }
        public static void enableSensor(string sensor, int param)
        {
            String cmd = String.Format("en {0} {1}", sensor, param);
            send(cmd);
        }
        public static int enabledSensor(string sensor)
        {
            String cmd = String.Format("gen {0}", sensor);
            string[] args = send(cmd);
            // 0 is returned both when the device reports 0 and when it does not answer.
            if (args != null) return int.Parse(args[0]);
            return 0;
        }

        public static bool setTempThreshold(string sensor, float thr)
        {
            // The float is formatted with the invariant culture, so the device always receives a
            // point as the decimal separator.
            String cmd = String.Format(CultureInfo.InvariantCulture, "thrt {0} {1}", sensor, thr);
            string[] args = send(cmd);
            // A reply of only "OK" makes send return null, so this reports false even then; true
            // needs at least one extra reply line.
            if (args != null) return true;
            return false;
        }
        public static float getTempThreshold(string sensor)
        {
            string cmd = String.Format("gthrt {0}", sensor);
            string[] args = send(cmd);
            // The device's reply is parsed with the invariant culture, matching the point used
            // when setting; 0 means no reply.
            if (args != null) return (float)double.Parse(args[0], CultureInfo.InvariantCulture);
            return 0;
        }
        /// <summary>
        /// values needs at least three entries; the invariant culture gives for example "thr A0 1.5
        /// 2 3 0.5". The result has the same rule as setTempThreshold: true needs more than an
        /// "OK".
        /// </summary>
        public static bool setImpactThresholds(string sensor, float[] values, float param)
        {
            String cmd = String.Format(CultureInfo.InvariantCulture, "thr {0} {1} {2} {3} {4}", sensor,
            values[0], values[1], values[2], param);
            string[] args = send(cmd);
            if (args != null) return true;
            return false;
        }
        public static float[] getImpactThresholds(string sensor)
        {
            String cmd = String.Format("gthr {0}", sensor);
            string[] args = send(cmd);
            if (args != null)
            {
                // The first reply line must hold four space-separated numbers; a no-reply case
                // yields four zeros.
                string[] values = args[0].Split(' ');
                return new float[]{(float)double.Parse(values[0], CultureInfo.InvariantCulture),
                (float)double.Parse(values[1], CultureInfo.InvariantCulture),(float)double.Parse(values[2], CultureInfo.InvariantCulture),(float)double.Parse(values[3], CultureInfo.InvariantCulture)};
            }
            return new float[4];
        }
        /// <summary>
        /// Parses the first reply line as comma-separated impact times, so "120,340" gives [120,
        /// 340]; no reply gives an empty list.
        /// </summary>
        public static System.Collections.ArrayList downloadImpactList(string sensor)
        {
            System.Collections.ArrayList ret = new System.Collections.ArrayList();
            String cmd = String.Format("imls {0}", sensor);
            string[] args = send(cmd);
            if (args == null) return ret;
            string[] vals = args[0].Split(',');
            for (int i = 0; i < vals.Count(); i++)
            {
                ret.Add(int.Parse(vals[i]));
            }
            return ret;
        }
        /// <summary>
        /// Each reply line is "t,i,value,value…", where a T0 value is one number and the others are
        /// space-separated triples. Example: "100,5,1 2 3,4 5 6" appends "t,100", "i,5", "v,1,2,3"
        /// and "v,4,5,6". The lines are appended to data, and the same list is returned.
        /// </summary>
        public static System.Collections.ArrayList downloadSensorData(string sensor, int time, System.Collections.ArrayList data)
        {
            String cmd = String.Format("dnld {0} {1}", sensor, time);
            string[] args = send(cmd);
            if (args != null && args.Count() > 0)
            {
                for (int j = 0; j < args.Count(); j++)
                {
                    string[] row = args[j].Split(',');
                    int count = row.Count();
                    data.Add(String.Format("t,{0}", row[0]));
                    data.Add(String.Format("i,{0}", row[1]));
                    for (int i = 2; i < count; i++)
                    {
                        if (sensor.Equals("T0"))
                        {
                            data.Add(String.Format("v,{0}", row[i]));
                        }
                        else
                        {
                            string[] d = row[i].Split(' ');
                            data.Add(String.Format("v,{0},{1},{2}", d[0], d[1], d[2]));
                        }
                    }
                }
            }                                 
            return data;
        }

        public static void setRegisters(string values)
        {
            String cmd = String.Format("reg {0}", values);
            send(cmd);
        }
        public static void setRegister(string register, string v1, string v2, string v3)
        {
            String cmd = String.Format("reg {0} {1} {2} {3}", register, v1, v2, v3);
            send(cmd);
        }
        public static void dumpRegisters(string sensor, Register[] regs)
        {
            // Column 0 is A0 and column 1 is A1; any other name writes column 2.
            int col = (sensor.Equals("A0")) ? 0 : (sensor.Equals("A1")) ? 1 : 2;
            String cmd = String.Format("reg {0}", sensor);
            string[] args = send(cmd);
            if (args != null && args.Count() > 0)
            {
                // The first reply line holds comma-separated values written into regs in order, so
                // values and regs must share the same register order.
                string[] values = args[0].Split(',');
                for (int i = 0; i < values.Count(); i++)
                {
                    regs[i].set(col, values[i]);
                }

            }
            else
            {
                // With no reply the whole column becomes "??", which saveRegisters later swaps for
                // the default values.
                for (int i = 0; i < regs.Count(); i++)
                {
                    regs[i].set(col, "??");
                }
            }
        }

    }
}
