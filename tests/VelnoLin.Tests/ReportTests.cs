using System;
using System.Collections.Generic;
using System.Drawing;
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
            MainForm f = TestUtil.Start(TestUtil.DeviceFile("model 5620197\n"));
            try
            {
                for (int i = 0; i < 3; i++)
                    f.SetMeasureValueToList(12.5f + i, 45f, 88f, false);
                int uPages = 0;
                bool bRendered = false;
                Report(f, dlg =>
                {
                    List<Image> tImages = TestUtil.Field<List<Image>>(TestUtil.Field<UserControl>(dlg, "PreviewCtrl"), "m_tImgList");
                    uPages = tImages.Count;
                    Image tOld = tImages[0];
                    TestUtil.Field<ToolStripTextBox>(dlg, "TxtCompany").Text = "ACME";
                    bRendered = tImages[0] != tOld;
                });
                // 第一页（统计表与曲线）加 DrawData 算出的数据页
                Assert.Equal(2, uPages);
                Assert.Equal((int)f.m_tPrintPage.m_uPageTotal, uPages);
                Assert.Equal("ACME", f.m_tCompanyInfo.m_cCompanyName);
                Assert.True(bRendered);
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

        // 点 Report：限值提示框关掉，预览窗口上运行 act 后关掉
        static void Report(MainForm f, Action<Form> act)
        {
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
                tTimer.Dispose();
            }
        }
    }
}
