/*
 * Hosts the preview control in a form with a toolbar that prints and switches zoom and pages, and
 * text boxes that edit the report's CompanyInfo. Each text change writes all five fields back into
 * the shared object and regenerates the preview, then refreshes the page label from the control.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using VelnoLin.SystemCfg;

namespace CoolPrintPreview
{
    /// <summary> 报告打印预览窗口：打印、缩放、翻页，报告的公司/日期/样品/测试/审核人可改
    /// </summary>
    internal partial class CoolPrintPreviewDialog : Form
    {
        /// <summary>
        /// This is the caller's own object, since CompanyInfo is a class, so edits here are visible
        /// to the caller.
        /// </summary>
        private CompanyInfo m_tCompanyInfo = null;             // 主窗口的报告信息，编辑写回

        public CoolPrintPreviewDialog(Form parentForm, ref CompanyInfo tCompanyInfo)
        {
            InitializeComponent();
            Icon = parentForm.Icon;
            // Mono 的工具条按文字排文本框宽度：给个最小宽度
            foreach (ToolStripItem tItem in ToolStripInfo.Items)
                if (tItem is ToolStripTextBox) ((ToolStripTextBox)tItem).TextBox.MinimumSize = new Size(120, 0);
            // Setting Text fires TxtInfo_TextChanged, which returns early while m_tCompanyInfo is
            // still null. Assigning that field last avoids one preview rebuild per field.
            TxtCompany.Text = tCompanyInfo.m_cCompanyName;
            TxtDate.Text = tCompanyInfo.m_cDateTm;
            TxtSample.Text = tCompanyInfo.m_cSample;
            TxtTester.Text = tCompanyInfo.m_cTester;
            TxtAuditor.Text = tCompanyInfo.m_cReViewer;
            m_tCompanyInfo = tCompanyInfo;
        }

        public PrintDocument Document
        {
            get { return PreviewCtrl.Document; }
            set { PreviewCtrl.Document = value; ShowPageNo(); }
        }

        #region 工具条

        private void BtnPrint_Click(object sender, EventArgs e)
        {
            using (PrintDialog dlg = new PrintDialog())
            {
                dlg.Document = PreviewCtrl.Document;
                dlg.UseEXDialog = true;
                // Prints through the document's own controller, which RefreshPreview restores
                // after each preview.
                if (dlg.ShowDialog(this) == DialogResult.OK) PreviewCtrl.Document.Print();
            }
        }

        private void BtnZoom_Click(object sender, EventArgs e)
        {
            if (sender == BtnActualSize) PreviewCtrl.ZoomMode = ZoomMode.ActualSize;
            if (sender == BtnFullPage) PreviewCtrl.ZoomMode = ZoomMode.FullPage;
            if (sender == BtnPageWidth) PreviewCtrl.ZoomMode = ZoomMode.PageWidth;
            if (sender == BtnTwoPages) PreviewCtrl.ZoomMode = ZoomMode.TwoPages;
        }

        private void BtnPage_Click(object sender, EventArgs e)
        {
            // StartPage clamps the result, so Prev on the first page and Next on the last leave it
            // unchanged.
            PreviewCtrl.StartPage += (sender == BtnNext) ? 1 : -1;
            ShowPageNo();
        }

        private void ShowPageNo()
        {
            LblPage.Text = string.Format("page {0} of {1}", PreviewCtrl.StartPage + 1, PreviewCtrl.PageCount);
        }

        // 报告信息改动写回 CompanyInfo，重新生成预览
        private void TxtInfo_TextChanged(object sender, EventArgs e)
        {
            if (m_tCompanyInfo == null) return;
            m_tCompanyInfo.m_cCompanyName = TxtCompany.Text;
            m_tCompanyInfo.m_cDateTm = TxtDate.Text;
            m_tCompanyInfo.m_cSample = TxtSample.Text;
            m_tCompanyInfo.m_cTester = TxtTester.Text;
            m_tCompanyInfo.m_cReViewer = TxtAuditor.Text;
            PreviewCtrl.RefreshPreview();
            ShowPageNo();
        }

        #endregion
    }
}
