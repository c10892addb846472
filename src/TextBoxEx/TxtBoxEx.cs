/*
    自绘边框的文本框
*/
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TextBoxEx
{
    // 边框样式：线色、线宽
    public class TTextBoxBorderRenderStyle
    {
        public Color LineColor { get; set; }
        public float LineWidth { get; set; }
    }

    // 边框画在非客户区，边框与文字之间留 TextMargin；AllowReturn 为 false 时回车不换行
    public class TxtBoxEx : TextBox
    {
        /// <summary>
        /// These messages size the client area and paint the frame. WndProc handles them after
        /// base, adjusting the default results rather than replacing them.
        /// </summary>
        private const int WM_NCCALCSIZE = 0x0083;
        private const int WM_NCPAINT = 0x0085;

        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int m_nLeft, m_nTop, m_nRight, m_nBottom;
        }

        [DllImport("user32")]
        private static extern IntPtr GetWindowDC(IntPtr hWnd);

        [DllImport("user32")]
        private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        /// <summary>
        /// Must be set before the handle is created, because Inset reads its LineWidth when
        /// WM_NCCALCSIZE arrives during creation.
        /// </summary>
        public TTextBoxBorderRenderStyle BorderRenderStyle { get; set; }
        public Padding TextMargin { get; set; }
        public bool AllowReturn { get; set; }

        // 边框线宽 + 文字边距
        private Padding Inset
        {
            // The line width rounds up to whole pixels, so LineWidth 1.5 with TextMargin 1 gives 3
            // on each side.
            get { return TextMargin + new Padding((int)Math.Ceiling(BorderRenderStyle.LineWidth)); }
        }

        #region 消息处理
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_NCCALCSIZE)
            {
                // LParam 指向的第一个矩形即客户区
                Padding tInset = Inset;
                // Each side shrinks by the inset, so an inset of 2 turns a 150-pixel-wide
                // rectangle into 146, leaving the frame strip for DrawBorder.
                RECT tRect = (RECT)Marshal.PtrToStructure(m.LParam, typeof(RECT));
                tRect.m_nLeft += tInset.Left;
                tRect.m_nTop += tInset.Top;
                tRect.m_nRight -= tInset.Right;
                tRect.m_nBottom -= tInset.Bottom;
                Marshal.StructureToPtr(tRect, m.LParam, false);
            }
            else if (m.Msg == WM_NCPAINT)
            {
                DrawBorder();
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Swallowing carriage return makes a Multiline box behave as a single line.
            if (!AllowReturn && e.KeyChar == '\r') e.Handled = true;
            base.OnKeyPress(e);
        }
        #endregion

        #region 绘制边框
        private void DrawBorder()
        {
            IntPtr hDC = IntPtr.Zero;
            Graphics g;
            // Outside Mono, the window DC covers the non-client area, and it must be released
            // after drawing.
            if (Type.GetType("Mono.Runtime") == null)
            {
                hDC = GetWindowDC(Handle);
                g = Graphics.FromHdc(hDC);
            }
            else
            {
                // Mono X11：非客户区属于外层窗口 WholeWindow
                Type tHwnd = typeof(Control).Assembly.GetType("System.Windows.Forms.Hwnd");
                object oHwnd = tHwnd.GetMethod("ObjectFromHandle").Invoke(null, new object[] { Handle });
                g = Graphics.FromHwnd((IntPtr)tHwnd.GetProperty("WholeWindow").GetValue(oHwnd, null));
            }

            float fWidth = BorderRenderStyle.LineWidth;
            // Excluding the client rectangle, offset by the inset, limits Clear to the frame strip
            // so the text area is not wiped.
            g.ExcludeClip(new Rectangle(Inset.Left, Inset.Top, ClientSize.Width, ClientSize.Height));
            g.Clear(BackColor);
            using (Pen tPen = new Pen(BorderRenderStyle.LineColor, fWidth))
            {
                // Pen strokes are centred on the path, so offsetting by (width − 1) / 2 keeps the
                // line inside the window. Width 1 gives offset 0 and a (Width − 1) by (Height − 1)
                // rectangle.
                g.DrawRectangle(tPen, (fWidth - 1) / 2, (fWidth - 1) / 2, Width - fWidth, Height - fWidth);
            }
            g.Dispose();
            if (hDC != IntPtr.Zero) ReleaseDC(Handle, hDC);
        }
        #endregion
    }
}
