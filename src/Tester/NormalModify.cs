/*
 * Form that reads, edits and writes the device's 20, 60 and 85 degree calibration values through
 * the main form's query node. Loading sends a read request, and the reply arrives as a
 * WM_MODIFYNOTIFY message whose LParam points to a NormalValuelParam that fills the text boxes.
 * Modify packs the values into an eight-byte frame with a CRC and sends it, while Default flags
 * the main form and requests factory values.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using VelnoLin.QueueList;
using VelnoLin.ModbusFun;
using VelnoLin.QueryCmd;

namespace VelnoLin
{
    // 校准值修改：读取、写入、恢复出厂值
    public partial class NormalModify : Form
    {
        public MainForm m_tMainForm = null;

        public NormalValuelParam m_tNormalValuelParam;//读到的校准值

        public bool m_bIsSingleAngle = false;

        public NormalModify(bool IsSingleAngle, ref MainForm m_tForm)
        {
            InitializeComponent();
            m_bIsSingleAngle = IsSingleAngle;
            m_tMainForm = m_tForm;
        }

        #region 窗口初始化
        private void NormalModify_Load(object sender, EventArgs e)
        {
            if (m_bIsSingleAngle)//60度单角度只显示60度
            {
                L20.Hide();
                T20.Hide();
                L85.Hide();
                T85.Hide();
            }
            // The result is not returned here; it comes back later through WndProc.
            QueryFunCode.QueryModifyValue(ref m_tMainForm.m_tQueryNode);//读取校准值
        }

        /// <summary>
        /// 消息处理：主窗口送来的校准值
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == MainForm.WM_MODIFYNOTIFY)
            {
                // The struct is kept so Modify can resend the hidden angles unchanged.
                m_tNormalValuelParam = (NormalValuelParam)Marshal.PtrToStructure(m.LParam, typeof(NormalValuelParam));
                T20.Text = m_tNormalValuelParam.m_fV20V.ToString("f1");
                T60.Text = m_tNormalValuelParam.m_fV60V.ToString("f1");
                T85.Text = m_tNormalValuelParam.m_fV85V.ToString("f1");
            }
            else
            {
                base.WndProc(ref m);
            }
        }
        #endregion

        #region 修改校准值 恢复出厂值
        private void BtnModify_Click(object sender, EventArgs e)
        {
            float f20 = m_tNormalValuelParam.m_fV20V;//隐藏的角度按读到的值写回
            float f60 = 0;
            float f85 = m_tNormalValuelParam.m_fV85V;
            // In single-angle mode only the 60 degree box is parsed, and a failed parse aborts the
            // whole write.
            if (!m_bIsSingleAngle && !ReadValue(T20, "20", out f20)) return;
            if (!ReadValue(T60, "60", out f60)) return;
            if (!m_bIsSingleAngle && !ReadValue(T85, "85", out f85)) return;

            ushort nCRC = 0;//CRC 校验
            ushort nNumber = 0;
            float[] fValues = { f20, f60, f85 };
            byte[] sendBytes = new byte[8];
            for (int i = 0; i < 3; i++)
            {
                // Each value is sent in tenths, low byte first: 60.5 becomes 605 (0x025D), stored
                // as 0x5D, 0x02 in bytes 2 and 3.
                nNumber = (ushort)Math.Round(fValues[i] * 10);
                sendBytes[i * 2] = ModBusFun.LOBYTE((short)(nNumber));
                sendBytes[i * 2 + 1] = ModBusFun.HIBYTE((short)(nNumber));
            }
            // The CRC covers bytes 0 to 5 and fills bytes 6 and 7, again low byte first.
            nCRC = ModBusFun.CRCCheck(sendBytes, 6);
            sendBytes[6] = ModBusFun.LOBYTE((short)(nCRC));
            sendBytes[7] = ModBusFun.HIBYTE((short)(nCRC));
            QueryFunCode.ModifyNormalValue(ref m_tMainForm.m_tQueryNode, sendBytes);
        }

        private void BtnDefault_Click(object sender, EventArgs e)
        {
            m_tMainForm.IsDefaultFoctory = true;
            QueryFunCode.DefaultFactoryReadValue(ref m_tMainForm.m_tQueryNode);
        }

        // 读取输入值，空或无法识别时报错
        private bool ReadValue(TextBoxEx.TxtBoxEx tBox, string sAngle, out float fValue)
        {
            // Parsing follows the current culture; empty or non-numeric text shows an error box
            // and returns false.
            if (float.TryParse(tBox.Text, out fValue)) return true;
            DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = false;
            DevComponents.DotNetBar.MessageBoxEx.Show(sAngle + " degrees calibration value set to have an error, please check!", "Set error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }
        #endregion
    }
}
