/*
 * Shows one meter's parameter table from the database and reads or writes each parameter over a
 * serial handle. The constructor looks up the meter's decimal-place index, builds the controls,
 * and then initpages loads the rows, binds the grid and opens the port. A cell click sends the
 * row's ParaMenu_Cmd16H code to readPv for Refresh or to writePv for Apply. Rows flagged by
 * ParaMenu_Dot are scaled by that index in both directions. Closing the form disposes the serial
 * handle.
 */
using KCsplit;
using ObveZa.app;
using System;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
namespace ObveZa
{
    public partial class FSet_MeterTable : Form
    {
        /// <summary>
        /// Created in initpages; its token is passed to the serial handle.
        /// </summary>
        CancellationTokenSource tc;
        CancellationToken tk;
        CSeraiIOHandle Serialhandle;
        DataTable dtmac = null;
       
        /// <summary>
        /// Decimal-place index taken from the meter's meterPD. With 2, a read of 1234 shows as
        /// 12.34, and a typed 12.34 is written as 1234.
        /// </summary>
        int pdidx;
        int m_addr;
        int m_channel;
        private void initpages()
        {
            tc=new CancellationTokenSource();
            tk = tc.Token;
            // Messages the handle reports through this callback are shown in a message box.
            Serialhandle = new CSeraiIOHandle((r) => { CMessageBox.ShowMsg(r, MessageBoxIcon.Asterisk); }, tk);
            // The table name ends in Cinf.MeterID formatted as a decimal number. Rows are ordered
            // by command code, so the grid follows that order.
            dtmac = mydata.bddata("select * from METERTYPE_" + Cinf.MeterID.ToString("d") + " order by ParaMenu_Cmd16H  ");
             dataGridView1.DataSource=dtmac;
            
            label2.Text=string.Format("Meter type:{0}", Cinf.MeterName.ToUpper());//仪表类型
           label1.Text=string.Format("Address:{0} Channel:{1}",m_addr,m_channel);//地址,通道
            Serialhandle.Open();
        }
        public FSet_MeterTable(int addr,int channel)
        {
            m_addr = addr;
            m_channel = channel;
            // First throws if no entry matches both address and channel, so the form cannot be
            // built for an unlisted meter.
            pdidx=Cinf.MeterAttribList.First(r => r.Addr == m_addr & r.Channel == m_channel).meterPD;
            InitializeComponent();
            initpages();
        }

        private void FSet_MeterTable_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Pairs with the Open call in initpages.
            Serialhandle.Dispose();
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with a row index of -1.
            if (e.RowIndex < 0)
                return;
            // Column 1 is the value column. Editing starts at once and the existing text is not
            // selected.
            if (e.ColumnIndex == 1)
            {
                dataGridView1.BeginEdit(false);
                return;
            }
            
            if(dataGridView1.Columns[e.ColumnIndex].Name=="ButtonRead")
            {
                // This placeholder stays until readPv writes the result or "NULL".
                dataGridView1.Rows[e.RowIndex].Cells["ParaMenu_Caption1"].Value = "Reading";
                // The grid row's own DataTable row, which keeps its command code when the grid is
                // sorted.
                readPv(int.Parse(((DataRowView)dataGridView1.Rows[e.RowIndex].DataBoundItem).Row["ParaMenu_Cmd16H"].ToString()), e.RowIndex);
                return;
            }
            // Uses the same row-bound command lookup as the read path.
            if (dataGridView1.Columns[e.ColumnIndex].Name == "ButtonWrite")
            { writePv(int.Parse(((DataRowView)dataGridView1.Rows[e.RowIndex].DataBoundItem).Row["ParaMenu_Cmd16H"].ToString()), e.RowIndex); }
        }
        private void readPv(int cmd, int rowindex)
        {
            // A null result means the read failed, and the cell shows "NULL".
            CMeterAttrib attribMeter = Serialhandle.Read(m_addr, cmd);
            if (attribMeter == null) { dataGridView1.Rows[rowindex].Cells["ParaMenu_Caption1"].Value = "NULL"; return; }
            // PvType codes below NUMB show the enum itself. The "F" enum format prints its name,
            // not msv.
            if (attribMeter.PVIsNum<PvType.NUMB)
            {
                dataGridView1.Rows[rowindex].Cells["ParaMenu_Caption1"].Value = attribMeter.PVIsNum.ToString("F");
                return;
            }
            // Only rows whose ParaMenu_Dot is "1" are scaled; other rows show msv unchanged.
            if( ((DataRowView)dataGridView1.Rows[rowindex].DataBoundItem).Row["ParaMenu_Dot"].ToString()=="1")
            {
                // pdidx 0 shows msv as is, 1 and 2 divide by 10 and 100, and any other value
                // divides by 1000.
                switch(pdidx)
                {
                    case 0: dataGridView1.Rows[rowindex].Cells["ParaMenu_Caption1"].Value = attribMeter.msv.ToString(); break;
                    case 1: dataGridView1.Rows[rowindex].Cells["ParaMenu_Caption1"].Value = (attribMeter.msv / 10f).ToString(); break;
                    case 2: dataGridView1.Rows[rowindex].Cells["ParaMenu_Caption1"].Value = (attribMeter.msv / 100f).ToString(); break;
                    default:
                        dataGridView1.Rows[rowindex].Cells["ParaMenu_Caption1"].Value = (attribMeter.msv / 1000f).ToString(); break;
                }
            }
            else
               dataGridView1.Rows[rowindex].Cells["ParaMenu_Caption1"].Value = attribMeter.msv;
        }
        private void writePv(int cmd, int rowindex)
        {
            // Holds the maximum first and is then reused for the minimum.
            float ParaLimit = 0;
            float Value = 0;
            float.TryParse(((DataRowView)dataGridView1.Rows[rowindex].DataBoundItem).Row["ParaMenu_Max"].ToString(),out ParaLimit);
            // Parses the text the user typed in the value column.
            if (!float.TryParse(dataGridView1.Rows[rowindex].Cells["ParaMenu_Caption1"].Value.ToString(), out Value))
            {
                CMessageBox.ShowMsg("The parameter is not a number", MessageBoxIcon.Error);
                return;
            }
            // A limit of 0, or one that fails to parse, skips that check. Limits are compared with
            // the unscaled value.
            if (Value > ParaLimit&&ParaLimit!=0)
            {
                CMessageBox.ShowMsg(string.Format("The parameter cannot be bigger than{0}",ParaLimit), MessageBoxIcon.Error);
               
                return;
            }
            float.TryParse(((DataRowView)dataGridView1.Rows[rowindex].DataBoundItem).Row["ParaMenu_Min"].ToString(), out ParaLimit);
            if (Value <ParaLimit&& ParaLimit != 0)
            {
                CMessageBox.ShowMsg(string.Format("The parameter cannot be smaller than{0}",ParaLimit), MessageBoxIcon.Error);
              
                return;
            }
            // Scales the checked value up to the meter's integer form: pdidx 1, 2 or 3 multiply by
            // 10, 100 or 1000, and other values leave it as is.
            if (((DataRowView)dataGridView1.Rows[rowindex].DataBoundItem).Row["ParaMenu_Dot"].ToString()== "1")
            {
                switch (pdidx)
                {
                    case 1: Value *= 10; break;
                    case 2: Value *= 100; break;
                    case 3: Value *= 1000; break;
                }
            }
                // Rounds to a whole number by formatting with "0" and parsing back, e.g. 1234.4
                // becomes 1234.
                Value = float.Parse(Value.ToString("0"));
            // Saved so the cell shows the user's input again after the write, whether it succeeds
            // or fails.
            string typed=dataGridView1.Rows[rowindex].Cells["ParaMenu_Caption1"].Value.ToString();
            dataGridView1.Rows[rowindex].Cells["ParaMenu_Caption1"].Value =  "Writing...";//自定义显示文本;

                // Write reports success as a bool; Value is already whole here.
                if (Serialhandle.Write(m_addr, cmd, Convert.ToInt32(Value)))
                {
                    CMessageBox.ShowMsg("Write-in complete", MessageBoxIcon.Information);
                }
                else { CMessageBox.ShowMsg("Writing to the meter fails", MessageBoxIcon.Error); }
            dataGridView1.Rows[rowindex].Cells["ParaMenu_Caption1"].Value =  typed ;
            
      
        }
      
    
        /// <summary>
        /// Field initializers run before the constructor body, so mydata is ready when initpages
        /// queries it.
        /// </summary>
        private Cdata mydata = new Cdata();
        /// <summary>
        /// Only the designer container is disposed here; the serial handle is released in
        /// FormClosing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
