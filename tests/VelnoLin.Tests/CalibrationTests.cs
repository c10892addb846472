using System;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TextBoxEx;
using UsbLibrary;
using Xunit;

namespace VelnoLin.Tests
{
    // 校准值修改对话框：读取、写入、恢复出厂值
    public class CalibrationTests
    {
        [Fact]
        public void OpeningShowsTheMetersCalibrationValues()
        {
            Run("model 5620197", (f, dlg) =>
            {
                Assert.Equal("92.5", Box(dlg, "T20").Text);
                Assert.Equal("99.5", Box(dlg, "T85").Text);
            });
        }

        [Fact]
        public void ModifyWritesTheValueAndDefaultPutsTheFactoryValuesBack()
        {
            Run("model 5620197", (f, dlg) =>
            {
                Box(dlg, "T60").Text = "50.3";
                Button(dlg, "BtnModify").PerformClick();
                Assert.True(TestUtil.Pump(() => Status(f) == "Calibration value modified!"));
                // "50.3" is written as 503, while the 20 and 85 degree values go back as they were
                // read.
                Assert.Equal(new uint[] { 925, 503, 995 }, Memory(f));

                Button(dlg, "BtnDefault").PerformClick();
                Assert.True(TestUtil.Pump(() => Status(f) == "Defaults reset!"));
                // Default restores the factory 930, so 60 degrees reads 93.0 again in both the
                // meter and the box.
                Assert.Equal(new uint[] { 925, 930, 995 }, Memory(f));
                Assert.Equal("93.0", Box(dlg, "T60").Text);
            });
        }

        [Fact]
        public void SixtyOnlyMeterWritesTheHiddenValuesAsRead()
        {
            // Model 5620196 is a 60-degree-only meter, so T20 and T85 are hidden. The 1.0 typed
            // into hidden T20 must not reach the meter, which keeps 925.
            Run("model 5620196", (f, dlg) =>
            {
                Assert.False(Box(dlg, "T20").Visible || Box(dlg, "T85").Visible);
                Box(dlg, "T20").Text = "1.0";
                Box(dlg, "T60").Text = "50.3";
                Button(dlg, "BtnModify").PerformClick();
                Assert.True(TestUtil.Pump(() => Status(f) == "Calibration value modified!"));
                Assert.Equal(new uint[] { 925, 503, 995 }, Memory(f));
            });
        }

        [Fact]
        public void EmptyBoxShowsErrorAndSendsNothing()
        {
            Run("model 5620197", (f, dlg) =>
            {
                Box(dlg, "T60").Text = "";
                Assert.Contains("60 degrees calibration value", TestUtil.Modal(() => Button(dlg, "BtnModify").PerformClick()));
                // The condition is never true, so this just lets any stray answer arrive for 500
                // ms before the status is checked.
                TestUtil.Pump(() => false, 500);
                Assert.NotEqual("Calibration value modified!", Status(f));
            });
        }

        [Fact]
        public void ChangeCalDialogIsDisposedWhenClosed()
        {
            MainForm f = TestUtil.Start(TestUtil.DeviceFile("model 5620197"));
            Timer tTimer = new Timer();
            try
            {
                NormalModify dlg = null;
                tTimer.Interval = 100;
                // NormalMod_Click does not return while its dialog is open, so a timer running in
                // that loop picks up the dialog. After Modal returns, the dialog must already be
                // disposed.
                tTimer.Tick += (s, e) => dlg = dlg ?? Application.OpenForms.OfType<NormalModify>().FirstOrDefault();
                tTimer.Start();
                TestUtil.Modal(() => TestUtil.Call(f, "NormalMod_Click", null, EventArgs.Empty));
                Assert.True(dlg.IsDisposed);
            }
            finally
            {
                tTimer.Dispose();
                TestUtil.Close(f);
            }
        }

        // 如 NormalMod_Click 打开对话框（非模态），等读到校准值后执行 act
        static void Run(string sDevice, Action<MainForm, NormalModify> act)
        {
            MainForm f = TestUtil.Start(TestUtil.DeviceFile(sDevice));
            NormalModify dlg = new NormalModify(f.m_tLimitModeCfg.m_bIsSingleAngle == 1, ref f.m_tMainForm);
            try
            {
                // Answers are routed to the window in m_tHandle. Pointing it at the dialog lets
                // the calibration read reach it, and the finally block clears it before the dialog
                // closes.
                f.m_tHandle = dlg.Handle;
                dlg.Show();
                // T60 shows 93.0 only once the calibration read has been answered, so act never
                // runs on empty boxes.
                Assert.True(TestUtil.Pump(() => Box(dlg, "T60").Text == "93.0"));
                act(f, dlg);
            }
            finally
            {
                f.m_tHandle = IntPtr.Zero;
                dlg.Close();
                TestUtil.Close(f);
            }
        }

        static TxtBoxEx Box(NormalModify dlg, string sName)
        {
            return TestUtil.Field<TxtBoxEx>(dlg, sName);
        }

        static ButtonX Button(NormalModify dlg, string sName)
        {
            return TestUtil.Field<ButtonX>(dlg, sName);
        }

        static string Status(MainForm f)
        {
            return ((LabelItem)TestUtil.Field<DotNetBarManager>(f, "dotNetBarManager1").Bars["barBottom"].Items["lStatusCompany"]).Text;
        }

        // 仪表内存 0x140：20/60/85 度校准值 x10，并核对块尾 CRC
        static uint[] Memory(MainForm f)
        {
            byte[] c = TestUtil.Field<UsbHidPort>(f, "usbHidPort1").SpecifiedDevice.m_tMeter.ReadMemory(0x140, 8);
            // The last two bytes of the block are the little-endian CRC of its first six, so a
            // write that skipped the CRC fails here.
            Assert.Equal((uint)ModbusFun.ModBusFun.CRCCheck(c, 6), (uint)(c[6] | c[7] << 8));
            return new uint[] { (uint)(c[0] | c[1] << 8), (uint)(c[2] | c[3] << 8), (uint)(c[4] | c[5] << 8) };
        }
    }
}
