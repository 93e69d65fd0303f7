// Stand-in for the maker's KCsplit control library, which can't be had: the meter panels.
// MeterPanel is what they share; each panel adds its own constructor, events and SetPvSv.
namespace KCsplit
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Shows a meter's name, address and channel, its PV and SV text, one lamp per alarm, its
    /// output state and a settings button that is enabled only while changes are allowed.
    /// SetPvSv may be called from any thread: the text is set on the panel's own UI thread.
    /// </summary>
    public abstract class MeterPanel : UserControl
    {
        readonly Label pv = new Label { Name = "pv", Location = new Point(4, 24), Size = new Size(212, 30) };
        readonly Label sv = new Label { Name = "sv", Location = new Point(4, 56), Size = new Size(212, 20) };
        readonly Label output = new Label { Name = "out", Location = new Point(4, 122), Size = new Size(212, 18) };
        readonly Button set = new Button { Name = "set", Text = "Set" };
        readonly Label[] lamps;
        int buttons;

        protected MeterPanel(int addr, int channel, bool maxPrgMn, string uname, int alarms)
        {
            Addr = addr;
            Channel = channel;
            Size = new Size(220, 172);
            Margin = new Padding(6);
            BackColor = Color.WhiteSmoke;
            pv.Font = new Font(Font.FontFamily, 16F, FontStyle.Bold);
            Controls.Add(new Label { Name = "title", Text = string.Format("{0}  Address:{1} Channel:{2}", uname, addr, channel), Location = new Point(4, 4), Size = new Size(212, 18) });
            Controls.AddRange(new Control[] { pv, sv, output });
            lamps = new Label[alarms];
            for (int i = 0; i < alarms; i++)
            {
                lamps[i] = new Label { Name = "alm" + (i + 1), Text = "ALM" + (i + 1), BackColor = Color.Gray, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleCenter, Location = new Point(4 + i % 4 * 53, 78 + i / 4 * 21), Size = new Size(49, 18) };
                Controls.Add(lamps[i]);
            }
            set.Enabled = maxPrgMn;
            AddButton(set, (s, e) => OnEdit(new Meter_EventArgs(Addr, Channel)));
        }

        protected int Addr { get; private set; }
        protected int Channel { get; private set; }

        protected abstract void OnEdit(Meter_EventArgs e);

        protected void AddButton(Button button, EventHandler click)
        {
            button.Location = new Point(4 + buttons++ * 53, 144);
            button.Size = new Size(49, 24);
            button.Click += click;
            Controls.Add(button);
        }

        /// <summary>
        /// A null sv, output or maxPrgMn leaves what the panel shows for it as it is.
        /// </summary>
        protected void Display(string pvText, string svText, bool[] alarms, int? outputState, bool? maxPrgMn)
        {
            if (InvokeRequired)
            {
                BeginInvoke((Action)(() => Display(pvText, svText, alarms, outputState, maxPrgMn)));
                return;
            }
            pv.Text = pvText;
            if (svText != null) sv.Text = "SV: " + svText;
            for (int i = 0; i < lamps.Length; i++)
                lamps[i].BackColor = alarms[i] ? Color.Red : Color.Gray;
            if (outputState.HasValue) output.Text = "OUT: " + outputState.Value;
            if (maxPrgMn.HasValue) set.Enabled = maxPrgMn.Value;
        }
    }

    public class Meter : MeterPanel
    {
        public event EventHandler<Meter_EventArgs> MeterEditEvent;
        public Meter(int addr, int channel, bool maxPrgMn, string uname) : base(addr, channel, maxPrgMn, uname, 2) { }
        protected override void OnEdit(Meter_EventArgs e) { if (MeterEditEvent != null) MeterEditEvent(this, e); }
        public void SetPvSv(string pv, string sv, bool alm1, bool alm2, int output, bool maxPrgMn)
        {
            Display(pv, sv, new[] { alm1, alm2 }, output, maxPrgMn);
        }
    }

    public class Meter2 : MeterPanel
    {
        public event EventHandler<Meter_EventArgs> Meter2EditEvent;
        public Meter2(int addr, int channel, bool maxPrgMn, string uname) : base(addr, channel, maxPrgMn, uname, 4) { }
        protected override void OnEdit(Meter_EventArgs e) { if (Meter2EditEvent != null) Meter2EditEvent(this, e); }
        public void SetPvSv(string pv, bool alm1, bool alm2, bool alm3, bool alm4, int output)
        {
            Display(pv, null, new[] { alm1, alm2, alm3, alm4 }, output, null);
        }
    }

    public class Meter3 : MeterPanel
    {
        public event EventHandler<Meter_EventArgs> Meter3EditEvent;
        public Meter3(int addr, int channel, bool maxPrgMn, string uname) : base(addr, channel, maxPrgMn, uname, 8) { }
        protected override void OnEdit(Meter_EventArgs e) { if (Meter3EditEvent != null) Meter3EditEvent(this, e); }
        public void SetPvSv(string pv, bool alm1, bool alm2, bool alm3, bool alm4, bool alm5, bool alm6, bool alm7, bool alm8)
        {
            Display(pv, null, new[] { alm1, alm2, alm3, alm4, alm5, alm6, alm7, alm8 }, null, null);
        }
    }

    public class Meter4 : MeterPanel
    {
        public event EventHandler<Meter_EventArgs> Meter3EditEvent;
        public Meter4(int addr, int channel, bool maxPrgMn, string uname) : base(addr, channel, maxPrgMn, uname, 2) { }
        protected override void OnEdit(Meter_EventArgs e) { if (Meter3EditEvent != null) Meter3EditEvent(this, e); }
        public void SetPvSv(string pv, string pv1, string pv2, string sv1, bool alm1, bool alm2, int output, bool maxPrgMn)
        {
            Display(pv, string.Format("{0}  PV1: {1}  PV2: {2}", sv1, pv1, pv2), new[] { alm1, alm2 }, output, maxPrgMn);
        }
    }

    public class Meter5 : MeterPanel
    {
        public event EventHandler<Meter_EventArgs> Meter5EditEvent;
        public event EventHandler<Meter_EventArgs> Th_HandEvent;
        public event EventHandler<Meter_EventArgs> Th_TempHandEvent;
        public event EventHandler<Meter_EventArgs> Th_RhHandEvent;
        public Meter5(int addr, int channel, bool maxPrgMn, string uname) : base(addr, channel, maxPrgMn, uname, 2)
        {
            AddButton(new Button { Name = "hand", Text = "Hand" }, (s, e) => Raise(Th_HandEvent));
            AddButton(new Button { Name = "handAlm1", Text = "ALM1" }, (s, e) => Raise(Th_TempHandEvent));
            AddButton(new Button { Name = "handAlm2", Text = "ALM2" }, (s, e) => Raise(Th_RhHandEvent));
        }
        void Raise(EventHandler<Meter_EventArgs> handler) { if (handler != null) handler(this, new Meter_EventArgs(Addr, Channel)); }
        protected override void OnEdit(Meter_EventArgs e) { Raise(Meter5EditEvent); }
        public void SetPvSv(string pv, string sv, bool alm1, bool alm2, int output, bool maxPrgMn)
        {
            Display(pv, sv, new[] { alm1, alm2 }, output, maxPrgMn);
        }
    }

    public class Meter6 : MeterPanel
    {
        public event EventHandler<Meter_EventArgs> Meter6EditEvent;
        public event EventHandler<HDMeter_EventArgs> Hd_HandEvent;
        public Meter6(int addr, int channel, string uname) : base(addr, channel, true, uname, 0)
        {
            AddButton(new Button { Name = "on", Text = "ON" }, (s, e) => Hand(1));
            AddButton(new Button { Name = "off", Text = "OFF" }, (s, e) => Hand(0));
        }
        void Hand(int outputvalue) { if (Hd_HandEvent != null) Hd_HandEvent(this, new HDMeter_EventArgs(Addr, outputvalue)); }
        protected override void OnEdit(Meter_EventArgs e) { if (Meter6EditEvent != null) Meter6EditEvent(this, e); }
        public void SetPvSv(string pv, string sv)
        {
            Display(pv, sv, new bool[0], null, null);
        }
    }
}
