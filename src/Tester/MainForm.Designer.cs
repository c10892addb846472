namespace VelnoLin
{
    partial class MainForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            TextBoxEx.TTextBoxBorderRenderStyle textBoxBorderRenderStyle1 = new TextBoxEx.TTextBoxBorderRenderStyle();
            TextBoxEx.TTextBoxBorderRenderStyle textBoxBorderRenderStyle2 = new TextBoxEx.TTextBoxBorderRenderStyle();
            TextBoxEx.TTextBoxBorderRenderStyle textBoxBorderRenderStyle3 = new TextBoxEx.TTextBoxBorderRenderStyle();
            TextBoxEx.TTextBoxBorderRenderStyle textBoxBorderRenderStyle4 = new TextBoxEx.TTextBoxBorderRenderStyle();
            TextBoxEx.TTextBoxBorderRenderStyle textBoxBorderRenderStyle5 = new TextBoxEx.TTextBoxBorderRenderStyle();
            TextBoxEx.TTextBoxBorderRenderStyle textBoxBorderRenderStyle6 = new TextBoxEx.TTextBoxBorderRenderStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            TextBoxEx.TTextBoxBorderRenderStyle textBoxBorderRenderStyle7 = new TextBoxEx.TTextBoxBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.dotNetBarManager1 = new DevComponents.DotNetBar.DotNetBarManager(this.components);
            this.barBottomDockSite = new DevComponents.DotNetBar.DockSite();
            this.barLeftDockSite = new DevComponents.DotNetBar.DockSite();
            this.barRightDockSite = new DevComponents.DotNetBar.DockSite();
            this.dockSite4 = new DevComponents.DotNetBar.DockSite();
            this.dockSite1 = new DevComponents.DotNetBar.DockSite();
            this.dockSite2 = new DevComponents.DotNetBar.DockSite();
            this.dockSite3 = new DevComponents.DotNetBar.DockSite();
            this.barTopDockSite = new DevComponents.DotNetBar.DockSite();
            this.LFirmwareVersion = new System.Windows.Forms.Label();
            this.LSN = new System.Windows.Forms.Label();
            this.LStandardDate = new System.Windows.Forms.Label();
            this.LProductDate = new System.Windows.Forms.Label();
            this.LDeviceName = new System.Windows.Forms.Label();
            this.ParamGroup = new System.Windows.Forms.GroupBox();
            this.BtnSetup = new DevComponents.DotNetBar.ButtonX();
            this.LimitGroup = new System.Windows.Forms.GroupBox();
            this.TL60 = new TextBoxEx.TxtBoxEx();
            this.TL20 = new TextBoxEx.TxtBoxEx();
            this.TU85 = new TextBoxEx.TxtBoxEx();
            this.TU60 = new TextBoxEx.TxtBoxEx();
            this.TU20 = new TextBoxEx.TxtBoxEx();
            this.TL85 = new TextBoxEx.TxtBoxEx();
            this.R85 = new System.Windows.Forms.CheckBox();
            this.R60 = new System.Windows.Forms.CheckBox();
            this.R20 = new System.Windows.Forms.CheckBox();
            this.L85 = new System.Windows.Forms.Label();
            this.L60 = new System.Windows.Forms.Label();
            this.L20 = new System.Windows.Forms.Label();
            this.LUpperLimit = new System.Windows.Forms.Label();
            this.LLowerLimit = new System.Windows.Forms.Label();
            this.LDispaly = new System.Windows.Forms.Label();
            this.LAngle = new System.Windows.Forms.Label();
            this.ModeGroup = new System.Windows.Forms.GroupBox();
            this.BtnQC = new System.Windows.Forms.RadioButton();
            this.BtnNormal = new System.Windows.Forms.RadioButton();
            this.BtnMeasure = new DevComponents.DotNetBar.ButtonX();
            this.BtnExportExcel = new DevComponents.DotNetBar.ButtonX();
            this.BtnClear = new DevComponents.DotNetBar.ButtonX();
            this.BtnReport = new DevComponents.DotNetBar.ButtonX();
            this.DataGridxCtrl = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.HCheckBox = new DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn();
            this.HSN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.H20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.H60 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.H85 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.NormalMod = new DevComponents.DotNetBar.ButtonX();
            this.DeviceGroup = new System.Windows.Forms.GroupBox();
            this.TFirewareVersion = new TextBoxEx.TxtBoxEx();
            this.TSN = new TextBoxEx.TxtBoxEx();
            this.TStandradDate = new TextBoxEx.TxtBoxEx();
            this.TProductionDate = new TextBoxEx.TxtBoxEx();
            this.TDeviceName = new TextBoxEx.TxtBoxEx();
            this.usbHidPort1 = new UsbLibrary.UsbHidPort(this.components);
            this.ParamGroup.SuspendLayout();
            this.LimitGroup.SuspendLayout();
            this.ModeGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridxCtrl)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.DeviceGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // dotNetBarManager1
            // 
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlC);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlA);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlV);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlX);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlZ);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Del);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Ins);
            this.dotNetBarManager1.BottomDockSite = this.barBottomDockSite;
            this.dotNetBarManager1.LeftDockSite = this.barLeftDockSite;
            this.dotNetBarManager1.ParentForm = this;
            this.dotNetBarManager1.RightDockSite = this.barRightDockSite;
            this.dotNetBarManager1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2000;
            this.dotNetBarManager1.ToolbarBottomDockSite = this.dockSite4;
            this.dotNetBarManager1.ToolbarLeftDockSite = this.dockSite1;
            this.dotNetBarManager1.ToolbarRightDockSite = this.dockSite2;
            this.dotNetBarManager1.ToolbarTopDockSite = this.dockSite3;
            this.dotNetBarManager1.TopDockSite = this.barTopDockSite;
            // 
            // barBottomDockSite
            // 
            this.barBottomDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barBottomDockSite.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barBottomDockSite.Location = new System.Drawing.Point(0, 735);
            this.barBottomDockSite.Name = "barBottomDockSite";
            this.barBottomDockSite.Size = new System.Drawing.Size(1114, 0);
            this.barBottomDockSite.TabIndex = 3;
            this.barBottomDockSite.TabStop = false;
            // 
            // barLeftDockSite
            // 
            this.barLeftDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barLeftDockSite.Dock = System.Windows.Forms.DockStyle.Left;
            this.barLeftDockSite.Location = new System.Drawing.Point(0, 0);
            this.barLeftDockSite.Name = "barLeftDockSite";
            this.barLeftDockSite.Size = new System.Drawing.Size(0, 735);
            this.barLeftDockSite.TabIndex = 0;
            this.barLeftDockSite.TabStop = false;
            // 
            // barRightDockSite
            // 
            this.barRightDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barRightDockSite.Dock = System.Windows.Forms.DockStyle.Right;
            this.barRightDockSite.Location = new System.Drawing.Point(1114, 0);
            this.barRightDockSite.Name = "barRightDockSite";
            this.barRightDockSite.Size = new System.Drawing.Size(0, 735);
            this.barRightDockSite.TabIndex = 1;
            this.barRightDockSite.TabStop = false;
            // 
            // dockSite4
            // 
            this.dockSite4.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite4.Location = new System.Drawing.Point(0, 735);
            this.dockSite4.Name = "dockSite4";
            this.dockSite4.Size = new System.Drawing.Size(1114, 0);
            this.dockSite4.TabIndex = 8;
            this.dockSite4.TabStop = false;
            // 
            // dockSite1
            // 
            this.dockSite1.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite1.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSite1.Location = new System.Drawing.Point(0, 0);
            this.dockSite1.Name = "dockSite1";
            this.dockSite1.Size = new System.Drawing.Size(0, 735);
            this.dockSite1.TabIndex = 5;
            this.dockSite1.TabStop = false;
            // 
            // dockSite2
            // 
            this.dockSite2.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite2.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite2.Location = new System.Drawing.Point(1114, 0);
            this.dockSite2.Name = "dockSite2";
            this.dockSite2.Size = new System.Drawing.Size(0, 735);
            this.dockSite2.TabIndex = 6;
            this.dockSite2.TabStop = false;
            // 
            // dockSite3
            // 
            this.dockSite3.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite3.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSite3.Location = new System.Drawing.Point(0, 0);
            this.dockSite3.Name = "dockSite3";
            this.dockSite3.Size = new System.Drawing.Size(1114, 0);
            this.dockSite3.TabIndex = 7;
            this.dockSite3.TabStop = false;
            // 
            // barTopDockSite
            // 
            this.barTopDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barTopDockSite.Dock = System.Windows.Forms.DockStyle.Top;
            this.barTopDockSite.Location = new System.Drawing.Point(0, 0);
            this.barTopDockSite.Name = "barTopDockSite";
            this.barTopDockSite.Size = new System.Drawing.Size(1114, 0);
            this.barTopDockSite.TabIndex = 2;
            this.barTopDockSite.TabStop = false;
            // 
            // LFirmwareVersion
            // 
            this.LFirmwareVersion.BackColor = System.Drawing.Color.Transparent;
            this.LFirmwareVersion.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LFirmwareVersion.Location = new System.Drawing.Point(18, 216);
            this.LFirmwareVersion.Name = "LFirmwareVersion";
            this.LFirmwareVersion.Size = new System.Drawing.Size(161, 18);
            this.LFirmwareVersion.TabIndex = 9;
            this.LFirmwareVersion.Text = "Firmware  Version";
            this.LFirmwareVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LSN
            // 
            this.LSN.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LSN.Location = new System.Drawing.Point(18, 169);
            this.LSN.Name = "LSN";
            this.LSN.Size = new System.Drawing.Size(143, 18);
            this.LSN.TabIndex = 7;
            this.LSN.Text = "SN";
            this.LSN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LStandardDate
            // 
            this.LStandardDate.BackColor = System.Drawing.Color.Transparent;
            this.LStandardDate.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LStandardDate.Location = new System.Drawing.Point(-1, 122);
            this.LStandardDate.Name = "LStandardDate";
            this.LStandardDate.Size = new System.Drawing.Size(161, 24);
            this.LStandardDate.TabIndex = 2;
            this.LStandardDate.Text = "Calibration Date";
            this.LStandardDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LProductDate
            // 
            this.LProductDate.BackColor = System.Drawing.Color.Transparent;
            this.LProductDate.Location = new System.Drawing.Point(18, 75);
            this.LProductDate.Name = "LProductDate";
            this.LProductDate.Size = new System.Drawing.Size(143, 18);
            this.LProductDate.TabIndex = 1;
            this.LProductDate.Text = "Production Date";
            this.LProductDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LDeviceName
            // 
            this.LDeviceName.BackColor = System.Drawing.Color.Transparent;
            this.LDeviceName.Location = new System.Drawing.Point(18, 28);
            this.LDeviceName.Name = "LDeviceName";
            this.LDeviceName.Size = new System.Drawing.Size(107, 18);
            this.LDeviceName.TabIndex = 0;
            this.LDeviceName.Text = "Device Name";
            this.LDeviceName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LDeviceName.Visible = false;
            // 
            // ParamGroup
            // 
            this.ParamGroup.Controls.Add(this.BtnSetup);
            this.ParamGroup.Controls.Add(this.LimitGroup);
            this.ParamGroup.Controls.Add(this.ModeGroup);
            this.ParamGroup.Location = new System.Drawing.Point(457, 12);
            this.ParamGroup.Name = "ParamGroup";
            this.ParamGroup.Size = new System.Drawing.Size(648, 256);
            this.ParamGroup.TabIndex = 10;
            this.ParamGroup.TabStop = false;
            this.ParamGroup.Text = "Param Setting";
            // 
            // BtnSetup
            // 
            this.BtnSetup.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BtnSetup.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.BtnSetup.Location = new System.Drawing.Point(515, 143);
            this.BtnSetup.Name = "BtnSetup";
            this.BtnSetup.Size = new System.Drawing.Size(112, 51);
            this.BtnSetup.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.BtnSetup.TabIndex = 3;
            this.BtnSetup.Text = "Setup";
            this.BtnSetup.Click += new System.EventHandler(this.BtnSetup_Click);
            // 
            // LimitGroup
            // 
            this.LimitGroup.Controls.Add(this.TL60);
            this.LimitGroup.Controls.Add(this.TL20);
            this.LimitGroup.Controls.Add(this.TU85);
            this.LimitGroup.Controls.Add(this.TU60);
            this.LimitGroup.Controls.Add(this.TU20);
            this.LimitGroup.Controls.Add(this.TL85);
            this.LimitGroup.Controls.Add(this.R85);
            this.LimitGroup.Controls.Add(this.R60);
            this.LimitGroup.Controls.Add(this.R20);
            this.LimitGroup.Controls.Add(this.L85);
            this.LimitGroup.Controls.Add(this.L60);
            this.LimitGroup.Controls.Add(this.L20);
            this.LimitGroup.Controls.Add(this.LUpperLimit);
            this.LimitGroup.Controls.Add(this.LLowerLimit);
            this.LimitGroup.Controls.Add(this.LDispaly);
            this.LimitGroup.Controls.Add(this.LAngle);
            this.LimitGroup.Location = new System.Drawing.Point(18, 90);
            this.LimitGroup.Name = "LimitGroup";
            this.LimitGroup.Size = new System.Drawing.Size(482, 162);
            this.LimitGroup.TabIndex = 2;
            this.LimitGroup.TabStop = false;
            this.LimitGroup.Text = "Limit Selection";
            // 
            // TL60
            // 
            this.TL60.AllowReturn = false;
            textBoxBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            textBoxBorderRenderStyle1.LineWidth = 1F;
            this.TL60.BorderRenderStyle = textBoxBorderRenderStyle1;
            this.TL60.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TL60.Location = new System.Drawing.Point(216, 94);
            this.TL60.Multiline = true;
            this.TL60.Name = "TL60";
            this.TL60.Size = new System.Drawing.Size(92, 28);
            this.TL60.TabIndex = 21;
            this.TL60.Text = "2";
            this.TL60.TextMargin = new System.Windows.Forms.Padding(1);
            this.TL60.WordWrap = false;
            // 
            // TL20
            // 
            this.TL20.AllowReturn = false;
            textBoxBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            textBoxBorderRenderStyle2.LineWidth = 1F;
            this.TL20.BorderRenderStyle = textBoxBorderRenderStyle2;
            this.TL20.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TL20.Location = new System.Drawing.Point(212, 53);
            this.TL20.Multiline = true;
            this.TL20.Name = "TL20";
            this.TL20.Size = new System.Drawing.Size(92, 28);
            this.TL20.TabIndex = 20;
            this.TL20.Text = "1";
            this.TL20.TextMargin = new System.Windows.Forms.Padding(1);
            this.TL20.WordWrap = false;
            // 
            // TU85
            // 
            this.TU85.AllowReturn = false;
            textBoxBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            textBoxBorderRenderStyle3.LineWidth = 1F;
            this.TU85.BorderRenderStyle = textBoxBorderRenderStyle3;
            this.TU85.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TU85.Location = new System.Drawing.Point(344, 128);
            this.TU85.Multiline = true;
            this.TU85.Name = "TU85";
            this.TU85.Size = new System.Drawing.Size(92, 28);
            this.TU85.TabIndex = 25;
            this.TU85.Text = "6";
            this.TU85.TextMargin = new System.Windows.Forms.Padding(1);
            this.TU85.WordWrap = false;
            // 
            // TU60
            // 
            this.TU60.AllowReturn = false;
            textBoxBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            textBoxBorderRenderStyle4.LineWidth = 1F;
            this.TU60.BorderRenderStyle = textBoxBorderRenderStyle4;
            this.TU60.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TU60.Location = new System.Drawing.Point(344, 94);
            this.TU60.Multiline = true;
            this.TU60.Name = "TU60";
            this.TU60.Size = new System.Drawing.Size(92, 28);
            this.TU60.TabIndex = 24;
            this.TU60.Text = "5";
            this.TU60.TextMargin = new System.Windows.Forms.Padding(1);
            this.TU60.WordWrap = false;
            // 
            // TU20
            // 
            this.TU20.AllowReturn = false;
            textBoxBorderRenderStyle5.LineColor = System.Drawing.Color.LightGray;
            textBoxBorderRenderStyle5.LineWidth = 1F;
            this.TU20.BorderRenderStyle = textBoxBorderRenderStyle5;
            this.TU20.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TU20.Location = new System.Drawing.Point(344, 60);
            this.TU20.Multiline = true;
            this.TU20.Name = "TU20";
            this.TU20.Size = new System.Drawing.Size(92, 28);
            this.TU20.TabIndex = 23;
            this.TU20.Text = "4";
            this.TU20.TextMargin = new System.Windows.Forms.Padding(1);
            this.TU20.WordWrap = false;
            // 
            // TL85
            // 
            this.TL85.AllowReturn = false;
            textBoxBorderRenderStyle6.LineColor = System.Drawing.Color.LightGray;
            textBoxBorderRenderStyle6.LineWidth = 1F;
            this.TL85.BorderRenderStyle = textBoxBorderRenderStyle6;
            this.TL85.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TL85.Location = new System.Drawing.Point(216, 128);
            this.TL85.Multiline = true;
            this.TL85.Name = "TL85";
            this.TL85.Size = new System.Drawing.Size(92, 28);
            this.TL85.TabIndex = 22;
            this.TL85.Text = "3";
            this.TL85.TextMargin = new System.Windows.Forms.Padding(1);
            this.TL85.WordWrap = false;
            // 
            // R85
            // 
            this.R85.Location = new System.Drawing.Point(133, 130);
            this.R85.Name = "R85";
            this.R85.Size = new System.Drawing.Size(22, 21);
            this.R85.TabIndex = 19;
            this.R85.UseVisualStyleBackColor = true;
            this.R85.CheckedChanged += new System.EventHandler(this.R85_CheckedChanged);
            // 
            // R60
            // 
            this.R60.Location = new System.Drawing.Point(133, 98);
            this.R60.Name = "R60";
            this.R60.Size = new System.Drawing.Size(22, 21);
            this.R60.TabIndex = 18;
            this.R60.UseVisualStyleBackColor = true;
            this.R60.CheckedChanged += new System.EventHandler(this.R60_CheckedChanged);
            // 
            // R20
            // 
            this.R20.BackColor = System.Drawing.Color.Transparent;
            this.R20.Location = new System.Drawing.Point(133, 66);
            this.R20.Name = "R20";
            this.R20.Size = new System.Drawing.Size(22, 21);
            this.R20.TabIndex = 17;
            this.R20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.R20.UseVisualStyleBackColor = false;
            this.R20.CheckedChanged += new System.EventHandler(this.R20_CheckedChanged);
            // 
            // L85
            // 
            this.L85.BackColor = System.Drawing.Color.Transparent;
            this.L85.Location = new System.Drawing.Point(32, 130);
            this.L85.Name = "L85";
            this.L85.Size = new System.Drawing.Size(44, 18);
            this.L85.TabIndex = 16;
            this.L85.Text = "85°";
            this.L85.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // L60
            // 
            this.L60.BackColor = System.Drawing.Color.Transparent;
            this.L60.Location = new System.Drawing.Point(32, 99);
            this.L60.Name = "L60";
            this.L60.Size = new System.Drawing.Size(44, 20);
            this.L60.TabIndex = 15;
            this.L60.Text = "60°";
            this.L60.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // L20
            // 
            this.L20.BackColor = System.Drawing.Color.Transparent;
            this.L20.Location = new System.Drawing.Point(32, 69);
            this.L20.Name = "L20";
            this.L20.Size = new System.Drawing.Size(44, 18);
            this.L20.TabIndex = 14;
            this.L20.Text = "20°";
            this.L20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LUpperLimit
            // 
            this.LUpperLimit.BackColor = System.Drawing.Color.Transparent;
            this.LUpperLimit.Location = new System.Drawing.Point(333, 28);
            this.LUpperLimit.Name = "LUpperLimit";
            this.LUpperLimit.Size = new System.Drawing.Size(107, 18);
            this.LUpperLimit.TabIndex = 13;
            this.LUpperLimit.Text = "Upper Limit";
            this.LUpperLimit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LLowerLimit
            // 
            this.LLowerLimit.BackColor = System.Drawing.Color.Transparent;
            this.LLowerLimit.Location = new System.Drawing.Point(209, 28);
            this.LLowerLimit.Name = "LLowerLimit";
            this.LLowerLimit.Size = new System.Drawing.Size(107, 18);
            this.LLowerLimit.TabIndex = 12;
            this.LLowerLimit.Text = "Lower Limit";
            this.LLowerLimit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LDispaly
            // 
            this.LDispaly.BackColor = System.Drawing.Color.Transparent;
            this.LDispaly.Location = new System.Drawing.Point(115, 28);
            this.LDispaly.Name = "LDispaly";
            this.LDispaly.Size = new System.Drawing.Size(71, 18);
            this.LDispaly.TabIndex = 11;
            this.LDispaly.Text = "Display";
            this.LDispaly.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LAngle
            // 
            this.LAngle.BackColor = System.Drawing.Color.Transparent;
            this.LAngle.Location = new System.Drawing.Point(32, 28);
            this.LAngle.Name = "LAngle";
            this.LAngle.Size = new System.Drawing.Size(68, 18);
            this.LAngle.TabIndex = 10;
            this.LAngle.Text = "Angle";
            this.LAngle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ModeGroup
            // 
            this.ModeGroup.Controls.Add(this.BtnQC);
            this.ModeGroup.Controls.Add(this.BtnNormal);
            this.ModeGroup.Location = new System.Drawing.Point(18, 28);
            this.ModeGroup.Name = "ModeGroup";
            this.ModeGroup.Size = new System.Drawing.Size(482, 58);
            this.ModeGroup.TabIndex = 0;
            this.ModeGroup.TabStop = false;
            this.ModeGroup.Text = "Mode Selection";
            // 
            // BtnQC
            // 
            this.BtnQC.AutoSize = true;
            this.BtnQC.Location = new System.Drawing.Point(295, 20);
            this.BtnQC.Name = "BtnQC";
            this.BtnQC.Size = new System.Drawing.Size(96, 22);
            this.BtnQC.TabIndex = 1;
            this.BtnQC.TabStop = true;
            this.BtnQC.Text = "QC Mode";
            this.BtnQC.UseVisualStyleBackColor = true;
            // 
            // BtnNormal
            // 
            this.BtnNormal.AutoSize = true;
            this.BtnNormal.Location = new System.Drawing.Point(81, 24);
            this.BtnNormal.Name = "BtnNormal";
            this.BtnNormal.Size = new System.Drawing.Size(132, 22);
            this.BtnNormal.TabIndex = 0;
            this.BtnNormal.TabStop = true;
            this.BtnNormal.Text = "Normal Mode";
            this.BtnNormal.UseVisualStyleBackColor = true;
            // 
            // BtnMeasure
            // 
            this.BtnMeasure.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BtnMeasure.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.BtnMeasure.Location = new System.Drawing.Point(480, 269);
            this.BtnMeasure.Name = "BtnMeasure";
            this.BtnMeasure.Size = new System.Drawing.Size(132, 40);
            this.BtnMeasure.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.BtnMeasure.TabIndex = 11;
            this.BtnMeasure.Text = "Measure";
            this.BtnMeasure.Click += new System.EventHandler(this.BtnMeasure_Click);
            // 
            // BtnExportExcel
            // 
            this.BtnExportExcel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BtnExportExcel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.BtnExportExcel.Location = new System.Drawing.Point(630, 268);
            this.BtnExportExcel.Name = "BtnExportExcel";
            this.BtnExportExcel.Size = new System.Drawing.Size(132, 40);
            this.BtnExportExcel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.BtnExportExcel.TabIndex = 12;
            this.BtnExportExcel.Text = "Export Excel";
            this.BtnExportExcel.Click += new System.EventHandler(this.BtnExportExcel_Click);
            // 
            // BtnClear
            // 
            this.BtnClear.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BtnClear.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.BtnClear.Location = new System.Drawing.Point(780, 268);
            this.BtnClear.Name = "BtnClear";
            this.BtnClear.Size = new System.Drawing.Size(132, 40);
            this.BtnClear.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.BtnClear.TabIndex = 13;
            this.BtnClear.Text = "Clear";
            this.BtnClear.Click += new System.EventHandler(this.BtnClear_Click);
            // 
            // BtnReport
            // 
            this.BtnReport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BtnReport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.BtnReport.Location = new System.Drawing.Point(930, 268);
            this.BtnReport.Name = "BtnReport";
            this.BtnReport.Size = new System.Drawing.Size(132, 40);
            this.BtnReport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.BtnReport.TabIndex = 14;
            this.BtnReport.Text = "Report";
            this.BtnReport.Click += new System.EventHandler(this.BtnReport_Click);
            // 
            // DataGridxCtrl
            // 
            this.DataGridxCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DataGridxCtrl.BackgroundColor = System.Drawing.Color.White;
            this.DataGridxCtrl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DataGridxCtrl.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridxCtrl.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.HCheckBox,
            this.HSN,
            this.H20,
            this.H60,
            this.H85,
            this.HTime});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGridxCtrl.DefaultCellStyle = dataGridViewCellStyle1;
            this.DataGridxCtrl.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.DataGridxCtrl.Location = new System.Drawing.Point(3, 320);
            this.DataGridxCtrl.Name = "DataGridxCtrl";
            this.DataGridxCtrl.RowHeadersWidth = 4;
            this.DataGridxCtrl.RowTemplate.Height = 30;
            this.DataGridxCtrl.Size = new System.Drawing.Size(1090, 367);
            this.DataGridxCtrl.TabIndex = 15;
            // 
            // HCheckBox
            // 
            this.HCheckBox.Checked = true;
            this.HCheckBox.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.HCheckBox.CheckValue = null;
            this.HCheckBox.DataPropertyName = "IsChecked";
            this.HCheckBox.HeaderText = "";
            this.HCheckBox.Name = "HCheckBox";
            this.HCheckBox.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.HCheckBox.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // HSN
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.HSN.DefaultCellStyle = dataGridViewCellStyle2;
            this.HSN.HeaderText = "SN";
            this.HSN.Name = "HSN";
            this.HSN.ReadOnly = true;
            // 
            // H20
            // 
            this.H20.HeaderText = "20°";
            this.H20.Name = "H20";
            this.H20.ReadOnly = true;
            // 
            // H60
            // 
            this.H60.HeaderText = "60°";
            this.H60.Name = "H60";
            this.H60.ReadOnly = true;
            // 
            // H85
            // 
            this.H85.HeaderText = "85°";
            this.H85.Name = "H85";
            this.H85.ReadOnly = true;
            // 
            // HTime
            // 
            this.HTime.HeaderText = "Time";
            this.HTime.Name = "HTime";
            this.HTime.ReadOnly = true;
            this.HTime.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // panelEx1
            // 
            this.panelEx1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.NormalMod);
            this.panelEx1.Controls.Add(this.DataGridxCtrl);
            this.panelEx1.Controls.Add(this.DeviceGroup);
            this.panelEx1.Controls.Add(this.ParamGroup);
            this.panelEx1.Location = new System.Drawing.Point(-3, -2);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1119, 724);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.TabIndex = 16;
            // 
            // NormalMod
            // 
            this.NormalMod.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.NormalMod.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.NormalMod.Location = new System.Drawing.Point(32, 272);
            this.NormalMod.Name = "NormalMod";
            this.NormalMod.Size = new System.Drawing.Size(164, 40);
            this.NormalMod.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.NormalMod.TabIndex = 16;
            this.NormalMod.Text = "Change cal. value";
            this.NormalMod.Click += new System.EventHandler(this.NormalMod_Click);
            // 
            // DeviceGroup
            // 
            this.DeviceGroup.Controls.Add(this.TFirewareVersion);
            this.DeviceGroup.Controls.Add(this.TSN);
            this.DeviceGroup.Controls.Add(this.TStandradDate);
            this.DeviceGroup.Controls.Add(this.TProductionDate);
            this.DeviceGroup.Controls.Add(this.TDeviceName);
            this.DeviceGroup.Controls.Add(this.LFirmwareVersion);
            this.DeviceGroup.Controls.Add(this.LDeviceName);
            this.DeviceGroup.Controls.Add(this.LProductDate);
            this.DeviceGroup.Controls.Add(this.LSN);
            this.DeviceGroup.Controls.Add(this.LStandardDate);
            this.DeviceGroup.ForeColor = System.Drawing.Color.Black;
            this.DeviceGroup.Location = new System.Drawing.Point(29, 12);
            this.DeviceGroup.Name = "DeviceGroup";
            this.DeviceGroup.Size = new System.Drawing.Size(418, 256);
            this.DeviceGroup.TabIndex = 1;
            this.DeviceGroup.TabStop = false;
            this.DeviceGroup.Text = "Device Information";
            // 
            // TFirewareVersion
            // 
            this.TFirewareVersion.AllowReturn = false;
            textBoxBorderRenderStyle7.LineColor = System.Drawing.Color.LightGray;
            textBoxBorderRenderStyle7.LineWidth = 1F;
            this.TFirewareVersion.BorderRenderStyle = textBoxBorderRenderStyle7;
            this.TFirewareVersion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TFirewareVersion.Enabled = false;
            this.TFirewareVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TFirewareVersion.Location = new System.Drawing.Point(200, 210);
            this.TFirewareVersion.Multiline = true;
            this.TFirewareVersion.Name = "TFirewareVersion";
            this.TFirewareVersion.ReadOnly = true;
            this.TFirewareVersion.Size = new System.Drawing.Size(130, 28);
            this.TFirewareVersion.TabIndex = 14;
            this.TFirewareVersion.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TFirewareVersion.TextMargin = new System.Windows.Forms.Padding(1);
            this.TFirewareVersion.WordWrap = false;
            // 
            // TSN
            // 
            this.TSN.AllowReturn = false;
            this.TSN.BorderRenderStyle = textBoxBorderRenderStyle7;
            this.TSN.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TSN.Enabled = false;
            this.TSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TSN.Location = new System.Drawing.Point(200, 164);
            this.TSN.Multiline = true;
            this.TSN.Name = "TSN";
            this.TSN.ReadOnly = true;
            this.TSN.Size = new System.Drawing.Size(130, 28);
            this.TSN.TabIndex = 13;
            this.TSN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TSN.TextMargin = new System.Windows.Forms.Padding(1);
            this.TSN.WordWrap = false;
            // 
            // TStandradDate
            // 
            this.TStandradDate.AllowReturn = false;
            this.TStandradDate.BorderRenderStyle = textBoxBorderRenderStyle7;
            this.TStandradDate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TStandradDate.Enabled = false;
            this.TStandradDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TStandradDate.Location = new System.Drawing.Point(200, 118);
            this.TStandradDate.Multiline = true;
            this.TStandradDate.Name = "TStandradDate";
            this.TStandradDate.ReadOnly = true;
            this.TStandradDate.Size = new System.Drawing.Size(130, 28);
            this.TStandradDate.TabIndex = 12;
            this.TStandradDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TStandradDate.TextMargin = new System.Windows.Forms.Padding(1);
            this.TStandradDate.WordWrap = false;
            // 
            // TProductionDate
            // 
            this.TProductionDate.AllowReturn = false;
            this.TProductionDate.BorderRenderStyle = textBoxBorderRenderStyle7;
            this.TProductionDate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TProductionDate.Enabled = false;
            this.TProductionDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TProductionDate.Location = new System.Drawing.Point(200, 72);
            this.TProductionDate.Multiline = true;
            this.TProductionDate.Name = "TProductionDate";
            this.TProductionDate.ReadOnly = true;
            this.TProductionDate.Size = new System.Drawing.Size(130, 28);
            this.TProductionDate.TabIndex = 11;
            this.TProductionDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TProductionDate.TextMargin = new System.Windows.Forms.Padding(1);
            this.TProductionDate.WordWrap = false;
            // 
            // TDeviceName
            // 
            this.TDeviceName.AllowReturn = false;
            this.TDeviceName.BorderRenderStyle = textBoxBorderRenderStyle7;
            this.TDeviceName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TDeviceName.Enabled = false;
            this.TDeviceName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TDeviceName.Location = new System.Drawing.Point(200, 26);
            this.TDeviceName.Multiline = true;
            this.TDeviceName.Name = "TDeviceName";
            this.TDeviceName.ReadOnly = true;
            this.TDeviceName.Size = new System.Drawing.Size(130, 29);
            this.TDeviceName.TabIndex = 10;
            this.TDeviceName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TDeviceName.TextMargin = new System.Windows.Forms.Padding(1);
            this.TDeviceName.Visible = false;
            this.TDeviceName.WordWrap = false;
            // 
            // usbHidPort1
            // 
            this.usbHidPort1.ProductId = 0;
            this.usbHidPort1.VendorId = 0;
            this.usbHidPort1.OnSpecifiedDeviceArrived += new System.EventHandler(this.usbHidPort1_OnSpecifiedDeviceArrived);
            this.usbHidPort1.OnSpecifiedDeviceRemoved += new System.EventHandler(this.usbHidPort1_OnSpecifiedDeviceRemoved);
            this.usbHidPort1.OnDeviceArrived += new System.EventHandler(this.usbHidPort1_OnDeviceArrived);
            this.usbHidPort1.OnDeviceRemoved += new System.EventHandler(this.usbHidPort1_OnDeviceRemoved);
            this.usbHidPort1.OnDataRecieved += new UsbLibrary.DataRecievedEventHandler(this.usbHidPort1_OnDataRecieved);
            this.usbHidPort1.OnDataSend += new System.EventHandler(this.usbHidPort1_OnDataSend);
            // 
            // MainForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(1114, 735);
            this.Controls.Add(this.BtnReport);
            this.Controls.Add(this.BtnClear);
            this.Controls.Add(this.BtnExportExcel);
            this.Controls.Add(this.BtnMeasure);
            this.Controls.Add(this.barLeftDockSite);
            this.Controls.Add(this.barRightDockSite);
            this.Controls.Add(this.barTopDockSite);
            this.Controls.Add(this.barBottomDockSite);
            this.Controls.Add(this.dockSite1);
            this.Controls.Add(this.dockSite2);
            this.Controls.Add(this.dockSite3);
            this.Controls.Add(this.dockSite4);
            this.Controls.Add(this.panelEx1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VelnoLin V1.7";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.ParamGroup.ResumeLayout(false);
            this.LimitGroup.ResumeLayout(false);
            this.LimitGroup.PerformLayout();
            this.ModeGroup.ResumeLayout(false);
            this.ModeGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridxCtrl)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.DeviceGroup.ResumeLayout(false);
            this.DeviceGroup.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.DotNetBarManager dotNetBarManager1;
        private DevComponents.DotNetBar.DockSite barLeftDockSite;
        private DevComponents.DotNetBar.DockSite barRightDockSite;
        private DevComponents.DotNetBar.DockSite barTopDockSite;
        private DevComponents.DotNetBar.DockSite barBottomDockSite;
        private DevComponents.DotNetBar.DockSite dockSite1;
        private DevComponents.DotNetBar.DockSite dockSite2;
        private DevComponents.DotNetBar.DockSite dockSite3;
        private DevComponents.DotNetBar.DockSite dockSite4;

        private System.Windows.Forms.GroupBox ParamGroup;
        private System.Windows.Forms.Label LStandardDate;
        private System.Windows.Forms.Label LProductDate;
        private System.Windows.Forms.Label LDeviceName;
        private System.Windows.Forms.Label LFirmwareVersion;
        private System.Windows.Forms.Label LSN;

        private System.Windows.Forms.GroupBox ModeGroup;
        private System.Windows.Forms.RadioButton BtnQC;
        private System.Windows.Forms.RadioButton BtnNormal;
        private System.Windows.Forms.GroupBox LimitGroup;
        private TextBoxEx.TxtBoxEx TU85;
        private TextBoxEx.TxtBoxEx TU60;
        private TextBoxEx.TxtBoxEx TU20;
        private TextBoxEx.TxtBoxEx TL20;
        private System.Windows.Forms.CheckBox R85;
        private System.Windows.Forms.CheckBox R60;
        private System.Windows.Forms.CheckBox R20;
        private System.Windows.Forms.Label L85;
        private System.Windows.Forms.Label L60;
        private System.Windows.Forms.Label L20;
        private System.Windows.Forms.Label LUpperLimit;
        private System.Windows.Forms.Label LLowerLimit;
        private System.Windows.Forms.Label LDispaly;
        private System.Windows.Forms.Label LAngle;
        private DevComponents.DotNetBar.Controls.DataGridViewX DataGridxCtrl;
        private DevComponents.DotNetBar.ButtonX BtnReport;
        private DevComponents.DotNetBar.ButtonX BtnClear;
        private DevComponents.DotNetBar.ButtonX BtnExportExcel;
        private DevComponents.DotNetBar.ButtonX BtnMeasure;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private System.Windows.Forms.GroupBox DeviceGroup;
        private TextBoxEx.TxtBoxEx TFirewareVersion;
        private TextBoxEx.TxtBoxEx TSN;
        private TextBoxEx.TxtBoxEx TStandradDate;
        private TextBoxEx.TxtBoxEx TProductionDate;
        private TextBoxEx.TxtBoxEx TDeviceName;
        private UsbLibrary.UsbHidPort usbHidPort1;
        private DevComponents.DotNetBar.ButtonX BtnSetup;
        private TextBoxEx.TxtBoxEx TL60;
        private TextBoxEx.TxtBoxEx TL85;
        private DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn HCheckBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn HSN;
        private System.Windows.Forms.DataGridViewTextBoxColumn H20;
        private System.Windows.Forms.DataGridViewTextBoxColumn H60;
        private System.Windows.Forms.DataGridViewTextBoxColumn H85;
        private System.Windows.Forms.DataGridViewTextBoxColumn HTime;
        private DevComponents.DotNetBar.ButtonX NormalMod;

    }
}
