/*
 * Computes per-angle statistics for readings taken at 20°, 60° and 85° and exports them, with one
 * row per reading, to an .xls workbook through NPOI. A bit mask selects the angles: 0x01 is 20°,
 * 0x02 is 60° and 0x04 is 85°, and a single-angle flag of 1 limits everything to 60°. The
 * statistics live in one DataCounter passed by reference: CalAvgAngle fills the averages,
 * SetCalSTDEVStatus decides which deviations may be computed, and CalSTDEVAngle needs both before
 * it runs. ExportExcelItem then asks for a file name, and CreateExcel only reads those counters,
 * so they must be filled before export.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.POIFS.FileSystem;
using NPOI.HPSF;

using VelnoLin.SystemCfg;

namespace VelnoLin.ExeclData
{
    /// <summary>
    /// Helper class whose members are all static and work only on the arguments they are given.
    /// </summary>
    public class ExeclFuntion
    {
        /// <summary>
        /// Each average is sum divided by count, so a 20° sum of 150 over 3 readings gives 50; a
        /// zero count yields 0 instead of a division by zero.
        /// </summary>
        public static void CalAvgAngle(ref DataCounter m_tDataCounter)
        {
            if (m_tDataCounter.m_uAngle20Counter != 0)
            {
                m_tDataCounter.m_fAngle20Avg = m_tDataCounter.m_fAngle20Sum / m_tDataCounter.m_uAngle20Counter;
            }
            else
            {
                m_tDataCounter.m_fAngle20Avg = 0.0f;
            }

            if (m_tDataCounter.m_uAngle60Counter != 0)
            {
                m_tDataCounter.m_fAngle60Avg = m_tDataCounter.m_fAngle60Sum / m_tDataCounter.m_uAngle60Counter;

            }
            else
            {
                m_tDataCounter.m_fAngle60Avg = 0.0f;
            }

            if (m_tDataCounter.m_uAngle85Counter != 0)
            {
              m_tDataCounter.m_fAngle85Avg = m_tDataCounter.m_fAngle85Sum / m_tDataCounter.m_uAngle85Counter;
            }
            else
            {
              m_tDataCounter.m_fAngle85Avg = 0.0f;
            }
        }

        /// <summary>
        /// Counts how many of the three angle bits are set, so 0x05 (20° and 85°) gives 2 and 0x07
        /// gives 3; bits above 0x04 are ignored.
        /// </summary>
        public static UInt32 GetAngleColum(Byte m_cShowCol)
        {
            UInt32 m_iCol = 0;

            if ((m_cShowCol & 0x1) == 0x1)
            {
                m_iCol++;
            }

            if ((m_cShowCol & 0x2) == 0x2)
            {
                m_iCol++;
            }

            if ((m_cShowCol & 0x4) == 0x4)
            {
                m_iCol++;
            }

            return m_iCol;
        }

        /// <summary>
        /// Sets the per-angle flags that CalSTDEVAngle checks; a flag becomes 1 only with at least
        /// two readings, because the deviation divides by count minus one.
        /// </summary>
        public static void SetCalSTDEVStatus(ref DataCounter m_tDataCounter, Byte m_bIsSingleAngle, Byte m_bSelAngle)
        {
            if (m_bIsSingleAngle == 1)
            {
                // Single-angle mode clears every 20° and 85° figure so that only the 60°
                // statistics remain in the counter and reach the export.
                m_tDataCounter.m_fAngle20Avg = 0.0f;
                m_tDataCounter.m_fAngle85Avg = 0.0f;

                m_tDataCounter.m_uAngle20Counter = 0;
                m_tDataCounter.m_uAngle85Counter = 0;

                m_tDataCounter.m_fAngle20Max = 0.0f;
                m_tDataCounter.m_fAngle85Max = 0.0f;

                m_tDataCounter.m_fAngle20Min = 0.0f;
                m_tDataCounter.m_fAngle85Min = 0.0f;

                m_tDataCounter.m_bIsCal20STDEV = 0; //false
                m_tDataCounter.m_bIsCal85STDEV = 0; //false

                m_tDataCounter.m_fAngle20STDEVP = 0.0f;
                m_tDataCounter.m_fAngle85STDEVP = 0.0f;

                m_tDataCounter.m_fAngle20Sum = 0.0f;
                m_tDataCounter.m_fAngle85Sum = 0.0f;

                if (m_tDataCounter.m_uAngle60Counter <= 1)
                {
                    m_tDataCounter.m_bIsCal60STDEV = 0; //false
                }
                else
                {
                    m_tDataCounter.m_bIsCal60STDEV = 1; //不为0 ，就计算标准偏差
                }
            }
            else
            {
                // In multi-angle mode only the selected angles get their flag set here; flags of
                // unselected angles are left as they were.
                if ((m_bSelAngle & 0x01) == 0x01)
                {
                    if (m_tDataCounter.m_uAngle20Counter <= 1)
                    {
                        m_tDataCounter.m_bIsCal20STDEV = 0; //false
                    }
                    else
                    {
                        m_tDataCounter.m_bIsCal20STDEV = 1; //不为0 ，就计算标准偏差
                    }
                }
                
                if ((m_bSelAngle & 0x02) == 0x02)
                {
                    if (m_tDataCounter.m_uAngle60Counter <= 1)
                    {
                        m_tDataCounter.m_bIsCal60STDEV = 0; //false
                    }
                    else
                    {
                        m_tDataCounter.m_bIsCal60STDEV = 1; //不为0 ，就计算标准偏差
                    }
                }
                
                if ((m_bSelAngle & 0x04) == 0x04)
                {
                    if (m_tDataCounter.m_uAngle85Counter <= 1)
                    {
                        m_tDataCounter.m_bIsCal85STDEV = 0; //false
                    }
                    else
                    {
                        m_tDataCounter.m_bIsCal85STDEV = 1; //不为0 ，就计算标准偏差
                    }
                }
            }
        }
        /// <summary>
        /// Computes a sample standard deviation: it squares each reading's distance from the stored
        /// average, divides the total by count minus one and takes the root. Readings 49 and 51
        /// with average 50 give (1 + 1) / (2 - 1) = 2 and a result of about 1.414. The sum runs
        /// over every list entry while the divisor uses the counter, so both must describe the same
        /// readings.
        /// </summary>
        public static void CalSTDEVAngle(ref DataCounter m_tDataCounter,ref List<ExcelItem> m_ExeclList)
        {
            double m_fSum20 = 0.0f;
            double m_fSum60 = 0.0f;
            double m_fSum85 = 0.0f;

            double m_fXSum = 0.0f;


            // An empty list leaves the previous deviation values untouched.
            if (m_ExeclList.Count <= 0)
                return;

            for (int i = 0; i < m_ExeclList.Count; i++)
            {
                if (m_tDataCounter.m_bIsCal20STDEV == 1)
                {
                    m_fXSum = m_ExeclList[i].m_fAngle20Value - m_tDataCounter.m_fAngle20Avg;//Marked 2014/11/02  
                    m_fSum20 += Math.Pow(m_fXSum, 2);
                }
                
                if (m_tDataCounter.m_bIsCal60STDEV == 1)
                {
                    m_fXSum = m_ExeclList[i].m_fAngle60Value - m_tDataCounter.m_fAngle60Avg;//Marked 2014/11/02 
                    m_fSum60 += Math.Pow(m_fXSum, 2);
                }
                
                if (m_tDataCounter.m_bIsCal85STDEV == 1)
                {
                    m_fXSum = m_ExeclList[i].m_fAngle85Value - m_tDataCounter.m_fAngle85Avg;//Marked 2014/11/02  
                    m_fSum85 += Math.Pow(m_fXSum, 2);
                }
            }

            // Only flagged angles get a result; the others keep their earlier deviation value.
            if (m_tDataCounter.m_bIsCal20STDEV == 1)
            {
                m_tDataCounter.m_fAngle20STDEVP = (float)System.Math.Sqrt(m_fSum20 / (m_tDataCounter.m_uAngle20Counter - 1));//Marked 2014/11/02
            }

            if (m_tDataCounter.m_bIsCal60STDEV == 1)
            {
                m_tDataCounter.m_fAngle60STDEVP = (float)System.Math.Sqrt(m_fSum60 / (m_tDataCounter.m_uAngle60Counter - 1));//Marked 2014/11/02 
            }

            if (m_tDataCounter.m_bIsCal85STDEV == 1)
            {
                m_tDataCounter.m_fAngle85STDEVP = (float)System.Math.Sqrt(m_fSum85 / (m_tDataCounter.m_uAngle85Counter - 1));//Marked 2014/11/02 
            }
        }


        //******************************导出Excel******************************
        public static void ExportExcelItem(ref DataCounter m_tDataCounter,ref List<ExcelItem> m_ExeclList, Byte m_bIsSingleAngle, Byte m_bSelAngle)
        {
            // A null or empty list produces no dialog and no file.
            if (m_ExeclList == null)
                return;

            if (m_ExeclList.Count <= 0)
                return;

            ExportDataExcel(ref m_tDataCounter,ref m_ExeclList, m_bIsSingleAngle, m_bSelAngle);
        }

        /// <summary>
        /// Turns one reading into the ordered cells of its sheet row: serial number, then each
        /// shown angle value with one decimal, then the timestamp. An angle whose bit is set in
        /// m_bIsPass is marked red and gets an asterisk, using the same bit positions as the angle
        /// selection.
        /// </summary>
        public static void RowItemReady(ref ExcelItem m_tExeclItem, Byte m_bIsSingleAngle, Byte m_bSelAngle, ref List<RowItem> m_tRowList)
        {
            if (m_tRowList == null)
                return;

            // The same list is reused for every row, so it is emptied before the new cells are
            // added.
            m_tRowList.Clear();

            if (m_bIsSingleAngle == 1)
            {//单角度
                RowItem m_tItemNo = new RowItem();
                m_tItemNo.m_IsRed = 0;
                m_tItemNo.m_cDataItem = m_tExeclItem.m_uNO.ToString();
                m_tRowList.Add(m_tItemNo);

                RowItem m_t60Item = new RowItem();
                // Single-angle rows carry only the 60° value; a flagged 12.34 becomes "12.3 *"
                // with a space, while the multi-angle branch appends "*" without one.
                if ((m_tExeclItem.m_bIsPass & 0x02) == 0x02)
                {
                    m_t60Item.m_IsRed = 1;
                    m_t60Item.m_cDataItem = m_tExeclItem.m_fAngle60Value.ToString("f1") + " *";
                }
                else
                {
                    m_t60Item.m_IsRed = 0;
                    m_t60Item.m_cDataItem = m_tExeclItem.m_fAngle60Value.ToString("f1");
                }
                m_tRowList.Add(m_t60Item);

                RowItem m_tDateTimeItem = new RowItem();
                m_tDateTimeItem.m_cDataItem = m_tExeclItem.m_cDateTm.ToString();
                m_tDateTimeItem.m_IsRed = 0;
                m_tRowList.Add(m_tDateTimeItem);
            }
            else
            {//多角度
                RowItem m_tItemNo = new RowItem();
                m_tItemNo.m_IsRed = 0;
                m_tItemNo.m_cDataItem = m_tExeclItem.m_uNO.ToString();
                m_tRowList.Add(m_tItemNo);

                // Angles are added in the fixed order 20°, 60°, 85°, matching the header columns
                // CreateExcel builds from the same mask.
                if ((m_bSelAngle & 0x01) == 0x01)
                {
                    RowItem m_t20Item = new RowItem();
                    if ((m_tExeclItem.m_bIsPass & 0x01) == 0x01)
                    {
                        m_t20Item.m_IsRed = 1;
                        m_t20Item.m_cDataItem = m_tExeclItem.m_fAngle20Value.ToString("f1") + " *";
                    }
                    else
                    {
                        m_t20Item.m_IsRed = 0;
                        m_t20Item.m_cDataItem = m_tExeclItem.m_fAngle20Value.ToString("f1");
                    }
                    m_tRowList.Add(m_t20Item);
                }


                if ((m_bSelAngle & 0x02) == 0x02)
                {
                    RowItem m_t60Item = new RowItem();
                    if ((m_tExeclItem.m_bIsPass & 0x02) == 0x02)
                    {
                        m_t60Item.m_IsRed = 1;
                        m_t60Item.m_cDataItem = m_tExeclItem.m_fAngle60Value.ToString("f1") + "*";
                    }
                    else
                    {
                        m_t60Item.m_IsRed = 0;
                        m_t60Item.m_cDataItem = m_tExeclItem.m_fAngle60Value.ToString("f1");
                    }
                    m_tRowList.Add(m_t60Item);
                }


                if ((m_bSelAngle & 0x04) == 0x04)
                {
                    RowItem m_t85Item = new RowItem();
                    if ((m_tExeclItem.m_bIsPass & 0x04) == 0x04)
                    {
                        m_t85Item.m_IsRed = 1;
                        m_t85Item.m_cDataItem = m_tExeclItem.m_fAngle85Value.ToString("f1") + "*";
                    }
                    else
                    {
                        m_t85Item.m_IsRed = 0;
                        m_t85Item.m_cDataItem = m_tExeclItem.m_fAngle85Value.ToString("f1");
                    }
                    m_tRowList.Add(m_t85Item);
                }

                // The timestamp is always the last cell, after however many angle cells were
                // added.
                RowItem m_tDateTimeItem = new RowItem();
                m_tDateTimeItem.m_cDataItem = m_tExeclItem.m_cDateTm.ToString();
                m_tDateTimeItem.m_IsRed = 0;
                m_tRowList.Add(m_tDateTimeItem);
            }
        }

        /// <summary>
        /// Offers a save dialog pre-filled with a name built from the current time and writes the
        /// workbook only if the user confirms.
        /// </summary>
        public static void ExportDataExcel(ref DataCounter m_tDataCounter, ref List<ExcelItem> m_ExeclList, Byte m_bIsSingleAngle, Byte m_bSelAngle)
        {
            if (m_ExeclList == null)
                return;

            DateTime dt = DateTime.Now;
            string strFileName = "";

            // The name is "GM" followed by a four-digit year and two-digit month, day, hour and
            // minute, so two exports in the same minute propose the same name.
            string m_cFilePath = string.Format("GM{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}.xls", dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute);
           
            SaveFileDialog openDg = new SaveFileDialog();

            openDg.Filter = "All Files(*.xls)|*.xls";
            openDg.FileName = m_cFilePath;

            DialogResult m_tCheckOK = openDg.ShowDialog();

            if (m_tCheckOK == DialogResult.OK) //点击了 “确定”
            {
                strFileName = openDg.FileName;
            }
            else
            {
                strFileName = "";
            }

            // Cancelling, or confirming an empty name, ends the export without creating a file.
            if (string.IsNullOrEmpty(strFileName))
                return;

            CreateExcel(ref m_tDataCounter, ref m_ExeclList, strFileName, m_bIsSingleAngle, m_bSelAngle);
        }

        /// <summary>
        /// Builds the sheet and writes it to FileName. Rows are zero-based: each selected angle x
        /// gets a four-row block starting at row 1 + 4x with a title, the labels MAX, MIN, AVG and
        /// STDEV, and their values; a note row, a column header row and one row per reading follow
        /// the last block.
        /// </summary>
        public static void CreateExcel(ref DataCounter m_tDataCounter,ref List<ExcelItem> m_ExeclList, string FileName, Byte m_bIsSingleAngle, Byte m_bSelAngle)
        {
            int x = 0;
            int y = 0;
            int m_iLine = 0;
            int m_iHeadCount = 0;
            List<ExeclHead> m_ExeclHeadList = new List<ExeclHead>();

            List<RowItem> m_tRowList = new List<RowItem>();

            // The header list fixes both the number of statistic blocks and the angle columns, in
            // the order 20°, 60°, 85°.
            if (m_bIsSingleAngle == 1)
            {
                ExeclHead t60Angle = new ExeclHead();
                t60Angle.m_bAngle = 60;
                t60Angle.m_fAngleMin = m_tDataCounter.m_fAngle60Min;
                t60Angle.m_fAngleMax = m_tDataCounter.m_fAngle60Max;
                t60Angle.m_fAngleAvg = m_tDataCounter.m_fAngle60Avg;
                t60Angle.m_fAngelSTUDEV = m_tDataCounter.m_fAngle60STDEVP;
                m_ExeclHeadList.Add(t60Angle);
            }
            else
            {
                if ((m_bSelAngle & 0x01) == 0x01)
                {//添加20度
                    ExeclHead t20Angle = new ExeclHead();
                    t20Angle.m_bAngle = 20;
                    t20Angle.m_fAngleMin = m_tDataCounter.m_fAngle20Min;
                    t20Angle.m_fAngleMax = m_tDataCounter.m_fAngle20Max;
                    t20Angle.m_fAngleAvg = m_tDataCounter.m_fAngle20Avg;
                    t20Angle.m_fAngelSTUDEV = m_tDataCounter.m_fAngle20STDEVP;
                    m_ExeclHeadList.Add(t20Angle);
                }

                if ((m_bSelAngle & 0x02) == 0x02)
                {//添加60度
                    ExeclHead t60Angle = new ExeclHead();
                    t60Angle.m_bAngle = 60;
                    t60Angle.m_fAngleMin = m_tDataCounter.m_fAngle60Min;
                    t60Angle.m_fAngleMax = m_tDataCounter.m_fAngle60Max;
                    t60Angle.m_fAngleAvg = m_tDataCounter.m_fAngle60Avg;
                    t60Angle.m_fAngelSTUDEV = m_tDataCounter.m_fAngle60STDEVP;
                    m_ExeclHeadList.Add(t60Angle);
                }

                if ((m_bSelAngle & 0x04) == 0x04)
                {//添加85度
                    ExeclHead t85Angle = new ExeclHead();
                    t85Angle.m_bAngle = 85;
                    t85Angle.m_fAngleMin = m_tDataCounter.m_fAngle85Min;
                    t85Angle.m_fAngleMax = m_tDataCounter.m_fAngle85Max;
                    t85Angle.m_fAngleAvg = m_tDataCounter.m_fAngle85Avg;
                    t85Angle.m_fAngelSTUDEV = m_tDataCounter.m_fAngle85STDEVP;
                    m_ExeclHeadList.Add(t85Angle);
                }
            }

            HSSFWorkbook workbook = new HSSFWorkbook();

            NPOI.SS.UserModel.ISheet m_tSheet = workbook.CreateSheet("Sheet1");

            // One red-font style is created here and shared by every flagged cell.
            NPOI.SS.UserModel.ICellStyle cellStyle = workbook.CreateCellStyle();
            NPOI.SS.UserModel.IFont cellFont = workbook.CreateFont();

            cellFont.Color = NPOI.HSSF.Util.HSSFColor.Red.Index;
            cellStyle.SetFont(cellFont);

            m_iHeadCount = m_ExeclHeadList.Count();

            // Widths are in NPOI's units of 1/256 character, so 100 * 64 is 25 characters for the
            // serial column and 120 * 64 is 30 for the others; one, two or three angles set
            // columns 0 to 3, 4 or 5, and with no angle selected no width is set.
            if (m_iHeadCount == 1)
            {
                m_tSheet.SetColumnWidth(0, 100 * 64);
                m_tSheet.SetColumnWidth(1, 120 * 64);
                m_tSheet.SetColumnWidth(2, 120 * 64);
                m_tSheet.SetColumnWidth(3, 120 * 64);
            }

            if (m_iHeadCount == 2)
            {
                m_tSheet.SetColumnWidth(0, 100 * 64);
                m_tSheet.SetColumnWidth(1, 120 * 64);
                m_tSheet.SetColumnWidth(2, 120 * 64);
                m_tSheet.SetColumnWidth(3, 120 * 64);
                m_tSheet.SetColumnWidth(4, 120 * 64);
            }

            if (m_iHeadCount == 3)
            {
                m_tSheet.SetColumnWidth(0, 100 * 64);
                m_tSheet.SetColumnWidth(1, 120 * 64);
                m_tSheet.SetColumnWidth(2, 120 * 64);
                m_tSheet.SetColumnWidth(3, 120 * 64);
                m_tSheet.SetColumnWidth(4, 120 * 64);
                m_tSheet.SetColumnWidth(5, 120 * 64);
            }

            // Heights are in twentieths of a point, so 400 is 20 points.
            m_tSheet.DefaultRowHeight = 400;

            for (x = 0; x < m_iHeadCount; x++)
            {
                // For block x the title, label and value rows are 1 + 4x, 2 + 4x and 3 + 4x,
                // leaving one empty row between blocks; with three angles the blocks occupy rows
                // 1–3, 5–7 and 9–11.
                NPOI.SS.UserModel.IRow sRow = m_tSheet.CreateRow(1 + x * 4);
                sRow.Height = 400;
                NPOI.SS.UserModel.ICell cell12 = sRow.CreateCell(0);
                cell12.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                cell12.SetCellValue(m_ExeclHeadList[x].m_bAngle + "°");


                NPOI.SS.UserModel.IRow sRow1 = m_tSheet.CreateRow(2 + x * 4);
                sRow1.Height = 400;
                for (y = 0; y < 4; y++)
                {
                    NPOI.SS.UserModel.ICell cell1 = sRow1.CreateCell(y);
                    cell1.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                    if (y == 0)
                        cell1.SetCellValue("MAX");
                    if (y == 1)
                        cell1.SetCellValue("MIN");
                    if (y == 2)
                        cell1.SetCellValue("AVG");
                    if (y == 3)
                        cell1.SetCellValue("STDEV");
                }

                // Statistics are written as text with one decimal, not as numeric cells.
                NPOI.SS.UserModel.IRow sRow2 = m_tSheet.CreateRow(3 + x * 4);
                sRow2.Height = 400;
                for (y = 0; y < 4; y++)
                {

                    NPOI.SS.UserModel.ICell cell2 = sRow2.CreateCell(y);
                    cell2.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                    if (y == 0)
                        cell2.SetCellValue(m_ExeclHeadList[x].m_fAngleMax.ToString("f1"));

                    if (y == 1)
                        cell2.SetCellValue(m_ExeclHeadList[x].m_fAngleMin.ToString("f1"));

                    if (y == 2)
                        cell2.SetCellValue(m_ExeclHeadList[x].m_fAngleAvg.ToString("f1"));

                    if (y == 3)
                        cell2.SetCellValue(m_ExeclHeadList[x].m_fAngelSTUDEV.ToString("f1"));

                }
            }

            //添加提示信息

            NPOI.SS.UserModel.IRow dateRow = m_tSheet.CreateRow(((m_iHeadCount - 1) * 4 + 5));    //(m_ExeclHeadList.Count-1)*4+5
            // The note row sits one row after the last block, at (n - 1) * 4 + 5 for n angles: row
            // 13 with three angles, row 5 with one.
            dateRow.Height = 400;
            NPOI.SS.UserModel.ICell cell3 = dateRow.CreateCell(1);
            cell3.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
            cell3.SetCellValue("Bold red font data line");//带有*号为不合格数据

            //统计从第7行开始(6)
            NPOI.SS.UserModel.IRow hRow = m_tSheet.CreateRow(((m_iHeadCount - 1) * 4 + 6));
            // The header row follows at (n - 1) * 4 + 6: SN in column 0, one column per angle,
            // then Time in column n + 1.
            hRow.Height = 400;
            NPOI.SS.UserModel.ICell cell11 = hRow.CreateCell(0);
            cell11.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
            cell11.SetCellValue("SN");//序列号

            for (y = 0; y < m_iHeadCount; y++)
            {
                NPOI.SS.UserModel.ICell cell13 = hRow.CreateCell(y + 1);
                cell13.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                cell13.SetCellValue(m_ExeclHeadList[y].m_bAngle.ToString() + "°");
            }

            //附加时间
            NPOI.SS.UserModel.ICell cell14 = hRow.CreateCell(m_ExeclHeadList.Count + 1);
            cell14.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
            cell14.SetCellValue("Time");
  
            //在sheet里增加一行
            for (m_iLine = 0; m_iLine < m_ExeclList.Count; m_iLine++)
            {
                // Reading i goes to row (n - 1) * 4 + 7 + i, so the first reading lands on row 7
                // with one angle and on row 15 with three.
                NPOI.SS.UserModel.IRow rowtemp = m_tSheet.CreateRow((m_iHeadCount - 1) * 4 + 7 + m_iLine);
                ExcelItem m_tExcelItem = m_ExeclList[m_iLine];
               
                RowItemReady(ref m_tExcelItem,m_bIsSingleAngle,m_bSelAngle,ref m_tRowList);

                int m_jItem = 0;
                foreach (RowItem m_tItem in m_tRowList)
                {
                    // Cells are placed left to right in the order RowItemReady produced them; they
                    // line up with the header because both follow the same angle mask.
                    NPOI.SS.UserModel.ICell m_tItemData = rowtemp.CreateCell(m_jItem);

                    if (m_tItem.m_IsRed == 1)
                    {
                        m_tItemData.CellStyle = cellStyle;
                    }
                   
                    m_tItemData.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                    m_tItemData.SetCellValue(m_tItem.m_cDataItem);

                    m_jItem++;
                }
            }
            // File.Create replaces an existing file of that name, and the using block closes the
            // stream once NPOI has written the workbook.
            using (FileStream ms = File.Create(FileName))
            {
                workbook.Write(ms);
            }
        }

    }
}
