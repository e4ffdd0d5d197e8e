/*
 * A DateTimePicker that paints its BackColor, which the stock control ignores; AnimalGroupControl
 * turns it red for a start time in the past.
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
    }
}
