namespace ObveZa
{
    partial class FSet_MeterTable
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle valueStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle readButtonStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle writeButtonStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FSet_MeterTable));
            this.panel3 = new System.Windows.Forms.Panel();
            this.dataGridView1 = new KCsplit.CUGrid();
            this.ParaMenu_CaptionC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParaMenu_Caption1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ButtonRead = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ButtonWrite = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Para_Cmd16H = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParaMenu_Max = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParaMenu_Min = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParaMenu_Dot = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dataGridView1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 42);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(714, 459);
            this.panel3.TabIndex = 5;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ParaMenu_CaptionC,
            this.ParaMenu_Caption1,
            this.ButtonRead,
            this.ButtonWrite,
            this.Para_Cmd16H,
            this.ParaMenu_Max,
            this.ParaMenu_Min,
            this.ParaMenu_Dot,
            this.Column4,
            this.Column5});
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.SystemColors.Window;
            cellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            cellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(232)))), ((int)(((byte)(244)))));
            cellStyle.SelectionForeColor = System.Drawing.SystemColors.Highlight;
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = cellStyle;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 27;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(714, 459);
            this.dataGridView1.TabIndex = 4;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            // 
            // ParaMenu_CaptionC
            // 
            this.ParaMenu_CaptionC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ParaMenu_CaptionC.DataPropertyName = "ParaMenu_CaptionC";
            this.ParaMenu_CaptionC.FillWeight = 35F;
            this.ParaMenu_CaptionC.HeaderText = "Parameter";
            this.ParaMenu_CaptionC.Name = "ParaMenu_CaptionC";
            this.ParaMenu_CaptionC.Width = 93;
            // 
            // ParaMenu_Caption1
            // 
            this.ParaMenu_Caption1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ParaMenu_Caption1.DataPropertyName = "ParaMenu_Caption1";
            valueStyle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            valueStyle.ForeColor = System.Drawing.Color.Black;
            valueStyle.SelectionBackColor = System.Drawing.Color.White;
            valueStyle.SelectionForeColor = System.Drawing.Color.DodgerBlue;
            this.ParaMenu_Caption1.DefaultCellStyle = valueStyle;
            this.ParaMenu_Caption1.FillWeight = 10F;
            this.ParaMenu_Caption1.HeaderText = "Value";
            this.ParaMenu_Caption1.Name = "ParaMenu_Caption1";
            this.ParaMenu_Caption1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ParaMenu_Caption1.Width = 80;
            // 
            // ButtonRead
            // 
            this.ButtonRead.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            readButtonStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            readButtonStyle.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            readButtonStyle.SelectionBackColor = System.Drawing.Color.White;
            this.ButtonRead.DefaultCellStyle = readButtonStyle;
            this.ButtonRead.HeaderText = "Refresh Value";
            this.ButtonRead.Name = "ButtonRead";
            this.ButtonRead.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ButtonRead.Text = "Refresh";
            this.ButtonRead.UseColumnTextForButtonValue = true;
            this.ButtonRead.Width = 80;
            // 
            // ButtonWrite
            // 
            this.ButtonWrite.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            writeButtonStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            writeButtonStyle.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            writeButtonStyle.SelectionBackColor = System.Drawing.Color.White;
            this.ButtonWrite.DefaultCellStyle = writeButtonStyle;
            this.ButtonWrite.HeaderText = "Apply";
            this.ButtonWrite.Name = "ButtonWrite";
            this.ButtonWrite.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ButtonWrite.Text = "ok";
            this.ButtonWrite.UseColumnTextForButtonValue = true;
            // 
            // Para_Cmd16H
            // 
            this.Para_Cmd16H.DataPropertyName = "ParaMenu_Cmd16H";
            this.Para_Cmd16H.HeaderText = "ParaMenu_Cmd16H";
            this.Para_Cmd16H.Name = "Para_Cmd16H";
            this.Para_Cmd16H.Visible = false;
            // 
            // ParaMenu_Max
            // 
            this.ParaMenu_Max.DataPropertyName = "ParaMenu_Max";
            this.ParaMenu_Max.HeaderText = "最大值";
            this.ParaMenu_Max.Name = "ParaMenu_Max";
            this.ParaMenu_Max.Visible = false;
            // 
            // ParaMenu_Min
            // 
            this.ParaMenu_Min.DataPropertyName = "ParaMenu_Min";
            this.ParaMenu_Min.HeaderText = "最小值";
            this.ParaMenu_Min.Name = "ParaMenu_Min";
            this.ParaMenu_Min.Visible = false;
            // 
            // ParaMenu_Dot
            // 
            this.ParaMenu_Dot.DataPropertyName = "ParaMenu_Dot";
            this.ParaMenu_Dot.HeaderText = "ParaMenu_Dot";
            this.ParaMenu_Dot.Name = "ParaMenu_Dot";
            this.ParaMenu_Dot.Visible = false;
            // 
            // Column4
            // 
            this.Column4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column4.DataPropertyName = "ParaMenu_default";
            this.Column4.FillWeight = 10F;
            this.Column4.HeaderText = "Defaults";
            this.Column4.Name = "Column4";
            this.Column4.Width = 80;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "ParaMenu_Note1";
            this.Column5.FillWeight = 40F;
            this.Column5.HeaderText = "Explanation";
            this.Column5.Name = "Column5";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightGray;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(714, 42);
            this.panel1.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(42, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(107, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "Meter Type:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(246, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Address:";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.LightGray;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 501);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(714, 21);
            this.panel2.TabIndex = 4;
            // 
            // FSet_MeterTable
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(714, 522);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FSet_MeterTable";
            this.Text = "Parameter settings of the instrument";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FSet_MeterTable_FormClosing);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel1;
        private KCsplit.CUGrid dataGridView1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParaMenu_CaptionC;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParaMenu_Caption1;
        private System.Windows.Forms.DataGridViewButtonColumn ButtonRead;
        private System.Windows.Forms.DataGridViewButtonColumn ButtonWrite;
        private System.Windows.Forms.DataGridViewTextBoxColumn Para_Cmd16H;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParaMenu_Max;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParaMenu_Min;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParaMenu_Dot;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
    }
}
