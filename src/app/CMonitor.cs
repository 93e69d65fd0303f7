/*
 * Keeps every entry of Cinf.MeterAttribList updated from one serial handle on a background thread
 * and reports alarms through Warm. Start captures the caller's synchronization context, opens the
 * port through stopMonitor(false) and starts Poll, which reads each entry every 200 ms. The sync
 * lock covers one entry's reads, a handExe write, and a pause or resume, so none of them lands in
 * the middle of another.
 */
namespace ObveZa.app
{
    using System;
    using System.Threading;

    /// <summary>
    /// Polls every entry of Cinf.MeterAttribList while monitoring runs (Cinf.onworking), and reports
    /// each alarm bit that turns on through Warm on the thread that called Start.
    /// </summary>
    public class CMonitor
    {
        readonly object sync = new object();
        readonly CSeraiIOHandle handle = new CSeraiIOHandle(r => Console.Error.WriteLine(r), CancellationToken.None);
        SynchronizationContext ui;
        bool working;

        internal IWarm Warm { get; set; }

        public void Start()
        {
            // Alarm callbacks are posted through this context, so Start belongs on the UI thread.
            ui = SynchronizationContext.Current;
            stopMonitor(false);
            new Thread(Poll) { IsBackground = true }.Start();
        }

        /// <summary>
        /// true pauses monitoring and closes the port once the current read is done; false
        /// reopens the port and resumes.
        /// </summary>
        public void stopMonitor(bool stop)
        {
            Cinf.onworking = false;
            lock (sync)
            {
                working = !stop;
                // Poll holds sync for a whole Read, so the dispose here waits for that read to
                // end; the same handle is opened again on resume.
                if (stop) handle.Dispose();
                else handle.Open();
            }
            Cinf.onworking = !stop;
        }

        /// <summary>
        /// Writes the output code to register 128 of the meter at addr.
        /// </summary>
        public void handExe(int code, int addr)
        {
            lock (sync) handle.Write(addr, 128, code);
        }

        void Poll()
        {
            while (true)
            {
                foreach (CMeterAttrib info in Cinf.MeterAttribList)
                {
                    lock (sync)
                    {
                        if (working) Read(info);
                    }
                }
                Thread.Sleep(200);
            }
        }

        void Read(CMeterAttrib info)
        {
            // Each channel owns a block of 16 registers: channel 1 starts at 0, channel 2 at 16.
            int reg = 16 * (info.Channel - 1);
            // For example, meterPD 1 gives a scale of 10, so a raw 235 becomes 23.5.
            float scale = (float)Math.Pow(10, info.meterPD);
            CMeterAttrib[] values = new CMeterAttrib[7];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = handle.Read(info.Addr, reg + i);
                // A missing or non-numeric reply ends this entry's pass with no value or alarm
                // flag changed; only PVIsNum moves, to TIMEOUT for null or to the reply's own
                // type.
                if (values[i] == null || values[i].PVIsNum != PvType.NUMB)
                {
                    info.PVIsNum = values[i] == null ? PvType.TIMEOUT : values[i].PVIsNum;
                    return;
                }
            }
            info.Pv = values[0].msv / scale;
            info.msv = values[1].msv / scale;
            info.Pv1 = values[2].msv / scale;
            info.Pv2 = values[3].msv / scale;
            info.msv1 = values[4].msv / scale;
            info.mout = (int)values[6].msv;
            // The snapshot is taken before the bits are applied, so only rising edges are posted;
            // an alarm that stays on, even through a failed read, is posted once.
            bool[] old = { info.malm1, info.malm2, info.malm3, info.malm4, info.malm5, info.malm6, info.malm7, info.malm8 };
            int bits = (int)values[5].msv;
            info.malm1 = (bits & 1) != 0;
            info.malm2 = (bits & 2) != 0;
            info.malm3 = (bits & 4) != 0;
            info.malm4 = (bits & 8) != 0;
            info.malm5 = (bits & 16) != 0;
            info.malm6 = (bits & 32) != 0;
            info.malm7 = (bits & 64) != 0;
            info.malm8 = (bits & 128) != 0;
            info.PVIsNum = PvType.NUMB;
            for (int n = 0; n < old.Length; n++)
            {
                if ((bits >> n & 1) != 0 && !old[n] && Warm != null)
                {
                    string mesg = "ALM" + (n + 1);
                    ui.Post(s => Warm.GetWarm(info.Addr, info.Channel, mesg), null);
                }
            }
        }
    }
}
