/*
 * Builds a live panel view of every configured meter channel and keeps it updated from a
 * background polling loop. On load, the value of Cinf.MeterID picks one panel type. One panel is
 * created per entry of Cinf.MeterAttribList, or per entry whose Channel is not 2 for two of the
 * types. A long-running task then walks that list and pushes formatted readings into the panels
 * until the form's cancellation token is set. Panel events either pause monitoring around a
 * settings dialog or pass a manual output command to the owner's callback. GetWarm, the IWarm
 * member, logs alarm text into the list view.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using KCsplit;
using ObveZa.app;
using System.Resources;

namespace ObveZa
{
    public partial class FShow_meter : Form, IWarm
    {
        /// <summary>
        /// Owner callback given true just before a meter settings dialog opens and false after it
        /// closes, so the owner can pause its monitoring for the dialog's lifetime.
        /// </summary>
        private Action<bool> _stopMonitor;
        /// <summary>
        /// Owner callback for manual output commands, called as (command or output value, meter
        /// address) by the hand-event handlers below.
        /// </summary>
        private Action<int, int> _handExe;
        /// <summary>
        /// The single polling task started in FShow_meter_Load; FormClosing waits for it to
        /// complete before disposing tokenSource.
        /// </summary>
        Task m_Task;
        /// <summary>
        /// Created in FShow_meter_Load and cancelled in FormClosing; the polling task watches its
        /// token's WaitHandle both for its delays and for its exit signal.
        /// </summary>
        CancellationTokenSource tokenSource;
        /// <summary>
        /// Copy of tokenSource.Token read by the task lambdas; it is assigned before any task is
        /// created, so every lambda sees the live token.
        /// </summary>
        CancellationToken token;
       
        /// <summary>
        /// Rebuilds the tree as one top-level node per distinct Addr, with one "Channel" child per
        /// list entry under its address. For entries (Addr 1, Ch 1), (Addr 1, Ch 2), (Addr 3, Ch
        /// 1), the result is "Address:1" with children named "0" and "1", and "Address:3" with a
        /// child named "2".
        /// </summary>
        private void inittreeview(List<CMeterAttrib> LMeterAddr)
        {
            // Running position in the list; it becomes each channel node's Name, so child keys
            // stay unique even when two entries share an address and channel.
            int k = 0;
            treeView1.Nodes.Clear();
            TreeNode node, node1;

            foreach (CMeterAttrib info in LMeterAddr)
            {
                node = new TreeNode();
                node.Name = info.Addr.ToString();
                node.Text = string.Format("Address:{0}", info.Addr);
                node.ImageIndex = 5;
                node.SelectedImageIndex = 5;
                // Duplicate addresses reuse the node added first; the new node object is then
                // dropped, and only its Name is used to look the existing node up.
                if (!treeView1.Nodes.ContainsKey(node.Name))
                {
                    treeView1.Nodes.Add(node);
                }

                node1 = new TreeNode();
                node1.Name = k.ToString();
                node1.Text = string.Format("Channel:{0}", info.Channel);
                node1.ImageIndex = 6;
                node1.SelectedImageIndex = 6;
                // Looks the parent up by key rather than using node, so the child lands under the
                // node that is really in the tree when the address repeats.
                treeView1.Nodes[node.Name].Nodes.Add(node1);
                k++;
            }
            // Expands every address node so all channels are visible without clicking.
            treeView1.ExpandAll();
        }


        /// <summary>
        /// The two callbacks are only stored here; Load, the event handlers and FormClosing are
        /// what use them.
        /// </summary>
        public FShow_meter(Action<bool> stopMonitor, Action<int, int> handExe)
        {

            InitializeComponent();

            _stopMonitor = stopMonitor;
            _handExe = handExe;
        }
        /// <summary>
        /// One list per panel type; only the list picked by Cinf.MeterID in Load is ever created,
        /// and the others stay null.
        /// </summary>
        List<Meter> myMeter;
        List<Meter5> thMeter;
        List<Meter2> gzMeter;
        List<Meter3> alMeter;
        List<Meter4> xmMeter;
        List<Meter6> hdMeter;
        /// <summary>
        /// Sets the model caption and creates the cancellation source, then builds the panels and
        /// starts the polling task for the type in Cinf.MeterID. Each case fills its panel list in
        /// the same order as Cinf.MeterAttribList, because the task maps list entries to panels by
        /// a running index. The tree view is filled last, from the same list.
        /// </summary>
        private void FShow_meter_Load(object sender, EventArgs e)
        {
            lmeterName.Text = string.Format("Model:{0}", Cinf.MeterName);
            // The token must exist before any task lambda below captures it and before FormClosing
            // can cancel it.
            tokenSource = new CancellationTokenSource();
            token = tokenSource.Token;
           
            // Each case pairs one panel class with its own SetPvSv signature; any ID not listed
            // falls through to the generic Meter panel.
            switch (Cinf.MeterID)
            {
                case METERID.KCM8GT:
                    alMeter = new List<Meter3>();
                    foreach (CMeterAttrib info in Cinf.MeterAttribList)
                    {
                        Meter3 mc = new Meter3(info.Addr,info.Channel, Cinf.MaxPrgMn, info.Uname);
                        // Every panel type's edit event goes to the same handler, which opens the
                        // settings dialog for that panel's address and channel.
                        mc.Meter3EditEvent += new EventHandler<KCsplit.Meter_EventArgs>(FShow_meter_MeterEditEvent);
                        flowLayoutPanel1.Controls.Add(mc);
                        alMeter.Add(mc);
                    }

                    // The task is created but not started, so it can be configured first and
                    // started after the panels exist. LongRunning hints that the scheduler should
                    // give this endless loop its own thread instead of holding a pool thread.
                    m_Task = new Task(() =>
                    {
                        while (true)
                        {
                            // While Cinf.onworking is false, nothing is polled. The loop rechecks
                            // every 400 ms, and a cancel during that wait ends the task at once.
                            if (!Cinf.onworking)
                            {
                                if (token.WaitHandle.WaitOne(400)) return;
                                continue;
                            }

                            // index follows the order of Cinf.MeterAttribList, so alMeter must hold
                            // its panels in that same order, as the loop above builds them.
                            int index = 0;
                            foreach (CMeterAttrib info in Cinf.MeterAttribList)
                            {
                                // Besides pacing updates, this wait is the exit point: it returns
                                // true as soon as the token is cancelled. A full pass over N
                                // entries takes about N×250 ms, so 8 entries refresh about every 2
                                // seconds.
                                if (token.WaitHandle.WaitOne(250))//等待250ms后继续执行
                                {
                                    return;//如果取消请求则退出
                                }
                                // Any exception from formatting or SetPvSv is swallowed, so one
                                // bad entry does not end the polling loop.
                                try
                                {
                                    // A PVIsNum below NUMB is shown as it is, in place of the
                                    // reading. From NUMB up, Pv is shown with meterPD digits after
                                    // the point: 0 gives f0, 1 gives f1, 2 gives f2 and any other
                                    // value gives f3. With Pv 23.456 and meterPD 1, the text is
                                    // "23.5" followed by the unit.
                                    if (info.PVIsNum < PvType.NUMB)
                                    {
                                        alMeter[index].SetPvSv(string.Format("{0} {1}", info.PVIsNum, info.Unit), info.malm1, info.malm2, info.malm3, info.malm4, info.malm5, info.malm6, info.malm7, info.malm8);
                                    }
                                    else
                                    {
                                        switch (info.meterPD)
                                        {
                                            case 0:

                                                alMeter[index].SetPvSv(string.Format("{0:f0} {1}", info.Pv, info.Unit), info.malm1, info.malm2, info.malm3, info.malm4, info.malm5, info.malm6, info.malm7, info.malm8);
                                                break;
                                            case 1:

                                                alMeter[index].SetPvSv(string.Format("{0:f1} {1}", info.Pv, info.Unit), info.malm1, info.malm2, info.malm3, info.malm4, info.malm5, info.malm6, info.malm7, info.malm8);
                                                break;
                                            case 2:

                                                alMeter[index].SetPvSv(string.Format("{0:f2} {1}", info.Pv, info.Unit), info.malm1, info.malm2, info.malm3, info.malm4, info.malm5, info.malm6, info.malm7, info.malm8);
                                                break;
                                            default:

                                                alMeter[index].SetPvSv(string.Format("{0:f3} {1}", info.Pv, info.Unit), info.malm1, info.malm2, info.malm3, info.malm4, info.malm5, info.malm6, info.malm7, info.malm8);
                                                break;

                                        }
                                    }
                                }
                                catch
                                {
                                    continue;
                                }
                                index++;
                            }
                        }

                    }, token, TaskCreationOptions.LongRunning);
                    // Started only after all panels are added, so the first pass finds every index
                    // it needs in alMeter.
                    m_Task.Start();
                    // Called on the UI thread after the task starts; the tree reflects every list
                    // entry, including those with no panel.
                    inittreeview(Cinf.MeterAttribList);
                    break;
                // Same loop as above, with Meter2 panels. SetPvSv takes four malm values plus
                // info.mout.
                case METERID.KCM8:
                    gzMeter = new List<Meter2>();
                    foreach (CMeterAttrib info in Cinf.MeterAttribList)
                    {
                        Meter2 mc = new Meter2(info.Addr, info.Channel, Cinf.MaxPrgMn, info.Uname);
                        mc.Meter2EditEvent += new EventHandler<KCsplit.Meter_EventArgs>(FShow_meter_MeterEditEvent);
                        flowLayoutPanel1.Controls.Add(mc);
                        gzMeter.Add(mc);
                    }

                    m_Task = new Task(() =>
                    {
                        while (true)
                        {
                            if (!Cinf.onworking)
                            {
                                if (token.WaitHandle.WaitOne(400)) return;
                                continue;
                            }

                            int index = 0;
                            foreach (CMeterAttrib info in Cinf.MeterAttribList)
                            {
                                if (token.WaitHandle.WaitOne(250))//等待250ms后继续执行
                                {
                                    return;//如果取消请求则退出
                                }
                                try
                                {
                                    if (info.PVIsNum < PvType.NUMB)
                                    {
                                        // On the status path this case passes 0 instead of
                                        // info.mout as the last argument.
                                        gzMeter[index].SetPvSv(string.Format("{0} {1}", info.PVIsNum, info.Unit), info.malm1, info.malm2, info.malm3, info.malm4, 0);
                                    }
                                    else
                                    {
                                        switch (info.meterPD)
                                        {
                                            case 0:

                                                gzMeter[index].SetPvSv(string.Format("{0:f0} {1}", info.Pv, info.Unit), info.malm1, info.malm2, info.malm3, info.malm4, info.mout);
                                                break;
                                            case 1:

                                                gzMeter[index].SetPvSv(string.Format("{0:f1} {1}", info.Pv, info.Unit), info.malm1, info.malm2, info.malm3, info.malm4, info.mout);
                                                break;
                                            case 2:

                                                gzMeter[index].SetPvSv(string.Format("{0:f2} {1}", info.Pv, info.Unit), info.malm1, info.malm2, info.malm3, info.malm4, info.mout);
                                                break;
                                            default:

                                                gzMeter[index].SetPvSv(string.Format("{0:f3} {1}", info.Pv, info.Unit), info.malm1, info.malm2, info.malm3, info.malm4, info.mout);
                                                break;

                                        }
                                    }
                                }
                                catch
                                {
                                    continue;
                                }
                                index++;
                            }
                        }

                    }, token, TaskCreationOptions.LongRunning);
                    m_Task.Start();
                    inittreeview(Cinf.MeterAttribList);
                    break;
                // Meter4 panels show three readings (Pv, Pv1, Pv2) and a set value (msv1),
                // together with two malm values, mout and Cinf.MaxPrgMn.
                case METERID.KCMXM2:
                    xmMeter = new List<Meter4>();
                    foreach (CMeterAttrib info in Cinf.MeterAttribList)
                    {
                        Meter4 mc = new Meter4(info.Addr, info.Channel, Cinf.MaxPrgMn, info.Uname);
                        // Meter4 exposes its edit event under the name Meter3EditEvent; it is
                        // wired to the same handler as the other types.
                        mc.Meter3EditEvent += new EventHandler<KCsplit.Meter_EventArgs>(FShow_meter_MeterEditEvent);
                        flowLayoutPanel1.Controls.Add(mc);
                        xmMeter.Add(mc);
                    }

                    m_Task = new Task(() =>
                    {
                        while (true)
                        {
                            if (!Cinf.onworking)
                            {
                                if (token.WaitHandle.WaitOne(400)) return;
                                continue;
                            }

                            int index = 0;
                            foreach (CMeterAttrib info in Cinf.MeterAttribList)
                            {
                                if (token.WaitHandle.WaitOne(250))//等待250ms后继续执行
                                {
                                    return;//如果取消请求则退出
                                }
                                try
                                {
                                    if (info.PVIsNum < PvType.NUMB)
                                    {
                                        // On the status path the same PVIsNum text fills all three
                                        // reading slots.
                                        xmMeter[index].SetPvSv(string.Format("{0} {1}", info.PVIsNum, info.Unit), string.Format("{0} {1}", info.PVIsNum, info.Unit), string.Format("{0} {1}", info.PVIsNum, info.Unit), info.msv1.ToString(), info.malm1, info.malm2, info.mout, Cinf.MaxPrgMn);
                                    }
                                    else
                                    {
                                        // One meterPD value sets the decimal places for all three
                                        // readings together; with meterPD 2, Pv 1.5 is shown as
                                        // "1.50" followed by the unit.
                                        switch (info.meterPD)
                                        {
                                            case 0:

                                                xmMeter[index].SetPvSv(string.Format("{0:f0} {1}", info.Pv, info.Unit),string.Format("{0:f0} {1}", info.Pv1, info.Unit), string.Format("{0:f0} {1}", info.Pv2, info.Unit), info.msv1.ToString(), info.malm1, info.malm2, info.mout, Cinf.MaxPrgMn);
                                                break;
                                            case 1:

                                                xmMeter[index].SetPvSv(string.Format("{0:f1} {1}", info.Pv, info.Unit),string.Format("{0:f1} {1}", info.Pv1, info.Unit),string.Format("{0:f1} {1}", info.Pv2, info.Unit), info.msv1.ToString(), info.malm1, info.malm2, info.mout, Cinf.MaxPrgMn);
                                                break;
                                            case 2:

                                                xmMeter[index].SetPvSv(string.Format("{0:f2} {1}", info.Pv, info.Unit), string.Format("{0:f2} {1}", info.Pv1, info.Unit), string.Format("{0:f2} {1}", info.Pv2, info.Unit), info.msv1.ToString(), info.malm1, info.malm2, info.mout, Cinf.MaxPrgMn);
                                                break;
                                            default:

                                                xmMeter[index].SetPvSv(string.Format("{0:f3} {1}", info.Pv, info.Unit),string.Format("{0:f3} {1}", info.Pv1, info.Unit), string.Format("{0:f3} {1}", info.Pv2, info.Unit), info.msv1.ToString(), info.malm1, info.malm2, info.mout, Cinf.MaxPrgMn);
                                                break;

                                        }
                                    }
                                }
                                catch
                                {
                                    continue;
                                }
                                index++;
                            }
                        }

                    }, token, TaskCreationOptions.LongRunning);
                    m_Task.Start();
                    inittreeview(Cinf.MeterAttribList);
                    break;
                // Meter5 panels carry three extra manual buttons besides edit; entries with
                // Channel 2 get no panel of their own.
                case METERID.KCMTH:
                    thMeter = new List<Meter5>();
                    foreach (CMeterAttrib info in Cinf.MeterAttribList)
                    {
                        // Entries with Channel 2 get no panel, so thMeter can hold fewer panels
                        // than there are entries in Cinf.MeterAttribList.
                        if (info.Channel != 2)
                        {
                            Meter5 mc = new Meter5(info.Addr, info.Channel, Cinf.MaxPrgMn, info.Uname);
                        mc.Meter5EditEvent += new EventHandler<KCsplit.Meter_EventArgs>(FShow_meter_MeterEditEvent);
                        // The three manual events below map to _handExe commands 0, 2 and 1.
                        mc.Th_HandEvent += new EventHandler<KCsplit.Meter_EventArgs>(metershow_Th_HandEvent);
                        mc.Th_RhHandEvent += new EventHandler<KCsplit.Meter_EventArgs>(metershow_Th_RhHandEvent);
                        mc.Th_TempHandEvent += new EventHandler<KCsplit.Meter_EventArgs>(metershow_Th_TempHandEvent);
                        flowLayoutPanel1.Controls.Add(mc);
                        thMeter.Add(mc);
                        }
                        

                    }

                    m_Task = new Task(() =>
                    {
                        while (true)
                        {
                            if (!Cinf.onworking)
                            {
                                if (token.WaitHandle.WaitOne(400)) return;
                                continue;
                            }

                            int index = 0;
                            foreach (CMeterAttrib info in Cinf.MeterAttribList)
                            {
                                // Channel 2 has no panel here: skip it so index stays in step.
                                if (info.Channel == 2) continue;
                                if (token.WaitHandle.WaitOne(250))//等待250ms后继续执行
                                {
                                    return;//如果取消请求则退出
                                }
                                try
                                {
                                    // This type ignores meterPD and Unit: Pv and msv are always
                                    // shown with one decimal, so Pv 23.456 becomes "23.5". The
                                    // status path sends 0 in place of mout.
                                    if (info.PVIsNum < PvType.NUMB)
                                    {
                                        thMeter[index].SetPvSv(string.Format("{0}", info.PVIsNum), info.msv.ToString("f1"), info.malm1, info.malm2,0, Cinf.MaxPrgMn);
                                    }
                                    else
                                    {
                                        thMeter[index].SetPvSv(info.Pv.ToString("f1"), info.msv.ToString("f1"), info.malm1, info.malm2, info.mout, Cinf.MaxPrgMn);

                                    }
                                }
                                catch
                                {
                                    continue;
                                }
                                index++;
                            }
                        }

                    }, token, TaskCreationOptions.LongRunning);
                    m_Task.Start();
                    inittreeview(Cinf.MeterAttribList);
                    break;
                // Meter6 panels are built without Cinf.MaxPrgMn, and, as with KCMTH, Channel 2
                // entries get no panel.
                case METERID.KCM8HD:
                    hdMeter = new List<Meter6>();
                    foreach (CMeterAttrib info in Cinf.MeterAttribList)
                    {
                        if (info.Channel != 2)
                        {
                            Meter6 mc = new Meter6(info.Addr, info.Channel,  info.Uname);
                        mc.Meter6EditEvent += new EventHandler<KCsplit.Meter_EventArgs>(FShow_meter_MeterEditEvent);
                        // This hand event carries its own output value, which is passed straight
                        // to _handExe.
                        mc.Hd_HandEvent += new EventHandler<KCsplit.HDMeter_EventArgs>(metershow_HD_HandEvent);
                        flowLayoutPanel1.Controls.Add(mc);
                        hdMeter.Add(mc);
                        }
                    }

                    m_Task = new Task(() =>
                    {
                        while (true)
                        {
                            if (!Cinf.onworking)
                            {
                                if (token.WaitHandle.WaitOne(400)) return;
                                continue;
                            }

                            int index = 0;
                            foreach (CMeterAttrib info in Cinf.MeterAttribList)
                            {
                                // Channel 2 has no panel here: skip it so index stays in step.
                                if (info.Channel == 2) continue;
                                if (token.WaitHandle.WaitOne(250))//等待250ms后继续执行
                                {
                                    return;//如果取消请求则退出
                                }
                                try
                                {
                                    if (info.PVIsNum < PvType.NUMB)
                                    {
                                        // The status path shows PVIsNum without a unit. The set
                                        // value uses msv's default ToString on both paths.
                                        hdMeter[index].SetPvSv(string.Format("{0}", info.PVIsNum), info.msv.ToString());
                                    }
                                    else
                                    {
                                        switch (info.meterPD)
                                        {
                                            case 0:
                                                hdMeter[index].SetPvSv(string.Format("{0:f0} {1}", info.Pv, info.Unit), info.msv.ToString());
                                                break;
                                            case 1:
                                                hdMeter[index].SetPvSv(string.Format("{0:f1} {1}", info.Pv, info.Unit), info.msv.ToString());
                                                break;
                                            case 2:
                                                hdMeter[index].SetPvSv(string.Format("{0:f2} {1}", info.Pv, info.Unit), info.msv.ToString());
                                               break;
                                            default:
                                                hdMeter[index].SetPvSv(string.Format("{0:f3} {1}", info.Pv, info.Unit), info.msv.ToString());
                                                break;

                                        }
                                    }
                                }
                                catch
                                {
                                    continue;
                                }
                                index++;
                            }
                        }

                    }, token, TaskCreationOptions.LongRunning);
                    m_Task.Start();
                    inittreeview(Cinf.MeterAttribList);
                    break;
                // Any other MeterID uses the generic Meter panel with one panel per list entry.
                default:
                   
                    myMeter = new List<Meter>();
                    foreach (CMeterAttrib info in Cinf.MeterAttribList)
                    {
                        Meter mc = new Meter(info.Addr, info.Channel, Cinf.MaxPrgMn, info.Uname);
                        mc.MeterEditEvent += new EventHandler<KCsplit.Meter_EventArgs>(FShow_meter_MeterEditEvent);
                        flowLayoutPanel1.Controls.Add(mc);
                        myMeter.Add(mc);
                    }

                    m_Task = new Task(() =>
                    {
                        while (true)
                        {
                            if (!Cinf.onworking)
                            {
                                if (token.WaitHandle.WaitOne(400)) return;
                                continue;
                            }

                            int index = 0;
                            foreach (CMeterAttrib info in Cinf.MeterAttribList)
                            {
                                if (token.WaitHandle.WaitOne(250))//等待250ms后继续执行
                                {
                                    return;//如果取消请求则退出
                                }
                                try
                                {
                                    // The status text includes the unit here; mout is replaced by
                                    // 0 as in the other types.
                                    if (info.PVIsNum < PvType.NUMB)
                                    {
                                        myMeter[index].SetPvSv(string.Format("{0} {1}", info.PVIsNum, info.Unit), info.msv.ToString(), info.malm1, info.malm2, 0, Cinf.MaxPrgMn);
                                    }
                                    else
                                    {
                                        // meterPD 1, 2 or any other value give f1, f2 or f3 on Pv,
                                        // as in the first case.
                                        switch (info.meterPD)
                                        {
                                            case 0:

                                                myMeter[index].SetPvSv(string.Format("{0} {1}", info.Pv, info.Unit), info.msv.ToString(), info.malm1, info.malm2, info.mout, Cinf.MaxPrgMn);
                                                break;
                                            case 1:

                                                myMeter[index].SetPvSv(string.Format("{0:f1} {1}", info.Pv, info.Unit), info.msv.ToString(), info.malm1, info.malm2, info.mout, Cinf.MaxPrgMn);
                                                break;
                                            case 2:

                                                myMeter[index].SetPvSv(string.Format("{0:f2} {1}", info.Pv, info.Unit), info.msv.ToString(), info.malm1, info.malm2, info.mout, Cinf.MaxPrgMn);
                                                break;
                                            default:

                                                myMeter[index].SetPvSv(string.Format("{0:f3} {1}", info.Pv, info.Unit), info.msv.ToString(), info.malm1, info.malm2, info.mout, Cinf.MaxPrgMn);
                                                break;

                                        }
                                    }
 
                                }
                                catch
                                {
                                    continue;
                                }
                                index++;
                            }
                        }

                    }, token, TaskCreationOptions.LongRunning);
                    m_Task.Start();
                    inittreeview(Cinf.MeterAttribList);
                    break;
            }
        }

    

        /// <summary>
        /// Sends command 1 for the panel's address, then shows a confirmation message.
        /// </summary>
        void metershow_Th_TempHandEvent(object sender, KCsplit.Meter_EventArgs e)
        {
            _handExe.Invoke(1, e.m_Addr);
            CMessageBox.ShowMsg("Manual ALM1", MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Sends command 2 for the panel's address, then shows a confirmation message.
        /// </summary>
        void metershow_Th_RhHandEvent(object sender, KCsplit.Meter_EventArgs e)
        {
            _handExe.Invoke(2, e.m_Addr);
            CMessageBox.ShowMsg("Manual ALM2", MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Sends command 0 for the panel's address, then shows a confirmation message.
        /// </summary>
        void metershow_Th_HandEvent(object sender, KCsplit.Meter_EventArgs e)
        {
            _handExe.Invoke(0, e.m_Addr);
            CMessageBox.ShowMsg("Manual switch", MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Unlike the other hand handlers, this one shows no message and uses the panel's
        /// outputvalue as the command.
        /// </summary>
        void metershow_HD_HandEvent(object sender, KCsplit.HDMeter_EventArgs e)
        {
            _handExe.Invoke(e.outputvalue, e.m_Addr);
        }


       
        /// <summary>
        /// Shared by every panel type's edit event. ShowDialog blocks until the dialog closes, so
        /// _stopMonitor(false) runs only after the settings are done.
        /// </summary>
        void FShow_meter_MeterEditEvent(object sender, KCsplit.Meter_EventArgs e)
        {
            _stopMonitor(true);
            new FSet_MeterTable(e.m_Addr, e.m_Channel).ShowDialog();
            _stopMonitor(false);
        }

        /// <summary>
        /// Stops the polling task before the form goes away. Cancel makes the task's pending
        /// WaitOne return true, and the task then returns.
        /// </summary>
        private void FShow_meter_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Nothing to stop when no task was created or it has already ended.
            if (m_Task == null) return;
            if (m_Task.IsCompleted) return;
            tokenSource.Cancel();
            // Pumps window messages while waiting, rather than blocking the UI thread, until the
            // task has left its loop.
            while (!m_Task.IsCompleted)
            {
                Application.DoEvents();
            }
            // Disposed only after the task is complete, because the task's waits use the token's
            // WaitHandle until then.
            tokenSource.Dispose();
        }

         /// <summary>
         /// Adds one line per alarm message, such as "[14:05:09]Meter3#1:High", using image 0 of
         /// imageList1.
         /// </summary>
         public void GetWarm(int addr,int channel, string mesg)
        {
            // Clears only when there are more than 100 items. A call that finds 101 empties the
            // list and leaves just the new item, so the list never holds more than 101 entries.
            if (listView1.Items.Count > 100) listView1.Clear();
            ListViewItem lvi = new ListViewItem(string.Format("[{0}]Meter{1}#{2}:{3}", DateTime.Now.ToString("HH:mm:ss"), addr, channel, mesg), 0);
            listView1.Items.Add(lvi);
            // With the list view's descending sort, index 0 holds the item with the largest text,
            // which within one day is the latest time; that item is focused and scrolled into
            // view.
            listView1.Items[0].Focused = true;
            listView1.Items[0].EnsureVisible();
        }
    }
}
