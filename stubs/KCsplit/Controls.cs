// Stand-in for the maker's KCsplit control library, which can't be had: the grid, the split
// container, the message box and the event arguments that the forms use.
namespace KCsplit
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class CUGrid : DataGridView
    {
    }

    public class SplitContainerex : SplitContainer
    {
    }

    public class Meter_EventArgs : EventArgs
    {
        public Meter_EventArgs(int addr, int channel)
        {
            m_Addr = addr;
            m_Channel = channel;
        }
        public int m_Addr { get; private set; }
        public int m_Channel { get; private set; }
    }

    public class HDMeter_EventArgs : EventArgs
    {
        public HDMeter_EventArgs(int addr, int outputvalue)
        {
            m_Addr = addr;
            this.outputvalue = outputvalue;
        }
        public int m_Addr { get; private set; }
        public int outputvalue { get; private set; }
    }

    /// <summary>
    /// A modal message with the icon that goes with its MessageBoxIcon.
    /// </summary>
    public class CMessageBox : Form
    {
        public static DialogResult ShowMsg(string text, MessageBoxIcon icon)
        {
            using (CMessageBox box = new CMessageBox())
            {
                Icon image;
                switch (icon)
                {
                    case MessageBoxIcon.Error: image = SystemIcons.Error; break;
                    case MessageBoxIcon.Warning: image = SystemIcons.Warning; break;
                    case MessageBoxIcon.Question: image = SystemIcons.Question; break;
                    default: image = SystemIcons.Information; break;
                }
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(110, 70) };
                box.Controls.Add(new PictureBox { Image = image.ToBitmap(), Location = new Point(12, 12), Size = new Size(32, 32) });
                box.Controls.Add(new Label { Name = "message", Text = text, Location = new Point(56, 12), Size = new Size(220, 50) });
                box.Controls.Add(ok);
                box.AcceptButton = ok;
                box.Text = icon.ToString();
                box.ClientSize = new Size(290, 105);
                box.FormBorderStyle = FormBorderStyle.FixedDialog;
                box.StartPosition = FormStartPosition.CenterParent;
                return box.ShowDialog();
            }
        }
    }
}
