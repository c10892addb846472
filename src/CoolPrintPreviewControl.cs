/*
 * Turns a PrintDocument into a list of page images and paints one or two of them at a time, scaled
 * by the zoom mode. RefreshPreview prints the document through a preview controller to fill the
 * shared image list. Zoom, start-page and resize changes all end in UpdateScroll, which sizes the
 * scroll area from GetPageSize and repaints. OnPaint recomputes the same page size and lays the
 * visible pages out in that area, so the two must agree on margins and page count.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace CoolPrintPreview
{
    /// <summary> 打印预览控件：文档各页画成图片，按缩放模式显示
    /// </summary>
    internal class CoolPrintPreviewControl : UserControl
    {
        #region 成员

        /// <summary>
        /// Pixel gap around and between pages, used in both the scroll-area size and the painted
        /// layout.
        /// </summary>
        private const int m_uMargin = 10;                       // 页边空白

        private PrintDocument m_tDoc = null;
        private PageImageList m_tImgList = new PageImageList();
        private ZoomMode m_eZoomMode = ZoomMode.FullPage;
        private int m_uStartPage = 0;

        #endregion

        public CoolPrintPreviewControl()
        {
            BackColor = SystemColors.AppWorkspace;
            AutoScroll = true;
            DoubleBuffered = true;
        }

        #region 属性

        public PrintDocument Document
        {
            get { return m_tDoc; }
            set { m_tDoc = value; RefreshPreview(); }
        }

        public ZoomMode ZoomMode
        {
            get { return m_eZoomMode; }
            set { m_eZoomMode = value; UpdateScroll(); }
        }

        public int StartPage
        {
            get { return m_uStartPage; }
            // Clamped to 0..PageCount-1. With no pages the Min gives -1 and the Max lifts it to 0,
            // and 5 with 3 pages becomes 2.
            set { m_uStartPage = Math.Max(0, Math.Min(value, PageCount - 1)); UpdateScroll(); }
        }

        public int PageCount
        {
            get { return m_tImgList.Count; }
        }

        #endregion

        #region 生成页面图片

        /// <summary> 经 PreviewPrintController 打印文档，取得每页图片
        /// </summary>
        public void RefreshPreview()
        {
            if (m_tDoc == null) return;
            PrintController tOld = m_tDoc.PrintController;
            PreviewPrintController tPreview = new PreviewPrintController();
            m_tDoc.PrintController = tPreview;
            m_tDoc.Print();
            // Putting the old controller back lets later Print calls, such as the dialog's print
            // button, reach the printer again.
            m_tDoc.PrintController = tOld;

            // Old images are disposed before the list is cleared, so replaced pages release their
            // GDI+ resources.
            foreach (Image img in m_tImgList) img.Dispose();
            m_tImgList.Clear();
            foreach (PreviewPageInfo tInfo in tPreview.GetPreviewPageInfo())
                m_tImgList.Add(tInfo.Image);
            // Reassigning re-clamps the start page to the new page count, and the setter calls
            // UpdateScroll.
            StartPage = m_uStartPage;
        }

        // 控件销毁时释放页面图片
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                foreach (Image img in m_tImgList) img.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        #region 缩放 滚动 绘制

        private int PagesShown
        {
            get { return m_eZoomMode == ZoomMode.TwoPages ? 2 : 1; }
        }

        // 按缩放模式算出一页在屏幕上的大小（纸张单位 1/100 英寸）
        private Size GetPageSize()
        {
            PaperSize tPaper = m_tDoc.DefaultPageSettings.PaperSize;
            float fDpi;
            using (Graphics g = CreateGraphics()) fDpi = g.DpiX;
            // Paper sizes are in hundredths of an inch, so pixels = hundredths × DPI / 100. For
            // example, 827 at 96 DPI gives about 794.
            SizeF tSize = new SizeF(tPaper.Width * fDpi / 100, tPaper.Height * fDpi / 100);
            if (m_tDoc.DefaultPageSettings.Landscape) tSize = new SizeF(tSize.Height, tSize.Width);  // 横向：纸张宽高互换
            // Fits PagesShown pages plus PagesShown+1 margins into the width. For example,
            // TwoPages, Width 1000 and a 794-pixel page give (1000 − 30) / 1588 ≈ 0.61.
            float fZoomW = (Width - m_uMargin * (PagesShown + 1)) / (tSize.Width * PagesShown);
            float fZoomH = (Height - m_uMargin * 2) / tSize.Height;
            float fZoom = 1;
            if (m_eZoomMode == ZoomMode.FullPage || m_eZoomMode == ZoomMode.TwoPages) fZoom = Math.Min(fZoomW, fZoomH);
            // 页宽时竖滚动条必现，让出其宽度
            if (m_eZoomMode == ZoomMode.PageWidth) fZoom = (Width - SystemInformation.VerticalScrollBarWidth - m_uMargin * 2) / tSize.Width;
            // Each side is at least 1 pixel, so a tiny control never yields an empty page
            // rectangle.
            return new Size(Math.Max(1, (int)(tSize.Width * fZoom)), Math.Max(1, (int)(tSize.Height * fZoom)));
        }

        private void UpdateScroll()
        {
            if (m_tImgList.Count > 0)
            {
                Size tPage = GetPageSize();
                AutoScrollMinSize = new Size(tPage.Width * PagesShown + m_uMargin * (PagesShown + 1), tPage.Height + m_uMargin * 2);
            }
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Fit modes depend on the control size, so every resize recomputes the scroll area.
            UpdateScroll();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_tImgList.Count == 0) return;
            Size tPage = GetPageSize();
            // 小于控件时居中，大于时随滚动条移动
            int x = Math.Max(0, (ClientSize.Width - AutoScrollMinSize.Width) / 2) + AutoScrollPosition.X + m_uMargin;
            int y = Math.Max(0, (ClientSize.Height - AutoScrollMinSize.Height) / 2) + AutoScrollPosition.Y + m_uMargin;
            // The loop stops at the last image, so TwoPages on the final page draws a single page.
            for (int i = 0; i < PagesShown && m_uStartPage + i < m_tImgList.Count; i++)
            {
                Rectangle tRect = new Rectangle(x + i * (tPage.Width + m_uMargin), y, tPage.Width, tPage.Height);
                e.Graphics.FillRectangle(Brushes.White, tRect);
                e.Graphics.DrawImage(m_tImgList[m_uStartPage + i], tRect);
                e.Graphics.DrawRectangle(Pens.Black, tRect);
            }
        }

        #endregion
    }
}
