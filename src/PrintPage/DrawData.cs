/*
 * Lays out and draws a paged table of measurement records with System.Drawing. InitDrawData works
 * out rows per page and total pages from the drawing area and the row height, picks three to five
 * columns from the angle configuration and splits the drawing width among them. DrawDataItem then
 * draws one page: the header row on the first call after initialisation, one grid row per record,
 * and a footer with the page number. Both methods share the column table XUnit, the margins and
 * sizes, and the m_bIsFirstPage flag, so InitDrawData must run before the first DrawDataItem call.
 * Record progress lives in the caller's PrintPageItem, whose m_uRecordCurrent indexes the record
 * list and advances once per drawn row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VelnoLin.PrintPage
{
    /// <summary>
    /// Holds the table geometry and drawing tools between InitDrawData and the DrawDataItem calls
    /// that follow it, so one instance should serve a single print job.
    /// </summary>
    public class DrawData
    {
        /////////////////////////////////////////绘制横线竖线属性//////////////////////////////////////////////
        public Font TableFont;                                  // 字体样式
        /// <summary>
        /// Set only by InitDrawData to 3, 4 or 5, and left unchanged when the angle configuration
        /// matches none of its cases; it bounds every column loop in DrawDataItem, so it must not
        /// exceed the five entries of XUnit.
        /// </summary>
        public int m_uColumnNum;                                // 列数
        /// <summary>
        /// One entry per possible column; InitDrawData fills width, title and angle, and
        /// DrawDataItem uses m_bAngle to choose which measured value a middle column shows.
        /// </summary>
        public VelnoLin.SystemCfg.PrintHeadItem[] XUnit = null;           // 单元列宽
        /// <summary>
        /// Row height in pixels, taken once from the constructor's font, so assigning a new
        /// TableFont later does not change the row height.
        /// </summary>
        private int YUnit;                                      // 单元行高
        public int PageH;                                       // 纸张高
        public int PageW;                                       // 纸张宽
        public int MarginTop;                                   // 左上角Y坐标
        public int MarginLeft;                                  // 左上角X坐标
        /// <summary>
        /// Width and height of the table area; the column widths are fractions of the width, and
        /// the rows-per-page count comes from the height.
        /// </summary>
        public int m_uDrawWidth;                                // 绘制区域宽
        public int m_uDrawHeight;                               // 绘制区域高

        public SolidBrush DrawBrush = null;
        /// <summary>
        /// Holds the number of rows DrawDataItem draws in the current call, recomputed at the start
        /// of each page.
        /// </summary>
        public int FirstPrintRecordNumber = 0;
        /// <summary>
        /// Centred horizontal alignment, so every DrawString point is the centre of its text and
        /// each column's text is positioned at half its width.
        /// </summary>
        public StringFormat sf = null;                          // 行信息            

        public Pen Pen = null;                                  // 画笔

        /// <summary>
        /// Set by InitDrawData and cleared by DrawDataItem once the header row is drawn, so only
        /// the first call after initialisation draws the header.
        /// </summary>
        public bool m_bIsFirstPage = false;
        /////////////////////////////////////////绘制横线竖线属性//////////////////////////////////////////////

        public DrawData()
        {
            TableFont       = new Font("Verdana", 10f, FontStyle.Regular);
            // Must follow the font assignment, because the row height is read from it.
            YUnit           = TableFont.Height ;
            PageH           = 0;
            PageW           = 0;
            MarginTop       = 0;
            MarginLeft      = 0;
            m_uDrawWidth    = 0;
            m_uDrawHeight   = 0;
            m_uColumnNum    = 0;
            DrawBrush       = new SolidBrush(Color.Black);
            FirstPrintRecordNumber = 0;
            sf               = new StringFormat();
            sf.Alignment     = StringAlignment.Center;
            Pen              = new Pen(Brushes.Black, 1.0f);
            m_bIsFirstPage   = false;
            // Five entries cover the largest layout of SN, three angles and Time; each is created
            // here so InitDrawData can set fields without null checks.
            XUnit            = new VelnoLin.SystemCfg.PrintHeadItem[5];

            for (int i = 0; i < 5; i ++)
                XUnit[i] = new VelnoLin.SystemCfg.PrintHeadItem();
        }
        
        // 初始化打印数据（纸张信息和列信息）
        public void InitDrawData(ref VelnoLin.SystemCfg.PrintPageItem m_tPageItem, int m_DrawMarginL, int m_DrawMarginT, int m_uWidth, int m_uHeight, int m_uPageW, int m_uPageH, ref VelnoLin.SystemCfg.LimitModeConfig m_tLimitModeCfg)
        {
            PageH = m_uPageH;
            PageW = m_uPageW;
            MarginTop = m_DrawMarginT;
            MarginLeft = m_DrawMarginL;
            m_uDrawWidth = m_uWidth;
            m_uDrawHeight = m_uHeight;
            
            // Reserves one row height, then counts whole rows; for example, a height of 1000 with
            // rows of 16 gives (1000 - 16) / 16 = 61. A height below two rows gives 0, and the
            // modulo on the next line then throws DivideByZeroException.
            m_tPageItem.m_uRecordPerPage = (uint)((m_uDrawHeight - YUnit) / YUnit);
            // With 61 rows per page, 122 records give 122 / 61 + 1 = 3 pages, and 123 records give
            // 123 / 61 + 2 = 4 pages.
            m_tPageItem.m_uPageTotal = (m_tPageItem.m_uRecordTotal % m_tPageItem.m_uRecordPerPage == 0) ? (m_tPageItem.m_uRecordTotal / m_tPageItem.m_uRecordPerPage + 1) : (m_tPageItem.m_uRecordTotal / m_tPageItem.m_uRecordPerPage + 2);
            m_tPageItem.m_bIsInitFlag = true;

            // Arms the header for the next DrawDataItem call.
            m_bIsFirstPage = true;

            // Single-angle mode ignores m_cSelectAngle and always shows one 60° column.
            if (m_tLimitModeCfg.m_bIsSingleAngle == 1) // 单角度
            {
                m_uColumnNum = 3;
                XUnit[1].m_cTitle = "60°";
                XUnit[1].m_bAngle = 60;
            }
            else
            {
                // The selection values behave as bit sums of 1 for 20°, 2 for 60° and 4 for 85°,
                // so 1, 2 and 4 give one angle column, 3, 5 and 6 give two, and 7 gives all three.
                if ((m_tLimitModeCfg.m_cSelectAngle == 1) || (m_tLimitModeCfg.m_cSelectAngle == 2) || (m_tLimitModeCfg.m_cSelectAngle == 4))
                {
                    m_uColumnNum = 3;
                    if (m_tLimitModeCfg.m_cSelectAngle == 1)
                    {
                        XUnit[1].m_cTitle = "20°";
                        XUnit[1].m_bAngle = 20;
                    }
                    
                    if (m_tLimitModeCfg.m_cSelectAngle == 2)
                    {
                        XUnit[1].m_cTitle = "60°";
                        XUnit[1].m_bAngle = 60;
                    }

                    if (m_tLimitModeCfg.m_cSelectAngle == 4)
                    {
                        XUnit[1].m_cTitle = "85°";
                        XUnit[1].m_bAngle = 85;
                    }
                }

                if ((m_tLimitModeCfg.m_cSelectAngle == 3) || (m_tLimitModeCfg.m_cSelectAngle == 5) || (m_tLimitModeCfg.m_cSelectAngle == 6))
                    m_uColumnNum = 4;

                if (m_tLimitModeCfg.m_cSelectAngle == 7)
                    m_uColumnNum = 5;
            }

            // Each case's fractions add up to 1.0, and truncation to uint can leave the last few
            // pixels of the width uncovered; for example, a width of 801 in the three-column case
            // gives 200, 200 and 400.
            switch(m_uColumnNum)
            {
                // The middle column's title and angle were already set above, so only its width is
                // assigned here.
                case 3:
                    XUnit[0].m_uWidth = (uint)(m_uDrawWidth * 0.25);
                    XUnit[0].m_cTitle = "SN";

                    XUnit[1].m_uWidth = (uint)(m_uDrawWidth * 0.25);

                    XUnit[2].m_uWidth = (uint)(m_uDrawWidth * 0.50);
                    XUnit[2].m_cTitle = "Time";
                    break;
                // Widths are 20/25/25/30 percent; the two middle titles and angles depend on which
                // pair of angles was selected.
                case 4:
                    XUnit[0].m_uWidth = (uint)(m_uDrawWidth * 0.20);
                    XUnit[0].m_cTitle = "SN";

                    XUnit[1].m_uWidth = (uint)(m_uDrawWidth * 0.25);

                    XUnit[2].m_uWidth = (uint)(m_uDrawWidth * 0.25);

                    XUnit[3].m_uWidth = (uint)(m_uDrawWidth * 0.30);

                    if (m_tLimitModeCfg.m_cSelectAngle == 3)
                    {
                        XUnit[1].m_cTitle = "20°";
                        XUnit[1].m_bAngle = 20;

                        XUnit[2].m_cTitle = "60°";
                        XUnit[2].m_bAngle = 60;
                    }

                    if (m_tLimitModeCfg.m_cSelectAngle == 5)
                    {
                        XUnit[1].m_cTitle = "20°";
                        XUnit[1].m_bAngle = 20;

                        XUnit[2].m_cTitle = "85°";
                        XUnit[2].m_bAngle = 85;
                    }

                    if (m_tLimitModeCfg.m_cSelectAngle == 6)
                    {
                        XUnit[1].m_cTitle = "60°";
                        XUnit[1].m_bAngle = 60;

                        XUnit[2].m_cTitle = "85°";
                        XUnit[2].m_bAngle = 85;
                    }

                    XUnit[3].m_cTitle = "Time";
                    break;
                // Only selection 7 reaches here, so all three angle columns are always filled in
                // 15/20/20/20/25 percent splits.
                case 5:
                    XUnit[0].m_uWidth = (uint)(m_uDrawWidth * 0.15);
                    XUnit[1].m_uWidth = (uint)(m_uDrawWidth * 0.20);
                    XUnit[2].m_uWidth = (uint)(m_uDrawWidth * 0.20);
                    XUnit[3].m_uWidth = (uint)(m_uDrawWidth * 0.20);
                    XUnit[4].m_uWidth = (uint)(m_uDrawWidth * 0.25);

                    XUnit[0].m_cTitle = "SN";
                    XUnit[1].m_cTitle = "20°";
                    XUnit[1].m_bAngle = 20;
                    XUnit[2].m_cTitle = "60°";
                    XUnit[2].m_bAngle = 60;

                    XUnit[3].m_cTitle = "85°";
                    XUnit[3].m_bAngle = 85;
                    XUnit[4].m_cTitle = "Time";
                    break;
            }


        }

        // 绘制数据表里的一项
        public void DrawDataItem(ref List<VelnoLin.SystemCfg.ExcelItem> m_ExeclList, ref VelnoLin.SystemCfg.PrintPageItem m_tPageItem, ref Graphics g)
        {
            int x = 0;
            int y = 0;
            // x runs across the columns and y down the rows, both relative to the margins; y also
            // carries the header height into the row loop.
            string sPageNo = "";

            // The header branch clears the flag itself, so the data branch below runs in the same
            // call.
            if (m_bIsFirstPage)
            {
                // 横着
                g.DrawLine(Pen, MarginLeft, MarginTop, MarginLeft + m_uDrawWidth, MarginTop);
                // 竖着


                for (int i = 0; i < m_uColumnNum; i++)
                {
                    // y is still 0 here, so the title sits at the top margin, centred in its
                    // column.
                    g.DrawString(XUnit[i].m_cTitle, TableFont, DrawBrush, new PointF(MarginLeft + x + (int)(XUnit[i].m_uWidth / 2), MarginTop + y / 2), sf);
                    // Draws only each column's left edge; the right edge comes after the loop,
                    // once x has reached the sum of all widths.
                    g.DrawLine(Pen, MarginLeft + x, y + MarginTop, MarginLeft + x, y + YUnit + MarginTop);
                    x += (int)XUnit[i].m_uWidth;
                }
                // Pushes the data rows below the header.
                y += YUnit;
                g.DrawLine(Pen, MarginLeft + x, MarginTop, MarginLeft + x, MarginTop + y);
                m_bIsFirstPage = false;
            }
            // 根据当前页绘制数据
            if (!m_bIsFirstPage)
            {
                // Chooses how many rows this page gets from the page index, the records per page
                // and the total count.
                if (m_tPageItem.m_uCurrentPage == 1)
                {
                    // For example, with 61 rows per page and 150 records, page 1 holds 60 rows;
                    // with 40 records it holds (40 - 1) % 61 = 39 rows.
                    if (m_tPageItem.m_uRecordTotal > m_tPageItem.m_uRecordPerPage * m_tPageItem.m_uCurrentPage)
                        FirstPrintRecordNumber = (int)m_tPageItem.m_uRecordPerPage - 1;
                    else
                        FirstPrintRecordNumber = (int)((m_tPageItem.m_uRecordTotal - 1) % m_tPageItem.m_uRecordPerPage);
                }
                else
                {
                    // With 61 rows per page and 150 records, page 2 has 150 > 122, giving 61 rows,
                    // and page 3 has 150 <= 183, giving 150 % 61 = 28 rows.
                    if (m_tPageItem.m_uRecordTotal > m_tPageItem.m_uRecordPerPage * m_tPageItem.m_uCurrentPage)
                        FirstPrintRecordNumber = (int)m_tPageItem.m_uRecordPerPage;
                    else
                        FirstPrintRecordNumber = (int)(m_tPageItem.m_uRecordTotal % m_tPageItem.m_uRecordPerPage);
                }


                // Each pass reads m_ExeclList at m_uRecordCurrent, so that index plus the row
                // count must stay within the list, or the indexer throws.
                for (int i = 0; i < FirstPrintRecordNumber; i++)
                {
                    // Restarts each row at the left margin.
                    x = 0;
                    // 横着
                    g.DrawLine(Pen, MarginLeft, MarginTop + y, MarginLeft + m_uDrawWidth, MarginTop + y);
                    // 绘制一行数据
                    // 竖着


                    for (int j = 0; j < m_uColumnNum; j++)
                    {
                        String str = "";

                        // The first column always shows the record number and the last always
                        // shows its time; anything between is matched by angle.
                        if (j == 0)
                        {
                            str = m_ExeclList[(int)m_tPageItem.m_uRecordCurrent].m_uNO.ToString();
                        }
                        else
                            if (j == m_uColumnNum - 1)
                            {
                                str = m_ExeclList[(int)m_tPageItem.m_uRecordCurrent].m_cDateTm.ToString();
                            }
                            else
                            {
                                // A column whose angle is not 20, 60 or 85 is drawn as an empty
                                // string.
                                if (XUnit[j].m_bAngle == 20)
                                {
                                    str = m_ExeclList[(int)m_tPageItem.m_uRecordCurrent].m_fAngle20Value.ToString("f1");
                                    // Bit 0x01 of m_bIsPass marks the 20° value with " *", bit
                                    // 0x02 marks 60° and bit 0x04 marks 85°; for example,
                                    // m_bIsPass = 5 marks the 20° and 85° values.
                                    if ((m_ExeclList[(int)m_tPageItem.m_uRecordCurrent].m_bIsPass & 0x01) == 0x01)
                                        str += " *";
                                }

                                if (XUnit[j].m_bAngle == 60)
                                {
                                    str = m_ExeclList[(int)m_tPageItem.m_uRecordCurrent].m_fAngle60Value.ToString("f1");
                                    if ((m_ExeclList[(int)m_tPageItem.m_uRecordCurrent].m_bIsPass & 0x02) == 0x02)
                                        str += " *";
                                }

                                if (XUnit[j].m_bAngle == 85)
                                {
                                    str = m_ExeclList[(int)m_tPageItem.m_uRecordCurrent].m_fAngle85Value.ToString("f1");
                                    if ((m_ExeclList[(int)m_tPageItem.m_uRecordCurrent].m_bIsPass & 0x04) == 0x04)
                                        str += " *";
                                }

                            }
                        // Drawn at the row's top edge, unlike the header, which uses y / 2.
                        g.DrawString(str, TableFont, DrawBrush, new PointF(MarginLeft + x + (int)(XUnit[j].m_uWidth / 2), MarginTop + y), sf);
                        g.DrawLine(Pen, MarginLeft + x, y + MarginTop, MarginLeft + x, y + YUnit + MarginTop);
                        x += (int)XUnit[j].m_uWidth;
                    }
                    
                    // Advancing the caller's counter is what carries the position over to the next
                    // page call.
                    m_tPageItem.m_uRecordCurrent++;
                    
                    // Keeps y as the bottom of the last drawn row for the right border and the
                    // closing line.
                    y += YUnit;

                    // Redraws the right border from the top margin down to the current row, so
                    // after the loop it spans the whole table.
                    g.DrawLine(Pen, MarginLeft + x, MarginTop, MarginLeft + x, MarginTop + y);
                }


                // 绘制外围横着
                g.DrawLine(Pen, MarginLeft, MarginTop + y, MarginLeft + m_uDrawWidth, MarginTop + y);
                // The x position is the raw drawing width without MarginLeft, and the y position
                // sits one row above the bottom of the drawing area.
                g.DrawString("*Data Line", TableFont, DrawBrush, new PointF((m_uDrawWidth), MarginTop + m_uDrawHeight - YUnit), sf);

                // Shows m_uCurrentPage + 1, so the page index kept in PrintPageItem counts from
                // zero in this label.
                sPageNo = string.Format("Page {0}                                Total {1} Pages", m_tPageItem.m_uCurrentPage + 1, m_tPageItem.m_uPageTotal);
                g.DrawString(sPageNo, TableFont, DrawBrush, new PointF(MarginLeft + m_uDrawWidth / 2, MarginTop + m_uDrawHeight), sf);


                // y is a local, so this reset does not carry into the next call, which starts from
                // 0 anyway.
                y = 0;
            }

        }
    }
}
