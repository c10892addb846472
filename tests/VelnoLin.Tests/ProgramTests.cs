/*
 * Tests that drive the main window and the program's helpers directly. They cover reading the
 * shipped and a temporary INI file, relayout on resize, the query queue, the average and standard
 * deviation statistics, and the Excel report written with NPOI. Each form test opens the window
 * with TestUtil.Start and closes it in a finally block with TestUtil.Close, which also empties the
 * shared message queues for the next test. Items and Counter build the rows and the filled counter
 * that both the statistics test and the Excel test pass to ExeclFuntion.
 */
using System.Collections.Generic;
using System.IO;
using Ini;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using VelnoLin.ExeclData;
using VelnoLin.QueueList;
using VelnoLin.SystemCfg;
using Xunit;

namespace VelnoLin.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void ShippedIniReachesTheForm()
        {
            // With no device file, the asserted company name and 60° upper limit can only come
            // from configuration read at start-up, and Start returns once m_bIsWndInitFlag is set.
            MainForm f = TestUtil.Start(null);
            try
            {
                Assert.Equal("VelnoLin", f.m_tCompanyInfo.m_cCompanyName);
                Assert.Equal(100f, f.m_tLimitModeCfg.m_uLimit60U);
            }
            finally
            {
                TestUtil.Close(f);
            }
        }

        [Fact]
        public void ResizeLaysTheControlsOutAgain()
        {
            MainForm f = TestUtil.Start(null);
            try
            {
                // Growing the window by 300×100 must trigger a new layout. The panel must then
                // fill the client width, and the grid must take 725/742 of the panel's client
                // width; for example, a 1042-pixel client gives (int)(725.0*1042/742) = 1018.
                f.Size = new System.Drawing.Size(f.Width + 300, f.Height + 100);
                System.Windows.Forms.Control tPanel = TestUtil.Field<System.Windows.Forms.Control>(f, "panelEx1");
                Assert.Equal(f.ClientSize.Width, tPanel.Width);
                Assert.Equal((int)(725.0 * tPanel.ClientSize.Width / 742), TestUtil.Field<System.Windows.Forms.Control>(f, "DataGridxCtrl").Width);
            }
            finally
            {
                TestUtil.Close(f);
            }
        }

        [Fact]
        public void IniFileReadsValuesAndEmptyWhenAbsent()
        {
            // "printset"/"company" must find "Company = ACME", so lookups ignore case and the
            // spaces around '=' are trimmed. A key from another section, or a section that is
            // absent, reads as an empty string.
            IniFile ini = new IniFile(TestUtil.DeviceFile("[PRINTSET]\nCompany = ACME\n[MEASURE]\nLim20Min=5\n"));
            Assert.Equal("ACME", ini.IniReadValue("printset", "company"));
            Assert.Equal("", ini.IniReadValue("PRINTSET", "Lim20Min"));
            Assert.Equal("", ini.IniReadValue("NOSECTION", "Company"));
        }

        [Fact]
        public void QueueKeepsOrderAndCopiesOfAReusedBuffer()
        {
            // One node is put twice, with its buffer changed in between. Getting 1 and then 2 back
            // shows the queue stores the buffer's contents at put time and hands nodes out first
            // in, first out, with m_uLen kept.
            QUERY_NODE tNode = new QUERY_NODE(64);
            tNode.m_uLen = 2;
            tNode.m_cDataBuf[0] = 1;
            HCMsgQueue.PutNodeToQueryQueue(tNode);
            tNode.m_cDataBuf[0] = 2;
            HCMsgQueue.PutNodeToQueryQueue(tNode);
            QUERY_NODE tOut = new QUERY_NODE(64);
            Assert.True(HCMsgQueue.GetNodeFromQueryQueue(ref tOut));
            Assert.Equal(1, tOut.m_cDataBuf[0]);
            Assert.True(HCMsgQueue.GetNodeFromQueryQueue(ref tOut));
            Assert.Equal(2, tOut.m_cDataBuf[0]);
            Assert.Equal(2u, tOut.m_uLen);
            // A get on the emptied queue returns false.
            Assert.False(HCMsgQueue.GetNodeFromQueryQueue(ref tOut));
        }

        /// <summary>
        /// Builds one row per value, with that value at all three angles. m_uNO counts from 0
        /// because it reads the list count before the add, and the fixed timestamp only fills the
        /// time column.
        /// </summary>
        static List<ExcelItem> Items(params float[] values)
        {
            List<ExcelItem> tList = new List<ExcelItem>();
            foreach (float v in values)
                tList.Add(new ExcelItem { m_uNO = (uint)tList.Count, m_fAngle20Value = v, m_fAngle60Value = v, m_fAngle85Value = v, m_cDateTm = "2026-12-10 10:00:00" });
            return tList;
        }

        /// <summary>
        /// Adds every row to all three sums and counters, then runs the ExeclFuntion steps in this
        /// order: averages, SetCalSTDEVStatus with the single-angle flag and 7, then the deviation
        /// over the rows.
        /// </summary>
        static DataCounter Counter(List<ExcelItem> tList, byte bIsSingleAngle)
        {
            DataCounter tCounter = DataCounter.Empty;
            foreach (ExcelItem t in tList)
            {
                tCounter.m_fAngle20Sum += t.m_fAngle20Value;
                tCounter.m_fAngle60Sum += t.m_fAngle60Value;
                tCounter.m_fAngle85Sum += t.m_fAngle85Value;
                tCounter.m_uAngle20Counter++;
                tCounter.m_uAngle60Counter++;
                tCounter.m_uAngle85Counter++;
            }
            ExeclFuntion.CalAvgAngle(ref tCounter);
            ExeclFuntion.SetCalSTDEVStatus(ref tCounter, bIsSingleAngle, 7);
            ExeclFuntion.CalSTDEVAngle(ref tCounter, ref tList);
            return tCounter;
        }

        [Fact]
        public void StatisticsAverageAndSampleStandardDeviation()
        {
            // For 10, 20 and 30 the mean is 20, and the sample deviation is sqrt((100+0+100)/2) =
            // 10, where the population form would give about 8.165. Both are checked to 3
            // decimals.
            DataCounter tCounter = Counter(Items(10f, 20f, 30f), 0);
            Assert.Equal(20f, tCounter.m_fAngle20Avg, 3);
            Assert.Equal(10f, tCounter.m_fAngle85STDEVP, 3);
            // A single row leaves the 60° deviation switch at 0.
            Assert.Equal(0, Counter(Items(10f), 0).m_bIsCal60STDEV);
            // With the single-angle flag set, the 20° counter and the 85° average end at 0, while
            // the 60° deviation switch is still set.
            DataCounter tSingle = Counter(Items(10f, 30f), 1);
            Assert.Equal(0u, tSingle.m_uAngle20Counter);
            Assert.Equal(0f, tSingle.m_fAngle85Avg);
            Assert.Equal(1, tSingle.m_bIsCal60STDEV);
        }

        [Fact]
        public void ExcelHoldsStatisticsHeaderAndRedOutOfLimitCell()
        {
            // 0x02 in m_bIsPass marks the second row; the row is read, changed and stored back
            // into the list.
            List<ExcelItem> tList = Items(10f, 150f);
            ExcelItem tBad = tList[1];
            tBad.m_bIsPass = 0x02;
            tList[1] = tBad;
            DataCounter tCounter = Counter(tList, 0);
            string sFile = Path.GetTempFileName();
            // Writes an .xls (HSSF) workbook to a temp file. The "80.0" read back is (10+150)/2
            // written with one decimal. The data header is at row 14, so the second item lands on
            // row 16.
            ExeclFuntion.CreateExcel(ref tCounter, ref tList, sFile, 0, 7);

            ISheet tSheet;
            using (FileStream fs = File.OpenRead(sFile))
                tSheet = new HSSFWorkbook(fs).GetSheetAt(0);
            Assert.Equal("20°", tSheet.GetRow(1).GetCell(0).StringCellValue);
            Assert.Equal("STDEV", tSheet.GetRow(2).GetCell(3).StringCellValue);
            Assert.Equal("80.0", tSheet.GetRow(3).GetCell(2).StringCellValue);
            IRow tHead = tSheet.GetRow(14);
            Assert.Equal("SN", tHead.GetCell(0).StringCellValue);
            Assert.Equal("85°", tHead.GetCell(3).StringCellValue);
            Assert.Equal("Time", tHead.GetCell(4).StringCellValue);
            ICell tRed = tSheet.GetRow(16).GetCell(2);
            // Only column 2 of the marked row is flagged: it gets a trailing '*' and a red font,
            // while column 1 of the same row keeps a different colour.
            Assert.Equal("150.0*", tRed.StringCellValue);
            Assert.Equal(NPOI.HSSF.Util.HSSFColor.Red.Index, tRed.CellStyle.GetFont(tSheet.Workbook).Color);
            Assert.NotEqual(NPOI.HSSF.Util.HSSFColor.Red.Index, tSheet.GetRow(16).GetCell(1).CellStyle.GetFont(tSheet.Workbook).Color);
        }
    }
}
