/*
 * Main window of a USB HID meter client: it registers the device, sends queries and setting
 * frames, decodes the replies, and keeps a grid of 20°, 60° and 85° readings that can be exported
 * or printed as a report. Replies arrive on the port's data event and are queued through
 * ModBusFun, and a posted WM_DATANOTIFY announces each one. WndProc then pulls one node into
 * m_tResponseQueue, and DowithHidData checks the frame and dispatches on command byte and address.
 * When the device arrives, a chain starts in which each handled reply sends the next query:
 * product info, calibration date, working mode, then limits. m_tLimitModeCfg is the shared state
 * read by the grid, export, setup and drawing code. Setup writes the mode first and sends the
 * limit frame only after the device acknowledges the mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using VelnoLin.UISet;
using DevComponents.DotNetBar;
using Ini;
using VelnoLin.QueueList;
using VelnoLin.ModbusFun;
using VelnoLin.QueryCmd;
using VelnoLin.ExeclData;
using VelnoLin.SystemCfg;
using VelnoLin.PrintPage;
using CoolPrintPreview;
using System.Drawing.Printing;
using System.Globalization;
using System.Runtime.InteropServices;
using UsbLibrary;

namespace VelnoLin
{
    public partial class MainForm : Form
    {

        /// <summary>
        /// Posts a window message with plain integer parameters and returns without waiting for it
        /// to be handled. The form uses it to queue WM_DATANOTIFY to itself, so a reply is decoded
        /// by WndProc after the current event handler has finished, in message order.
        /// </summary>
        [DllImport("user32", EntryPoint = "PostMessage")]
        public static extern void PostMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        /// <summary>
        /// Overload that passes a NormalValuelParam by reference as lParam. It sends freshly
        /// decoded angle values to the window whose handle is in m_tHandle, together with
        /// WM_MODIFYNOTIFY.
        /// </summary>
        [DllImport("user32", EntryPoint = "PostMessage")]
        public static extern int PostMessage(IntPtr hWnd, int Msg, int wParam, ref NormalValuelParam lParam);

        /// <summary>
        /// Private message number one above WM_USER (0x0400). WndProc treats it as the signal that
        /// a reply node is waiting in the response queue, and does not pass it on to the port or to
        /// the base class.
        /// </summary>
        public const int WM_DATANOTIFY = 0x0401;//接收数据消息
        /// <summary>
        /// Posted to the calibration dialog, not to this form, when angle values have been read
        /// from the device.
        /// </summary>
        public const int WM_MODIFYNOTIFY = 0x0402;

        /// <summary>
        /// Holds the last 20°, 60° and 85° values decoded by GetAngleValue, each raw word divided
        /// by 10. The same instance is passed by reference with WM_MODIFYNOTIFY.
        /// </summary>
        public NormalValuelParam m_tNormalValuelParam;

        /// <summary>
        /// Set in MainForm_Load after the bottom bar exists. MainForm_Resize checks it in the
        /// Normal state, so no Normal-state relayout runs before Load has created the bar that
        /// LayoutBottom looks up by name.
        /// </summary>
        public bool m_bIsWndInitFlag = false;

        /// <summary>
        /// Node that WndProc fills from the response queue and hands to DowithHidData. The
        /// constructor creates it with argument 128, and it is reused for every reply.
        /// </summary>
        public RESPONSE_NODE m_tResponseQueue;

        /// <summary>
        /// Outgoing command buffer filled by the QueryFunCode helpers. SendCommandToHidDevice sends
        /// the first m_uLen bytes of its m_cDataBuf.
        /// </summary>
        public QUERY_NODE m_tQueryNode;

        /// <summary>
        /// Owns the receiving loop thread. The constructor starts it and MainForm_FormClosing
        /// releases it.
        /// </summary>
        public QueryEngine.DataQueryMgr m_tDataQueryMgr = null;

        /// <summary>
        /// Check box laid over the header cell of the check column. Clicking it copies its state
        /// into every row's check cell.
        /// </summary>
        private CheckBox HeaderCheckBox = null;

        /// <summary>
        /// Shared device configuration: the single-angle flag, the angle mask (0x01 = 20°, 0x02 =
        /// 60°, 0x04 = 85°), the working mode, the serial text and six limits. The ini file fills
        /// it at start-up; device replies and Setup then replace its values.
        /// </summary>
        public LimitModeConfig m_tLimitModeCfg = new LimitModeConfig();

        /// <summary>
        /// Statistics rebuilt by ReadItemToExeclList from the checked rows: per angle, the sums,
        /// counts, pass counts, min, max, average and standard deviation. The report code and
        /// JudgeLimitConfigure read it afterwards.
        /// </summary>
        public DataCounter m_tDataCounter;

        /// <summary>
        /// Checked grid rows converted to ExcelItem records. Export and the printed report both
        /// read this list, so ReadItemToExeclList must run before either of them.
        /// </summary>
        public List<ExcelItem> m_ExeclList = new List<ExcelItem>();

        /// <summary>
        /// Text for the report header and footer. Company, tester, reviewer and sample come from
        /// the ini file; device name, serial and date come from the product-info reply.
        /// </summary>
        public CompanyInfo m_tCompanyInfo = new CompanyInfo();

        /// <summary>
        /// Paging state for the report: total records, current page, page total, record cursor, and
        /// the flag that says whether the header part has been drawn.
        /// </summary>
        public PrintPageItem m_tPrintPage = new PrintPageItem();

        /// <summary>
        /// Per-angle summary that DrawSingleAngle and DrawOneAngle fill before passing it to
        /// DrawGridCounter and DrawPlot.
        /// </summary>
        public DataCounterItem m_tDataCounterItem;

        /// <summary>
        /// Draws the report's title, company block, statistics boxes, plots, tester block and page
        /// block, each placed through RecalcRects.
        /// </summary>
        public DrawPicture m_tDrawPicture = new DrawPicture();

        /// <summary>
        /// Lays out and draws the record rows of the report pages.
        /// </summary>
        public DrawData m_tDrawData = new DrawData();

        public System.Random rm = new Random();

        /// <summary>
        /// Handle of the open calibration dialog, or IntPtr.Zero when none is open. Replies that
        /// carry angle values are forwarded only while it is non-zero.
        /// </summary>
        public IntPtr m_tHandle = IntPtr.Zero;

        /// <summary>
        /// When true, the next acknowledgement at address 0x0140 shows a defaults-reset message
        /// instead of a changed-calibration message, and the flag is then cleared.
        /// </summary>
        public bool IsDefaultFoctory = false;

        /// <summary>
        /// Reference to this form. NormalMod_Click passes it by ref to the calibration dialog.
        /// </summary>
        public MainForm m_tMainForm = null;

        /// <summary>
        /// Starts false. When true, the bottom bar gets the link label and company text, and
        /// ShowProductInfo fills the model names.
        /// </summary>
        public bool m_bIsBravizoUser = false;


        public MainForm()
        {
            // Must come first: every control and the USB port component used below are created
            // here, and the port events are wired here.
            InitializeComponent();

            // Sets both the resource culture and the thread culture to en-US. Numbers then format
            // and parse with '.' as the decimal separator, and BtnSetup_Click depends on this when
            // it looks for '.' in the limit text.
            SetCurrentThreadCultureInfo("en-US");

            // Reply node built with argument 128 and command node with 64. Both are reused by
            // reference for every message rather than created per call.
            m_tResponseQueue = new RESPONSE_NODE(128);
            m_tQueryNode = new QUERY_NODE(64);
            m_tDataQueryMgr = new QueryEngine.DataQueryMgr(this);
            // Starts the receiving loop thread; FreeHIDDataMsgLoopThread in MainForm_FormClosing
            // is its counterpart.
            m_tDataQueryMgr.InitHIDDataLoopThread();// 创建接收数据线程

            m_tNormalValuelParam = new NormalValuelParam();
            // Limits read from the ini file are only start values. ShowLimitValue overwrites them
            // with the device's values once the query chain reaches the limit reply.
            ReadIniConfig();
            m_tMainForm = this;

            if (m_bIsBravizoUser) this.Text = "GlossMeter V1.7";
            else this.Text = "GlossMeter V1.7";
        }

        /// <summary> 创建工具条
        /// </summary> 
        private void CreateToolbar()
        {
            // Builds the bottom status bar between SuspendLayout true and false, so the bar and
            // its labels are laid out once at the end. LayoutBottom, ShowBottomNotify,
            // SetLedEnbale and ItemClick look up barBottom, lStatus, lStatusCompany and llink by
            // name, so renaming any of these breaks those lookups.
            dotNetBarManager1.SuspendLayout = true;
            this.dotNetBarManager1.MenuDropShadow = eMenuDropShadow.SystemDefault;
            // Every bar item click goes to ItemClick, which acts on the item's Name.
            this.dotNetBarManager1.ItemClick += new EventHandler(this.ItemClick);

            DevComponents.DotNetBar.Bar bar2 = new DevComponents.DotNetBar.Bar("BottomBar");
            bar2.Style = dotNetBarManager1.Style;
            bar2.Name = "barBottom";
            bar2.Stretch = true;
            bar2.EqualButtonSize = false;
            bar2.Width = this.Width;
            bar2.DisplayMoreItemsOnMenu = true;
            bar2.BackgroundImage= global::VelnoLin.Properties.Resources.background;
            bar2.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            this.dotNetBarManager1.Bars.Add(bar2);
            bar2.DockSide = DevComponents.DotNetBar.eDockSide.Bottom;

            bar2.Width = this.Width - 10;

            // Label widths are fractions of the bar width less 10. With an nWidth of 1000, the
            // status label gets 100, the company label 600 and the link label 300.
            int nWidth = bar2.Width - 10;

            LabelItem labelItem2 = new LabelItem("lStatus", "");
            labelItem2.PaddingTop = 2;
            labelItem2.PaddingLeft = 0;
            labelItem2.PaddingRight = 0;
            labelItem2.Width = (int)(nWidth * 0.1);
            labelItem2.TextAlignment = System.Drawing.StringAlignment.Center;
            labelItem2.ForeColor = Color.FromArgb(247, 222, 156);
            // Starts with the Fail image. SetLedEnbale switches it to Success when the device
            // arrives and back to Fail when it is removed.
            labelItem2.Image = global::VelnoLin.Properties.Resources.Fail;
            bar2.Items.Add(labelItem2);

            LabelItem labelItemCompany = null;
            // Without m_bIsBravizoUser this label starts empty. ShowBottomNotify later writes
            // status messages into it either way.
            if (m_bIsBravizoUser) labelItemCompany = new LabelItem("lStatusCompany", "Sample Gloss Instruments");
            else labelItemCompany = new LabelItem("lStatusCompany", "");
            labelItemCompany.PaddingTop = 2;
            labelItemCompany.PaddingLeft = 0;
            labelItemCompany.PaddingRight = 0;
            labelItemCompany.Width = (int)(nWidth * 0.6);
            labelItemCompany.TextAlignment = System.Drawing.StringAlignment.Near;
            labelItemCompany.ForeColor = Color.FromArgb(255, 255, 255);
            bar2.Items.Add(labelItemCompany);

            if (m_bIsBravizoUser)
            {
                // The link item exists only when the flag is set, which is why LayoutBottom looks
                // it up under the same condition.
                LabelItem llink = new LabelItem("llink", "www.gloss-instruments.example");
                llink.PaddingTop = 1;
                llink.Font = new Font("Arial", 10, FontStyle.Underline);
                llink.Cursor = Cursors.Hand;
                llink.PaddingLeft = 0;
                llink.PaddingRight = 0;
                llink.Width = (int)(nWidth * 0.3);
                llink.TextAlignment = System.Drawing.StringAlignment.Far;
                llink.ForeColor = Color.FromArgb(255, 255, 255);
                bar2.Items.Add(llink);
            }

            this.dotNetBarManager1.SuspendLayout = false;

        }
        /// <summary>
        /// Ignores anything that is not a named, non-system DotNetBar item. Only llink has an
        /// action: Process.Start opens the web address with the system's default handler.
        /// </summary>
        void ItemClick(object sender, EventArgs e)
        {
            DevComponents.DotNetBar.BaseItem Item = sender as DevComponents.DotNetBar.BaseItem;

            if (Item == null || Item.Name == "" || Item.SystemItem == true)
                return;

            switch (Item.Name)
            {
                case "llink":
                    System.Diagnostics.Process.Start("https://www.gloss-instruments.example");
                    break;
                default:
                    break;
            }
        }

        #region 窗口初始化

        /// <summary>
        /// Start-up order matters. The bottom bar must exist before anything calls LayoutBottom or
        /// ShowBottomNotify. The init flag lets later Normal-state resizes relayout. NormalMod
        /// stays disabled until the device arrival handler enables it.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            CreateToolbar();// 创建状态条
            this.m_bIsWndInitFlag = true;//窗口已初始化完成
            NormalMod.Enabled = false;
            // Gives the port the identifiers to match and checks whether such a device is already
            // present. The port's specified-device events then drive SetLedEnbale.
            InitUsbHid(0x0301, 0x2047);
            // Device name, production date and calibration date are hidden, though replies still
            // fill their text boxes. Serial and firmware version stay visible, and ResizeControl
            // places only those two rows.
            LDeviceName.Visible = false;
            TDeviceName.Visible = false;
            LProductDate.Visible = false;
            TProductionDate.Visible = false;
            LStandardDate.Visible = false;
            TStandradDate.Visible = false;
            // The panel is sized before ResizeControl because ResizeControl reads
            // panelEx1.ClientSize.
            LayoutPanel();
            ResizeControl();
            // Grid set-up comes last. It also creates the header check box and attaches the grid
            // events.
            InitGridCtrl();
        }
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unregisters the port from the window handle and frees the receiving thread before
            // the form goes away.
            usbHidPort1.UnregisterHandle();             // 关闭时注销消息处理函数
            m_tDataQueryMgr.FreeHIDDataMsgLoopThread(); // 关闭时销毁查询数据接收线程
        }


        private void XGridCheckBoxInitialize()
        {
            // Skipped in design mode, so the designer shows no extra control. At run time it adds
            // a checked 15×15 header box as a child of the grid and attaches the events that keep
            // it in place and handle clicks on the check column.
            if (!this.DesignMode)
            {
                #region Header CheckBox
                HeaderCheckBox = new CheckBox();
                HeaderCheckBox.Size = new System.Drawing.Size(15, 15);
                HeaderCheckBox.Checked = true;
                // Because the box is a child of the grid, its Location is in grid coordinates,
                // which is what ResetHeaderCheckBoxLocation computes.
                DataGridxCtrl.Controls.Add(HeaderCheckBox);
                //Attach to events
                HeaderCheckBox.KeyUp += new KeyEventHandler(HeaderCheckBox_KeyUp);
                HeaderCheckBox.MouseClick += new MouseEventHandler(HeaderCheckBox_MouseClick);
                #endregion
                DataGridxCtrl.CurrentCellDirtyStateChanged += new EventHandler(DataGridxCtrlSelectAll_CurrentCellDirtyStateChanged);
                DataGridxCtrl.CellPainting += new DataGridViewCellPaintingEventHandler(DataGridxCtrlSelectAll_CellPainting);
                DataGridxCtrl.CellContentClick += new DataGridViewCellEventHandler(DataGridxCtrl_CellContentClick);
                DataGridxCtrl.CellClick += new DataGridViewCellEventHandler(DataGridxCtrl_CellClick);
            }
        }
        #region Header CheckBox Events
        /// <summary>
        /// Releasing the space key on the header box applies its state to all rows, the same as a
        /// mouse click.
        /// </summary>
        private void HeaderCheckBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
                HeaderCheckBoxClick((CheckBox)sender);
        }


        private void HeaderCheckBox_MouseClick(object sender, MouseEventArgs e)
        {
            HeaderCheckBoxClick((CheckBox)sender);
        }
        #endregion
        #region Header CheckBox Click event Handler Function
        /// <summary>
        /// Copies the header box's Checked value into the check cell of every row. RefreshEdit then
        /// redraws any cell being edited so it shows the new value.
        /// </summary>
        private void HeaderCheckBoxClick(CheckBox HCheckBox)
        {
            foreach (DataGridViewRow row in DataGridxCtrl.Rows)
            {
                ((DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXCell)row.Cells["HCheckBox"]).Value = HCheckBox.Checked;
            }
            DataGridxCtrl.RefreshEdit();
        }
        /// <summary>
        /// Commits a check-box edit as soon as the cell becomes dirty, so code that reads the cell
        /// sees the new value without waiting for the cell to lose focus.
        /// </summary>
        private void DataGridxCtrlSelectAll_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            //Check to Ensure that the Current Cell is a CheckBox Cell 
            //Commit the Changes if it is a CheckBox Cell
            if (DataGridxCtrl.CurrentCell is DataGridViewCheckBoxCell)
                DataGridxCtrl.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Only the header cell of column 0 (row index -1) triggers repositioning, so the box
        /// follows the header when it is repainted after resizing or scrolling.
        /// </summary>
        private void DataGridxCtrlSelectAll_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            //Check for the Row Header
            if (e.RowIndex == -1 && e.ColumnIndex == 0)
            {
                //Find the Current Cell Location so as make it appear near the Header
                ResetHeaderCheckBoxLocation(e.ColumnIndex, e.RowIndex);
            }
        }
        /// <summary>
        /// Overload taking cell-event arguments: it clears the check of every row that is checked.
        /// Convert.ToBoolean turns a null value into false, so unset cells are left as they are.
        /// </summary>
        private void DataGridxCtrlSelectAll_CellPainting(object sender, DataGridViewCellEventArgs e)
        {
            int DataGridxCtrlRowsCount = DataGridxCtrl.Rows.Count;
            for (int i = 0; i < DataGridxCtrlRowsCount; i++)
            {
                DataGridViewCheckBoxCell HeaderCheckBoxXCell = (DataGridViewCheckBoxCell)DataGridxCtrl.Rows[i].Cells["HCheckBox"];
                bool Checked = Convert.ToBoolean(HeaderCheckBoxXCell.Value);
                if (Checked == true)
                {
                    HeaderCheckBoxXCell.Value = false;
                }
            }
        }

        /// <summary>
        /// Centres the header box in the header cell using integer halves plus one pixel. A 100×30
        /// cell at (0,0) and the 15×15 box give X = (100-15)/2+1 = 43 and Y = (30-15)/2+1 = 8.
        /// </summary>
        private void ResetHeaderCheckBoxLocation(int ColumnIndex, int RowIndex)
        {
            //Get the Cell Location - Appear Near the Header Cell
            Rectangle HeaderCell = DataGridxCtrl.GetCellDisplayRectangle(ColumnIndex, RowIndex, true);
            Point HeaderCellLocation = new Point();
            HeaderCellLocation.X = HeaderCell.Location.X + (HeaderCell.Width - HeaderCheckBox.Width) / 2 + 1;
            HeaderCellLocation.Y = HeaderCell.Location.Y + (HeaderCell.Height - HeaderCheckBox.Height) / 2 + 1;
            HeaderCheckBox.Location = HeaderCellLocation;
        }

        #endregion
        #endregion

        private void DataGridxCtrl_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Toggles the check column by hand, because the grid is read-only and will not edit the
        /// cell itself. Clicks on the header (row -1) are ignored, and a null value becomes true.
        /// </summary>
        private void DataGridxCtrl_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            if (e.ColumnIndex == 0)
            {
                if (DataGridxCtrl.Rows[e.RowIndex].Cells[0].Value == null)
                {
                    DataGridxCtrl.Rows[e.RowIndex].Cells[0].Value = true;
                }
                else
                {
                    DataGridxCtrl.Rows[e.RowIndex].Cells[0].Value = !(bool)DataGridxCtrl.Rows[e.RowIndex].Cells[0].Value;
                }
            }
        }
        public void InitGridCtrl()
        {
            // Hides row headers, lets the columns fill the width and centres cell text. The six
            // columns are indexed 0 check, 1 serial, 2 20°, 3 60°, 4 85° and 5 time, the same
            // indexes used throughout this class.
            DataGridxCtrl.RowHeadersVisible = false;
            DataGridxCtrl.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            DataGridxCtrl.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            XGridCheckBoxInitialize();

            // The whole grid is read-only, so checking rows goes through DataGridxCtrl_CellClick
            // and the header box instead of normal editing.
            DataGridxCtrl.ReadOnly = true;
            // The loop bound of 6 matches the designer's column count. Sorting is turned off, so
            // rows keep the order in which readings were added, which the serial numbers and the
            // printed plot follow.
            for (int i = 0; i < 6; i++)
            {
                DataGridxCtrl.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                DataGridxCtrl.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                DataGridxCtrl.Columns[i].ReadOnly = true;
            }
        }
        public void LayoutBottom()
        {
            // Widths come from the bar width less 10: status 8%, link 40% when present, and the
            // company label the rest. With an nWidth of 1000 and the flag set, that gives 80, 400
            // and 520; without the flag the company label gets 920.
            int nWidth = dotNetBarManager1.Bars["barBottom"].Width - 10;
            LabelItem labelItem1 = (LabelItem)dotNetBarManager1.Bars["barBottom"].Items["lStatus"];
            labelItem1.Width = (int)(0.08 * nWidth);
            LabelItem labelItem2;
            if (m_bIsBravizoUser)
            {
                LabelItem linkItem = (LabelItem)dotNetBarManager1.Bars["barBottom"].Items["llink"];
                linkItem.Width = (int)(0.4 * nWidth);
            }
            labelItem2 = (LabelItem)dotNetBarManager1.Bars["barBottom"].Items["lStatusCompany"];
            labelItem1.TextAlignment = System.Drawing.StringAlignment.Near;
            if (m_bIsBravizoUser) labelItem2.Width = nWidth - (int)(0.4 * nWidth) - labelItem1.Width;
            else labelItem2.Width = nWidth  - labelItem1.Width;
        }
        public void LayoutPanel()
        {
            // Places panelEx1 with HCUISet by pairing the real client size with a 742×457
            // reference size and giving the panel's rectangle in that reference space.
            HCUISet m_tUISet = new HCUISet();
            m_tUISet.SetMainUIWidthHeight(this.ClientSize.Width, this.ClientSize.Height);
            m_tUISet.SetMainUIOrgWidthHeight(742, 457);
            m_tUISet.SetUIPoisition(1, 1, 742, 457, panelEx1);
        }
        public void ResizeControl()
        {
            // Lays out every control with the same reference-space pattern, one container at a
            // time. A reference size and the container's real ClientSize are set, then each child
            // gets its rectangle in reference units. Outer containers are placed before their
            // children, because each nested block reads the container's ClientSize after it has
            // been resized.
            HCUISet m_tUISet = new HCUISet();

            m_tUISet.SetMainUIWidthHeight(panelEx1.ClientSize.Width, panelEx1.ClientSize.Height);
            m_tUISet.SetMainUIOrgWidthHeight(742, 457);
            m_tUISet.SetUIPoisition(18, 21, 177, 140, DeviceGroup);
            m_tUISet.SetUIPoisition(200, 21, 533, 140, ParamGroup);
            m_tUISet.SetUIPoisition(8, 200, 725, 223, DataGridxCtrl);
            m_tUISet.SetUIPoisition(18, 175, 88, 23, NormalMod);
            m_tUISet.SetUIPoisition(321, 175, 88, 23, BtnMeasure);
            m_tUISet.SetUIPoisition(421, 175, 88, 23, BtnExportExcel);
            m_tUISet.SetUIPoisition(521, 175, 88, 23, BtnClear);
            m_tUISet.SetUIPoisition(621, 175, 88, 23, BtnReport);

            //设备信息
            m_tUISet.SetMainUIWidthHeight(DeviceGroup.ClientSize.Width, DeviceGroup.ClientSize.Height);
            m_tUISet.SetMainUIOrgWidthHeight(177, 140);
            m_tUISet.SetUIPoisition(10, 42, 65, 18, LSN);
            m_tUISet.SetUIPoisition(10, 92, 65, 18, LFirmwareVersion);
            m_tUISet.SetUIPoisition(63, 40, 90, 22, TSN);
            m_tUISet.SetUIPoisition(63, 90, 90, 22, TFirewareVersion);

            //参数设置
            m_tUISet.SetMainUIWidthHeight(this.ParamGroup.ClientSize.Width, ParamGroup.ClientSize.Height);
            m_tUISet.SetMainUIOrgWidthHeight(533, 140);
            m_tUISet.SetUIPoisition(445, 51, 79, 39, BtnSetup);
            m_tUISet.SetUIPoisition(7, 18, 104, 118, ModeGroup);
            m_tUISet.SetUIPoisition(117, 18, 320, 118, LimitGroup);

            //模式
            m_tUISet.SetMainUIWidthHeight(ModeGroup.ClientSize.Width, ModeGroup.ClientSize.Height);
            m_tUISet.SetMainUIOrgWidthHeight(104, 127);
            m_tUISet.SetUIPoisition(13, 40, 73, 23, BtnNormal);
            m_tUISet.SetUIPoisition(13, 70, 95, 23, BtnQC);

            //上下限
            m_tUISet.SetMainUIWidthHeight(LimitGroup.ClientSize.Width, LimitGroup.ClientSize.Height);
            // Limit rows use a 320×100 reference, with column headers at 8 and the 20°, 60° and
            // 85° rows 24 units apart at 26, 50 and 74.
            m_tUISet.SetMainUIOrgWidthHeight(320, 100);

            m_tUISet.SetUIPoisition(10, 8, 60, 20, LAngle);
            m_tUISet.SetUIPoisition(72, 8, 70, 20, LDispaly);
            m_tUISet.SetUIPoisition(140, 8, 80, 20, LLowerLimit);
            m_tUISet.SetUIPoisition(225, 8, 90, 20, LUpperLimit);

            m_tUISet.SetUIPoisition(8, 26, 60, 20, L20);
            m_tUISet.SetUIPoisition(100, 26, 54, 20, R20);
            m_tUISet.SetUIPoisition(150, 26, 70, 20, TL20);
            m_tUISet.SetUIPoisition(235, 26, 70, 19, TU20);

            m_tUISet.SetUIPoisition(8, 50, 60, 20, L60);
            m_tUISet.SetUIPoisition(100, 50, 54, 20, R60);
            m_tUISet.SetUIPoisition(150, 50, 70, 20, TL60);
            m_tUISet.SetUIPoisition(235, 50, 70, 19, TU60);

            m_tUISet.SetUIPoisition(8, 74, 60, 20, L85);
            m_tUISet.SetUIPoisition(100, 74, 54, 20, R85);
            m_tUISet.SetUIPoisition(150, 74, 70, 20, TL85);
            m_tUISet.SetUIPoisition(235, 74, 70, 19, TU85);

        }
        private void MainForm_Resize(object sender, EventArgs e)
        {
            // Relayouts on maximise and on restore to Normal; a minimise is ignored. The Normal
            // branch waits for m_bIsWndInitFlag, so LayoutBottom never looks up a bar that
            // CreateToolbar has not built yet.
            if (WindowState == FormWindowState.Maximized)
            {
                this.SuspendLayout();
                LayoutPanel();
                ResizeControl();
                // Column weights depend on the grid width, so they are recomputed after the grid
                // has been resized.
                HideGridColumns(m_tLimitModeCfg.m_bIsSingleAngle == 1 ? true : false, m_tLimitModeCfg.m_cSelectAngle);
                LayoutBottom();
                this.ResumeLayout();
            }
            else if (WindowState == FormWindowState.Normal)
            {
                if (this.m_bIsWndInitFlag)
                {
                    this.SuspendLayout();
                    LayoutPanel();
                    ResizeControl();
                    HideGridColumns(m_tLimitModeCfg.m_bIsSingleAngle == 1 ? true : false, m_tLimitModeCfg.m_cSelectAngle);
                    LayoutBottom();
                    this.ResumeLayout();
                }
            }
        }

        public void HideGridColumns(bool m_bIsSingleAngel, byte m_cShowCol)
        {
            // Shows or hides the three angle columns and sets fill weights from fractions of the
            // grid's client width. FillWeight is relative, so only the ratios matter. At width
            // 1000 the three-angle case gives 100, 150, 150, 150, 150 and 300.
            uint nSelAngle = 0; //1=20,2=60,3=85
            int nWidth = DataGridxCtrl.ClientSize.Width;

            int nColW = 0;
            int nCalW = 0;
            int nStdW = 0;
            int nTimeW = 0;

            // Single-angle devices show only the 60° column (index 3) in addition to check, serial
            // and time.
            if (m_bIsSingleAngel)
            {
                nColW = (int)(nWidth * 0.20);//测量值
                nCalW = (int)(nWidth * 0.25);//角度值
                nStdW = (int)(nWidth * 0.25);//角度值
                nTimeW = (int)(nWidth * 0.30);//测量时间

                DataGridxCtrl.Columns[0].Visible = true;
                DataGridxCtrl.Columns[0].FillWeight = nColW;
                DataGridxCtrl.Columns[1].Visible = true;
                DataGridxCtrl.Columns[1].FillWeight = nCalW;
                DataGridxCtrl.Columns[2].Visible = false;
                DataGridxCtrl.Columns[3].Visible = true;
                DataGridxCtrl.Columns[3].FillWeight = nStdW;
                DataGridxCtrl.Columns[4].Visible = false;

                DataGridxCtrl.Columns[5].Visible = true;
                DataGridxCtrl.Columns[5].FillWeight = nTimeW;
            }
            else
            {
                // GetAngleColum turns the angle mask into the branch number tested below; the
                // branches treat 1, 2 and 3 as one, two and three angles. Any other result leaves
                // column visibility as it was.
                nSelAngle = ExeclFuntion.GetAngleColum(m_cShowCol);

                if (nSelAngle == 3) //三角度
                {
                    nColW = (int)(nWidth * 0.10);
                    nCalW = (int)(nWidth * 0.15);
                    nStdW = (int)(nWidth * 0.15);
                    nTimeW = (int)(nWidth * 0.30);

                    DataGridxCtrl.Columns[0].Visible = true;
                    DataGridxCtrl.Columns[0].FillWeight = nColW;
                    DataGridxCtrl.Columns[1].Visible = true;
                    DataGridxCtrl.Columns[1].FillWeight = nCalW;
                    DataGridxCtrl.Columns[2].Visible = true;
                    DataGridxCtrl.Columns[2].FillWeight = nStdW;
                    DataGridxCtrl.Columns[3].Visible = true;
                    DataGridxCtrl.Columns[3].FillWeight = nStdW;
                    DataGridxCtrl.Columns[4].Visible = true;
                    DataGridxCtrl.Columns[4].FillWeight = nStdW;

                    DataGridxCtrl.Columns[5].Visible = true;
                    DataGridxCtrl.Columns[5].FillWeight = nTimeW;
                }


                if (nSelAngle == 2) //双角度
                {
                    nColW = (int)(nWidth * 0.10);
                    nCalW = (int)(nWidth * 0.20);//角度值
                    nStdW = (int)(nWidth * 0.20);//角度值
                    nTimeW = (int)(nWidth * 0.30);

                    DataGridxCtrl.Columns[0].Visible = true;
                    DataGridxCtrl.Columns[0].FillWeight = nColW;
                    DataGridxCtrl.Columns[1].Visible = true;
                    DataGridxCtrl.Columns[1].FillWeight = nCalW;

                    // Each bit of the mask shows its column: 0x01 index 2 (20°), 0x02 index 3
                    // (60°), 0x04 index 4 (85°). Mask 0x05 shows 20° and 85° and hides 60°.
                    if ((m_cShowCol & 0x01) == 0x01)
                    {
                        DataGridxCtrl.Columns[2].Visible = true;
                        DataGridxCtrl.Columns[2].FillWeight = nStdW;
                    }
                    else DataGridxCtrl.Columns[2].Visible = false;
                    if ((m_cShowCol & 0x02) == 0x02)
                    {
                        DataGridxCtrl.Columns[3].Visible = true;
                        DataGridxCtrl.Columns[3].FillWeight = nStdW;
                    }
                    else DataGridxCtrl.Columns[3].Visible = false;
                    if ((m_cShowCol & 0x04) == 0x04)
                    {
                        DataGridxCtrl.Columns[4].Visible = true;
                        DataGridxCtrl.Columns[4].FillWeight = nStdW;
                    }
                    else DataGridxCtrl.Columns[4].Visible = false;

                    DataGridxCtrl.Columns[5].Visible = true;
                    DataGridxCtrl.Columns[5].FillWeight = nTimeW;
                }

                if (nSelAngle == 1)//单角度
                {
                    // Same bit tests as the two-angle branch but with wider weights, since only
                    // one angle column is shown.
                    nColW = (int)(nWidth * 0.20);//测量值
                    nCalW = (int)(nWidth * 0.25);//角度值
                    nStdW = (int)(nWidth * 0.25);//角度值
                    nTimeW = (int)(nWidth * 0.30);

                    DataGridxCtrl.Columns[0].Visible = true;
                    DataGridxCtrl.Columns[0].FillWeight = nColW;
                    DataGridxCtrl.Columns[1].Visible = true;
                    DataGridxCtrl.Columns[1].FillWeight = nCalW;

                    if ((m_cShowCol & 0x01) == 0x01)
                    {
                        DataGridxCtrl.Columns[2].Visible = true;
                        DataGridxCtrl.Columns[2].FillWeight = nStdW;
                    }
                    else DataGridxCtrl.Columns[2].Visible = false;
                    if ((m_cShowCol & 0x02) == 0x02)
                    {
                        DataGridxCtrl.Columns[3].Visible = true;
                        DataGridxCtrl.Columns[3].FillWeight = nStdW;
                    }
                    else DataGridxCtrl.Columns[3].Visible = false;
                    if ((m_cShowCol & 0x04) == 0x04)
                    {
                        DataGridxCtrl.Columns[4].Visible = true;
                        DataGridxCtrl.Columns[4].FillWeight = nStdW;
                    }
                    else DataGridxCtrl.Columns[4].Visible = false;

                    DataGridxCtrl.Columns[5].Visible = true;
                    DataGridxCtrl.Columns[5].FillWeight = nTimeW;
                }


            }

        }

        /// <summary> 状态栏信息
        /// </summary> 
        public void ShowBottomNotify(String m_sShowStatus, bool m_bIsAlarm)
        {
            // Writes a status line into the company label of the bottom bar, red for alarms and
            // white otherwise. It needs the bar created in MainForm_Load and touches controls, so
            // it must run on the UI thread; that is why the send path calls it through
            // BeginInvoke.
            LabelItem labelItemCompany = (LabelItem)dotNetBarManager1.Bars["barBottom"].Items["lStatusCompany"];
            labelItemCompany.TextAlignment = System.Drawing.StringAlignment.Near;

            if (m_bIsAlarm)
            {
                labelItemCompany.ForeColor = Color.Red;
                labelItemCompany.Text = m_sShowStatus;
            }
            else
            {
                labelItemCompany.ForeColor = Color.White;
                labelItemCompany.Text = m_sShowStatus;

            }
        }



        #region USB_HID 设备的 发送 接收 部分


        #region 注册 设备  发送
        /// <summary>
        /// 注册 所能检测的 USB HID 设备
        /// 
        /// 包括 插拔事件 数据接收处理
        /// </summary>
        public void InitUsbHid(int ProductId, int VendorId)
        {
            // Sets the identifiers the port matches on, then asks it to look for a matching device
            // now. Any exception is shown in a message box instead of stopping start-up.
            try
            {
                // 注册 指定设备
                usbHidPort1.ProductId = ProductId;
                usbHidPort1.VendorId = VendorId;
                usbHidPort1.CheckDevicePresent();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Registers each newly created window handle with the port, so device messages
            // reaching WndProc can be parsed. Handle creation happens before Load, so registration
            // is in place when InitUsbHid runs.
            usbHidPort1.RegisterHandle(Handle);      // 注册消息处理函数
        }
        /// <summary>
        /// 消息处理
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // Each WM_DATANOTIFY decodes at most one node. When GetNodeFromResponseQueue returns
            // false, nothing is decoded. This message is consumed here and not passed on.
            if (m.Msg == WM_DATANOTIFY)
            {
                if (HCMsgQueue.GetNodeFromResponseQueue(ref m_tResponseQueue))
                {
                    DowithHidData(ref m_tResponseQueue);
                }
            }
            else
            {
                // All other messages go to the port first so it can see device arrival and
                // removal, then to normal form handling.
                usbHidPort1.ParseMessages(ref m);
                base.WndProc(ref m);
            }
        }
        #endregion

        #region USB HID 设备的 启用 和 禁用
        /// <summary> 
        /// 启用和禁用产品
        /// </summary>
        /// <param name="m_bEnable">true启用 false禁用</param>
        public void SetLedEnbale(bool m_bEnable)
        {
            // Enabling sends the product-info query that starts the chain of start-up reads, sets
            // the status icon to Success and enables Measure and the calibration button. Disabling
            // sets the icon back to Fail and disables both buttons.
            if (m_bEnable) QueryFunCode.QueryProductInfo(ref m_tQueryNode);
            if (m_bEnable)
            {
                LabelItem labelItemCompany = (LabelItem)dotNetBarManager1.Bars["barBottom"].Items["lStatus"];
                labelItemCompany.Image = global::VelnoLin.Properties.Resources.Success;
                BtnMeasure.Enabled = true;
                NormalMod.Enabled = true;
            }
            else
            {
                LabelItem labelItemCompany = (LabelItem)dotNetBarManager1.Bars["barBottom"].Items["lStatus"];
                labelItemCompany.Image = global::VelnoLin.Properties.Resources.Fail;
                BtnMeasure.Enabled = false; 
                NormalMod.Enabled = false;
            }
        }

        #endregion

        #region 处理HID数据

        public void SendCommandToHidDevice(ref QUERY_NODE m_tQueryNode)
        {
            try
            {
                // Nothing is sent when the port has no matched device; the call returns silently.
                if (usbHidPort1.SpecifiedDevice != null)
                {
                    // Sends the first m_uLen bytes of the node's buffer. On failure, BeginInvoke
                    // runs the red status update on the UI thread, whichever thread called this
                    // method.
                    usbHidPort1.SpecifiedDevice.SendData(m_tQueryNode.m_cDataBuf, (int)(m_tQueryNode.m_uLen));    // 发送到USB口
                }
                else
                {
                }
            }
            catch (System.Exception) { BeginInvoke(new Action(() => ShowBottomNotify("Send Data To Device Failed!", true))); }
        }
        #endregion

        #region USB HID 数据到来 设备到来 设备移除 处理函数

        // 从防止子线程刷新UI报错   

        private void usbHidPort1_OnDataRecieved(object sender, DataRecievedEventArgs args)
        {
            // When raised off the UI thread, the handler re-enters itself through Invoke.
            // Exceptions from Invoke, such as those during form closing, are dropped.
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new DataRecievedEventHandler(usbHidPort1_OnDataRecieved), new object[] { sender, args });
                }
                catch (Exception)
                {

                }
            }
            else
            {
                // On the UI thread the raw report is queued through ModBusFun, and WM_DATANOTIFY
                // is posted so WndProc decodes it in message order. WndProc does not read the
                // wParam and lParam values.
                ModBusFun.SendResponsePacketToQueue(args.data, (uint)(args.data.Length));
                PostMessage(this.Handle, WM_DATANOTIFY, 1688, 1688);
            }
        }

        private void usbHidPort1_OnDeviceArrived(object sender, EventArgs e)
        {
        }

        private void usbHidPort1_OnSpecifiedDeviceArrived(object sender, EventArgs e)
        {
            // Marshals to the UI thread, then enables the device controls and starts the query
            // chain.
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(usbHidPort1_OnSpecifiedDeviceArrived), new object[] { sender, e });
            }
            else
            {
                SetLedEnbale(true);
            }
        }

        private void usbHidPort1_OnSpecifiedDeviceRemoved(object sender, EventArgs e)
        {
            // Same marshalling for removal, which disables Measure and the calibration button.
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(usbHidPort1_OnSpecifiedDeviceRemoved), new object[] { sender, e });
            }
            else
            {
                SetLedEnbale(false);
            }
        }

        private void usbHidPort1_OnDeviceRemoved(object sender, EventArgs e)
        {

        }

        private void usbHidPort1_OnDataSend(object sender, EventArgs e)
        {
        }

        #endregion

        #endregion
        #region 按钮点击 导出EXECL  清除记录 报告打印
        private void BtnExportExcel_Click(object sender, EventArgs e)
        {
            // Converts the checked rows and rebuilds the statistics first. Export runs only when
            // at least one row was checked.
            if (ReadItemToExeclList(ref DataGridxCtrl))//读取设置表格列表下的数据到Execl界面
            {
                ExportDataToExecl(ref m_ExeclList, ref m_tDataCounter, ref m_tLimitModeCfg);//导出报表数据
            }
        }

        private void BtnClear_Click(object sender, EventArgs e)
        {
            if (DataGridxCtrl == null) return;
            // After clearing, the next reading gets serial 0, because SetMeasureValueToList
            // numbers a row by the row count before adding it.
            DataGridxCtrl.Rows.Clear();//清除数据
            if (m_ExeclList != null) m_ExeclList.Clear();

        }

        private void BtnReport_Click(object sender, EventArgs e)
        {
            if (!ReadItemToExeclList(ref DataGridxCtrl)) return;//数据源读取，类型转换
            // A report needs at least two records from ReadItemToExeclList.
            if (!(m_ExeclList.Count > 1)) return;//当数据小于2条取消报告打印

            // A false result only shows a notice. After the notice is closed, the report is still
            // built with the current limits.
            if (!JudgeLimitConfigure(ref m_tDataCounter))
            {
                DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = false;
                DevComponents.DotNetBar.MessageBoxEx.Show("Set reasonable upper and lower limits!", "Information prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Refresh();
            }

            // The record total includes the header row, so 10 records give 11.
            m_tPrintPage.m_uRecordTotal = (uint)(m_ExeclList.Count + 1); //总记录，包括表头共多少条记录 
            m_tPrintPage.m_uCurrentPage = 0;//当前在第几次打印
            m_tPrintPage.m_bIsInitFlag = false;//是否以及初始化过

            PrintDocument printDoc = new PrintDocument();
            printDoc.DocumentName = "Test  Report";
            // PaperSize units are hundredths of an inch, so 844×1169 is A4 in portrait. The
            // margins are 0.6 inch on each side.
            printDoc.DefaultPageSettings.PaperSize = new PaperSize("A4", 844, 1169);// 设置纸张大小纸张大小，A4纸,横向设置为1169 x 844     
            printDoc.DefaultPageSettings.Margins = new Margins(60, 60, 60, 60);//左，右，上，下，边距
            printDoc.PrintPage += new PrintPageEventHandler(PrintDocument_PrintPage);

            // The preview dialog gets the company info by reference. Showing the preview makes the
            // document raise PrintPage for its pages.
            using (CoolPrintPreviewDialog printPreviewDialog = new CoolPrintPreviewDialog(this, ref m_tCompanyInfo))
            {
                printPreviewDialog.WindowState = FormWindowState.Maximized;
                printPreviewDialog.Document = printDoc;
                printPreviewDialog.ShowDialog(this);
            }
        }

        private void PrintDocument_PrintPage(object sender, PrintPageEventArgs ev)
        {
            // Draws one page per call. Whenever m_bIsInitFlag is false on entry, it sets up the
            // data drawer and picture context and draws the title, company block, angle statistics
            // with plots, and footer.
            System.Drawing.Printing.PrintDocument pd = (System.Drawing.Printing.PrintDocument)sender;
            Graphics g = ev.Graphics;
            int leftMargin = pd.DefaultPageSettings.Margins.Left;
            int rightMargin = pd.DefaultPageSettings.Margins.Right;
            int topMargin = pd.DefaultPageSettings.Margins.Top;
            int bottomMargin = pd.DefaultPageSettings.Margins.Bottom;
            int width = pd.DefaultPageSettings.PaperSize.Width;
            int height = pd.DefaultPageSettings.PaperSize.Height;

            //初始化DrawPT绘制区域大小，横向得844 x 1169  
            if (!m_tPrintPage.m_bIsInitFlag) //如果未初始化过
            {
                // The drawing area is the paper less the left and top margins taken twice: 844 -
                // 2×60 = 724 wide and 1169 - 2×60 = 1049 high.
                m_tDrawData.InitDrawData(ref m_tPrintPage, leftMargin, topMargin, width - 2 * leftMargin, height - 2 * topMargin, width, height, ref m_tLimitModeCfg);
                m_tDrawPicture.InitDrawContext(leftMargin, topMargin, rightMargin, bottomMargin, width - 2 * leftMargin, DrawPicture.m_uTitleHeight, width, height);
                DrawHeadInfomation(ref m_tDrawPicture, ref g, ref pd, width, leftMargin);
                // Single-angle devices draw the 60° block. Otherwise GetAngleColum picks one, two
                // or three blocks, and any other value draws none.
                if (m_tLimitModeCfg.m_bIsSingleAngle == 1)
                {
                    DrawSingleAngle(ref m_tDrawPicture, ref g, width, leftMargin);
                }
                else
                {
                    switch (VelnoLin.ExeclData.ExeclFuntion.GetAngleColum(m_tLimitModeCfg.m_cSelectAngle))
                    {
                        case 1: //一角度
                            DrawOneAngle(ref m_tDrawPicture, ref g, width, leftMargin);
                            break;
                        case 2: //二角度
                            DrawTwoAngle(ref m_tDrawPicture, ref g, width, leftMargin);
                            break;
                        case 3: //三角度
                            DrawThreeAngle(ref m_tDrawPicture, ref g, width, leftMargin);
                            break;
                        default:
                            break;
                    }
                }

                DrawFootInfomation(ref m_tDrawPicture, ref g, width, leftMargin);
            }
            // Data rows are drawn only from page index 1 on, so page index 0 carries the summary
            // part.
            if (m_tPrintPage.m_uCurrentPage >= 1)//当前第一次打印时不运行
            {
                m_tDrawData.DrawDataItem(ref m_ExeclList, ref m_tPrintPage, ref g);//绘制数据列表
            }
            // The page counter advances after drawing, and HasMorePages stays true until the
            // counter reaches m_uPageTotal.
            m_tPrintPage.m_uCurrentPage++;

            if (m_tPrintPage.m_uCurrentPage < m_tPrintPage.m_uPageTotal)
            {
                ev.HasMorePages = true;
            }
            else
            {
                ev.HasMorePages = false;
                // At the last page all paging state is reset, so a second run, such as printing
                // after previewing, starts again at page 0 with the header redrawn.
                m_tPrintPage.m_uCurrentPage = 0;//当前第0次打印准备打印下一轮
                m_tPrintPage.m_bIsInitFlag = false;//设置为没有初始化过，重新处理表格数据的时候初始化表格数据
                m_tPrintPage.m_uRecordCurrent = 0;//当前记录设置为第0条
                m_tDrawData.m_bIsFirstPage = false;//第一页信息绘制描述
            }
        }
        #endregion

        #region 测量值 下载 设备模式设置 上下限配置 
        private void BtnMeasure_Click(object sender, EventArgs e)
        {
            // Sends the measure request. The reading comes back through WndProc; a reply with
            // command 0x44 at address 0 is what appends a grid row.
            QueryFunCode.QueryMeasureValue(ref m_tQueryNode);
        }
        #endregion

        #region 处理HID数据
        private void DowithHidData(ref RESPONSE_NODE m_tCurMsgQueue)
        {
            // Checks a reply and routes it. The first byte must be 0xAB, the length at least 10,
            // and the frame CRC correct. Byte 1 is the command, and bytes 2–5 are combined into
            // the 32-bit address each handler switches on. Commands not listed are dropped
            // silently.
            uint nLong = 0;
            ushort nWordOne = 0;
            ushort nWordTwo = 0;
            byte nCmd = 0;
            if (m_tCurMsgQueue.m_cDataBuf[0] != 0xAB) return;
            if (m_tCurMsgQueue.m_uLen < 10) return;

            // The culture is reset before any handler formats numbers into the text boxes with
            // ToString("f1").
            SetCurrentThreadCultureInfo("en-US");

            if (!ModBusFun.CheckCRCIsOK(m_tCurMsgQueue.m_cDataBuf, m_tCurMsgQueue.m_uLen))//检查数据帧的CRC校验
            {
                // A CRC failure shows a red status line and stops processing; no handler runs for
                // that frame.
                ShowBottomNotify("Data Frame CRC Check Failed!", true);
                return;
            }
            nCmd = m_tCurMsgQueue.m_cDataBuf[1];
            nWordOne = ModBusFun.MakeWord(m_tCurMsgQueue.m_cDataBuf[3], m_tCurMsgQueue.m_cDataBuf[2]);
            nWordTwo = ModBusFun.MakeWord(m_tCurMsgQueue.m_cDataBuf[5], m_tCurMsgQueue.m_cDataBuf[4]);
            nLong = ModBusFun.MakeLong(nWordTwo, nWordOne);
            switch (nCmd)
            {
                case 0x03:
                    ModbusFunCode03(m_tCurMsgQueue.m_cDataBuf, m_tCurMsgQueue.m_uLen, nLong);
                    break;
                case 0x04:
                    ModbusFunCode04(m_tCurMsgQueue.m_cDataBuf, m_tCurMsgQueue.m_uLen, nLong);
                    break;
                case 0x20:
                    ModbusFunCode20(m_tCurMsgQueue.m_cDataBuf, m_tCurMsgQueue.m_uLen, nLong);
                    break;
                case 0x21:
                    ModbusFunCode21(m_tCurMsgQueue.m_cDataBuf, m_tCurMsgQueue.m_uLen, nLong);
                    break;
                case 0x40:
                    ModbusFunCode40(m_tCurMsgQueue.m_cDataBuf, m_tCurMsgQueue.m_uLen, nLong);
                    break;
                case 0x41:
                    ModbusFunCode41(m_tCurMsgQueue.m_cDataBuf, m_tCurMsgQueue.m_uLen, nLong);
                    break;
                case 0x42:
                    ModbusFunCode42(m_tCurMsgQueue.m_cDataBuf, m_tCurMsgQueue.m_uLen, nLong);
                    break;
                case 0x43:
                    ModbusFunCode43(m_tCurMsgQueue.m_cDataBuf, m_tCurMsgQueue.m_uLen, nLong);
                    break;
                case 0x44:
                    ModbusFunCode44(m_tCurMsgQueue.m_cDataBuf, m_tCurMsgQueue.m_uLen, nLong);
                    break;
                case 0x70:
                    ModbusFunCode70(m_tCurMsgQueue.m_cDataBuf, m_tCurMsgQueue.m_uLen, nLong);
                    break;
                case 0x72:
                    ModbusFunCode72(m_tCurMsgQueue.m_cDataBuf, m_tCurMsgQueue.m_uLen, nLong);
                    break;
                default:
                    break;
            }
        }
        private void ModbusFunCode03(byte[] m_cBuffer, uint m_uLength, uint m_uAddr)
        {
            // Accepts command 0x03 replies and takes no action for any address. Commands 0x04,
            // 0x20, 0x21, 0x41, 0x42, 0x43 and 0x72 are handled the same way.
            switch (m_uAddr)
            {
                case 0x0003: break;
                case 0x0004: break;
                case 0x0020: break;
                default: break;
            }
        }
        private void ModbusFunCode04(byte[] m_cBuffer, uint m_uLength, uint m_uAddr)
        {
            switch (m_uAddr)
            {
                case 0x0003: break;
                case 0x0004: break;
                case 0x0020: break;
                default: break;
            }
        }
        private void ModbusFunCode20(byte[] m_cBuffer, uint m_uLength, uint m_uAddr)
        {
            switch (m_uAddr)
            {
                case 0x0003: break;
                case 0x0004: break;
                case 0x0020: break;
                default: break;
            }
        }
        private void ModbusFunCode21(byte[] m_cBuffer, uint m_uLength, uint m_uAddr)
        {
            switch (m_uAddr)
            {
                case 0x0003: break;
                case 0x0004: break;
                case 0x0020: break;
                default: break;
            }
        }
        private void ModbusFunCode40(byte[] m_cBuffer, uint m_uLength, uint m_uAddr)
        {
            SetCurrentThreadCultureInfo("en-US");
            // Read replies. Addresses 0x0000, 0x0024, 0x0060 and 0x0070 form the start-up chain:
            // each shows its data and, except the last, sends the next query. Addresses 0x0050 and
            // 0x0140 carry angle values for the calibration dialog.
            switch (m_uAddr)
            {
                // Product info also sets the single-angle flag, which the later steps of the chain
                // read.
                case 0x0000: ShowProductInfo(m_cBuffer, m_uLength);
                    QueryFunCode.QueryCalibrationData(ref m_tQueryNode);
                    break;//产品信息
                // The calibration date is shown, then the working-mode query is sent.
                case 0x0024: ShowStandardDate(m_cBuffer, m_uLength);
                    QueryFunCode.QueryDeviceMode(ref m_tQueryNode);

                    break;//校准日期
                case 0x0050:
                    // On a good 0x0050 read, the values go to the dialog if one is open and are
                    // written straight back to the device by WriteDefaultFactoryValueParam. A
                    // failed read only shows a red message.
                    if (GetAngleValue(m_cBuffer, m_uLength, ref m_tNormalValuelParam))
                    {
                        if (m_tHandle != IntPtr.Zero) PostMessage(m_tHandle, MainForm.WM_MODIFYNOTIFY, 1688, ref m_tNormalValuelParam);
                        WriteDefaultFactoryValueParam(m_cBuffer);
                    }
                    else ShowBottomNotify("Fail to reset defaults!", true);
                    break;//读取角度值
                case 0x0060: ShowDevcieMode(m_cBuffer, m_uLength);
                    QueryFunCode.QueryLimitValue(ref m_tQueryNode);
                    break;//设备工作模式
                // Limits and the angle mask are shown, then the grid columns are fitted to the
                // mask just stored.
                case 0x0070: ShowLimitValue(m_cBuffer, m_uLength, m_tLimitModeCfg.m_bIsSingleAngle == 1 ? true : false);
                    HideGridColumns(m_tLimitModeCfg.m_bIsSingleAngle == 1 ? true : false, m_tLimitModeCfg.m_cSelectAngle);
                    break;//角度设置
                case 0x0140:
                    
                    // Calibration values are only forwarded to the dialog; nothing is written
                    // back.
                    if (GetAngleValue(m_cBuffer, m_uLength, ref m_tNormalValuelParam))
                    {

                        if (m_tHandle != IntPtr.Zero) PostMessage(m_tHandle, MainForm.WM_MODIFYNOTIFY, 1688, ref m_tNormalValuelParam);

                    }
                    else ShowBottomNotify("Fail to read calibration values!", true);
                    break;//读取校准值关系
                default:
                    break;
            }
        }
        private void ModbusFunCode41(byte[] m_cBuffer, uint m_uLength, uint m_uAddr)
        {
            switch (m_uAddr)
            {
                case 0x0003: break;
                case 0x0004: break;
                case 0x0020: break;
                default: break;
            }
        }
        private void ModbusFunCode42(byte[] m_cBuffer, uint m_uLength, uint m_uAddr)
        {
            switch (m_uAddr)
            {
                case 0x0003: break;
                case 0x0004: break;
                case 0x0020: break;
                default: break;
            }
        }
        private void ModbusFunCode43(byte[] m_cBuffer, uint m_uLength, uint m_uAddr)
        {
            switch (m_uAddr)
            {
                case 0x0003: break;
                case 0x0004: break;
                case 0x0020: break;
                default: break;
            }
        }
        private void ModbusFunCode44(byte[] m_cBuffer, uint m_uLength, uint m_uAddr)
        {
            switch (m_uAddr)
            {
                // Address 0 carries a reading, which is appended as a grid row and checked against
                // the current limits.
                case 0x0000: ShowMeasureValue(m_cBuffer, m_uLength, m_tLimitModeCfg.m_bIsSingleAngle == 1 ? true : false); break;
                default: break;
            }
        }
        private void ModbusFunCode70(byte[] m_cBuffer, uint m_uLength, uint m_uAddr)
        {
            // Write acknowledgements. The mode acknowledgement (0x0060) triggers the limit write,
            // so Setup's two frames go out one after the other. The limit acknowledgement (0x0070)
            // re-checks existing rows against the new limits and reads the limits back to refresh
            // the fields.
            SetCurrentThreadCultureInfo("en-US");
            switch(m_uAddr)
            {
                case 0x0060: ShowBottomNotify("Set Device Working Mode Successfully!", false);
                    DownAngleValueConfig();
                    break;//设备工作模式
                case 0x0070: 
                    ShowBottomNotify("Set Upper/Lower Limit Successfully!", false);
                    UpdateStatusByUserLimitChange(ref DataGridxCtrl);
                    QueryFunCode.QueryLimitValue(ref m_tQueryNode);
                    break;//设置上下限
                // An acknowledgement at 0x0020 is accepted with no action.
                case 0x0020: break;//备份到内存
                case 0x0140: 
                    // IsDefaultFoctory decides which message is shown and is cleared after one
                    // use.
                    if(IsDefaultFoctory)
                    {
                        ShowBottomNotify("Defaults reset!", false);
                        IsDefaultFoctory = false;
                    }
                    else  ShowBottomNotify("Calibration value modified!", false); 
                    break;//读取校准值 
                default: break;
            }
        }
        private void ModbusFunCode72(byte[] m_cBuffer, uint m_uLength, uint m_uAddr)
        {
            switch (m_uAddr)
            {
                case 0x0003: break;
                case 0x0004: break;
                case 0x0020: break;
                default: break;
            }
        }
        #endregion

        #region 状态栏信息

        #region 设备生产信息


        /// <summary> 产品信息
        /// </summary> 
        public void ShowProductInfo(byte[] m_cBuffer, uint m_uLength)
        {
            string sDate = "";
            string sModule = "";
            uint nYear = 0;
            byte nMonth = 0;
            byte nDay = 0;
            ushort nWordOne = 0;
            ushort nWordTwo = 0;
            long nLongOne = 0;
            long nLongTwo = 0;
            ushort nNone = 0;
            string sVersion = "";

            // Decodes the product-info reply. The frame must be at least 30 bytes, byte 6 must be
            // 0x14, and the payload CRC is checked from offset 8. Bytes 10–11 hold the year, 12
            // the month, 13 the day, 14–17 the serial shown in TSN, 18–21 the value that selects
            // the angle layout, and 24 the firmware version.
            if (m_uLength < 30) return;
            if (m_cBuffer[6] != 0x14) return;

            if (!ModBusFun.CheckFrameDataCRCIsOK(m_cBuffer, 8, 0x14))
            {
                ShowBottomNotify("Get Device Information: Check Failed!", true);
                return;
            }
            nYear = ModBusFun.MakeWord(m_cBuffer[11], m_cBuffer[10]);
            nMonth = m_cBuffer[12];
            nDay = m_cBuffer[13];
            // The date is padded to a four-digit year and a two-digit month and day.
            sDate = string.Format("{0:D4}-{1:D2}-{2:D2}", nYear, nMonth, nDay);
            nWordTwo = ModBusFun.MakeWord(m_cBuffer[15], m_cBuffer[14]);
            nWordOne = ModBusFun.MakeWord(m_cBuffer[17], m_cBuffer[16]);
            nLongOne = ModBusFun.MakeLong(nWordOne, nWordTwo);
            nWordTwo = ModBusFun.MakeWord(m_cBuffer[19], m_cBuffer[18]);
            nWordOne = ModBusFun.MakeWord(m_cBuffer[21], m_cBuffer[20]);
            nLongTwo = ModBusFun.MakeLong(nWordOne, nWordTwo);
            nNone = ModBusFun.MakeWord(m_cBuffer[23], m_cBuffer[22]);
            // Byte 24 is shown with one decimal; a byte of 17 shows as "17.0".
            sVersion = string.Format("{0:f1}", m_cBuffer[24] / 1.0f);//软件版本

            // Each listed value sets the single-angle flag. The last listed value selects
            // multi-angle (0) and all others single-angle (1); an unlisted value keeps the
            // previous flag. Model names are filled only when m_bIsBravizoUser is set.
            switch (nLongTwo)
            {
                case 5620190:
                    if (m_bIsBravizoUser) sModule = "LS190";
                    else sModule = "";
                    m_tLimitModeCfg.m_bIsSingleAngle = 1;
                    break; //LS190
                case 5620191:
                    if (m_bIsBravizoUser) sModule = "LS191";
                    else sModule = "";
                    m_tLimitModeCfg.m_bIsSingleAngle = 1;
                    break; //LS191
                case 5621191:
                    if (m_bIsBravizoUser) sModule = "LS191";
                    else sModule = "";
                    m_tLimitModeCfg.m_bIsSingleAngle = 1;
                    break; //LS191
                case 5620192:
                    if (m_bIsBravizoUser) sModule = "LS192";
                    else sModule = "";
                    m_tLimitModeCfg.m_bIsSingleAngle = 1;
                    break; //LS192
                case 5621192:
                    if (m_bIsBravizoUser) sModule = "LS192";
                    else sModule = "";
                    m_tLimitModeCfg.m_bIsSingleAngle = 1;
                    break; //LS192
                case 5620193:
                    if (m_bIsBravizoUser) sModule = "LS193";
                    else sModule = "";
                    m_tLimitModeCfg.m_bIsSingleAngle = 1;
                    break; //LS193
                case 5620195:
                    if (m_bIsBravizoUser) sModule = "LS195";
                    else sModule = "";
                    m_tLimitModeCfg.m_bIsSingleAngle = 1;
                    break; //LS195
                case 5620196:
                    if (m_bIsBravizoUser) sModule = "LS196";
                    else sModule = "";
                    m_tLimitModeCfg.m_bIsSingleAngle = 1;
                    break; //LS196
                case 5620197:
                    if (m_bIsBravizoUser) sModule = "LS197";
                    else sModule = "";
                    m_tLimitModeCfg.m_bIsSingleAngle = 0;
                    break; //LS197
                default:
                    break;
            }
            TDeviceName.Text = sModule;
            TProductionDate.Text = sDate;

            TDeviceName.Text = sModule;
            // Chained assignment: the serial text goes both into TSN and into the config, and from
            // the config into the report header.
            m_tLimitModeCfg.m_cSN = TSN.Text = nLongOne.ToString();
            TFirewareVersion.Text = sVersion;
            m_tCompanyInfo.m_cDeviceName = sModule + "  GlossMeter";
            m_tCompanyInfo.m_cSN = m_tLimitModeCfg.m_cSN;
            // The report date is the PC's current date, replacing the value read from the ini
            // file.
            m_tCompanyInfo.m_cDateTm = System.DateTime.Now.ToShortDateString();

            ShowBottomNotify("Get Device Information Successfully!", false);
        }


        /// <summary> 校准日期
        /// </summary> 
        public void ShowStandardDate(byte[] m_cBuffer, uint m_uLength)
        {
            string sDate = "";
            uint nYear = 0;
            byte nMonth = 0;
            byte nDay = 0;

            // Needs at least 16 bytes and a 6-byte payload (byte 6 = 0x06) with a good payload
            // CRC. The year comes from bytes 8–9, the month from byte 10 and the day from byte 11.
            if (m_uLength < 16) return;
            if (m_cBuffer[6] != 0x06) return;

            if (!ModBusFun.CheckFrameDataCRCIsOK(m_cBuffer, 8, 0x06))
            {
                ShowBottomNotify("Read Device Calibration Date: Check Failed!", true);
                return;
            }
            nYear = ModBusFun.MakeWord(m_cBuffer[9], m_cBuffer[8]);
            nMonth = m_cBuffer[10];
            nDay = m_cBuffer[11];
            sDate = string.Format("{0:D4}-{1:D2}-{2:D2}", nYear, nMonth, nDay);
            TStandradDate.Text = sDate;
            ShowBottomNotify("Read Device Calibration Date Successfully!", false);
        }

        public void ShowDevcieMode(byte[] m_cBuffer, uint m_uLength)
        {
            // Needs at least 13 bytes and a 3-byte payload. A byte 8 of 0 selects Normal mode and
            // any other value QC; the choice is stored as 0 or 1 for DownModeConfig.
            if (m_uLength < 13) return;
            if (m_cBuffer[6] != 0x03) return;

            if (!ModBusFun.CheckFrameDataCRCIsOK(m_cBuffer, 8, 0x03))
            {
                ShowBottomNotify("Read Device Working Mode: CRC Check Failed!", true);
                return;
            }

            if (m_cBuffer[8] == 0x00)
            {
                this.BtnNormal.Checked = true;
                this.BtnQC.Checked = false;
                m_tLimitModeCfg.m_bSelectMode = 0;
            }
            else
            {
                this.BtnNormal.Checked = false;
                this.BtnQC.Checked = true;
                m_tLimitModeCfg.m_bSelectMode = 1;
            }

            ShowBottomNotify("Read Device Working Mode Successfully!", false);
        }

        /// <summary>角度配置信息
        /// </summary> 
        public void ShowLimitValue(byte[] m_cBuffer, uint m_uLength, bool IsSingleAngle)
        {
            // Needs at least 27 bytes and a 17-byte payload (0x11) with a good CRC. Bytes 8–10 are
            // the on flags for 20°, 60° and 85°, each counting as on only when equal to 1. Bytes
            // 11–22 hold six limits in tenths.
            if (m_uLength < 27) return;
            if (m_cBuffer[6] != 0x11) return;

            if (!ModBusFun.CheckFrameDataCRCIsOK(m_cBuffer, 8, 0x11))
            {
                ShowBottomNotify("Read Device Angle Configuration: CRC Check Failed!", true);
                return;
            }
            // The mask is rebuilt from zero: flags 1, 0, 1 give 0x05.
            m_tLimitModeCfg.m_cSelectAngle = 0x00;
            if (m_cBuffer[8] == 0x01) m_tLimitModeCfg.m_cSelectAngle |= 0x01;//20度
            if (m_cBuffer[9] == 0x01) m_tLimitModeCfg.m_cSelectAngle |= 0x02;//60度
            if (m_cBuffer[10] == 0x01) m_tLimitModeCfg.m_cSelectAngle |= 0x04;//85度

            // Each raw word is divided by 10, so a word of 125 becomes 12.5.
            m_tLimitModeCfg.m_uLimit20L = ModBusFun.MakeWord(m_cBuffer[12], m_cBuffer[11]) / 10f;
            m_tLimitModeCfg.m_uLimit20U = ModBusFun.MakeWord(m_cBuffer[14], m_cBuffer[13]) / 10f;
            m_tLimitModeCfg.m_uLimit60L = ModBusFun.MakeWord(m_cBuffer[16], m_cBuffer[15]) / 10f;
            m_tLimitModeCfg.m_uLimit60U = ModBusFun.MakeWord(m_cBuffer[18], m_cBuffer[17]) / 10f;
            m_tLimitModeCfg.m_uLimit85L = ModBusFun.MakeWord(m_cBuffer[20], m_cBuffer[19]) / 10f;
            m_tLimitModeCfg.m_uLimit85U = ModBusFun.MakeWord(m_cBuffer[22], m_cBuffer[21]) / 10f;

            if (IsSingleAngle) 
            {
                // Single-angle: only the 60° row is used, so 20° and 85° show 0.0 and are hidden,
                // and R60 is forced on. Setting Checked raises the CheckedChanged handlers, which
                // in this mode keep R20 and R85 off and R60 on.
                R20.Checked = false;//解决20度被修改后为选中的问题
                R60.Checked = true;
                R85.Checked = false;
                TL20.Text = 0.ToString("f1");
                TU20.Text = 0.ToString("f1");

                SetCurrentThreadCultureInfo("en-US");
                TL60.Text = m_tLimitModeCfg.m_uLimit60L.ToString("f1");
                TU60.Text = m_tLimitModeCfg.m_uLimit60U.ToString("f1");

                TL85.Text = 0.ToString("f1");
                TU85.Text = 0.ToString("f1");
                ShowCongfig(true);
            }
            else
            {

                // Multi-angle: the check boxes follow the flags, and all six limits are shown with
                // one decimal.
                if (m_cBuffer[8] == 0x01) R20.Checked = true; else R20.Checked = false;
                if (m_cBuffer[9] == 0x01) R60.Checked = true; else R60.Checked = false;
                if (m_cBuffer[10] == 0x01) R85.Checked = true; else R85.Checked = false;

                TL20.Text = m_tLimitModeCfg.m_uLimit20L.ToString("f1");
                TU20.Text = m_tLimitModeCfg.m_uLimit20U.ToString("f1");
                TL60.Text = m_tLimitModeCfg.m_uLimit60L.ToString("f1");
                TU60.Text = m_tLimitModeCfg.m_uLimit60U.ToString("f1");
                TL85.Text = m_tLimitModeCfg.m_uLimit85L.ToString("f1");
                TU85.Text = m_tLimitModeCfg.m_uLimit85U.ToString("f1");
                ShowCongfig(false);
            }
            ShowBottomNotify("Read Device Angle Configuration Successfully!", false);
        }
        public void ShowCongfig(bool IsSingleAngle)
        {
            // Hides the 20° and 85° label, check box and limit boxes for single-angle devices and
            // shows them otherwise. The 60° row stays visible in both cases.
            if (IsSingleAngle)
            {
                L20.Hide();
                R20.Hide();
                TL20.Hide();
                TU20.Hide();
                L85.Hide();
                R85.Hide();
                TL85.Hide();
                TU85.Hide();
            }
            else
            {
                L20.Show();
                R20.Show();
                TL20.Show();
                TU20.Show();
                L85.Show();
                R85.Show();
                TL85.Show();
                TU85.Show();
            }
        }

        /// <summary> 当前角度值下载
        /// </summary> 
        public void ShowMeasureValue(byte[] m_cBuffer, uint m_uLength, bool IsSingleAngle)
        {
            float m_f20Value = 0.0f;
            float m_f60Value = 0.0f;
            float m_f85Value = 0.0f;

            // Needs at least 16 bytes and byte 6 = 0x06. The three words are the 20°, 60° and 85°
            // readings in tenths, so a raw 853 becomes 85.3.
            if (m_uLength < 16) return;
            if (m_cBuffer[6] != 0x06) return;

            m_f20Value = (float)(ModBusFun.MakeWord(m_cBuffer[9], m_cBuffer[8]) * 0.1);
            m_f60Value = (float)(ModBusFun.MakeWord(m_cBuffer[11], m_cBuffer[10]) * 0.1);
            m_f85Value = (float)(ModBusFun.MakeWord(m_cBuffer[13], m_cBuffer[12]) * 0.1);
            SetMeasureValueToList(m_f20Value, m_f60Value, m_f85Value, IsSingleAngle);
            ShowBottomNotify("Read Current Angle Value Successfully!", false);
        }

        /// <summary> 设置角度值到列表
        /// </summary>
        /// <param name="m_f20Value">20度角度值</param>
        /// <param name="m_f60Value">60度角度值</param>
        /// <param name="m_f85Value">85度角度值</param>
        public void SetMeasureValueToList(float m_f20Value, float m_f60Value, float m_f85Value, bool IsSingleAngle)
        {
            if (DataGridxCtrl == null) return;
            byte bIsPass = 0x00;
            // Builds one grid row: checked, a serial equal to the row count before adding, the
            // three readings with one decimal, and the PC time.
            int Num = DataGridxCtrl.Rows.Count;
            DataGridViewRow dgvRow = new DataGridViewRow();//新建一行
            dgvRow.CreateCells(DataGridxCtrl);
            dgvRow.Cells[0].Value = true;
            dgvRow.Cells[1].Value = Num;//记录序号
            dgvRow.Cells[2].Value = m_f20Value.ToString("f1");
            dgvRow.Cells[3].Value = m_f60Value.ToString("f1");
            dgvRow.Cells[4].Value = m_f85Value.ToString("f1");
            dgvRow.Cells[5].Value = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            // Each reading outside its limits is painted red and sets its bit in the fail mask
            // (0x01, 0x02, 0x04). With 20° limits of 1.0–4.0, a reading of 5.0 sets 0x01. A mask
            // of 0 means all three readings passed.
            if (m_f20Value < m_tLimitModeCfg.m_uLimit20L || m_f20Value > m_tLimitModeCfg.m_uLimit20U)
            {
                dgvRow.Cells[2].Style.BackColor = Color.FromArgb(255, 0, 0);
                bIsPass |= 0x01;
            }
            if (m_f60Value < m_tLimitModeCfg.m_uLimit60L || m_f60Value > m_tLimitModeCfg.m_uLimit60U)
            {
                dgvRow.Cells[3].Style.BackColor = Color.FromArgb(255, 0, 0);
                bIsPass |= 0x02;
            }
            if (m_f85Value < m_tLimitModeCfg.m_uLimit85L || m_f85Value > m_tLimitModeCfg.m_uLimit85U)
            {
                dgvRow.Cells[4].Style.BackColor = Color.FromArgb(255, 0, 0);
                bIsPass |= 0x04;
            }
            // The mask is stored in the check cell's Tag. ReadItemToExeclList reads it back as a
            // byte to count passes, and UpdateStatusByUserLimitChange rewrites it.
            dgvRow.Cells[0].Tag = bIsPass;
            DataGridxCtrl.Rows.Add(dgvRow);

            // 增加滚动条
            if (DataGridxCtrl.Rows.Count > 0)
            {
                // Scrolls so the newest row is visible.
                DataGridxCtrl.FirstDisplayedScrollingRowIndex = DataGridxCtrl.Rows.Count - 1;
                DataGridxCtrl.Refresh();
            }

        }
        #endregion

        #region 上下位机命令
        /// <summary>判断上下配置是否符合
        /// </summary>
        public bool JudgeLimitConfigure(ref DataCounter m_tDataCounter)
        {
            // Returns false when a selected angle's limits reach outside the measured range, that
            // is, the lower limit is below the measured minimum or the upper limit is above the
            // measured maximum. With 60° readings from 10.0 to 20.0, limits 12–18 pass and 5–18
            // fail. Single-angle devices check only 60°.
            if (m_tLimitModeCfg.m_bIsSingleAngle == 1)
            {
                if (m_tLimitModeCfg.m_uLimit60L < m_tDataCounter.m_fAngle60Min || m_tLimitModeCfg.m_uLimit60U > m_tDataCounter.m_fAngle60Max)
                {
                    return false;
                }
            }
            else
            {
                // In multi-angle mode only angles whose bit is set in the mask are judged.
                if ((m_tLimitModeCfg.m_cSelectAngle & 0x01) == 0x01)
                {
                    if (m_tLimitModeCfg.m_uLimit20L < m_tDataCounter.m_fAngle20Min || m_tLimitModeCfg.m_uLimit20U > m_tDataCounter.m_fAngle20Max)
                    {
                        return false;
                    }
                }
                if ((m_tLimitModeCfg.m_cSelectAngle & 0x02) == 0x02)
                {
                    if (m_tLimitModeCfg.m_uLimit60L < m_tDataCounter.m_fAngle60Min || m_tLimitModeCfg.m_uLimit60U > m_tDataCounter.m_fAngle60Max)
                    {
                        return false;
                    }

                }
                if ((m_tLimitModeCfg.m_cSelectAngle & 0x04) == 0x04)
                {
                    if (m_tLimitModeCfg.m_uLimit85L < m_tDataCounter.m_fAngle85Min || m_tLimitModeCfg.m_uLimit85U > m_tDataCounter.m_fAngle85Max)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        #region 设备模式设置
        public void DownModeConfig()
        {
            // Builds the mode frame: byte 0 is the mode (0 Normal, 1 QC) and bytes 1–2 hold the
            // CRC of that one byte, with LOBYTE at index 1 and HIBYTE at index 2. The rest of the
            // 17-byte array stays zero.
            ushort nCRC = 0;//CRC 校验
            byte[] sendBytes = new byte[17];
            sendBytes[0] = m_tLimitModeCfg.m_bSelectMode;
            nCRC = ModBusFun.CRCCheck(sendBytes, 1);
            sendBytes[1] = ModBusFun.LOBYTE((short)(nCRC));
            sendBytes[2] = ModBusFun.HIBYTE((short)(nCRC));
            QueryFunCode.WriteDeviceMode(ref m_tQueryNode, sendBytes);
        }
        #endregion

        #region 角度配置
        //角度配置
        public void DownAngleValueConfig()
        {
            // Builds the 17-byte limit frame. Bytes 0–2 are the 20°, 60° and 85° on flags, read
            // from the check boxes when the frame is sent. Bytes 3–14 hold the six limits in
            // tenths, LOBYTE then HIBYTE. Bytes 15–16 hold the CRC of the first 15 bytes.
            ushort nCRC = 0;//CRC 校验
            ushort nNumber = 0;
            byte[] sendBytes = new byte[17];

            //CB 20 60 85 用于设置20 60 85角度的开启状态  0使能  1开启
            if (R20.Checked) sendBytes[0] = 0x01;
            else sendBytes[0] = 0x00;//20度
            if (R60.Checked) sendBytes[1] = 0x01;
            else sendBytes[1] = 0x00;//60度
            if (R85.Checked) sendBytes[2] = 0x01;
            else sendBytes[2] = 0x00;//85度

            // The limit times 10 is truncated to a ushort. 12.501 becomes 125, stored as LOBYTE
            // 125 and HIBYTE 0.
            nNumber = (ushort)((m_tLimitModeCfg.m_uLimit20L) * 10);//20 下限
            sendBytes[3] = ModBusFun.LOBYTE((short)(nNumber));
            sendBytes[4] = ModBusFun.HIBYTE((short)(nNumber));

            nNumber = (ushort)((m_tLimitModeCfg.m_uLimit20U) * 10);//20 上限
            sendBytes[5] = ModBusFun.LOBYTE((short)(nNumber));
            sendBytes[6] = ModBusFun.HIBYTE((short)(nNumber));

            nNumber = (ushort)((m_tLimitModeCfg.m_uLimit60L) * 10);//60 下限
            sendBytes[7] = ModBusFun.LOBYTE((short)(nNumber));
            sendBytes[8] = ModBusFun.HIBYTE((short)(nNumber));

            nNumber = (ushort)((m_tLimitModeCfg.m_uLimit60U) * 10);//60 上限 
            sendBytes[9] = ModBusFun.LOBYTE((short)(nNumber));
            sendBytes[10] = ModBusFun.HIBYTE((short)(nNumber));

            nNumber = (ushort)((m_tLimitModeCfg.m_uLimit85L) * 10);//85 下限
            sendBytes[11] = ModBusFun.LOBYTE((short)(nNumber));
            sendBytes[12] = ModBusFun.HIBYTE((short)(nNumber));

            nNumber = (ushort)((m_tLimitModeCfg.m_uLimit85U) * 10);//85 上限 
            sendBytes[13] = ModBusFun.LOBYTE((short)(nNumber));
            sendBytes[14] = ModBusFun.HIBYTE((short)(nNumber));

            nCRC = ModBusFun.CRCCheck(sendBytes, 15);
            sendBytes[15] = ModBusFun.LOBYTE((short)(nCRC));
            sendBytes[16] = ModBusFun.HIBYTE((short)(nCRC));

            QueryFunCode.WriteLimitValue(ref m_tQueryNode, sendBytes);
        }


        //角度配置
        private void BtnSetup_Click(object sender, EventArgs e)
        {
            // Reads the mode and limits from the form, checks them, then sends only the mode
            // frame; the limit frame follows when the mode acknowledgement arrives. A failed check
            // shows a message and sends nothing, but the mode and any limits parsed before the
            // failure are already stored in m_tLimitModeCfg.
            SetCurrentThreadCultureInfo("en-US");

            m_tLimitModeCfg.m_bSelectMode = BtnQC.Checked ? (byte)1 : (byte)0;

            bool bIsNumber = true;
            string str = TL20.Text;

            if (string.IsNullOrEmpty(str))
            {
                DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = false;
                DevComponents.DotNetBar.MessageBoxEx.Show("20 degrees lower limit values set to have an error, please check!", "Set error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A small fraction is appended before parsing: "2" becomes "2.01" and "2.5" becomes
            // "2.501". The stored value therefore sits slightly above what was typed when
            // DownAngleValueConfig multiplies by 10 and truncates (2.501 × 10 = 25.01, sent as
            // 25).
            if (str.Contains(".")) str += "01"; else str += ".01";
            // bIsNumber collects every TryParse result. A failed parse also sets that limit to 0.
            bIsNumber &= float.TryParse(str, out m_tLimitModeCfg.m_uLimit20L);
            str = TU20.Text;
            if (string.IsNullOrEmpty(str))
            {
                DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = false;
                DevComponents.DotNetBar.MessageBoxEx.Show("20 degrees upper limit values set to have an error, please check!", "Set error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (str.Contains(".")) str += "01"; else str += ".01";
            bIsNumber &= float.TryParse(str, out m_tLimitModeCfg.m_uLimit20U);
            str = TL60.Text;
            if (string.IsNullOrEmpty(str))
            {
                DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = false;
                DevComponents.DotNetBar.MessageBoxEx.Show("60 degrees lower limit values set to have an error, please check!", "Set error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (str.Contains(".")) str += "01"; else str += ".01";
            bIsNumber &= float.TryParse(str, out m_tLimitModeCfg.m_uLimit60L);
            str = TU60.Text;
            if (string.IsNullOrEmpty(str))
            {
                DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = false;
                DevComponents.DotNetBar.MessageBoxEx.Show("60 degrees upper limit values set to have an error, please check!", "Set error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (str.Contains(".")) str += "01"; else str += ".01";
            bIsNumber &= float.TryParse(str, out m_tLimitModeCfg.m_uLimit60U);
            str = TL85.Text;
            if (string.IsNullOrEmpty(str))
            {
                DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = false;
                DevComponents.DotNetBar.MessageBoxEx.Show("85 degrees lower  limit values set to have an error, please check!", "Set error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (str.Contains(".")) str += "01"; else str += ".01";
            bIsNumber &= float.TryParse(str, out m_tLimitModeCfg.m_uLimit85L);
            str = TU85.Text;
            if (string.IsNullOrEmpty(str))
            {
                DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = false;
                DevComponents.DotNetBar.MessageBoxEx.Show("85 degrees upper limit values set to have an error, please check!", "Set error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (str.Contains(".")) str += "01"; else str += ".01";
            bIsNumber &= float.TryParse(str, out m_tLimitModeCfg.m_uLimit85U);
            //判断 合法性
            if (!bIsNumber)
            {
                DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = false;
                DevComponents.DotNetBar.MessageBoxEx.Show("Limit values set to have an error, please check!", "Set error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The upper bound of 2000.1 keeps the limit times 10 within a ushort (20001 < 65535).
            // Single-angle devices check only 60°; other devices check all three pairs, even for
            // angles that are switched off.
            if (m_tLimitModeCfg.m_bIsSingleAngle == 1)
            {
                if (m_tLimitModeCfg.m_uLimit60L > 2000.1 || m_tLimitModeCfg.m_uLimit60U > 2000.1)
                {
                    DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = false;
                    DevComponents.DotNetBar.MessageBoxEx.Show("60 degrees lower/upper limit values set to have an error, please check!", "Set error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                if (m_tLimitModeCfg.m_uLimit20L > 2000.1 || m_tLimitModeCfg.m_uLimit20U > 2000.1)
                {
                    DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = false;
                    DevComponents.DotNetBar.MessageBoxEx.Show("20 degrees lower/upper limit values set to have an error, please check!!", "Set error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (m_tLimitModeCfg.m_uLimit60L > 2000.1 | m_tLimitModeCfg.m_uLimit60U > 2000.1)
                {
                    DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = false;
                    DevComponents.DotNetBar.MessageBoxEx.Show("60 degrees lower/upper limit values set to have an error, please check!!", "Set error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (m_tLimitModeCfg.m_uLimit85L > 2000.1 || m_tLimitModeCfg.m_uLimit85U > 2000.1)
                {
                    DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = false;
                    DevComponents.DotNetBar.MessageBoxEx.Show("85 degrees lower/upper limit values set to have an error, please check!!", "Set error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // The lower limit must not exceed the upper limit; equal values are accepted.
            if (m_tLimitModeCfg.m_bIsSingleAngle == 1)
            {
                if (m_tLimitModeCfg.m_uLimit60L > m_tLimitModeCfg.m_uLimit60U)
                {
                    DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = false;
                    DevComponents.DotNetBar.MessageBoxEx.Show("60 degrees lower/upper limit values set to have an error, please check!!", "Set error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                if (m_tLimitModeCfg.m_uLimit20L > m_tLimitModeCfg.m_uLimit20U)
                {
                    DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = false;
                    DevComponents.DotNetBar.MessageBoxEx.Show("20 degrees lower/upper limit values set to have an error, please check!!", "Set error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (m_tLimitModeCfg.m_uLimit60L > m_tLimitModeCfg.m_uLimit60U)
                {
                    DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = false;
                    DevComponents.DotNetBar.MessageBoxEx.Show("60 degrees lower/upper limit values set to have an error, please check!!", "Set error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (m_tLimitModeCfg.m_uLimit85L > m_tLimitModeCfg.m_uLimit85U)
                {
                    DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = false;
                    DevComponents.DotNetBar.MessageBoxEx.Show("85 degrees lower/upper limit values set to have an error, please check!!", "Set error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // Only the mode frame is sent here; ModbusFunCode70 sends the limits after the device
            // acknowledges it.
            DownModeConfig();
        }
        #endregion

        #region 导出EXECL文件

        /// <summary> 读取设置表格列表下的数据到Execl界面
        /// </summary> 
        private bool ReadItemToExeclList(ref DevComponents.DotNetBar.Controls.DataGridViewX m_tGridView)
        {
            // Rebuilds m_ExeclList and m_tDataCounter from the grid. Returns false when the grid
            // has at most one row or when no row is checked.
            m_tDataCounter = DataCounter.Empty;
            m_ExeclList.Clear();

            if (m_tGridView.RowCount <= 1)
            {
                return false;
            }

            // The loop stops before the last row, so with a RowCount of 5, rows 0–3 are read.
            for (int i = 0; i < m_tGridView.RowCount - 1; i++)
            {
                ExcelItem m_tExcelItem = new ExcelItem();
                // Only checked rows count. Each count, sum and pass total covers all three angles,
                // whatever the device's mask.
                if ((bool)m_tGridView.Rows[i].Cells["HCheckBox"].Value)
                {
                    m_tExcelItem.m_bIsPass = (byte)m_tGridView.Rows[i].Cells["HCheckBox"].Tag;
                    m_tExcelItem.m_uNO = UInt32.Parse(m_tGridView.Rows[i].Cells[1].Value.ToString());
                    m_tExcelItem.m_fAngle20Value = float.Parse(m_tGridView.Rows[i].Cells[2].Value.ToString());
                    m_tExcelItem.m_fAngle60Value = float.Parse(m_tGridView.Rows[i].Cells[3].Value.ToString());
                    m_tExcelItem.m_fAngle85Value = float.Parse(m_tGridView.Rows[i].Cells[4].Value.ToString());
                    m_tExcelItem.m_cDateTm = m_tGridView.Rows[i].Cells[5].Value.ToString();

                    m_tDataCounter.m_fAngle20Sum += m_tExcelItem.m_fAngle20Value;
                    m_tDataCounter.m_uAngle20Counter++;

                    m_tDataCounter.m_fAngle60Sum += m_tExcelItem.m_fAngle60Value;
                    m_tDataCounter.m_uAngle60Counter++;

                    m_tDataCounter.m_fAngle85Sum += m_tExcelItem.m_fAngle85Value;
                    m_tDataCounter.m_uAngle85Counter++;

                    // A cleared bit in the fail mask means that angle passed.
                    if ((m_tExcelItem.m_bIsPass & 0x01) == 0x00) //条件判断此角度时候合格，并计算合格项
                        m_tDataCounter.m_uAngle20Pass++;
                    if ((m_tExcelItem.m_bIsPass & 0x02) == 0x00)
                        m_tDataCounter.m_uAngle60Pass++;
                    if ((m_tExcelItem.m_bIsPass & 0x04) == 0x00)
                        m_tDataCounter.m_uAngle85Pass++;

                    // The first included row seeds min and max. Two rows with 60° values of 10.0
                    // and 12.0 give sum 22, count 2, min 10.0 and max 12.0.
                    if (m_ExeclList.Count == 0)
                    {
                        m_tDataCounter.m_fAngle20Min = m_tDataCounter.m_fAngle20Max = m_tExcelItem.m_fAngle20Value;
                        m_tDataCounter.m_fAngle60Min = m_tDataCounter.m_fAngle60Max = m_tExcelItem.m_fAngle60Value;
                        m_tDataCounter.m_fAngle85Min = m_tDataCounter.m_fAngle85Max = m_tExcelItem.m_fAngle85Value;
                    }
                    if (m_tExcelItem.m_fAngle20Value < m_tDataCounter.m_fAngle20Min) m_tDataCounter.m_fAngle20Min = m_tExcelItem.m_fAngle20Value;
                    if (m_tExcelItem.m_fAngle60Value < m_tDataCounter.m_fAngle60Min) m_tDataCounter.m_fAngle60Min = m_tExcelItem.m_fAngle60Value;
                    if (m_tExcelItem.m_fAngle85Value < m_tDataCounter.m_fAngle85Min) m_tDataCounter.m_fAngle85Min = m_tExcelItem.m_fAngle85Value;
                    if (m_tExcelItem.m_fAngle20Value > m_tDataCounter.m_fAngle20Max) m_tDataCounter.m_fAngle20Max = m_tExcelItem.m_fAngle20Value;
                    if (m_tExcelItem.m_fAngle60Value > m_tDataCounter.m_fAngle60Max) m_tDataCounter.m_fAngle60Max = m_tExcelItem.m_fAngle60Value;
                    if (m_tExcelItem.m_fAngle85Value > m_tDataCounter.m_fAngle85Max) m_tDataCounter.m_fAngle85Max = m_tExcelItem.m_fAngle85Value;
                    m_ExeclList.Add(m_tExcelItem);
                }

            }
            if (m_ExeclList.Count <= 0)
            {
                return false;
            }
            // Average, deviation selection and deviation are computed last, from the finished sums
            // and the full list.
            ExeclFuntion.CalAvgAngle(ref m_tDataCounter);//计算平均值
            ExeclFuntion.SetCalSTDEVStatus(ref m_tDataCounter, m_tLimitModeCfg.m_bIsSingleAngle, m_tLimitModeCfg.m_cSelectAngle);//设置STDDEV 计算的条件
            ExeclFuntion.CalSTDEVAngle(ref m_tDataCounter, ref m_ExeclList);//计算并填充标准方差

            return true;
        }

        private void ExportDataToExecl(ref List<ExcelItem> m_ExeclList, ref DataCounter m_tDataCounter, ref LimitModeConfig m_tLimitModeCfg)
        {
            // Writes the records and statistics with the current angle layout; does nothing for an
            // empty list.
            if (!(m_ExeclList.Count > 0)) return;
            ExeclFuntion.ExportExcelItem(ref m_tDataCounter, ref m_ExeclList, m_tLimitModeCfg.m_bIsSingleAngle, m_tLimitModeCfg.m_cSelectAngle);
        }
        #endregion

        #endregion

        #endregion

        private void R20_CheckedChanged(object sender, EventArgs e)
        {
            // In single-angle mode R20 is kept off. Otherwise, unchecking it is undone when R60
            // and R85 are both off, so at least one angle stays selected.
            if (m_tLimitModeCfg.m_bIsSingleAngle == 1)
            {
                R20.Checked = false;
            }
            else
            {
                if (!(R60.Checked) && !(R85.Checked))
                {
                    R20.Checked = true;
                }
                else
                {

                }
            }
        }

        private void R85_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule for R85: kept off in single-angle mode, and re-checked if it would leave
            // no angle selected.
            if (m_tLimitModeCfg.m_bIsSingleAngle == 1)
            {
                R85.Checked = false;
            }
            else
            {
                if (!(R20.Checked) && !(R60.Checked))
                {
                    R85.Checked = true;
                }
                else
                {

                }
            }
        }

        private void R60_CheckedChanged(object sender, EventArgs e)
        {
            // R60 is kept on in single-angle mode. Otherwise it is re-checked if unchecking it
            // would leave no angle selected.
            if (m_tLimitModeCfg.m_bIsSingleAngle == 1)
            {
                R60.Checked = true;
            }
            else
            {
                if (!(R20.Checked) && !(R85.Checked))
                {
                    R60.Checked = true;
                }
                else
                {

                }
            }
        }

        private void ReadIniConfig()
        {
            // Reads VelnoLin.ini from the program folder: report texts from the PRINTSET section
            // and the six limits from MEASURE. float.TryParse sets a limit to 0 when its key is
            // absent or not a number.
            IniFile inifile = new IniFile(AppDomain.CurrentDomain.BaseDirectory + "VelnoLin.ini");
            m_tCompanyInfo.m_cCompanyName = inifile.IniReadValue("PRINTSET", "Company");
            m_tCompanyInfo.m_cDateTm = inifile.IniReadValue("PRINTSET", "Date");
            m_tCompanyInfo.m_cReViewer = inifile.IniReadValue("PRINTSET", "CkPerson");
            m_tCompanyInfo.m_cTester = inifile.IniReadValue("PRINTSET", "TstPerson");
            m_tCompanyInfo.m_cSample = inifile.IniReadValue("PRINTSET", "TstTool");
            string str = inifile.IniReadValue("MEASURE", "Lim20Min");
            float.TryParse(str, out m_tLimitModeCfg.m_uLimit20L);
            str = inifile.IniReadValue("MEASURE", "Lim20Max");
            float.TryParse(str, out m_tLimitModeCfg.m_uLimit20U);
            str = inifile.IniReadValue("MEASURE", "Lim60Min");
            float.TryParse(str, out m_tLimitModeCfg.m_uLimit60L);
            str = inifile.IniReadValue("MEASURE", "Lim60Max");
            float.TryParse(str, out m_tLimitModeCfg.m_uLimit60U);
            str = inifile.IniReadValue("MEASURE", "Lim85Min");
            float.TryParse(str, out m_tLimitModeCfg.m_uLimit85L);
            str = inifile.IniReadValue("MEASURE", "Lim85Max");
            float.TryParse(str, out m_tLimitModeCfg.m_uLimit85U);
        }


        #region 绘制报告

        /// <summary> 绘制报告头部信息
        /// </summary> 
        public void DrawHeadInfomation(ref DrawPicture DrawPT, ref Graphics m_tGraphics, ref System.Drawing.Printing.PrintDocument m_tPtDoc, int m_uWidth, int m_uMaginL)
        {
            // The title uses the document name. The company block is placed 40 units in, with a
            // width of the paper less both margins.
            m_tDrawPicture.DrawTitle(ref m_tGraphics, m_tPtDoc.DocumentName); ;
            m_tDrawPicture.RecalcRects(40, DrawPicture.m_uCompanyMagin, m_uWidth - 2 * m_uMaginL, DrawPicture.m_uCompanyHeight);
            m_tDrawPicture.DrawCompanyInfo(ref m_tGraphics, ref m_tCompanyInfo);
        }

        /// <summary> 绘制报告尾部信息
        /// </summary> 
        public void DrawFootInfomation(ref DrawPicture DrawPT, ref Graphics m_tGraphics, int m_uWidth, int m_uMaginL)
        {
            // Draws the tester block, then the page block, each placed by RecalcRects before it is
            // drawn.
            DrawPT.RecalcRects(0, DrawPicture.m_uTestrerMagin, m_uWidth - 2 * m_uMaginL, DrawPicture.m_uTestrerHeight);
            DrawPT.DrawTester(ref m_tGraphics, ref m_tCompanyInfo);
            DrawPT.RecalcRects(0, DrawPicture.m_uPageMagin, m_uWidth - 2 * m_uMaginL, DrawPicture.m_uPageHeight);
            DrawPT.DrawPage(ref m_tGraphics, ref m_tPrintPage);
        }
        /// <summary> 绘制单角度
        /// </summary> 
        public void DrawSingleAngle(ref DrawPicture DrawPT, ref Graphics m_tGraphics, int m_uWidth, int m_uMaginL)
        {
            // Draws the 60° statistics box and plot for single-angle devices. The plot range
            // covers both the readings and the limits with a margin, and each record becomes one
            // point.
            float m_fRangeMax = 0;
            float m_fRangeMin = 0;
            float m_fRangeVar = 0;
            float m_fRangeLow = 0;
            DrawPT.RecalcRects(40, DrawPicture.m_uOneGridMagin, m_uWidth - 2 * (m_uMaginL + 40), DrawPicture.m_uOneGridHeight);
            m_tDataCounterItem = DataCounterItem.Empty;
            m_tDataCounterItem.m_fAngle = 60;
            m_tDataCounterItem.m_fAngleAvg = m_tDataCounter.m_fAngle60Avg;
            m_tDataCounterItem.m_fAngleMax = m_tDataCounter.m_fAngle60Max;
            m_tDataCounterItem.m_fAngleMin = m_tDataCounter.m_fAngle60Min;
            m_tDataCounterItem.m_fAngleSTDEVP = m_tDataCounter.m_fAngle60STDEVP;
            m_tDataCounterItem.m_fLowerLimit = m_tLimitModeCfg.m_uLimit60L;
            m_tDataCounterItem.m_fUpperLimit = m_tLimitModeCfg.m_uLimit60U;
            m_tDataCounterItem.m_uAngleCounter = m_tDataCounter.m_uAngle60Counter;
            m_tDataCounterItem.m_uPassCounter = m_tDataCounter.m_uAngle60Pass;
            DrawPT.DrawGridCounter(ref m_tGraphics, ref m_tDataCounterItem);//绘制列表部分

            DrawPT.RecalcRects(40, DrawPicture.m_uOnePloyMagrin, m_uWidth - 2 * (m_uMaginL + 40), DrawPicture.m_uOnePloyHeight);
            // The range bottom starts as the smaller of the measured minimum and the lower limit;
            // the range top is the larger of the maximum and the upper limit.
            m_fRangeLow = m_tDataCounterItem.m_fAngleMin <= m_tDataCounterItem.m_fLowerLimit ? m_tDataCounterItem.m_fAngleMin : m_tDataCounterItem.m_fLowerLimit;
            m_fRangeMax = m_tDataCounterItem.m_fAngleMax >= m_tDataCounterItem.m_fUpperLimit ? m_tDataCounterItem.m_fAngleMax : m_tDataCounterItem.m_fUpperLimit;

            // The margin step is a fiftieth of the span, but at least 0.1, and the top gets two
            // steps. With minimum 10, maximum 20 and limits 12–18, the step is 0.2, the top 20.4
            // and the bottom 9.8. When the low value does not exceed the step, the bottom stays 0.
            m_fRangeVar = (float)((m_fRangeMax - m_fRangeLow) / 50.0);
            if (m_fRangeVar < 0.1f) m_fRangeVar = 0.1f;
            m_fRangeMax += m_fRangeVar * 2;
            if (m_fRangeLow == m_tDataCounterItem.m_fLowerLimit)
            {
                if (m_fRangeLow > m_fRangeVar) m_fRangeMin = m_fRangeLow - m_fRangeVar;
            }
            else
            {
                if (m_fRangeLow > m_fRangeVar) m_fRangeMin = m_fRangeLow - m_fRangeVar;
            }
            DrawPT.SetRange(0, m_fRangeMin, m_ExeclList.Count, m_fRangeMax);
            Point[] m_tPoints = new Point[m_ExeclList.Count];
            for (int i = 0; i < m_ExeclList.Count; i++)
            {
                Point point = new Point();
                // The first point sits on the left edge; later points sit at (i + 1) / GetScaleX()
                // from it, truncated to int. Y is measured up from the bottom and clamped so no
                // point falls below it.
                if (i == 0) point.X = DrawPT.GetOriginLeft(); else point.X = DrawPT.GetOriginLeft() + (int)((i + 1) / DrawPT.GetScaleX());
                point.Y = DrawPT.GetOriginBottom() - (int)((m_ExeclList[i].m_fAngle60Value - m_fRangeMin) / DrawPT.GetScaleY());
                point.Y = point.Y <= DrawPT.GetOriginBottom() ? point.Y : DrawPT.GetOriginBottom();
                m_tPoints[i] = point;
            }
            DrawPT.DrawPlot(m_tPoints, ref m_tDataCounterItem, ref m_tGraphics);//绘制列表部分
        }


        /// <summary> 绘制单角度
        /// </summary> 
        public void DrawOneAngle(ref DrawPicture DrawPT, ref Graphics m_tGraphics, int m_uWidth, int m_uMaginL)
        {
            // Works like DrawSingleAngle but picks the angle from the mask. Exact values 0x01,
            // 0x02 and 0x04 select 20°, 60° and 85°; any other value falls back to 60°.
            float m_fTmpAngle = 0;
            float m_fRangeMax = 0;
            float m_fRangeMin = 0;
            float m_fRangeVar = 0;
            float m_fRangeLow = 0;
            m_tDataCounterItem = DataCounterItem.Empty;
            switch (m_tLimitModeCfg.m_cSelectAngle)//角度选择
            {
                case 0x01:
                    {
                        m_tDataCounterItem.m_fAngle = 20;
                        m_tDataCounterItem.m_fAngleAvg = m_tDataCounter.m_fAngle20Avg;
                        m_tDataCounterItem.m_fAngleMax = m_tDataCounter.m_fAngle20Max;
                        m_tDataCounterItem.m_fAngleMin = m_tDataCounter.m_fAngle20Min;
                        m_tDataCounterItem.m_fAngleSTDEVP = m_tDataCounter.m_fAngle20STDEVP;
                        m_tDataCounterItem.m_fLowerLimit = m_tLimitModeCfg.m_uLimit20L;
                        m_tDataCounterItem.m_fUpperLimit = m_tLimitModeCfg.m_uLimit20U;
                        m_tDataCounterItem.m_uAngleCounter = m_tDataCounter.m_uAngle20Counter;
                        m_tDataCounterItem.m_uPassCounter = m_tDataCounter.m_uAngle20Pass;
                    }
                    break;
                case 0x02:
                    {
                        m_tDataCounterItem.m_fAngle = 60;
                        m_tDataCounterItem.m_fAngleAvg = m_tDataCounter.m_fAngle60Avg;
                        m_tDataCounterItem.m_fAngleMax = m_tDataCounter.m_fAngle60Max;
                        m_tDataCounterItem.m_fAngleMin = m_tDataCounter.m_fAngle60Min;
                        m_tDataCounterItem.m_fAngleSTDEVP = m_tDataCounter.m_fAngle60STDEVP;
                        m_tDataCounterItem.m_fLowerLimit = m_tLimitModeCfg.m_uLimit60L;
                        m_tDataCounterItem.m_fUpperLimit = m_tLimitModeCfg.m_uLimit60U;
                        m_tDataCounterItem.m_uAngleCounter = m_tDataCounter.m_uAngle60Counter;
                        m_tDataCounterItem.m_uPassCounter = m_tDataCounter.m_uAngle60Pass;
                    }
                    break;
                case 0x04:
                    {
                        m_tDataCounterItem.m_fAngle = 85;
                        m_tDataCounterItem.m_fAngleAvg = m_tDataCounter.m_fAngle85Avg;
                        m_tDataCounterItem.m_fAngleMax = m_tDataCounter.m_fAngle85Max;
                        m_tDataCounterItem.m_fAngleMin = m_tDataCounter.m_fAngle85Min;
                        m_tDataCounterItem.m_fAngleSTDEVP = m_tDataCounter.m_fAngle85STDEVP;
                        m_tDataCounterItem.m_fLowerLimit = m_tLimitModeCfg.m_uLimit85L;
                        m_tDataCounterItem.m_fUpperLimit = m_tLimitModeCfg.m_uLimit85U;
                        m_tDataCounterItem.m_uAngleCounter = m_tDataCounter.m_uAngle85Counter;
                        m_tDataCounterItem.m_uPassCounter = m_tDataCounter.m_uAngle85Pass;
                    }
                    break;
                default:
                    {
                        m_tDataCounterItem.m_fAngle = 60;
                        m_tDataCounterItem.m_fAngleAvg = m_tDataCounter.m_fAngle60Avg;
                        m_tDataCounterItem.m_fAngleMax = m_tDataCounter.m_fAngle60Max;
                        m_tDataCounterItem.m_fAngleMin = m_tDataCounter.m_fAngle60Min;
                        m_tDataCounterItem.m_fAngleSTDEVP = m_tDataCounter.m_fAngle60STDEVP;
                        m_tDataCounterItem.m_fLowerLimit = m_tLimitModeCfg.m_uLimit60L;
                        m_tDataCounterItem.m_fUpperLimit = m_tLimitModeCfg.m_uLimit60U;
                        m_tDataCounterItem.m_uAngleCounter = m_tDataCounter.m_uAngle60Counter;
                        m_tDataCounterItem.m_uPassCounter = m_tDataCounter.m_uAngle60Pass;
                    }
                    break;
            }

            DrawPT.RecalcRects(40, DrawPicture.m_uOneGridMagin, m_uWidth - 2 * (m_uMaginL + 40), DrawPicture.m_uOneGridHeight);
            DrawPT.DrawGridCounter(ref m_tGraphics, ref m_tDataCounterItem);//绘制列表部分

            DrawPT.RecalcRects(40, DrawPicture.m_uOnePloyMagrin, m_uWidth - 2 * (m_uMaginL + 40), DrawPicture.m_uOnePloyHeight);

            m_fRangeLow = m_tDataCounterItem.m_fAngleMin <= m_tDataCounterItem.m_fLowerLimit ? m_tDataCounterItem.m_fAngleMin : m_tDataCounterItem.m_fLowerLimit;
            m_fRangeMax = m_tDataCounterItem.m_fAngleMax >= m_tDataCounterItem.m_fUpperLimit ? m_tDataCounterItem.m_fAngleMax : m_tDataCounterItem.m_fUpperLimit;

            m_fRangeVar = (float)((m_fRangeMax - m_fRangeLow) / 50.0);
            if (m_fRangeVar < 0.1f) m_fRangeVar = 0.1f;
            m_fRangeMax += m_fRangeVar * 2;
            if (m_fRangeLow == m_tDataCounterItem.m_fLowerLimit)
            {
                if (m_fRangeLow > m_fRangeVar) m_fRangeMin = m_fRangeLow - m_fRangeVar;
            }
            else
            {
                if (m_fRangeLow > m_fRangeVar) m_fRangeMin = m_fRangeLow - m_fRangeVar;
            }
            DrawPT.SetRange(0, m_fRangeMin, m_ExeclList.Count, m_fRangeMax);
            Point[] m_tPoints = new Point[m_ExeclList.Count];
            for (int i = 0; i < m_ExeclList.Count; i++)
            {
                // The reading plotted for each record is chosen by the item's angle.
                if (m_tDataCounterItem.m_fAngle == 20) m_fTmpAngle = m_ExeclList[i].m_fAngle20Value;
                if (m_tDataCounterItem.m_fAngle == 60) m_fTmpAngle = m_ExeclList[i].m_fAngle60Value;
                if (m_tDataCounterItem.m_fAngle == 85) m_fTmpAngle = m_ExeclList[i].m_fAngle85Value;
                Point point = new Point();
                if (i == 0) point.X = DrawPT.GetOriginLeft(); else point.X = DrawPT.GetOriginLeft() + (int)((i + 1) / DrawPT.GetScaleX());
                point.Y = DrawPT.GetOriginBottom() - (int)((m_fTmpAngle - m_fRangeMin) / DrawPT.GetScaleY());
                point.Y = point.Y <= DrawPT.GetOriginBottom() ? point.Y : DrawPT.GetOriginBottom();
                m_tPoints[i] = point;
            }
            DrawPT.DrawPlot(m_tPoints, ref m_tDataCounterItem, ref m_tGraphics);//绘制列表部分
        }


        /// <summary> 绘制二角度
        /// </summary> 
        public void DrawTwoAngle(ref DrawPicture DrawPT, ref Graphics m_tGraphics, int m_uWidth, int m_uMaginL)
        {
            // Draws two statistics boxes and plots, one per selected angle. Mask 0x03 gives 20°
            // and 60°, 0x05 gives 20° and 85°, and 0x06 gives 60° and 85°. Any other mask leaves
            // both items Empty.
            float m_fTmpAngle = 0;
            float m_fRangeMax = 0;
            float m_fRangeMin = 0;
            float m_fRangeVar = 0;
            float m_fRangeLow = 0;
            DataCounterItem m_tDataCounterOneItem = new DataCounterItem();
            DataCounterItem m_tDataCounterTwoItem = new DataCounterItem();
            m_tDataCounterOneItem = DataCounterItem.Empty;
            m_tDataCounterTwoItem = DataCounterItem.Empty;
            switch (m_tLimitModeCfg.m_cSelectAngle)
            {
                case 0x03: //20 60
                    {
                        m_tDataCounterOneItem.m_fAngle = 20;
                        m_tDataCounterOneItem.m_fAngleAvg = m_tDataCounter.m_fAngle20Avg;
                        m_tDataCounterOneItem.m_fAngleMax = m_tDataCounter.m_fAngle20Max;
                        m_tDataCounterOneItem.m_fAngleMin = m_tDataCounter.m_fAngle20Min;
                        m_tDataCounterOneItem.m_fAngleSTDEVP = m_tDataCounter.m_fAngle20STDEVP;
                        m_tDataCounterOneItem.m_fLowerLimit = m_tLimitModeCfg.m_uLimit20L;
                        m_tDataCounterOneItem.m_fUpperLimit = m_tLimitModeCfg.m_uLimit20U;
                        m_tDataCounterOneItem.m_uAngleCounter = m_tDataCounter.m_uAngle20Counter;
                        m_tDataCounterOneItem.m_uPassCounter = m_tDataCounter.m_uAngle20Pass;
                        m_tDataCounterTwoItem.m_fAngle = 60;
                        m_tDataCounterTwoItem.m_fAngleAvg = m_tDataCounter.m_fAngle60Avg;
                        m_tDataCounterTwoItem.m_fAngleMax = m_tDataCounter.m_fAngle60Max;
                        m_tDataCounterTwoItem.m_fAngleMin = m_tDataCounter.m_fAngle60Min;
                        m_tDataCounterTwoItem.m_fAngleSTDEVP = m_tDataCounter.m_fAngle60STDEVP;
                        m_tDataCounterTwoItem.m_fLowerLimit = m_tLimitModeCfg.m_uLimit60L;
                        m_tDataCounterTwoItem.m_fUpperLimit = m_tLimitModeCfg.m_uLimit60U;
                        m_tDataCounterTwoItem.m_uAngleCounter = m_tDataCounter.m_uAngle60Counter;
                        m_tDataCounterTwoItem.m_uPassCounter = m_tDataCounter.m_uAngle60Pass;
                    }
                    break;
                case 0x05://20 85
                    {
                        m_tDataCounterOneItem.m_fAngle = 20;
                        m_tDataCounterOneItem.m_fAngleAvg = m_tDataCounter.m_fAngle20Avg;
                        m_tDataCounterOneItem.m_fAngleMax = m_tDataCounter.m_fAngle20Max;
                        m_tDataCounterOneItem.m_fAngleMin = m_tDataCounter.m_fAngle20Min;
                        m_tDataCounterOneItem.m_fAngleSTDEVP = m_tDataCounter.m_fAngle20STDEVP;
                        m_tDataCounterOneItem.m_fLowerLimit = m_tLimitModeCfg.m_uLimit20L;
                        m_tDataCounterOneItem.m_fUpperLimit = m_tLimitModeCfg.m_uLimit20U;
                        m_tDataCounterOneItem.m_uAngleCounter = m_tDataCounter.m_uAngle20Counter;
                        m_tDataCounterOneItem.m_uPassCounter = m_tDataCounter.m_uAngle20Pass;
                        m_tDataCounterTwoItem.m_fAngle = 85;
                        m_tDataCounterTwoItem.m_fAngleAvg = m_tDataCounter.m_fAngle85Avg;
                        m_tDataCounterTwoItem.m_fAngleMax = m_tDataCounter.m_fAngle85Max;
                        m_tDataCounterTwoItem.m_fAngleMin = m_tDataCounter.m_fAngle85Min;
                        m_tDataCounterTwoItem.m_fAngleSTDEVP = m_tDataCounter.m_fAngle85STDEVP;
                        m_tDataCounterTwoItem.m_fLowerLimit = m_tLimitModeCfg.m_uLimit85L;
                        m_tDataCounterTwoItem.m_fUpperLimit = m_tLimitModeCfg.m_uLimit85U;
                        m_tDataCounterTwoItem.m_uAngleCounter = m_tDataCounter.m_uAngle85Counter;
                        m_tDataCounterTwoItem.m_uPassCounter = m_tDataCounter.m_uAngle85Pass;
                    }
                    break;
                case 0x06:// 60 85
                    {
                        m_tDataCounterOneItem.m_fAngle = 60;
                        m_tDataCounterOneItem.m_fAngleAvg = m_tDataCounter.m_fAngle60Avg;
                        m_tDataCounterOneItem.m_fAngleMax = m_tDataCounter.m_fAngle60Max;
                        m_tDataCounterOneItem.m_fAngleMin = m_tDataCounter.m_fAngle60Min;
                        m_tDataCounterOneItem.m_fAngleSTDEVP = m_tDataCounter.m_fAngle60STDEVP;
                        m_tDataCounterOneItem.m_fLowerLimit = m_tLimitModeCfg.m_uLimit60L;
                        m_tDataCounterOneItem.m_fUpperLimit = m_tLimitModeCfg.m_uLimit60U;
                        m_tDataCounterOneItem.m_uAngleCounter = m_tDataCounter.m_uAngle60Counter;
                        m_tDataCounterOneItem.m_uPassCounter = m_tDataCounter.m_uAngle60Pass;
                        m_tDataCounterTwoItem.m_fAngle = 85;
                        m_tDataCounterTwoItem.m_fAngleAvg = m_tDataCounter.m_fAngle85Avg;
                        m_tDataCounterTwoItem.m_fAngleMax = m_tDataCounter.m_fAngle85Max;
                        m_tDataCounterTwoItem.m_fAngleMin = m_tDataCounter.m_fAngle85Min;
                        m_tDataCounterTwoItem.m_fAngleSTDEVP = m_tDataCounter.m_fAngle85STDEVP;
                        m_tDataCounterTwoItem.m_fLowerLimit = m_tLimitModeCfg.m_uLimit85L;
                        m_tDataCounterTwoItem.m_fUpperLimit = m_tLimitModeCfg.m_uLimit85U;
                        m_tDataCounterTwoItem.m_uAngleCounter = m_tDataCounter.m_uAngle85Counter;
                        m_tDataCounterTwoItem.m_uPassCounter = m_tDataCounter.m_uAngle85Pass;
                    }
                    break;
            }
            /***************************第一组参数第一个数据***************************/
            DrawPT.RecalcRects(40, DrawPicture.m_uTwoGridMagin1, m_uWidth - 2 * (m_uMaginL + 40), DrawPicture.m_uTwoGridHeight1);
            DrawPT.DrawGridCounter(ref m_tGraphics, ref m_tDataCounterOneItem);//绘制列表部分
            /***************************第一组参数第二个数据***************************/
            DrawPT.RecalcRects(40, DrawPicture.m_uTwoPloyMagrin1, m_uWidth - 2 * (m_uMaginL + 40), DrawPicture.m_uTwoPloyHeight1);
            m_fRangeLow = m_tDataCounterOneItem.m_fAngleMin <= m_tDataCounterOneItem.m_fLowerLimit ? m_tDataCounterOneItem.m_fAngleMin : m_tDataCounterOneItem.m_fLowerLimit;
            m_fRangeMax = m_tDataCounterOneItem.m_fAngleMax >= m_tDataCounterOneItem.m_fUpperLimit ? m_tDataCounterOneItem.m_fAngleMax : m_tDataCounterOneItem.m_fUpperLimit;

            m_fRangeVar = (float)((m_fRangeMax - m_fRangeLow) / 50.0);
            if (m_fRangeVar < 0.1f) m_fRangeVar = 0.1f;
            m_fRangeMax += m_fRangeVar * 2;
            if (m_fRangeLow == m_tDataCounterOneItem.m_fLowerLimit)
            {
                if (m_fRangeLow > m_fRangeVar) m_fRangeMin = m_fRangeLow - m_fRangeVar;
            }
            else
            {
                if (m_fRangeLow > m_fRangeVar) m_fRangeMin = m_fRangeLow - m_fRangeVar;
            }
            DrawPT.SetRange(0, m_fRangeMin, m_ExeclList.Count, m_fRangeMax);
            Point[] m_tPoints = new Point[m_ExeclList.Count];
            for (int i = 0; i < m_ExeclList.Count; i++)
            {
                if (m_tDataCounterOneItem.m_fAngle == 20) m_fTmpAngle = m_ExeclList[i].m_fAngle20Value;
                if (m_tDataCounterOneItem.m_fAngle == 60) m_fTmpAngle = m_ExeclList[i].m_fAngle60Value;
                if (m_tDataCounterOneItem.m_fAngle == 85) m_fTmpAngle = m_ExeclList[i].m_fAngle85Value;
                Point point = new Point();
                if (i == 0) point.X = DrawPT.GetOriginLeft(); else point.X = DrawPT.GetOriginLeft() + (int)((i + 1) / DrawPT.GetScaleX());
                point.Y = DrawPT.GetOriginBottom() - (int)((m_fTmpAngle - m_fRangeMin) / DrawPT.GetScaleY());
                point.Y = point.Y <= DrawPT.GetOriginBottom() ? point.Y : DrawPT.GetOriginBottom();
                m_tPoints[i] = point;
            }
            DrawPT.DrawPlot(m_tPoints, ref m_tDataCounterOneItem, ref m_tGraphics);//绘制列表部分
            /***************************第二组参数第一个数据***************************/
            DrawPT.RecalcRects(40, DrawPicture.m_uTwoGridMagin2, m_uWidth - 2 * (m_uMaginL + 40), DrawPicture.m_uTwoGridHeight2);
            DrawPT.DrawGridCounter(ref m_tGraphics, ref m_tDataCounterTwoItem);//绘制列表部分
            /***************************第二组参数第二个数据***************************/
            DrawPT.RecalcRects(40, DrawPicture.m_uTwoPloyMagrin2, m_uWidth - 2 * (m_uMaginL + 40), DrawPicture.m_uTwoPloyHeight2);
            m_fRangeLow = m_tDataCounterTwoItem.m_fAngleMin <= m_tDataCounterTwoItem.m_fLowerLimit ? m_tDataCounterTwoItem.m_fAngleMin : m_tDataCounterTwoItem.m_fLowerLimit;
            m_fRangeMax = m_tDataCounterTwoItem.m_fAngleMax >= m_tDataCounterTwoItem.m_fUpperLimit ? m_tDataCounterTwoItem.m_fAngleMax : m_tDataCounterTwoItem.m_fUpperLimit;

            m_fRangeVar = (float)((m_fRangeMax - m_fRangeLow) / 50.0);
            if (m_fRangeVar < 0.1f) m_fRangeVar = 0.1f;
            m_fRangeMax += m_fRangeVar * 2;
            if (m_fRangeLow == m_tDataCounterTwoItem.m_fLowerLimit)
            {
                if (m_fRangeLow > m_fRangeVar) m_fRangeMin = m_fRangeLow - m_fRangeVar;
            }
            else
            {
                if (m_fRangeLow > m_fRangeVar) m_fRangeMin = m_fRangeLow - m_fRangeVar;
            }
            DrawPT.SetRange(0, m_fRangeMin, m_ExeclList.Count, m_fRangeMax);
            m_tPoints = new Point[m_ExeclList.Count];
            for (int i = 0; i < m_ExeclList.Count; i++)
            {
                if (m_tDataCounterTwoItem.m_fAngle == 20) m_fTmpAngle = m_ExeclList[i].m_fAngle20Value;
                if (m_tDataCounterTwoItem.m_fAngle == 60) m_fTmpAngle = m_ExeclList[i].m_fAngle60Value;
                if (m_tDataCounterTwoItem.m_fAngle == 85) m_fTmpAngle = m_ExeclList[i].m_fAngle85Value;
                Point point = new Point();
                if (i == 0) point.X = DrawPT.GetOriginLeft(); else point.X = DrawPT.GetOriginLeft() + (int)((i + 1) / DrawPT.GetScaleX());
                point.Y = DrawPT.GetOriginBottom() - (int)((m_fTmpAngle - m_fRangeMin) / DrawPT.GetScaleY());
                point.Y = point.Y <= DrawPT.GetOriginBottom() ? point.Y : DrawPT.GetOriginBottom();
                m_tPoints[i] = point;
            }
            m_tDrawPicture.DrawPlot(m_tPoints, ref m_tDataCounterTwoItem, ref m_tGraphics);//绘制列表部分
        }


        /// <summary> 绘制三角度
        /// </summary> 
        public void DrawThreeAngle(ref DrawPicture DrawPT, ref Graphics m_tGraphics, int m_uWidth, int m_uMaginL)
        {
            // Fills all three angle items without regard to the mask and draws three box-and-plot
            // blocks in the three-angle positions, for 20°, 60° and 85° in that order.
            float m_fTmpAngle = 0;
            float m_fRangeMax = 0;
            float m_fRangeMin = 0;
            float m_fRangeVar = 0;
            float m_fRangeLow = 0;
            DataCounterItem m_tDataCounterOneItem = new DataCounterItem();
            DataCounterItem m_tDataCounterTwoItem = new DataCounterItem();
            DataCounterItem m_tDataCounterThreeItem = new DataCounterItem();
            m_tDataCounterOneItem = DataCounterItem.Empty;
            m_tDataCounterOneItem.m_fAngle = 20;
            m_tDataCounterOneItem.m_fAngleAvg = m_tDataCounter.m_fAngle20Avg;
            m_tDataCounterOneItem.m_fAngleMax = m_tDataCounter.m_fAngle20Max;
            m_tDataCounterOneItem.m_fAngleMin = m_tDataCounter.m_fAngle20Min;
            m_tDataCounterOneItem.m_fAngleSTDEVP = m_tDataCounter.m_fAngle20STDEVP;
            m_tDataCounterOneItem.m_fLowerLimit = m_tLimitModeCfg.m_uLimit20L;
            m_tDataCounterOneItem.m_fUpperLimit = m_tLimitModeCfg.m_uLimit20U;
            m_tDataCounterOneItem.m_uAngleCounter = m_tDataCounter.m_uAngle20Counter;
            m_tDataCounterOneItem.m_uPassCounter = m_tDataCounter.m_uAngle20Pass;
            m_tDataCounterTwoItem = DataCounterItem.Empty;
            m_tDataCounterTwoItem.m_fAngle = 60;
            m_tDataCounterTwoItem.m_fAngleAvg = m_tDataCounter.m_fAngle60Avg;
            m_tDataCounterTwoItem.m_fAngleMax = m_tDataCounter.m_fAngle60Max;
            m_tDataCounterTwoItem.m_fAngleMin = m_tDataCounter.m_fAngle60Min;
            m_tDataCounterTwoItem.m_fAngleSTDEVP = m_tDataCounter.m_fAngle60STDEVP;
            m_tDataCounterTwoItem.m_fLowerLimit = m_tLimitModeCfg.m_uLimit60L;
            m_tDataCounterTwoItem.m_fUpperLimit = m_tLimitModeCfg.m_uLimit60U;
            m_tDataCounterTwoItem.m_uAngleCounter = m_tDataCounter.m_uAngle60Counter;
            m_tDataCounterTwoItem.m_uPassCounter = m_tDataCounter.m_uAngle60Pass;
            m_tDataCounterThreeItem = DataCounterItem.Empty;
            m_tDataCounterThreeItem.m_fAngle = 85;
            m_tDataCounterThreeItem.m_fAngleAvg = m_tDataCounter.m_fAngle85Avg;
            m_tDataCounterThreeItem.m_fAngleMax = m_tDataCounter.m_fAngle85Max;
            m_tDataCounterThreeItem.m_fAngleMin = m_tDataCounter.m_fAngle85Min;
            m_tDataCounterThreeItem.m_fAngleSTDEVP = m_tDataCounter.m_fAngle85STDEVP;
            m_tDataCounterThreeItem.m_fLowerLimit = m_tLimitModeCfg.m_uLimit85L;
            m_tDataCounterThreeItem.m_fUpperLimit = m_tLimitModeCfg.m_uLimit85U;
            m_tDataCounterThreeItem.m_uAngleCounter = m_tDataCounter.m_uAngle85Counter;
            m_tDataCounterThreeItem.m_uPassCounter = m_tDataCounter.m_uAngle85Pass;
            /***************************第一组参数第一个数据***************************/
            DrawPT.RecalcRects(40, DrawPicture.m_uThreeGridMagin1, m_uWidth - 2 * (m_uMaginL + 40), DrawPicture.m_uThreeGridHeight1);
            DrawPT.DrawGridCounter(ref m_tGraphics, ref m_tDataCounterOneItem);//绘制列表部分
            /***************************第一组参数第二个数据***************************/
            DrawPT.RecalcRects(40, DrawPicture.m_uThreePloyMagrin1, m_uWidth - 2 * (m_uMaginL + 40), DrawPicture.m_uThreePloyHeight1);
            m_fRangeLow = m_tDataCounterOneItem.m_fAngleMin <= m_tDataCounterOneItem.m_fLowerLimit ? m_tDataCounterOneItem.m_fAngleMin : m_tDataCounterOneItem.m_fLowerLimit;
            m_fRangeMax = m_tDataCounterOneItem.m_fAngleMax >= m_tDataCounterOneItem.m_fUpperLimit ? m_tDataCounterOneItem.m_fAngleMax : m_tDataCounterOneItem.m_fUpperLimit;

            m_fRangeVar = (float)((m_fRangeMax - m_fRangeLow) / 50.0);
            if (m_fRangeVar < 0.1f) m_fRangeVar = 0.1f;
            m_fRangeMax += m_fRangeVar * 2;
            if (m_fRangeLow == m_tDataCounterOneItem.m_fLowerLimit)
            {
                if (m_fRangeLow > m_fRangeVar) m_fRangeMin = m_fRangeLow - m_fRangeVar;
            }
            else
            {
                if (m_fRangeLow > m_fRangeVar) m_fRangeMin = m_fRangeLow - m_fRangeVar;
            }
            DrawPT.SetRange(0, m_fRangeMin, m_ExeclList.Count, m_fRangeMax);
            Point[] m_tPoints = new Point[m_ExeclList.Count];
            for (int i = 0; i < m_ExeclList.Count; i++)
            {
                Point point = new Point();
                if (i == 0) point.X = DrawPT.GetOriginLeft(); else point.X = DrawPT.GetOriginLeft() + (int)((i + 1) / DrawPT.GetScaleX());
                point.Y = DrawPT.GetOriginBottom() - (int)((m_ExeclList[i].m_fAngle20Value - m_fRangeMin) / DrawPT.GetScaleY());
                point.Y = point.Y <= DrawPT.GetOriginBottom() ? point.Y : DrawPT.GetOriginBottom();
                m_tPoints[i] = point;
            }
            DrawPT.DrawPlot(m_tPoints, ref m_tDataCounterOneItem, ref m_tGraphics);//绘制列表部分
            /***************************第二组参数第一个数据***************************/
            DrawPT.RecalcRects(40, DrawPicture.m_uThreeGridMagin2, m_uWidth - 2 * (m_uMaginL + 40), DrawPicture.m_uThreeGridHeight2);
            DrawPT.DrawGridCounter(ref m_tGraphics, ref m_tDataCounterTwoItem);//绘制列表部分
            /***************************第二组参数第二个数据***************************/
            DrawPT.RecalcRects(40, DrawPicture.m_uThreePloyMagrin2, m_uWidth - 2 * (m_uMaginL + 40), DrawPicture.m_uThreePloyHeight2);
            m_fRangeLow = m_tDataCounterTwoItem.m_fAngleMin <= m_tDataCounterTwoItem.m_fLowerLimit ? m_tDataCounterTwoItem.m_fAngleMin : m_tDataCounterTwoItem.m_fLowerLimit;
            m_fRangeMax = m_tDataCounterTwoItem.m_fAngleMax >= m_tDataCounterTwoItem.m_fUpperLimit ? m_tDataCounterTwoItem.m_fAngleMax : m_tDataCounterTwoItem.m_fUpperLimit;

            m_fRangeVar = (float)((m_fRangeMax - m_fRangeLow) / 50.0);
            if (m_fRangeVar < 0.1f) m_fRangeVar = 0.1f;
            m_fRangeMax += m_fRangeVar * 2;
            if (m_fRangeLow == m_tDataCounterTwoItem.m_fLowerLimit)
            {
                if (m_fRangeLow > m_fRangeVar) m_fRangeMin = m_fRangeLow - m_fRangeVar;
            }
            else
            {
                if (m_fRangeLow > m_fRangeVar) m_fRangeMin = m_fRangeLow - m_fRangeVar;
            }
            DrawPT.SetRange(0, m_fRangeMin, m_ExeclList.Count, m_fRangeMax);
            m_tPoints = new Point[m_ExeclList.Count];
            for (int i = 0; i < m_ExeclList.Count; i++)
            {
                Point point = new Point();
                if (i == 0) point.X = DrawPT.GetOriginLeft(); else point.X = DrawPT.GetOriginLeft() + (int)((i + 1) / DrawPT.GetScaleX());
                point.Y = DrawPT.GetOriginBottom() - (int)((m_ExeclList[i].m_fAngle60Value - m_fRangeMin) / DrawPT.GetScaleY());
                point.Y = point.Y <= DrawPT.GetOriginBottom() ? point.Y : DrawPT.GetOriginBottom();
                m_tPoints[i] = point;
            }
            DrawPT.DrawPlot(m_tPoints, ref m_tDataCounterTwoItem, ref m_tGraphics);//绘制列表部分
            /***************************第三组参数第一个数据***************************/
            DrawPT.RecalcRects(40, DrawPicture.m_uThreeGridMagin3, m_uWidth - 2 * (m_uMaginL + 40), DrawPicture.m_uThreeGridHeight3);
            DrawPT.DrawGridCounter(ref m_tGraphics, ref m_tDataCounterThreeItem);//绘制列表部分
            /***************************第三组参数第二个数据***************************/
            DrawPT.RecalcRects(40, DrawPicture.m_uThreePloyMagrin3, m_uWidth - 2 * (m_uMaginL + 40), DrawPicture.m_uThreePloyHeight3);
            m_fRangeLow = m_tDataCounterThreeItem.m_fAngleMin <= m_tDataCounterThreeItem.m_fLowerLimit ? m_tDataCounterThreeItem.m_fAngleMin : m_tDataCounterThreeItem.m_fLowerLimit;
            m_fRangeMax = m_tDataCounterThreeItem.m_fAngleMax >= m_tDataCounterThreeItem.m_fUpperLimit ? m_tDataCounterThreeItem.m_fAngleMax : m_tDataCounterThreeItem.m_fUpperLimit;

            m_fRangeVar = (float)((m_fRangeMax - m_fRangeLow) / 50.0);
            if (m_fRangeVar < 0.1f) m_fRangeVar = 0.1f;
            m_fRangeMax += m_fRangeVar * 2;
            if (m_fRangeLow == m_tDataCounterThreeItem.m_fLowerLimit)
            {
                if (m_fRangeLow > m_fRangeVar) m_fRangeMin = m_fRangeLow - m_fRangeVar;
            }
            else
            {
                if (m_fRangeLow > m_fRangeVar) m_fRangeMin = m_fRangeLow - m_fRangeVar;
            }
            DrawPT.SetRange(0, m_fRangeMin, m_ExeclList.Count, m_fRangeMax);
            m_tPoints = new Point[m_ExeclList.Count];
            for (int i = 0; i < m_ExeclList.Count; i++)
            {
                Point point = new Point();
                if (i == 0) point.X = DrawPT.GetOriginLeft(); else point.X = DrawPT.GetOriginLeft() + (int)((i + 1) / DrawPT.GetScaleX());
                point.Y = DrawPT.GetOriginBottom() - (int)((m_ExeclList[i].m_fAngle85Value - m_fRangeMin) / DrawPT.GetScaleY());
                point.Y = point.Y <= DrawPT.GetOriginBottom() ? point.Y : DrawPT.GetOriginBottom();
                m_tPoints[i] = point;
            }
            DrawPT.DrawPlot(m_tPoints, ref m_tDataCounterThreeItem, ref m_tGraphics);//绘制列表部分
        }

        #endregion

        #region 辅助函数
        private void UpdateStatusByUserLimitChange(ref DevComponents.DotNetBar.Controls.DataGridViewX m_tGridView)
        {
            // Re-checks rows already in the grid after new limits are acknowledged. Each reading
            // is parsed back from its cell and painted red when outside its limits or white when
            // inside, and the fail mask in the check cell's Tag is rebuilt. The loop leaves out
            // the last row, as ReadItemToExeclList does.
            for (int i = 0; i < m_tGridView.RowCount - 1; i++)
            {
                byte bIspass = 0x00;
                // Parsing works because the cell text was written with ToString("f1") under the
                // same en-US culture.
                float fValue = float.Parse(m_tGridView.Rows[i].Cells[2].Value.ToString());
                if (fValue > m_tLimitModeCfg.m_uLimit20U || fValue < m_tLimitModeCfg.m_uLimit20L)
                {
                    bIspass |= 0x01;
                    m_tGridView.Rows[i].Cells[2].Style.BackColor = Color.FromArgb(255, 0, 0);
                }
                else
                {
                    m_tGridView.Rows[i].Cells[2].Style.BackColor = Color.FromArgb(255, 255, 255);
                }
                fValue = float.Parse(m_tGridView.Rows[i].Cells[3].Value.ToString());
                if (fValue > m_tLimitModeCfg.m_uLimit60U || fValue < m_tLimitModeCfg.m_uLimit60L)
                {
                    bIspass |= 0x02;
                    m_tGridView.Rows[i].Cells[3].Style.BackColor = Color.FromArgb(255, 0, 0);
                }
                else
                {
                    m_tGridView.Rows[i].Cells[3].Style.BackColor = Color.FromArgb(255, 255, 255);
                }
                fValue = float.Parse(m_tGridView.Rows[i].Cells[4].Value.ToString());
                if (fValue > m_tLimitModeCfg.m_uLimit85U || fValue < m_tLimitModeCfg.m_uLimit85L)
                {
                    bIspass |= 0x04;
                    m_tGridView.Rows[i].Cells[4].Style.BackColor = Color.FromArgb(255, 0, 0);
                }
                else
                {
                    m_tGridView.Rows[i].Cells[4].Style.BackColor = Color.FromArgb(255, 255, 255);
                }
                m_tGridView.Rows[i].Cells["HCheckBox"].Tag = bIspass;
            }
        }
        /// <summary>
        /// 全局更换语言
        /// </summary>
        /// <param name="name"></param>
        public static void SetCurrentThreadCultureInfo(string name)
        {
            // Sets the resource culture and the thread's formatting culture. The switch maps
            // zh-CHT to zh-TW before CreateSpecificCulture; every call in this class passes en-US,
            // which maps to itself.
            Properties.Resources.Culture = new CultureInfo(name);
            var remapCultureName = name;
            switch (Properties.Resources.Culture.Name)
            {
                case "en-US":
                    remapCultureName = "en-US";
                    break;
                case "zh-CHT":
                    remapCultureName = "zh-TW";
                    break;
                default:
                    break;
            }
            System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(remapCultureName);

        }
        #endregion

        private void NormalMod_Click(object sender, EventArgs e)
        {
            // Reading Handle creates the dialog's window, so its handle can be stored before
            // ShowDialog. While the dialog is modal, replies at 0x0050 and 0x0140 post their angle
            // values to it. Clearing m_tHandle after it closes stops the posts before the dialog
            // is disposed.
            NormalModify NormalDlg = new NormalModify(m_tLimitModeCfg.m_bIsSingleAngle == 1 ? true : false, ref m_tMainForm);
            m_tHandle = NormalDlg.Handle;
            NormalDlg.ShowDialog();
            m_tHandle = IntPtr.Zero;
            NormalDlg.Dispose();
        }
        


        #region 获取角度值
        public bool GetAngleValue(byte[] m_cBuffer, uint m_uLength,ref NormalValuelParam m_tNormalValuelParam)
        {

            // Needs at least 16 bytes, byte 6 = 0x08 and a good CRC on the 8-byte payload. The
            // three words from offset 8 become the 20°, 60° and 85° values in tenths. On any
            // failed check it returns false and leaves the values unchanged.
            if (m_uLength < 16) return false;
            if (m_cBuffer[6] != 0x08) return false;

            if (!ModBusFun.CheckFrameDataCRCIsOK(m_cBuffer, 8, 0x08))
            {
                ShowBottomNotify("Read Device Working Mode: CRC Check Failed!", true);
                return false;
            }
            else
            {
                m_tNormalValuelParam.m_fV20V = ModBusFun.MakeWord(m_cBuffer[9], m_cBuffer[8]) / 10f;
                m_tNormalValuelParam.m_fV60V = ModBusFun.MakeWord(m_cBuffer[11], m_cBuffer[10]) / 10f;
                m_tNormalValuelParam.m_fV85V = ModBusFun.MakeWord(m_cBuffer[13], m_cBuffer[12]) / 10f;
                return true;
            }
        }
        public void WriteDefaultFactoryValueParam(byte[] m_cBufferRead)
        {
            // Copies the 8 payload bytes of a read reply (offsets 8–15) into a new frame and puts
            // their CRC at indexes 8–9, LOBYTE first. It then sends the frame; the rest of the
            // 17-byte array stays zero.
            ushort nCRC = 0;//CRC 校验
            byte[] sendBytes = new byte[17];
            sendBytes[0] = m_cBufferRead[8];
            sendBytes[1] = m_cBufferRead[9];
            sendBytes[2] = m_cBufferRead[10];
            sendBytes[3] = m_cBufferRead[11];
            sendBytes[4] = m_cBufferRead[12];
            sendBytes[5] = m_cBufferRead[13];
            sendBytes[6] = m_cBufferRead[14];
            sendBytes[7] = m_cBufferRead[15];
            nCRC = ModBusFun.CRCCheck(sendBytes, 8);
            sendBytes[8] = ModBusFun.LOBYTE((short)(nCRC));
            sendBytes[9] = ModBusFun.HIBYTE((short)(nCRC));
            QueryFunCode.DefaultFactoryWriteValue(ref m_tQueryNode, sendBytes);
        }
        #endregion
    }
}
