/*
 * Tests for the DotNetBar bottom status bar and for row selection in the grid. Layout and colour
 * checks reach private fields by name through TestUtil.Field and render the bar to a bitmap.
 * Selection checks invoke the protected click handlers by reflection in place of real mouse input.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Xunit;

namespace VelnoLin.Tests
{
    // 状态条（启动、状态信息）与选行（表头勾选框、单元格勾选）
    public class StatusBarTests
    {
        [Fact]
        public void StartShowsStatusBarWithFailImage()
        {
            MainForm f = TestUtil.Start(null);
            try
            {
                Bar tBar = TestUtil.Field<DotNetBarManager>(f, "dotNetBarManager1").Bars["barBottom"];
                DockSite tSite = TestUtil.Field<DockSite>(f, "dockSite4");
                // barBottom must sit in dockSite4, be visible with the site matching its height,
                // and be flush with the bottom of the client area.
                Assert.Same(tSite, tBar.Parent);
                Assert.True(tSite.Visible && tBar.Height > 0 && tSite.Height == tBar.Height);
                Assert.Equal(f.ClientSize.Height, tSite.Bottom);

                // 画出来的状态条中有 Fail 图标的颜色
                Color tFail = new Bitmap(Properties.Resources.Fail).GetPixel(8, 8);
                Assert.Contains(tFail, Pixels(tBar));
            }
            finally
            {
                TestUtil.Close(f);
            }
        }

        [Fact]
        public void BottomNotifyShowsTextAndAlarmColour()
        {
            MainForm f = TestUtil.Start(null);
            try
            {
                Bar tBar = TestUtil.Field<DotNetBarManager>(f, "dotNetBarManager1").Bars["barBottom"];
                LabelItem tItem = (LabelItem)tBar.Items["lStatusCompany"];

                // The second argument picks the colour: true gives red, false gives white.
                f.ShowBottomNotify("Device not found!", true);
                Assert.Equal("Device not found!", tItem.Text);
                Assert.Equal(Color.Red, tItem.ForeColor);

                f.ShowBottomNotify("Device connected!", false);
                Assert.Equal("Device connected!", tItem.Text);
                Assert.Equal(Color.White, tItem.ForeColor);
            }
            finally
            {
                TestUtil.Close(f);
            }
        }

        [Fact]
        public void HeaderCheckBoxSetsEveryRowAndCellClickTogglesOne()
        {
            MainForm f = TestUtil.Start(null);
            try
            {
                f.SetMeasureValueToList(10f, 50f, 90f, false);
                f.SetMeasureValueToList(11f, 51f, 91f, false);
                DataGridViewX tGrid = TestUtil.Field<DataGridViewX>(f, "DataGridxCtrl");
                CheckBox tHeader = TestUtil.Field<CheckBox>(f, "HeaderCheckBox");

                // After one header click the header is unchecked and every row follows it. A cell
                // click then toggles only that row, and the next header click sets every row to
                // true even though the rows differ.
                Click(tHeader);
                Assert.False(tHeader.Checked);
                Assert.Equal(new object[] { false, false }, Checks(tGrid));

                // Column 0, row 1.
                TestUtil.Call(tGrid, "OnCellClick", new DataGridViewCellEventArgs(0, 1));
                Assert.Equal(new object[] { false, true }, Checks(tGrid));

                Click(tHeader);
                Assert.Equal(new object[] { true, true }, Checks(tGrid));
            }
            finally
            {
                TestUtil.Close(f);
            }
        }

        // 如用户点击：勾选状态翻转，然后 MouseClick
        static void Click(CheckBox c)
        {
            // Both handlers are protected, so they are reached through reflection.
            TestUtil.Call(c, "OnClick", System.EventArgs.Empty);
            TestUtil.Call(c, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        }

        static object[] Checks(DataGridView g)
        {
            // Skips the grid's new-row placeholder. It returns the HCheckBox cell values as
            // objects, so they compare with boxed bools.
            return g.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => ((DataGridViewCheckBoxXCell)r.Cells["HCheckBox"]).Value).ToArray();
        }

        static Color[] Pixels(Control c)
        {
            Bitmap b = new Bitmap(c.Width, c.Height);
            c.DrawToBitmap(b, new Rectangle(0, 0, c.Width, c.Height));
            // Index i maps to pixel (i % width, i / width), which scans the rendered control row
            // by row.
            return Enumerable.Range(0, c.Width * c.Height).Select(i => b.GetPixel(i % c.Width, i / c.Width)).ToArray();
        }
    }
}
