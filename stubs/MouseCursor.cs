// Stands in for the device's MouseCursor helper (a cursor the touch screen shows only in mouse mode).
// Here it shows and hides the system cursor; its position and size are kept.
using System.Drawing;
using System.Windows.Forms;

namespace GarsaRex
{
    public class MouseCursor
    {
        private bool m_bVisible = true;

        public Point Location;
        public int Width;
        public int Height;

        public void Show()
        {
            if (!m_bVisible)
            {
                Cursor.Show();
                m_bVisible = true;
            }
        }

        public void Hide()
        {
            if (m_bVisible)
            {
                Cursor.Hide();
                m_bVisible = false;
            }
        }
    }
}
