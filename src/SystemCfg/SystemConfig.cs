/*
 * Plain data holders for instrument limits and mode, report header text, print paging, table
 * columns, measurement records and statistics rows. All but CompanyInfo are structs, so assignment
 * copies their fields. CompanyInfo is shared by reference, which lets the preview dialog write
 * edits back to its owner.
 */
using System;
using System.Runtime.InteropServices;

namespace VelnoLin.SystemCfg
{
    // 模式与上下限配置
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct LimitModeConfig
    {
        public byte m_bIsSingleAngle;   // 1: 仅60度机型
        /// <summary>
        /// The bits combine, so 3 selects both 20 and 60 degrees.
        /// </summary>
        public byte m_cSelectAngle;     // bit 1=20度, 2=60度, 4=85度
        public byte m_bSelectMode;      // 0: Normal, 1: QC
        public string m_cSN;
        /// <summary>
        /// Limits come in pairs per angle, lower (L) then upper (U).
        /// </summary>
        public float m_uLimit20L;
        public float m_uLimit20U;
        public float m_uLimit60L;
        public float m_uLimit60U;
        public float m_uLimit85L;
        public float m_uLimit85U;
    }

    // 报告公司信息（打印预览中修改后回写）
    public class CompanyInfo
    {
        public string m_cCompanyName;
        public string m_cDateTm;
        public string m_cReViewer;
        public string m_cTester;
        public string m_cSample;
        public string m_cDeviceName;
        public string m_cSN;
    }

    // 打印分页信息
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PrintPageItem
    {
        public uint m_uRecordPerPage;
        public uint m_uPageTotal;
        public uint m_uRecordTotal;
        public uint m_uCurrentPage;
        public uint m_uRecordCurrent;
        public bool m_bIsInitFlag;
    }

    // 打印表头列
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PrintHeadItem
    {
        public string m_cTitle;
        public byte m_bAngle;
        public uint m_uWidth;
    }

    // 一条测量记录
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ExcelItem
    {
        public uint m_uNO;
        public float m_fAngle20Value;
        public float m_fAngle60Value;
        public float m_fAngle85Value;
        public string m_cDateTm;
        /// <summary>
        /// For example, 5 means 20 and 85 degrees are out of limit, and 0 means no angle is.
        /// </summary>
        public byte m_bIsPass;          // bit 1/2/4: 20/60/85度超限
    }

    // Excel 行单元
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RowItem
    {
        public byte m_IsRed;
        public string m_cDataItem;
    }

    // Excel 统计表头
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ExeclHead
    {
        public byte m_bAngle;
        public float m_fAngleMin;
        public float m_fAngleMax;
        public float m_fAngleAvg;
        public float m_fAngelSTUDEV;
    }
}
