using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using UsbLibrary;
using VelnoLin.ModbusFun;
using VelnoLin.QueryCmd;
using VelnoLin.QueueList;
using Xunit;

namespace VelnoLin.Tests
{
    // 仪表：连接、测量、清除、设置上下限、角度选择、数据帧校验（stubs/UsbLibrary 的仪表文件）
    public class DeviceTests
    {
        // 随附的仪表文件：三角度，仅 60 度
        static readonly string s_sMeter3 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/UsbLibrary/GlossMeter3.txt");
        static readonly string s_sMeter60 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/UsbLibrary/GlossMeter60.txt");

        [Fact]
        public void ConnectReadsInfoAnglesAndLimitsAndShowsSuccess()
        {
            Run(s_sMeter3, f =>
            {
                // Firmware is a single byte, and 17 is shown with one decimal as "17.0".
                Assert.Equal("20230620", Ctl(f, "TSN").Text);
                Assert.Equal("17.0", Ctl(f, "TFirewareVersion").Text);
                Assert.True(Box(f, "R20").Checked && Box(f, "R60").Checked && Box(f, "R85").Checked);
                // Each limit is stored in tenths: 0 gives "0.0" and 1000 gives "100.0".
                Assert.Equal("0.0 100.0 0.0 100.0 0.0 100.0", Limits(f));
                // Columns 2, 3 and 4 hold the 20, 60 and 85 degree values. The 20 and 85 columns
                // show only for a three-angle meter.
                Assert.True(Grid(f).Columns[2].Visible && Grid(f).Columns[4].Visible);
                Assert.True(Ctl(f, "BtnMeasure").Enabled && Ctl(f, "NormalMod").Enabled);
                // Images are compared by one pixel, because each Properties.Resources getter
                // returns a new Bitmap instance.
                Assert.Equal(Pixel(Properties.Resources.Success), Pixel(Item(f, "lStatus").Image));
                Assert.Equal("Read Device Angle Configuration Successfully!", Item(f, "lStatusCompany").Text);
            });
        }

        [Fact]
        public void WithoutDeviceFailStaysAndChangeCalIsDisabled()
        {
            // With no device file the port finds no meter, so the status stays on Fail.
            Run(null, f =>
            {
                Assert.Null(TestUtil.Field<UsbHidPort>(f, "usbHidPort1").SpecifiedDevice);
                Assert.False(Ctl(f, "NormalMod").Enabled);
                Assert.Equal(Pixel(Properties.Resources.Fail), Pixel(Item(f, "lStatus").Image));
            });
        }

        [Fact]
        public void MeasureAddsOneRowPerClickMarksOutOfLimitAndClearEmpties()
        {
            Run(s_sMeter3, f =>
            {
                for (int i = 1; i <= 3; i++)
                {
                    ((ButtonX)Ctl(f, "BtnMeasure")).PerformClick();
                    Assert.True(TestUtil.Pump(() => Rows(f).Length == i));
                }
                DataGridViewRow[] tRows = Rows(f);
                Assert.Equal("12.5 45.0 88.2", Values(tRows[0]));
                Assert.Equal("15.0 52.4 104.5", Values(tRows[2]));
                // 104.5 exceeds the 85-degree upper limit of 100.0, so only that cell turns red.
                Assert.Equal(Color.FromArgb(255, 0, 0), tRows[2].Cells[4].Style.BackColor);
                Assert.NotEqual(Color.FromArgb(255, 0, 0), tRows[2].Cells[3].Style.BackColor);
                // Cell 0's Tag is 0x04 for the row whose only value out of limits is at 85
                // degrees, and 0x00 for a row within all limits.
                Assert.Equal((byte)0x04, tRows[2].Cells[0].Tag);
                Assert.Equal((byte)0x00, tRows[0].Cells[0].Tag);

                ((ButtonX)Ctl(f, "BtnClear")).PerformClick();
                Assert.Empty(Rows(f));
            });
        }

        [Fact]
        public void SetupWritesModeAndLimitsRecoloursRowsAndReadsBack()
        {
            Run(s_sMeter3, f =>
            {
                // This adds the out-of-limit row directly. After the 85-degree upper limit is
                // raised to 110, it must turn white and its Tag must drop to 0x00.
                f.SetMeasureValueToList(15f, 52.4f, 104.5f, false);
                ((RadioButton)Ctl(f, "BtnQC")).Checked = true;
                Ctl(f, "TU85").Text = "110";
                ((ButtonX)Ctl(f, "BtnSetup")).PerformClick();

                Assert.True(TestUtil.Pump(() => Ctl(f, "TU85").Text == "110.0"));
                // The first byte of the mode block at 0x60 is 1 after choosing QC (0 is normal).
                Assert.Equal(1, Memory(f, 0x60, 3)[0]);
                byte[] cLimits = Memory(f, 0x70, 17);
                // The 85-degree upper limit sits at 0x75 + 2 * 4 = 0x7D, which is offset 13 in the
                // block at 0x70. 110.0 is stored as 1100.
                Assert.Equal(1100, cLimits[13] | cLimits[14] << 8);
                Assert.Equal(Color.FromArgb(255, 255, 255), Rows(f)[0].Cells[4].Style.BackColor);
                Assert.Equal((byte)0x00, Rows(f)[0].Cells[0].Tag);
            });
        }

        [Fact]
        public void EmptyOrNonNumericLimitBoxShowsErrorAndSendsNothing()
        {
            Run(s_sMeter3, f =>
            {
                ((RadioButton)Ctl(f, "BtnQC")).Checked = true;
                Ctl(f, "TL20").Text = "";
                Assert.Contains("20 degrees lower limit", TestUtil.Modal(() => ((ButtonX)Ctl(f, "BtnSetup")).PerformClick()));
                Ctl(f, "TL20").Text = "0.0";
                Ctl(f, "TL85").Text = "abc";
                Assert.Contains("Limit values set to have an error", TestUtil.Modal(() => ((ButtonX)Ctl(f, "BtnSetup")).PerformClick()));
                TestUtil.Pump(() => false, 500);
                // The mode byte is still 0, which proves that neither rejected Setup wrote to the
                // meter.
                Assert.Equal(0, Memory(f, 0x60, 3)[0]);
            });
        }

        [Fact]
        public void LastCheckedAngleBoxStaysCheckedAndSixtyOnlyKeepsSixtyAlone()
        {
            Run(s_sMeter3, f =>
            {
                // Unchecking all three boxes leaves the last one still checked, so at least one
                // angle is always selected.
                Box(f, "R20").Checked = false;
                Box(f, "R60").Checked = false;
                Box(f, "R85").Checked = false;
                Assert.True(Box(f, "R85").Checked);
                Assert.False(Box(f, "R20").Checked || Box(f, "R60").Checked);
            });
            Run(s_sMeter60, f =>
            {
                Assert.False(Box(f, "R20").Visible || Box(f, "R85").Visible || Grid(f).Columns[2].Visible || Grid(f).Columns[4].Visible);
                // On a 60-degree-only meter, R60 cannot be cleared and hidden R20 cannot be set.
                Box(f, "R60").Checked = false;
                Box(f, "R20").Checked = true;
                Assert.True(Box(f, "R60").Checked);
                Assert.False(Box(f, "R20").Checked);
            });
        }

        [Fact]
        public void FramesCarryTheirCrcAndACorruptAnswerIsRefused()
        {
            Run(null, f =>
            {
                QUERY_NODE tNode = new QUERY_NODE(64);
                QueryFunCode.QueryLimitValue(ref tNode);
                // A query frame has 8 header bytes and a 2-byte CRC. Writing 17 limit bytes makes
                // 27.
                Assert.Equal(10u, tNode.m_uLen);
                Assert.True(ModBusFun.CheckCRCIsOK(tNode.m_cDataBuf, tNode.m_uLen));
                QueryFunCode.WriteLimitValue(ref tNode, new byte[17]);
                Assert.Equal(27u, tNode.m_uLen);
                Assert.True(ModBusFun.CheckCRCIsOK(tNode.m_cDataBuf, tNode.m_uLen));
                Assert.True(ModBusFun.CheckPacketIsOK(tNode.m_cDataBuf, tNode.m_uLen));

                // Flipping one bit of the frame must make the CRC check fail.
                tNode.m_cDataBuf[9] ^= 0x01;
                Assert.False(ModBusFun.CheckCRCIsOK(tNode.m_cDataBuf, tNode.m_uLen));
                // The report is wrapped as the port delivers it: 0x3F, then the frame length, then
                // the frame.
                byte[] cReport = new byte[] { 0x3F, 27 }.Concat(tNode.m_cDataBuf.Take(27)).ToArray();
                TestUtil.Call(f, "usbHidPort1_OnDataRecieved", f, new DataRecievedEventArgs(cReport));
                Assert.True(TestUtil.Pump(() => Item(f, "lStatusCompany").Text == "Data Frame CRC Check Failed!"));

                // 写内存帧最长：52 字节数据加 10 字节帧头与 CRC
                Assert.Equal(62u, ModBusFun.SetCommDataFrame(0x70, 0, 0x100, 52, new byte[52], ref tNode.m_cDataBuf));
                Assert.True(ModBusFun.CheckCRCIsOK(tNode.m_cDataBuf, 62));
                // 数据过长或为空：不生成帧，不报帧长
                Assert.Equal(0xFFFFu, ModBusFun.SetCommDataFrame(0x70, 0, 0x100, 53, new byte[53], ref tNode.m_cDataBuf));
                Assert.Equal(0xFFFFu, ModBusFun.SetCommDataFrame(0x70, 0, 0x60, 3, null, ref tNode.m_cDataBuf));
            });
        }

        [Fact]
        public void AFailedSendIsShownInTheStatusBar()
        {
            Run(s_sMeter3, f =>
            {
                // A throw from OnDataSend stands in for a send to a device that has gone.
                TestUtil.Field<UsbHidPort>(f, "usbHidPort1").OnDataSend += (s, e) => { throw new IOException("The device is not connected."); };
                ((ButtonX)Ctl(f, "BtnMeasure")).PerformClick();
                Assert.True(TestUtil.Pump(() => Item(f, "lStatusCompany").Text == "Send Data To Device Failed!"));
            });
        }

        [Fact]
        public void ShutdownWaitsForTheCommandBeingSent()
        {
            Run(s_sMeter3, f =>
            {
                bool bSending = false, bSent = false;
                // The handler holds the send open for 300 ms. FreeHIDDataMsgLoopThread must not
                // return before that send finishes.
                TestUtil.Field<UsbHidPort>(f, "usbHidPort1").OnDataSend += (s, e) => { bSending = true; System.Threading.Thread.Sleep(300); bSent = true; };
                ((ButtonX)Ctl(f, "BtnMeasure")).PerformClick();
                Assert.True(TestUtil.Pump(() => bSending));
                f.m_tDataQueryMgr.FreeHIDDataMsgLoopThread();
                Assert.True(bSent);
                f.m_tDataQueryMgr.InitHIDDataLoopThread();   // 关闭窗口时再次销毁
            });
        }

        #region Helpers
        static void Run(string sDevice, Action<MainForm> act)
        {
            MainForm f = TestUtil.Start(sDevice);
            try
            {
                act(f);
            }
            finally
            {
                TestUtil.Close(f);
            }
        }

        static Control Ctl(MainForm f, string sName)
        {
            return TestUtil.Field<Control>(f, sName);
        }

        static CheckBox Box(MainForm f, string sName)
        {
            return TestUtil.Field<CheckBox>(f, sName);
        }

        static DataGridViewX Grid(MainForm f)
        {
            return TestUtil.Field<DataGridViewX>(f, "DataGridxCtrl");
        }

        static DataGridViewRow[] Rows(MainForm f)
        {
            // The grid's placeholder row for new entries is not a measurement.
            return Grid(f).Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToArray();
        }

        static string Values(DataGridViewRow r)
        {
            return r.Cells[2].Value + " " + r.Cells[3].Value + " " + r.Cells[4].Value;
        }

        static string Limits(MainForm f)
        {
            return string.Join(" ", new[] { "TL20", "TU20", "TL60", "TU60", "TL85", "TU85" }.Select(s => Ctl(f, s).Text));
        }

        static LabelItem Item(MainForm f, string sName)
        {
            return (LabelItem)TestUtil.Field<DotNetBarManager>(f, "dotNetBarManager1").Bars["barBottom"].Items[sName];
        }

        static Color Pixel(Image i)
        {
            return new Bitmap(i).GetPixel(8, 8);
        }

        // 仪表内存，并核对块尾 CRC
        static byte[] Memory(MainForm f, int nAddr, int nLen)
        {
            byte[] c = TestUtil.Field<UsbHidPort>(f, "usbHidPort1").SpecifiedDevice.m_tMeter.ReadMemory(nAddr, nLen);
            // Every block tested ends in its own CRC, so a write that broke the CRC fails here.
            Assert.True(ModBusFun.CheckCRCIsOK(c, (uint)nLen));
            return c;
        }
        #endregion
    }
}
