/*
 * A DateTimePicker that paints its BackColor, which the stock control ignores; AnimalGroupControl
 * turns it red for a start time in the past. The native control erases its background through
 * WM_ERASEBKGND; Mono draws the control in its own Paint handler with the window colour, so there
 * the date area and its text are drawn again afterwards.
 */
using System.Drawing;
using System.Windows.Forms;

namespace prineRix
{
    public class MyDateTimePicker : DateTimePicker
    {
        private const int WM_ERASEBKGND = 0x14;

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_ERASEBKGND)
            {
                using (Graphics g = Graphics.FromHdc(m.WParam))
                using (SolidBrush brush = new SolidBrush(BackColor))
                {
                    g.FillRectangle(brush, ClientRectangle);
                }
                m.Result = (System.IntPtr)1;
                return;
            }
            base.WndProc(ref m);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (BackColor == SystemColors.Window)
            {
                return;
            }
            Rectangle area = new Rectangle(2, 2, ClientSize.Width - 4 - SystemInformation.VerticalScrollBarWidth, ClientSize.Height - 4);
            using (SolidBrush brush = new SolidBrush(BackColor))
            {
                e.Graphics.FillRectangle(brush, area);
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, area, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }
}
