// Stand-in for DevComponents DotNetBar's DockSite: the control docked on a side of the form that holds bars.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class DockSite : Control
    {
        internal void AddBar(Bar tBar)
        {
            tBar.Dock = DockStyle.Top;
            Controls.Add(tBar);
            FitBars();
        }

        // 高度取所停靠工具条的高度
        internal void FitBars()
        {
            int nHeight = 0;
            foreach (Control c in Controls)
                nHeight += c.Height;
            Height = nHeight;
        }
    }
}
