/*
 * Plain holders for the data Device moves around. A sample has a start time t, a value i and a
 * list v of values; Device puts floats in v for TempSample and three-float arrays for AccSample.
 * Sensors owns one list per channel, created empty. Register keeps an address, a name and three
 * column values, one per accelerometer channel.
 */
using System.Collections;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace dortator
{
    /// <summary>
    /// v holds boxed floats, so readers must cast each element back to float.
    /// </summary>
    public class TempSample
    {
        public int t { get; set; }
        public int i { get; set; }
        public System.Collections.ArrayList v { get; set; }
        public TempSample() { v = new System.Collections.ArrayList(); }
    }
    public class AccSample
    {
        public int t { get; set; }
        public int i { get; set; }
        public System.Collections.ArrayList v { get; set; }
        public AccSample() { v = new System.Collections.ArrayList(); }
    }
    /// <summary>
    /// All four lists exist from construction, so callers can add to them without null checks.
    /// </summary>
    public class Sensors
    {
        public System.Collections.ArrayList A0 { get; set; }
        public System.Collections.ArrayList A1 { get; set; }
        public System.Collections.ArrayList A2 { get; set; }
        public System.Collections.ArrayList T0 { get; set; }
        public Sensors()
        {
            A0 = new ArrayList();
            A1 = new ArrayList();
            A2 = new ArrayList();
            T0 = new ArrayList();
        }
    }

    public class Register
    {
        public string reg;
        public string name;
        public string c0;
        public string c1;
        public string c2;
        public Register(string r, string n, string v0, string v1, string v2)
        {
            this.reg = r;
            this.name = n;
            this.c0 = v0;
            this.c1 = v1;
            this.c2 = v2;
        }
        public void set(string v0, string v1, string v2)
        {
            this.c0 = v0;
            this.c1 = v1;
            this.c2 = v2;
        }
        /// <summary>
        /// Column indices other than 0, 1 or 2 change nothing.
        /// </summary>
        public void set(int col, string val)
        {
            if (col == 0) this.c0 = val;
            else if (col == 1) this.c1 = val;
            else if (col == 2) this.c2 = val;
        }
    }
}
