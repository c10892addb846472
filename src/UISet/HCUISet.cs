using System;
using System.Windows.Forms;
using System.Drawing;
using Win32=System.Int32;
using Ulong=System.Double;  //对c#不支持的类型进行替换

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

        public void SetMainUIWidthHeight(Win32 m_uWidth, Win32 m_uHeight)
        {
            m_uUiWidth = m_uWidth;
            m_uUiHeight = m_uHeight;
        }

        public void SetMainUIOrgWidthHeight(Win32 m_uWidth, Win32 m_uHeight)
        {
            m_uOrgWidth = m_uWidth;
            m_uOrgHeight = m_uHeight;           
        }

        public void SetUIPoisition(Win32 m_x1, Win32 m_y1, Win32 m_uWidth, Win32 m_uHeight, Control pControl)
        {
            Win32 uX, uY;
            Win32 uWidth, uHeight;
            if (pControl == null)
                return;
            uX = (Win32)(m_x1 * 1.0 * m_uUiWidth / m_uOrgWidth);
            uY = (Win32)(m_y1 * 1.0 * m_uUiHeight / m_uOrgHeight);
            uWidth = (Win32)(m_uWidth * 1.0 * m_uUiWidth / m_uOrgWidth);
            uHeight = (Win32)(m_uHeight * 1.0 * m_uUiHeight / m_uOrgHeight);
            pControl.Location = new Point(uX, uY);
            pControl.Size = new Size(uWidth, uHeight);
        }
    }
}
