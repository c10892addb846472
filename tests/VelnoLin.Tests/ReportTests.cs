/*
 * Tests for the report. Clicking Report opens a CoolPrintPreviewDialog, and the tests check its
 * page count, that editing the company box redraws the pages and updates the form, and that a
 * single row opens no report. Page drawing and landscape preview are also tested directly. Because
 * the click does not return while a modal window is open, Report and TestUtil.Modal run it under a
 * 300 ms timer that acts on and closes modal windows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VelnoLin.Tests
{
    // 报告：Report 打开的打印预览（CoolPrintPreviewDialog）
    public class ReportTests
    {
        [Fact]
        public void ReportPreviewsFirstPageAndDataPagesAndEditReachesCompanyInfo()
        {
            // Passing a device file makes Start also wait until the meter's limits are read
            // (m_cSelectAngle non-zero).
            MainForm f = TestUtil.Start(TestUtil.DeviceFile("model 5620197\n"));
            try
            {
                // Three rows are added because a single row opens no report, as
                // OneRowOpensNoReport checks.
                for (int i = 0; i < 3; i++)
                    f.SetMeasureValueToList(12.5f + i, 45f, 88f, false);
                int uPages = 0;
                bool bRendered = false;
                List<Image> tImages = null;
                Report(f, dlg =>
                {
                    // Runs while the dialog is open. It reads the preview control's private image
                    // list, sets the company text, and then expects page 0 to be a new image
                    // object, meaning the pages were redrawn.
                    tImages = TestUtil.Field<List<Image>>(TestUtil.Field<UserControl>(dlg, "PreviewCtrl"), "m_tImgList");
                    uPages = tImages.Count;
                    Image tOld = tImages[0];
                    TestUtil.Field<ToolStripTextBox>(dlg, "TxtCompany").Text = "ACME";
                    bRendered = tImages[0] != tOld;
                });
                // 第一页（统计表与曲线）加 DrawData 算出的数据页
                Assert.Equal(2, uPages);
                // The preview's page count must equal the form's own page total.
                Assert.Equal((int)f.m_tPrintPage.m_uPageTotal, uPages);
                Assert.Equal("ACME", f.m_tCompanyInfo.m_cCompanyName);
                Assert.True(bRendered);
                // 预览窗口关闭后页面图片已释放
                Assert.Throws<ArgumentException>(() => tImages[0].Width);
            }
            finally
            {
                TestUtil.Close(f);
            }
        }

        [Fact]
        public void OneRowOpensNoReport()
        {
            MainForm f = TestUtil.Start(TestUtil.DeviceFile("model 5620197\n"));
            try
            {
                f.SetMeasureValueToList(12.5f, 45f, 88f, false);
                Assert.Equal("", TestUtil.Modal(() => TestUtil.Call(f, "BtnReport_Click", null, EventArgs.Empty)));
            }
            finally
            {
                TestUtil.Close(f);
            }
        }

        [Fact]
        public void PlotKeepsTheTopMarginAndEachPageShowsItsNumber()
        {
            PrintPage.DrawPicture tDraw = new PrintPage.DrawPicture();
            tDraw.InitDrawContext(60, 100, 60, 60, 724, 54, 844, 1169);
            // The expected 154 is the second argument 100 plus the sixth argument 54.
            Assert.Equal(154, tDraw.GetOriginBottom());

            SystemCfg.PrintPageItem tPage = new SystemCfg.PrintPageItem();
            tPage.m_uPageTotal = 2;
            string[] sPages = new string[2];
            // Each page is drawn onto a fresh 844×200 bitmap and encoded as PNG Base64 so the two
            // pages can be compared as strings. Output that differs between page 0 and page 1
            // shows the page number is drawn.
            for (uint i = 0; i < 2; i++)
            {
                tPage.m_uCurrentPage = i;
                using (Bitmap tBmp = new Bitmap(844, 200))
                using (MemoryStream tStream = new MemoryStream())
                {
                    Graphics g = Graphics.FromImage(tBmp);
                    tDraw.DrawPage(ref g, ref tPage);
                    g.Dispose();
                    tBmp.Save(tStream, ImageFormat.Png);
                    sPages[i] = Convert.ToBase64String(tStream.ToArray());
                }
            }
            Assert.NotEqual(sPages[0], sPages[1]);
        }

        [Fact]
        public void LandscapePagePreviewsLandscape()
        {
            PrintDocument tDoc = new PrintDocument();
            tDoc.DefaultPageSettings.PaperSize = new PaperSize("A4", 844, 1169);
            tDoc.DefaultPageSettings.Landscape = true;
            using (CoolPrintPreview.CoolPrintPreviewControl tCtrl = new CoolPrintPreview.CoolPrintPreviewControl())
            {
                tCtrl.ZoomMode = CoolPrintPreview.ZoomMode.ActualSize;
                tCtrl.Document = tDoc;
                // For an 844×1169 sheet in landscape at actual size, the scroll area must be wider
                // than it is tall.
                Assert.True(tCtrl.AutoScrollMinSize.Width > tCtrl.AutoScrollMinSize.Height);
            }
        }

        // 点 Report：限值提示框关掉，预览窗口上运行 act 后关掉
        static void Report(MainForm f, Action<Form> act)
        {
            // This is a Windows Forms timer, so it ticks on this thread inside the dialog's
            // message loop. Each tick closes every modal form, but only the preview dialog gets
            // act first. ToList copies the list because closing forms changes
            // Application.OpenForms.
            Timer tTimer = new Timer();
            tTimer.Interval = 300;
            tTimer.Tick += (s, e) =>
            {
                foreach (Form d in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToList())
                {
                    if (d.GetType().Name == "CoolPrintPreviewDialog")
                        act(d);
                    d.Close();
                }
            };
            tTimer.Start();
            try
            {
                TestUtil.Call(f, "BtnReport_Click", null, EventArgs.Empty);
            }
            finally
            {
                // Disposing stops the timer so it cannot close windows opened by later tests.
                tTimer.Dispose();
            }
        }
    }
}
