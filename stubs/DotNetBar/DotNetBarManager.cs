// Stand-in for DevComponents DotNetBar's DotNetBarManager: owns the bars, docks them in its dock sites, raises ItemClick.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class DotNetBarManager : Component
    {
        private bool m_bSuspendLayout = false;

        public DotNetBarManager(IContainer container)
        {
            container.Add(this);
            Bars = new Bars(this);
        }

        public event EventHandler ItemClick;

        public Bars Bars { get; }

        public Form ParentForm { get; set; }

        public eDotNetBarStyle Style { get; set; }

        public eMenuDropShadow MenuDropShadow { get; set; }

        public List<eShortcut> AutoDispatchShortcuts { get; } = new List<eShortcut>();

        #region 停靠位置
        public DockSite TopDockSite { get; set; }

        public DockSite BottomDockSite { get; set; }

        public DockSite LeftDockSite { get; set; }

        public DockSite RightDockSite { get; set; }

        public DockSite ToolbarTopDockSite { get; set; }

        public DockSite ToolbarBottomDockSite { get; set; }

        public DockSite ToolbarLeftDockSite { get; set; }

        public DockSite ToolbarRightDockSite { get; set; }
        #endregion

        // true 时工具条不重新布局，置回 false 时全部重新布局
        public bool SuspendLayout
        {
            get { return m_bSuspendLayout; }
            set
            {
                m_bSuspendLayout = value;
                if (!value)
                {
                    foreach (Bar tBar in Bars)
                        tBar.RecalcLayout();
                }
            }
        }

        internal void OnItemClick(BaseItem tItem)
        {
            if (ItemClick != null)
                ItemClick(tItem, EventArgs.Empty);
        }
    }

    public class Bars : List<Bar>
    {
        private DotNetBarManager m_tOwner;

        internal Bars(DotNetBarManager tOwner)
        {
            m_tOwner = tOwner;
        }

        public new void Add(Bar tBar)
        {
            base.Add(tBar);
            tBar.Owner = m_tOwner;
        }

        public Bar this[string name]
        {
            get { return Find(b => b.Name == name); }
        }
    }
}
