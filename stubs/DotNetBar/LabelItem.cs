// Stand-in for DevComponents DotNetBar's BaseItem and LabelItem: the items a Bar draws, each at its width.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class BaseItem
    {
        private string m_sText = "";
        private int m_nWidth = 0;

        internal Bar ContainerBar = null;

        public string Name { get; set; }

        // 本替代品没有系统项（自定义、更多按钮）
        public bool SystemItem
        {
            get { return false; }
        }

        public Cursor Cursor { get; set; }

        public string Text
        {
            get { return m_sText; }
            set { m_sText = value; Changed(); }
        }

        public int Width
        {
            get { return m_nWidth; }
            set { m_nWidth = value; Changed(); }
        }

        // 项改变后工具条重新布局并重绘
        protected void Changed()
        {
            if (ContainerBar != null)
                ContainerBar.RecalcLayout();
        }

        internal virtual int GetHeight(Font tBarFont)
        {
            return tBarFont.Height;
        }

        internal virtual void Paint(Graphics g, Rectangle r, Font tBarFont, Color tBarColor)
        {
        }
    }

    public class LabelItem : BaseItem
    {
        private StringAlignment m_eTextAlignment = StringAlignment.Near;
        private Color m_tForeColor = Color.Empty;
        private Image m_tImage = null;
        private Font m_tFont = null;
        private int m_nPaddingTop = 0;
        private int m_nPaddingLeft = 0;
        private int m_nPaddingRight = 0;

        public LabelItem(string name, string text)
        {
            Name = name;
            Text = text;
        }

        #region 属性：改变即重绘
        public StringAlignment TextAlignment
        {
            get { return m_eTextAlignment; }
            set { m_eTextAlignment = value; Changed(); }
        }

        public Color ForeColor
        {
            get { return m_tForeColor; }
            set { m_tForeColor = value; Changed(); }
        }

        public Image Image
        {
            get { return m_tImage; }
            set { m_tImage = value; Changed(); }
        }

        public Font Font
        {
            get { return m_tFont; }
            set { m_tFont = value; Changed(); }
        }

        public int PaddingTop
        {
            get { return m_nPaddingTop; }
            set { m_nPaddingTop = value; Changed(); }
        }

        public int PaddingLeft
        {
            get { return m_nPaddingLeft; }
            set { m_nPaddingLeft = value; Changed(); }
        }

        public int PaddingRight
        {
            get { return m_nPaddingRight; }
            set { m_nPaddingRight = value; Changed(); }
        }
        #endregion

        internal override int GetHeight(Font tBarFont)
        {
            int nHeight = (m_tFont ?? tBarFont).Height;
            if (m_tImage != null && m_tImage.Height > nHeight)
                nHeight = m_tImage.Height;
            return m_nPaddingTop + nHeight;
        }

        // 图像在前、文字在后，按 TextAlignment 放在项内，垂直居中
        internal override void Paint(Graphics g, Rectangle r, Font tBarFont, Color tBarColor)
        {
            Font tFont = m_tFont ?? tBarFont;
            Rectangle rc = new Rectangle(r.X + m_nPaddingLeft, r.Y + m_nPaddingTop, r.Width - m_nPaddingLeft - m_nPaddingRight, r.Height - m_nPaddingTop);
            int nImgWidth = m_tImage != null ? m_tImage.Width + (Text.Length > 0 ? 4 : 0) : 0;
            int nWidth = nImgWidth + (int)System.Math.Ceiling(g.MeasureString(Text, tFont).Width);
            int x = rc.X;
            if (m_eTextAlignment == StringAlignment.Center)
                x += (rc.Width - nWidth) / 2;
            else if (m_eTextAlignment == StringAlignment.Far)
                x += rc.Width - nWidth;
            x = System.Math.Max(x, rc.X);

            Region tClip = g.Clip;
            g.SetClip(rc);
            if (m_tImage != null)
                g.DrawImage(m_tImage, x, rc.Y + (rc.Height - m_tImage.Height) / 2, m_tImage.Width, m_tImage.Height);
            using (SolidBrush tBrush = new SolidBrush(m_tForeColor.IsEmpty ? tBarColor : m_tForeColor))
            using (StringFormat tFormat = new StringFormat(StringFormatFlags.NoWrap))
            {
                tFormat.LineAlignment = StringAlignment.Center;
                tFormat.Trimming = StringTrimming.EllipsisCharacter;
                g.DrawString(Text, tFont, tBrush, new RectangleF(x + nImgWidth, rc.Y, rc.Right - x - nImgWidth, rc.Height), tFormat);
            }
            g.Clip = tClip;
        }
    }
}
