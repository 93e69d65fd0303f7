/*
 * Checks the rules the jobs rely on: how the parameter dialog scales values by an entry's meterPD,
 * how the serial handle answers bad or missing replies, how the monitor pauses and resumes, and
 * how the alarm list and the per-model panels behave.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ObveZa;
using ObveZa.app;
using Xunit;

/// <summary>
/// The rules and error paths that the jobs rest on.
/// </summary>
public class Rules
{
    /// <summary>
    /// Reloads the settings so each case starts from the saved list, sets the places of meter 1
    /// channel 1, and opens its parameter dialog with no monitor running.
    /// </summary>
    static void WithDialog(int meterPD, Action<DataGridView> act)
    {
        Cinf.Load();
        Cinf.MeterAttribList[0].meterPD = meterPD;
        using (FSet_MeterTable dialog = new FSet_MeterTable(1, 1))
        {
            dialog.Show();
            act(Ui.Find<DataGridView>(dialog, "dataGridView1"));
            dialog.Close();
        }
    }

    [Theory]
    [InlineData(0, 1, "1000")]
    [InlineData(1, 1, "100")]
    [InlineData(2, 1, "10")]
    [InlineData(3, 1, "1")]
    [InlineData(2, 3, "1")]
    public void Refresh_divides_a_dot_rows_value_by_the_entrys_decimal_places(int meterPD, int row, string shown)
    {
        // Row 1 reads back the register divided by 10 to the places: 1000, 100, 10 and 1 for 0 to
        // 3 places. At two places, row 3 shows 1.
        WithDialog(meterPD, grid =>
        {
            Ui.Click(grid, 2, row);
            Assert.Equal(shown, grid.Rows[row].Cells[1].Value.ToString());
        });
    }

    [Theory]
    [InlineData(0, "12.6", 13)]
    [InlineData(1, "12.36", 124)]
    [InlineData(2, "1.236", 124)]
    [InlineData(3, "0.1236", 124)]
    public void Apply_scales_a_dot_rows_value_by_the_entrys_decimal_places_and_rounds_it(int meterPD, string typed, int written)
    {
        // The typed value is multiplied by 10 to the places and rounded, e.g. 1.236 at two places
        // is 123.6, which is written as 124 to register 33 of meter 1.
        WithDialog(meterPD, grid =>
        {
            grid.Rows[2].Cells[1].Value = typed;
            Assert.Equal(new[] { "Write-in complete" }, Ui.Messages(() => Ui.Click(grid, 3, 2)));
        });
        Assert.Equal(written, Ui.Register(1, 33));
    }

    [Fact]
    public void The_serial_handle_gives_error_on_an_exception_reply_and_null_without_a_good_reply()
    {
        CSeraiIOHandle handle = new CSeraiIOHandle(e => { }, CancellationToken.None);
        handle.Open();
        using (handle)
        {
            // Register 99 draws an exception reply, which gives an entry marked ERROR rather than
            // null; address 9 gives no reply, so Read returns null and Write returns false.
            Assert.Equal(PvType.ERROR, handle.Read(1, 99).PVIsNum);
            Assert.Null(handle.Read(9, 0));
            Assert.False(handle.Write(9, 1, 5));
        }
        // A meter of the test's own, behind the port for a moment, that spoils its reply's CRC.
        string port = ConfigurationManager.AppSettings["PortName"];
        // The configured port path is moved aside so socat can link a new pty pair to it and to
        // .bad, and the test plays the meter on the .bad side.
        File.Move(port, port + ".meters");
        Process socat = Process.Start("socat", string.Format("pty,rawer,link={0} pty,rawer,link={0}.bad", port));
        try
        {
            Ui.Until(() => File.Exists(port) && File.Exists(port + ".bad"));
            using (FileStream meter = new FileStream(port + ".bad", FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
            using (handle = new CSeraiIOHandle(e => { }, CancellationToken.None))
            {
                handle.Open();
                Thread reply = new Thread(() =>
                {
                    byte[] request = new byte[8];
                    // Reads until all 8 request bytes are in, because one Read can return fewer.
                    for (int count = 0; count < 8; ) count += meter.Read(request, count, 8 - count);
                    meter.Write(new byte[] { 1, 3, 2, 0, 235, 0x12, 0x34 }, 0, 7);
                    meter.Flush();
                });
                reply.Start();
                Assert.Null(handle.Read(1, 0));
                // The join shows the meter thread got the request and replied, so the null comes
                // from the spoiled reply and not from silence.
                Assert.True(reply.Join(5000));
            }
        }
        finally
        {
            socat.Kill();
            socat.WaitForExit();
            File.Delete(port);
            File.Delete(port + ".bad");
            File.Move(port + ".meters", port);
        }
    }

    [Fact]
    public void The_monitor_pauses_polling_and_frees_the_port_and_resumes_both()
    {
        Ui.WithScreen(() => { }, (form, monitor) =>
        {
            CMeterAttrib oven = Cinf.MeterAttribList[0];
            Ui.Until(() => oven.PVIsNum == PvType.NUMB);
            monitor.stopMonitor(true);
            Assert.False(Cinf.onworking);
            oven.Pv = -1;
            int code = Ui.Register(2, 128) + 1;
            monitor.handExe(code, 2);
            Ui.Wait(800);
            Assert.Equal(-1, oven.Pv);
            // While paused, neither a poll nor the handExe write reaches the meter: Pv stays -1
            // over 800 ms and register 128 keeps its old value.
            Assert.Equal(code - 1, Ui.Register(2, 128));
            monitor.stopMonitor(false);
            Assert.True(Cinf.onworking);
            Ui.Until(() => oven.Pv != -1);
            Assert.Equal(23.5f, oven.Pv);
            monitor.handExe(code, 2);
            monitor.stopMonitor(true);
            Assert.Equal(code, Ui.Register(2, 128));
        });
    }

    [Fact]
    public void The_alarm_list_is_emptied_once_it_holds_more_than_100_lines()
    {
        using (FShow_meter form = new FShow_meter(stop => { }, (code, addr) => { }))
        {
            ListView list = Ui.Find<ListView>(form, "listView1");
            // 101 lines stay; the 102nd call finds more than 100 lines and empties the list before
            // adding its own.
            for (int i = 0; i < 101; i++) form.GetWarm(1, 1, "ALM1");
            Assert.Equal(101, list.Items.Count);
            form.GetWarm(2, 1, "ALM2");
            Assert.EndsWith("Meter2#1:ALM2", Assert.Single(list.Items.Cast<ListViewItem>()).Text);
        }
    }

    [Theory]
    [InlineData(METERID.KCMTH, "23.5", "101.0")]
    [InlineData(METERID.KCM8HD, "23.5 °C", "101 kPa")]
    public void Temperature_humidity_and_kcm8hd_screens_skip_channel_2_and_keep_the_other_panels_in_step(METERID model, string oven, string boiler)
    {
        Ui.WithScreen(() => Cinf.MeterID = model, (form, monitor) =>
        {
            Control[] pv = Ui.Panels(form).Select(p => p.Controls["pv"]).ToArray();
            // KCMTH shows the bare value with one decimal and KCM8HD shows the value with its
            // unit; either way, panel 1 follows meter 2, not the skipped channel 2 of meter 1.
            Ui.Until(() => pv[0].Text == oven && pv[1].Text == boiler);
            Assert.Equal(new[] { oven, boiler }, pv.Select(p => p.Text));
        });
    }
}
