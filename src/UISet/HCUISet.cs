/*
 * Rescales control bounds laid out for an original window size to the current size; both setters
 * must run before any placement call.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace VelnoLin.UISet
{
    public class HCUISet
    {
        int m_uUiWidth;
        int m_uUiHeight;
        int m_uOrgWidth;
        int m_uOrgHeight;
        
        public HCUISet()
        {
            m_uUiHeight = 0;
            m_uUiWidth = 0;
            m_uOrgHeight = 0;
            m_uOrgWidth = 0;
        }

        public void SetMainUIWidthHeight(int m_uWidth, int m_uHeight)
        {
            m_uUiWidth = m_uWidth;
            m_uUiHeight = m_uHeight;
        }

        public void SetMainUIOrgWidthHeight(int m_uWidth, int m_uHeight)
        {
            m_uOrgWidth = m_uWidth;
            m_uOrgHeight = m_uHeight;           
        }

        public void SetUIPoisition(int m_x1, int m_y1, int m_uWidth, int m_uHeight, Control pControl)
        {
            int uX, uY;
            int uWidth, uHeight;
            if (pControl == null)
                return;
            // Multiplying by 1.0 makes the arithmetic double, so only the final cast truncates;
            // e.g. x 100, original width 800 and current width 1200 give 150.
            uX = (int)(m_x1 * 1.0 * m_uUiWidth / m_uOrgWidth);
            uY = (int)(m_y1 * 1.0 * m_uUiHeight / m_uOrgHeight);
            uWidth = (int)(m_uWidth * 1.0 * m_uUiWidth / m_uOrgWidth);
            // Height and y use only the height ratio, so a control's proportions change when the
            // window is stretched unevenly.
            uHeight = (int)(m_uHeight * 1.0 * m_uUiHeight / m_uOrgHeight);
            pControl.Location = new Point(uX, uY);
            pControl.Size = new Size(uWidth, uHeight);
        }
    }
}
