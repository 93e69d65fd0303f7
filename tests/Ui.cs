using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using KCsplit;
using ObveZa;
using ObveZa.app;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the program's screens as a user would, on the test's thread.
/// </summary>
static class Ui
{
    /// <summary>
    /// Starts the program as Program.Main does, lets prepare change the settings before the panel
    /// screen loads, shows it, runs test and closes it.
    /// </summary>
    public static void WithScreen(Action prepare, Action<FShow_meter, CMonitor> test)
    {
        CMonitor monitor = new CMonitor();
        FShow_meter form = Program.Start(monitor);
        prepare();
        form.Show();
        try { test(form, monitor); }
        finally { form.Close(); form.Dispose(); }
    }

    public static List<MeterPanel> Panels(Form form)
    {
        return form.Controls.Find("flowLayoutPanel1", true)[0].Controls.Cast<MeterPanel>().ToList();
    }

    public static T Find<T>(Form form, string name) where T : Control
    {
        return (T)form.Controls.Find(name, true)[0];
    }

    /// <summary>
    /// Pumps the message loop until condition holds, for ten seconds at most.
    /// </summary>
    public static void Until(Func<bool> condition)
    {
        DateTime end = DateTime.Now.AddSeconds(10);
        while (!condition() && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }

    public static void Wait(int milliseconds)
    {
        DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
        Until(() => DateTime.Now > end);
    }

    /// <summary>
    /// Runs open; each form of type T that it shows meanwhile is handed to act and then closed.
    /// </summary>
    public static void Answer<T>(Action open, Action<T> act) where T : Form
    {
        Exception failure = null;
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            T shown = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
            if (shown == null) return;
            timer.Stop();
            try { act(shown); }
            catch (Exception ex) { failure = failure ?? ex; }
            shown.Close();
            timer.Start();
        };
        timer.Start();
        try { open(); }
        finally { timer.Dispose(); }
        if (failure != null) throw new Exception("in " + typeof(T).Name, failure);
    }

    /// <summary>
    /// The texts of the message boxes that open shows, each closed with OK.
    /// </summary>
    public static List<string> Messages(Action open)
    {
        List<string> texts = new List<string>();
        Answer<CMessageBox>(open, box => texts.Add(box.Controls["message"].Text));
        return texts;
    }

    public static void Click(DataGridView grid, int column, int row)
    {
        typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, row) });
    }

    public static void Click(Control panel, string button)
    {
        ((Button)panel.Controls[button]).PerformClick();
    }

    /// <summary>
    /// A register's value as the meter holds it, read on a handle of its own.
    /// </summary>
    public static int Register(int addr, int reg)
    {
        CSeraiIOHandle handle = new CSeraiIOHandle(e => { }, CancellationToken.None);
        handle.Open();
        try { return (int)handle.Read(addr, reg).msv; }
        finally { handle.Dispose(); }
    }
}
