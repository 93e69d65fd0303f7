/*
 * Runs the program's jobs end to end: each test sets the model or meter list, lets Ui.WithScreen
 * build the screen and its monitor, then drives the forms and checks panels, dialogs and meter
 * registers. Tests that check a register after a button click pause the monitor first, so its poll
 * loop has released the port.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using KCsplit;
using ObveZa;
using ObveZa.app;
using Xunit;

/// <summary>
/// One test a job, with the meter stand-in behind the port.
/// </summary>
public class Jobs
{
    [Fact]
    public void Start_loads_the_settings_and_meter_list_and_builds_the_screen_for_the_model()
    {
        Ui.WithScreen(() => { }, (form, monitor) =>
        {
            Assert.Equal(METERID.KCM9, Cinf.MeterID);
            Assert.True(Cinf.MaxPrgMn);
            // Entries read as address#channel and then meterPD: meter 1 has channels 1 and 2 with
            // one and two decimal places, and meter 2 has one channel with none.
            Assert.Equal(new[] { "1#1 1", "1#2 2", "2#1 0" }, Cinf.MeterAttribList.Select(m => string.Format("{0}#{1} {2}", m.Addr, m.Channel, m.meterPD)));
            Assert.Equal("Model:KCM9", Ui.Find<Label>(form, "lmeterName").Text);
            Assert.All(Ui.Panels(form), p => Assert.IsType<Meter>(p));
            Assert.Equal(3, Ui.Panels(form).Count);
            TreeView tree = Ui.Find<TreeView>(form, "treeView1");
            Assert.Equal(new[] { "Address:1", "Address:2" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { "Channel:1", "Channel:2" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
        });
    }

    [Fact]
    public void Panels_show_the_meters_values_by_each_entrys_dot_and_timeout_for_an_absent_meter()
    {
        // No meter answers at address 9, so the monitor marks the added entry TIMEOUT instead of
        // giving it a value.
        Ui.WithScreen(() => Cinf.MeterAttribList = Cinf.MeterAttribList.Concat(new[] { new CMeterAttrib(9, 1, "V", "Absent") }).ToList(), (form, monitor) =>
        {
            List<MeterPanel> panels = Ui.Panels(form);
            Ui.Until(() => panels[3].Controls["pv"].Text == "TIMEOUT V" && panels[2].Controls["pv"].Text == "101 kPa");
            // Each value is the raw register divided by 10 to the entry's meterPD, e.g. 12.34 at
            // two places and 101 at none.
            Assert.Equal(new[] { "23.5 °C", "12.34 °C", "101 kPa", "TIMEOUT V" }, panels.Select(p => p.Controls["pv"].Text));
        });
    }

    [Fact]
    public void A_lit_alarm_bit_lights_its_lamp_and_adds_one_line_to_the_alarm_list()
    {
        Ui.WithScreen(() => { }, (form, monitor) =>
        {
            ListView list = Ui.Find<ListView>(form, "listView1");
            Ui.Until(() => list.Items.Count > 0);
            // 1.5 s spans several 200 ms poll passes with the alarm still lit; the single line
            // shows that it is reported only when its bit first turns on.
            Ui.Wait(1500);
            Assert.Matches(@"^\[\d\d:\d\d:\d\d\]Meter1#1:ALM1$", Assert.Single(list.Items.Cast<ListViewItem>()).Text);
            Assert.Equal(Color.Red, Ui.Panels(form)[0].Controls["alm1"].BackColor);
            Assert.Equal(Color.Gray, Ui.Panels(form)[0].Controls["alm2"].BackColor);
        });
    }

    [Fact]
    public void The_settings_button_pauses_monitoring_and_opens_the_meters_parameters()
    {
        Ui.WithScreen(() => { }, (form, monitor) =>
        {
            Ui.Answer<FSet_MeterTable>(() => Ui.Click(Ui.Panels(form)[1], "set"), dialog =>
            {
                // The dialog is shown while the monitor is paused, and onworking is true again
                // once the dialog closes.
                Assert.False(Cinf.onworking);
                Assert.Equal("Meter type:KCM9", Ui.Find<Label>(dialog, "label2").Text);
                Assert.Equal("Address:1 Channel:2", Ui.Find<Label>(dialog, "label1").Text);
                DataGridView grid = Ui.Find<DataGridView>(dialog, "dataGridView1");
                Assert.Equal(new[] { "SV", "ALM1 limit", "ALM2 limit", "Communication address" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                // Column 2 refreshes a row from the meter; at two decimal places, row 1 reads back
                // 10.
                Ui.Click(grid, 2, 1);
                Assert.Equal("10", grid.Rows[1].Cells[1].Value);
                // After a descending sort by Para_Cmd16H, row 0 reads back 1, the value Rules sees
                // for the address row at two places, so a refresh follows the row's own entry and
                // not its index.
                grid.Sort(grid.Columns["Para_Cmd16H"], ListSortDirection.Descending);
                Ui.Click(grid, 2, 0);
                Assert.Equal("1", grid.Rows[0].Cells[1].Value.ToString());
            });
            Assert.True(Cinf.onworking);
        });
    }

    [Fact]
    public void Apply_refuses_a_value_past_the_limits_and_writes_a_good_one_that_the_panel_then_shows()
    {
        Ui.WithScreen(() => { }, (form, monitor) =>
        {
            Ui.Answer<FSet_MeterTable>(() => Ui.Click(Ui.Panels(form)[0], "set"), dialog =>
            {
                DataGridView grid = Ui.Find<DataGridView>(dialog, "dataGridView1");
                // Column 3 applies a row; the SV limits here are -50 and 500, and each refused
                // value leaves register 1 at 300.
                grid.Rows[0].Cells[1].Value = "600";
                Assert.Equal(new[] { "The parameter cannot be bigger than500" }, Ui.Messages(() => Ui.Click(grid, 3, 0)));
                grid.Rows[0].Cells[1].Value = "-60";
                Assert.Equal(new[] { "The parameter cannot be smaller than-50" }, Ui.Messages(() => Ui.Click(grid, 3, 0)));
                grid.Rows[0].Cells[1].Value = "ERROR";
                Assert.Equal(new[] { "The parameter is not a number" }, Ui.Messages(() => Ui.Click(grid, 3, 0)));
                Assert.Equal(300, Ui.Register(1, 1));
                // At one decimal place, 25.5 is written as 255, and the next poll shows it as the
                // panel's SV because register 1 of channel 1 is read into msv.
                grid.Rows[0].Cells[1].Value = "25.5";
                Assert.Equal(new[] { "Write-in complete" }, Ui.Messages(() => Ui.Click(grid, 3, 0)));
                Assert.Equal("25.5", grid.Rows[0].Cells[1].Value);
                Assert.Equal(255, Ui.Register(1, 1));
            });
            Control sv = Ui.Panels(form)[0].Controls["sv"];
            Ui.Until(() => sv.Text == "SV: 25.5");
            Assert.Equal("SV: 25.5", sv.Text);
        });
    }

    [Fact]
    public void The_temperature_humidity_panels_hand_buttons_reach_register_128()
    {
        Ui.WithScreen(() => Cinf.MeterID = METERID.KCMTH, (form, monitor) =>
        {
            // With KCMTH, channel 2 of meter 1 gets no panel, so the second panel belongs to meter
            // 2.
            MeterPanel panel = Ui.Panels(form)[1];
            foreach (var hand in new[] { Tuple.Create("hand", 0, "Manual switch"), Tuple.Create("handAlm1", 1, "Manual ALM1"), Tuple.Create("handAlm2", 2, "Manual ALM2") })
            {
                Assert.Equal(new[] { hand.Item3 }, Ui.Messages(() => Ui.Click(panel, hand.Item1)));
                monitor.stopMonitor(true);
                Assert.Equal(hand.Item2, Ui.Register(2, 128));
                monitor.stopMonitor(false);
            }
        });
    }

    [Fact]
    public void The_kcm8hd_panels_buttons_write_their_output_value_to_register_128()
    {
        Ui.WithScreen(() => Cinf.MeterID = METERID.KCM8HD, (form, monitor) =>
        {
            // ON and OFF write 1 and 0 to register 128 of meter 1; the monitor is resumed between
            // the clicks so the second write has an open port.
            Ui.Click(Ui.Panels(form)[0], "on");
            monitor.stopMonitor(true);
            Assert.Equal(1, Ui.Register(1, 128));
            monitor.stopMonitor(false);
            Ui.Click(Ui.Panels(form)[0], "off");
            monitor.stopMonitor(true);
            Assert.Equal(0, Ui.Register(1, 128));
        });
    }

    [Fact]
    public void The_data_types_keep_their_rules()
    {
        CMeterParam param = new CMeterParam { ParaMenu_Cmd16H = new List<int> { 1, 32 } };
        Assert.True(param.Equals(32));
        Assert.False(param.Equals(33));
        Assert.Equal("3:1", new SelectMeter(3, 1).Uname);
        // The two-argument form gives "3:1" for 3 and 1, while passing the extra arguments leaves
        // Uname null.
        Assert.Null(new SelectMeter(3, 1, "0", null).Uname);
        DateTime noon = new DateTime(2026, 1, 1, 12, 0, 0);
        CMess first = new CMess { id = 1, dateTime = noon };
        // CMess equality needs the same id and close times: 30 s apart matches in either order,
        // but 90 s later or an hour earlier does not.
        Assert.True(first.Equals(new CMess { id = 1, dateTime = noon.AddSeconds(30) }));
        Assert.False(first.Equals(new CMess { id = 1, dateTime = noon.AddSeconds(90) }));
        Assert.False(first.Equals(new CMess { id = 1, dateTime = noon.AddHours(-1) }));
        Assert.True(new CMess { id = 1, dateTime = noon.AddSeconds(30) }.Equals(first));
        Assert.False(first.Equals(new CMess { id = 2, dateTime = noon }));
    }
}
