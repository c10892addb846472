namespace CoolPrintPreview
{
    partial class CoolPrintPreviewDialog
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
            this.ToolStripMain = new System.Windows.Forms.ToolStrip();
            this.BtnPrint = new System.Windows.Forms.ToolStripButton();
            this.Sep1 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnActualSize = new System.Windows.Forms.ToolStripButton();
            this.BtnFullPage = new System.Windows.Forms.ToolStripButton();
            this.BtnPageWidth = new System.Windows.Forms.ToolStripButton();
            this.BtnTwoPages = new System.Windows.Forms.ToolStripButton();
            this.Sep2 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnPrev = new System.Windows.Forms.ToolStripButton();
            this.LblPage = new System.Windows.Forms.ToolStripLabel();
            this.BtnNext = new System.Windows.Forms.ToolStripButton();
            this.ToolStripInfo = new System.Windows.Forms.ToolStrip();
            this.LblCompany = new System.Windows.Forms.ToolStripLabel();
            this.TxtCompany = new System.Windows.Forms.ToolStripTextBox();
            this.LblDate = new System.Windows.Forms.ToolStripLabel();
            this.TxtDate = new System.Windows.Forms.ToolStripTextBox();
            this.LblSample = new System.Windows.Forms.ToolStripLabel();
            this.TxtSample = new System.Windows.Forms.ToolStripTextBox();
            this.LblTester = new System.Windows.Forms.ToolStripLabel();
            this.TxtTester = new System.Windows.Forms.ToolStripTextBox();
            this.LblAuditor = new System.Windows.Forms.ToolStripLabel();
            this.TxtAuditor = new System.Windows.Forms.ToolStripTextBox();
            this.PreviewCtrl = new CoolPrintPreview.CoolPrintPreviewControl();
            this.ToolStripMain.SuspendLayout();
            this.ToolStripInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // ToolStripMain
            // 
            this.ToolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BtnPrint,
            this.Sep1,
            this.BtnActualSize,
            this.BtnFullPage,
            this.BtnPageWidth,
            this.BtnTwoPages,
            this.Sep2,
            this.BtnPrev,
            this.LblPage,
            this.BtnNext});
            this.ToolStripMain.Name = "ToolStripMain";
            // 
            // BtnPrint
            // 
            this.BtnPrint.Name = "BtnPrint";
            this.BtnPrint.Text = "Print";
            this.BtnPrint.Click += new System.EventHandler(this.BtnPrint_Click);
            // 
            // Sep1
            // 
            this.Sep1.Name = "Sep1";
            // 
            // BtnActualSize
            // 
            this.BtnActualSize.Name = "BtnActualSize";
            this.BtnActualSize.Text = "Actual Size";
            this.BtnActualSize.Click += new System.EventHandler(this.BtnZoom_Click);
            // 
            // BtnFullPage
            // 
            this.BtnFullPage.Name = "BtnFullPage";
            this.BtnFullPage.Text = "Full Page";
            this.BtnFullPage.Click += new System.EventHandler(this.BtnZoom_Click);
            // 
            // BtnPageWidth
            // 
            this.BtnPageWidth.Name = "BtnPageWidth";
            this.BtnPageWidth.Text = "Page Width";
            this.BtnPageWidth.Click += new System.EventHandler(this.BtnZoom_Click);
            // 
            // BtnTwoPages
            // 
            this.BtnTwoPages.Name = "BtnTwoPages";
            this.BtnTwoPages.Text = "Two Pages";
            this.BtnTwoPages.Click += new System.EventHandler(this.BtnZoom_Click);
            // 
            // Sep2
            // 
            this.Sep2.Name = "Sep2";
            // 
            // BtnPrev
            // 
            this.BtnPrev.Name = "BtnPrev";
            this.BtnPrev.Text = "<";
            this.BtnPrev.Click += new System.EventHandler(this.BtnPage_Click);
            // 
            // LblPage
            // 
            this.LblPage.Name = "LblPage";
            this.LblPage.Text = "page 0 of 0";
            // 
            // BtnNext
            // 
            this.BtnNext.Name = "BtnNext";
            this.BtnNext.Text = ">";
            this.BtnNext.Click += new System.EventHandler(this.BtnPage_Click);
            // 
            // ToolStripInfo
            // 
            this.ToolStripInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LblCompany,
            this.TxtCompany,
            this.LblDate,
            this.TxtDate,
            this.LblSample,
            this.TxtSample,
            this.LblTester,
            this.TxtTester,
            this.LblAuditor,
            this.TxtAuditor});
            this.ToolStripInfo.Name = "ToolStripInfo";
            // 
            // LblCompany
            // 
            this.LblCompany.Name = "LblCompany";
            this.LblCompany.Text = "Company:";
            // 
            // TxtCompany
            // 
            this.TxtCompany.Name = "TxtCompany";
            this.TxtCompany.TextChanged += new System.EventHandler(this.TxtInfo_TextChanged);
            // 
            // LblDate
            // 
            this.LblDate.Name = "LblDate";
            this.LblDate.Text = "Test Date:";
            // 
            // TxtDate
            // 
            this.TxtDate.Name = "TxtDate";
            this.TxtDate.TextChanged += new System.EventHandler(this.TxtInfo_TextChanged);
            // 
            // LblSample
            // 
            this.LblSample.Name = "LblSample";
            this.LblSample.Text = "Sample:";
            // 
            // TxtSample
            // 
            this.TxtSample.Name = "TxtSample";
            this.TxtSample.TextChanged += new System.EventHandler(this.TxtInfo_TextChanged);
            // 
            // LblTester
            // 
            this.LblTester.Name = "LblTester";
            this.LblTester.Text = "Tester:";
            // 
            // TxtTester
            // 
            this.TxtTester.Name = "TxtTester";
            this.TxtTester.TextChanged += new System.EventHandler(this.TxtInfo_TextChanged);
            // 
            // LblAuditor
            // 
            this.LblAuditor.Name = "LblAuditor";
            this.LblAuditor.Text = "Auditor:";
            // 
            // TxtAuditor
            // 
            this.TxtAuditor.Name = "TxtAuditor";
            this.TxtAuditor.TextChanged += new System.EventHandler(this.TxtInfo_TextChanged);
            // 
            // PreviewCtrl
            // 
            this.PreviewCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PreviewCtrl.Name = "PreviewCtrl";
            // 
            // CoolPrintPreviewDialog
            // 
            this.ClientSize = new System.Drawing.Size(1000, 760);
            this.Controls.Add(this.PreviewCtrl);
            this.Controls.Add(this.ToolStripInfo);
            this.Controls.Add(this.ToolStripMain);
            this.Name = "CoolPrintPreviewDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print Preview";
            this.ToolStripMain.ResumeLayout(false);
            this.ToolStripMain.PerformLayout();
            this.ToolStripInfo.ResumeLayout(false);
            this.ToolStripInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip ToolStripMain;
        private System.Windows.Forms.ToolStripButton BtnPrint;
        private System.Windows.Forms.ToolStripSeparator Sep1;
        private System.Windows.Forms.ToolStripButton BtnActualSize;
        private System.Windows.Forms.ToolStripButton BtnFullPage;
        private System.Windows.Forms.ToolStripButton BtnPageWidth;
        private System.Windows.Forms.ToolStripButton BtnTwoPages;
        private System.Windows.Forms.ToolStripSeparator Sep2;
        private System.Windows.Forms.ToolStripButton BtnPrev;
        private System.Windows.Forms.ToolStripLabel LblPage;
        private System.Windows.Forms.ToolStripButton BtnNext;
        private System.Windows.Forms.ToolStrip ToolStripInfo;
        private System.Windows.Forms.ToolStripLabel LblCompany;
        private System.Windows.Forms.ToolStripTextBox TxtCompany;
        private System.Windows.Forms.ToolStripLabel LblDate;
        private System.Windows.Forms.ToolStripTextBox TxtDate;
        private System.Windows.Forms.ToolStripLabel LblSample;
        private System.Windows.Forms.ToolStripTextBox TxtSample;
        private System.Windows.Forms.ToolStripLabel LblTester;
        private System.Windows.Forms.ToolStripTextBox TxtTester;
        private System.Windows.Forms.ToolStripLabel LblAuditor;
        private System.Windows.Forms.ToolStripTextBox TxtAuditor;
        private CoolPrintPreview.CoolPrintPreviewControl PreviewCtrl;
    }
}
