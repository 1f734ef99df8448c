/*
 * A ListView that turns on double buffering when constructed, to reduce flicker on redraw.
 */
using System.Windows.Forms;

namespace UnlockFiles_2012_04_26
{
    public class DoubleBufferedListView : ListView
    {
        public DoubleBufferedListView()
        {
            this.DoubleBuffered = true;
        }
    }
}
