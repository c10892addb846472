/*
 * Tests for the self-drawn limit box TL60 on the main form. Typing ending in Enter must leave one
 * line that BtnSetup_Click reads as a limit, and the border line plus margin must shrink the
 * client area.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TextBoxEx;
using Xunit;

namespace VelnoLin.Tests
{
    // 自绘边框文本框：回车不换行，边框与文字边距
    public class TxtBoxExTests
    {
        [Fact]
        public void EnterInLimitBoxLeavesOneLineForSetup()
        {
            MainForm f = TestUtil.Start(null);
            try
            {
                TxtBoxEx tBox = TestUtil.Field<TxtBoxEx>(f, "TL60");
                tBox.Text = "";
                foreach (char c in "2.5\r")//如用户键入后按回车
                    TestUtil.Call(tBox, "WndProc", Message.Create(tBox.Handle, 0x0102, (IntPtr)c, IntPtr.Zero));
                Assert.Single(tBox.Lines);

                TestUtil.Call(f, "BtnSetup_Click", f, EventArgs.Empty);
                // Setup must parse "2.5" into the lower 60° limit, compared to one decimal.
                Assert.Equal(2.5, f.m_tLimitModeCfg.m_uLimit60L, 1);
            }
            finally
            {
                TestUtil.Close(f);
            }
        }

        [Fact]
        public void LimitBoxKeepsBorderLineAndMarginAroundText()
        {
            MainForm f = TestUtil.Start(null);
            try
            {
                TxtBoxEx tBox = TestUtil.Field<TxtBoxEx>(f, "TL60");
                // 4 is 2 pixels on each of two opposite sides, in each direction.
                Assert.Equal(tBox.Size - new Size(4, 4), tBox.ClientSize);//线宽 1 + 边距 1，四边
            }
            finally
            {
                TestUtil.Close(f);
            }
        }
    }
}
