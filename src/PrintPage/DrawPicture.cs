/*
 * Lays out and draws a printed test report page with GDI+: a title, a company-info block,
 * statistics tables, line charts with dashed limit lines, a tester line and a page number. One
 * DrawPicture instance holds a single drawing box (origin, size, margins) and the data-to-pixel
 * scale that every Draw method reads. InitDrawContext stores the page margins, RecalcRects moves
 * the box to a band given by offsets like the constants below, and SetRange derives the scale from
 * the box size. So a chart is drawn with InitDrawContext, then RecalcRects, then SetRange, then
 * DrawPlot. Each method creates and disposes its own pens, brushes and fonts.
 */
using System.Drawing;

namespace VelnoLin.PrintPage
{
    #region 打印绘图

    public class DrawPicture
    {
        #region 布局参数

        //标题高度 设置
        public const int m_uTitleHeight = 54;

        //公司信息区域布局参数
        public const int m_uCompanyMagin = 80;
        /// <summary>
        /// Each Magin/Height pair below reads as a vertical offset and a band height in page
        /// pixels. For example, the company band spans 80 to 170.
        /// </summary>
        public const int m_uCompanyHeight = 90;

        //一列一行布局参数
        public const int m_uOneGridMagin = 278;
        public const int m_uOneGridHeight = 106;

        /// <summary>
        /// The single chart band runs from 488 to 838 (488 + 350), below the single grid band that
        /// ends at 384 (278 + 106).
        /// </summary>
        public const int m_uOnePloyMagrin = 488;
        public const int m_uOnePloyHeight = 350;

        //两列一行布局参数
        public const int m_uTwoGridMagin1 = 209;
        public const int m_uTwoGridHeight1 = 90;

        /// <summary>
        /// In the two-column set, each grid band sits above its chart band: 209 + 90 = 299 before
        /// 350, and 620 + 90 = 710 before 760.
        /// </summary>
        public const int m_uTwoPloyMagrin1 = 350;
        public const int m_uTwoPloyHeight1 = 170;

        public const int m_uTwoGridMagin2 = 620;
        public const int m_uTwoGridHeight2 = 90;

        public const int m_uTwoPloyMagrin2 = 760;
        public const int m_uTwoPloyHeight2 = 170;

        //三列布局参数
        public const int m_uThreeGridMagin1 = 180;
        /// <summary>
        /// Three grid/chart pairs are stacked down the page: 180–244 then 270–420, 460–524 then
        /// 550–700, and 750–814 then 840–990.
        /// </summary>
        public const int m_uThreeGridHeight1 = 64;

        public const int m_uThreePloyMagrin1 = 270;
        public const int m_uThreePloyHeight1 = 150;

        public const int m_uThreeGridMagin2 = 460;
        public const int m_uThreeGridHeight2 = 64;

        public const int m_uThreePloyMagrin2 = 550;
        public const int m_uThreePloyHeight2 = 150;

        public const int m_uThreeGridMagin3 = 750;
        public const int m_uThreeGridHeight3 = 64;

        public const int m_uThreePloyMagrin3 = 840;
        public const int m_uThreePloyHeight3 = 150;

        //计数结果和测试人员布局参数
        public const int m_uTestrerMagin = 1025;
        /// <summary>
        /// The tester band ends exactly where the page-number band starts (1025 + 24 = 1049).
        /// </summary>
        public const int m_uTestrerHeight = 24;

        public const int m_uPageMagin = 1049;
        public const int m_uPageHeight = 24;
       

        #endregion


        // 背景绘制属性及参数	
        public int RectWidth;        //图像宽度
        /// <summary>
        /// Size of the current drawing box in pixels. SetRange and the tick loops divide by these
        /// values.
        /// </summary>
        public int RectHeight;       //图像高度

        /// <summary>
        /// Full page size. DrawTitle uses PageWidth to centre the title on the whole page rather
        /// than on the box.
        /// </summary>
        public int PageWidth;             //单页宽度
        public int PageHeight;            //单页高度

        /// <summary>
        /// Corners of the current drawing box. OriginR and OriginB are always derived as left +
        /// width and top + height.
        /// </summary>
        public int OriginL;        //原点坐标
        public int OriginT;
        public int OriginR;
        public int OriginB;

        /// <summary>
        /// Page margins saved by InitDrawContext. RecalcRects adds its offsets to the left and top
        /// margins, so these must be set first.
        /// </summary>
        public int m_lMargin;		//页边距
        public int m_RMargin;
        public int m_TMargin;
        public int m_BMargin;

        /// <summary>
        /// Tick counts along each axis. SetXAxis and SetYAxis label every tenth of this count.
        /// </summary>
        public int XTicks;		//坐标轴格数
        public int YTicks;

        /// <summary>
        /// Data range mapped onto the box. SetRange fills these fields.
        /// </summary>
        public float Xmin;		//坐标轴范围
        public float Ymin;
        public float Xmax;
        public float Ymax;
        /// <summary>
        /// Data units per pixel, for example 100 units over a 500-pixel width gives 0.2.
        /// </summary>
        public float XScale;		//刻度间距
        public float YScale;

        //构造器
        public DrawPicture()
        {
            // A box of zero size with a zero range stays inert until InitDrawContext and SetRange
            // supply real values.
            RectWidth = 0; RectHeight = 0; PageWidth = 0; PageHeight = 0;
            OriginL = 0; OriginT = 0; OriginR = 0; OriginB = 0;
            XTicks = 50; YTicks = 50;
            Xmin = 0.0f; Ymin = 0.0f; Xmax = 0.0f; Ymax = 0.0f;
            XScale = 1.0f; YScale = 1.0f;
            m_lMargin = 0; m_RMargin = 0; m_TMargin = 0; m_BMargin = 0;      
        }

        //获取坐标
        public int GetOriginBottom()
        {
            // Together with the other getters, this exposes origin and scale so a caller can turn
            // data values into the pixel points that ShowPlot expects.
            return this.OriginB;
        }

        public int GetOriginLeft()
        {
            return this.OriginL;
        }

        public float GetScaleX()
        {
            return this.XScale;
        }

        public float GetScaleY()
        {
            return this.YScale;
        }

        //初始化绘制坐标
        public void InitDrawContext(int m_DrawMarginL, int m_DrawMarginT, int m_DrawMarginR, int m_DrawMarginB,
            int m_uWidth, int m_uHeight, int m_uPageW, int m_uPageH)
        {
            // Also resets the ticks, range and scale to their constructor defaults. This is the
            // only shown path that restores XTicks to 50 after SetRange has lowered it.
            this.RectWidth = m_uWidth;
            this.RectHeight = m_uHeight;
            this.PageWidth = m_uPageW;
            this.PageHeight = m_uPageH;
            this.OriginL = m_DrawMarginL;
            this.OriginT = m_DrawMarginT;
            this.OriginR = this.OriginL + this.RectWidth;
            this.OriginB = this.OriginT + this.RectHeight;
            this.XTicks = 50; this.YTicks = 50;
            this.Xmin = 0.0f; this.Ymin = 0.0f; this.Xmax = 0.0f; this.Ymax = 0.0f;
            this.XScale = 1.0f; this.YScale = 1.0f;
            this.m_lMargin = m_DrawMarginL; this.m_RMargin = m_DrawMarginR;
            this.m_TMargin = m_DrawMarginT; this.m_BMargin = m_DrawMarginB;
        }

        //设置绘制坐标范围
        public bool SetRange(float xmin, float ymin, float xmax, float ymax)
        {
            // Must run after RecalcRects, because the scale divides by the current box size. For
            // example, range 0–100 over a 200-pixel height gives YScale 0.5.
            this.Xmin = xmin; this.Ymin = ymin; this.Xmax = xmax; this.Ymax = ymax;
            this.XScale = (Xmax - Xmin) / this.RectWidth;
            this.YScale = (Ymax - Ymin) / this.RectHeight;

            // Small ranges get one tick per whole unit. For example, xmax 8 gives 8 ticks and xmax
            // 5.7 gives 5. A value below 2 leaves at most one tick, so SetXAxis then draws
            // nothing.
            if (xmax < 10.0f)
                this.XTicks = (int)xmax;

            return true;
        }

        //设备矩阵参数设置
        public void RecalcRects(int m_uOffsetX,int m_uOffsetY,int m_uRectWitdh,int m_uRectHeight)
        {
            // Example: left margin 40, top margin 30, offsetY 488 and height 350 give OriginT 518
            // and OriginB 868.
            this.OriginL = this.m_lMargin + m_uOffsetX;
            this.OriginT = this.m_TMargin + m_uOffsetY;
            this.OriginR = this.OriginL + m_uRectWitdh;
            this.OriginB = this.OriginT + m_uRectHeight;
            this.RectWidth = m_uRectWitdh;
            this.RectHeight = m_uRectHeight;
        }


        //绘制坐标系原点垂直水平参考线
        public void DrawXY(ref Graphics g)
        {
            Pen pen = new Pen(System.Drawing.Color.Black, 1);
            SolidBrush brush = new SolidBrush(System.Drawing.Color.Black);

            // Only the left (Y) and bottom (X) axis lines are drawn. The top and right sides of
            // the box stay open.
            g.DrawLine(pen, OriginL, OriginT, OriginL, OriginB);
            g.DrawLine(pen, OriginL, OriginB, OriginR, OriginB);
            pen.Dispose(); brush.Dispose();
        }

        //绘制标题
        public void DrawTitle(ref Graphics g, string m_sPrintName)
        {
            Font font20 = new Font("Verdana", 20, FontStyle.Bold);
            Font font10b = new Font("Verdana", 10, FontStyle.Bold);
            Pen pen = new Pen(Brushes.Black, 1);

            SolidBrush brush = new SolidBrush(Color.Black);
            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Center;

            // With Center alignment the point is the horizontal middle of the text, and OriginT is
            // its top edge.
            g.DrawString(m_sPrintName, font20, brush, new Point(PageWidth / 2, OriginT), strFormat);
            font20.Dispose(); font10b.Dispose(); pen.Dispose(); brush.Dispose(); strFormat.Dispose();

        }
        //绘制光泽度数据
        public void DrawPlot(Point[] ptlist, ref SystemCfg.DataCounterItem m_tDataCounterItem,ref Graphics g)
        {
            // Axes and ticks are drawn first, then the curve, and the dashed limit lines last so
            // they lie on top of it.
            DrawXY(ref g);

            SetXAxis(ref g);
            SetYAxis(ref g);
            ShowPlot(ref g, ref ptlist);
            DrawLimit(ref m_tDataCounterItem, ref g);
        }

        //绘制标记线
        public void DrawLimit(ref SystemCfg.DataCounterItem m_tDataCounterItem,ref Graphics g)
        {
            // Dash pattern of 2 units on and 3 units off, in multiples of the pen width.
            float[] float_array = { 2, 3 };
            int Nfloor = 0;
            Pen pen = new Pen(Color.Black, 1);
            pen.DashPattern = float_array;

            // 画上下限
            if (m_tDataCounterItem.m_fLowerLimit >= Ymin)
            {
                // Data is converted to a pixel row by counting up from the bottom. For example,
                // OriginB 600, Ymin 0, YScale 0.5 and limit 80 give row 600 - 160 = 440. A limit
                // below Ymin is not drawn.
                Nfloor = this.OriginB - (int)((m_tDataCounterItem.m_fLowerLimit - this.Ymin) / this.YScale);
                g.DrawLine(pen, this.OriginL, Nfloor, this.OriginR, Nfloor);
            }

            if (m_tDataCounterItem.m_fUpperLimit >= Ymin)
            {
                Nfloor = this.OriginB - (int)((m_tDataCounterItem.m_fUpperLimit - this.Ymin) / this.YScale);
                g.DrawLine(pen, this.OriginL, Nfloor, this.OriginR, Nfloor);
            }
            pen.Dispose();
        }
        //绘制x轴坐标
        public void SetXAxis(ref Graphics g)
        {
            int x = 0;
            int x1= 0;
            int y1 = this.OriginB;
            int y2 = 0;
            int i, LabelEvery;

            Font fontTickLabel = new Font("宋体", 8);
            Pen penTickLabel = new Pen(Color.Black, 1);
            Pen penTick = new Pen(Color.Black, 2);

            SolidBrush brush = new SolidBrush(System.Drawing.Color.Black);

            // With 50 ticks a label goes on every fifth tick, giving 11 labels. Fewer than 10
            // ticks make this 0, so it is raised to 1 and every tick is labelled.
            LabelEvery = XTicks / 10;
            if (LabelEvery == 0)
                LabelEvery = 1;

            if (XTicks <= 1)
            {
                fontTickLabel.Dispose(); penTickLabel.Dispose(); penTick.Dispose(); brush.Dispose();
                return;
            }

            for (i = 0; i <= XTicks; i++)
            {
                // Tick positions spread evenly over the width. For example, width 500, 50 ticks
                // and i = 5 give OriginL + 50. Multiplying by 1.0 makes the division floating
                // point, so no pixels are lost to integer truncation.
                x = x1 = (int)(this.OriginL + ((1.0 * this.RectWidth * i) / XTicks));
                if ((i % LabelEvery) == 0)
                {
                    y2 = this.OriginB + 5;
                    // The label value is interpolated in the same way. For example, range 0–100
                    // with 50 ticks gives 10 at i = 5. It is drawn 6 pixels left of the tick and 6
                    // pixels below the axis.
                    string strtt = FormatTicks(this.Xmin + i * (this.Xmax - this.Xmin) / this.XTicks);
                    g.DrawString(strtt, fontTickLabel, brush, x - 6, this.OriginB + 6);
                }
                else
                {
                    y2 = this.OriginB + 3;
                }
                // The tick at i = 0 is skipped because DrawXY already draws the Y axis there.
                // Labelled ticks are 5 pixels long and the others 3.
                if (i > 0)
                {
                    if (i <= XTicks)
                    {
                        g.DrawLine(penTickLabel, x, y1, x1, y2);
                    }
                }
            }
            fontTickLabel.Dispose(); penTickLabel.Dispose(); penTick.Dispose(); brush.Dispose();
        }

        //绘制y轴坐标
        public void SetYAxis(ref Graphics g)
        {
            Pen penTickLabel = new Pen(Color.Black, 1);
            Pen penTick = new Pen(Color.Black, 2);

            SolidBrush brush = new SolidBrush(System.Drawing.Color.Black);
            Font fontTickLabel = new Font("宋体", 8);

            int x2;
            int y1 = this.OriginL;
            int y2 = 0;
            int y, i;
            int LabelEvery;

            LabelEvery = YTicks / 10;
            for (i = 0; i <= YTicks; i++)
            {
                // Rows run from the top down, so label values count down from Ymax. The top tick
                // shows Ymax and the bottom tick shows Ymin.
                y = y2 = (int)(this.OriginT + ((1.0 * this.RectHeight * i) / YTicks));
                if ((i % LabelEvery) == 0)
                {
                    x2 = this.OriginL - 5;
                    string strt = FormatTicks(this.Ymax - i * (this.Ymax - this.Ymin) / this.YTicks);
                    // Labels start 45 pixels left of the axis and are raised 5 pixels to sit
                    // roughly level with their tick.
                    g.DrawString(strt, fontTickLabel, brush, x2 - 40, y2 - 5);
                }
                else
                {
                    x2 = this.OriginL - 3;
                }
                // Ticks at the top corner and at the bottom corner (where the X axis lies) are
                // left out. Only labels are drawn there.
                if (i > 0 && i < YTicks)
                {
                    g.DrawLine(penTickLabel, x2, y2, y1, y);
                }
            }
            penTickLabel.Dispose(); penTick.Dispose(); brush.Dispose(); fontTickLabel.Dispose();
        }

        //绘制公司信息
        public void DrawCompanyInfo(ref Graphics g,ref SystemCfg.CompanyInfo m_tCompanyInfo)
        {
            string str1 = "Device:";
            string str2 = "SN:";
            string str3 = "Sample:";
            string str4 = "Test Date:";
            string str5 = "Company:";
            string str6 = "";
            
            Font font11 = new Font("Verdana", 11);
            // The line height of the "Sample:" label is measured once and used as the row step for
            // the first two rows of underlines.
            int height = (int)(g.MeasureString(str3, font11).Height);

            Pen penLine = new Pen(Brushes.Black, 1);
            SolidBrush bru = new SolidBrush(System.Drawing.Color.Black);

            StringFormat Sf = new StringFormat();
            Sf.Alignment = StringAlignment.Center;
            StringFormat Sft = new StringFormat();
            Sft.Alignment = StringAlignment.Near;

            // Device:
            g.DrawString(str1, font11, bru, new Point(OriginL+40, OriginT), Sf);
            int w1 = (int)g.MeasureString(str1,font11).Width ;
            // Each field is drawn as a centred label, then an underline starting after the label's
            // measured width, then the value in Near alignment with a leading space so it sits on
            // that line.
            g.DrawLine(penLine, OriginL + w1+5, OriginT + height-3, OriginL+w1+RectWidth/2-2*w1+40, OriginT + height - 3);
            str6 = string.Format(" {0}", m_tCompanyInfo.m_cDeviceName);
            g.DrawString(str6, font11, bru, new Point(OriginL+w1, OriginT), Sft);

            // SN: 
            g.DrawString(str2, font11, bru, new Point(OriginL + w1 + RectWidth / 2 - 2 * w1+60, OriginT ), Sf);
            int w2 = (int)g.MeasureString(str1, font11).Width;
            g.DrawLine(penLine, OriginL + w1 + RectWidth / 2 - 2 * w1+w2+8, OriginT + height - 3, RectWidth, OriginT + height - 3);
            str6 = string.Format(" {0}", m_tCompanyInfo.m_cSN);
            g.DrawString(str6, font11, bru, new Point(OriginL + w1 + RectWidth / 2 - 2 * w1+w2, OriginT ), Sft);

            //Sample:
            g.DrawString(str3, font11, bru, new Point(OriginL+40, OriginT + height +8), Sf);
            int w3 = (int)g.MeasureString(str3, font11).Width;
            int w3l = OriginL + w3;
            int w3r = OriginL + w3 + RectWidth / 2 - 2 * w3+40;
            g.DrawLine(penLine, w3l, OriginT + 2*height + 5, w3r, OriginT + 2*height + 5);
            str6 = string.Format(" {0}", m_tCompanyInfo.m_cSample);
            g.DrawString(str6, font11, bru, new Point(w3l-6, OriginT + height +6), Sft);

            //Test Date:
            int w4l = w3r+40;
            int w4r = w3r + (int)g.MeasureString(str4, font11).Width;
            g.DrawString(str4, font11, bru, new Point(w4l, OriginT + height + 8), Sf);
            int w5l = w4r + 2 ;
            int w5r = RectWidth;
            g.DrawLine(penLine, w5l-8, OriginT + 2*height + 4, w5r, OriginT + 2*height + 4);
            str6 = string.Format(" {0}", m_tCompanyInfo.m_cDateTm);
            g.DrawString(str6, font11, bru, new Point(w5l-16, OriginT + height +6), Sft);

            //Company:
            g.DrawString(str5, font11, bru, new Point(OriginL+32, OriginT + font11.Height*2+18 ),Sf);
            g.DrawLine(penLine, OriginL + w1+8, OriginT + 3*height+10, OriginL + w1 + RectWidth / 2 - 2 * w1+40, OriginT + 3 * height + 10);
            str6 = string.Format(" {0}", m_tCompanyInfo.m_cCompanyName);
            g.DrawString(str6, font11, bru, new Point(OriginL + w1, OriginT + font11.Height * 2+16 ), Sft);
            font11.Dispose(); penLine.Dispose(); bru.Dispose(); Sf.Dispose(); Sft.Dispose();
        }

        //数值格式化
        public string FormatTicks(float m_fTickts)
        {
            // One decimal place is checked by truncating. For example, 12.0 gives 120 and prints
            // "12", 12.34 gives 123 and prints "12.3", and 12.04 truncates to 120 and prints "12".
            int iTickts = (int)(m_fTickts * 10);

            if (iTickts % 10 == 0)
            {
                return string.Format("{0:D1}", ((int)m_fTickts));
            }
            else
                return m_fTickts.ToString("f1");

        }

        //绘制光泽度采样数据曲线
        public void ShowPlot(ref Graphics g, ref Point[] ptlist)
        {
            // DrawLines needs at least two points, so a single point or an empty array draws
            // nothing. Points are drawn as given, with no use of Xmin or XScale, so they must
            // already be page coordinates.
            if (ptlist.Length <=1)
                return;

            using (Pen pen = new Pen(Color.Black, 1))
                g.DrawLines(pen, ptlist);
        }

        //绘制光泽度采样结果统计数据
        public void DrawGridCounter(ref Graphics g,ref SystemCfg.DataCounterItem m_tDataCounterItem)
        {
            // Column widths: Angle, Max, Min and Stdev take 16% of the width each, and Avg takes
            // 20%. This leaves the last 16% (84% to 100%) for the NG column. For example, a width
            // of 500 gives w1 = 80 and w = 100.
            int w = (int)(RectWidth * 0.2);
            int w1 = (int)(RectWidth * 0.16);
            // There are four equal rows: a header row and a value row for the statistics, then a
            // header row and a value row for limits and counts.
            int h = (int)(RectHeight / 4);
            string str = "";


            Pen penLine = new Pen(Brushes.Black, 1);
            Font font10 = new Font("宋体", 10);
            SolidBrush bru = new SolidBrush(System.Drawing.Color.Black);

            StringFormat Sf = new StringFormat();
            Sf.Alignment = StringAlignment.Center;
            Sf.LineAlignment = StringAlignment.Center;

            // 横线
            g.DrawLine(penLine, OriginL, OriginT, OriginL+4*w1+w, OriginT);
            // The top border stops at 84% of the width, so the NG column has a border only in the
            // lower two rows. The right edge at OriginR + 1 also covers only rows 2–4.
            g.DrawLine(penLine, OriginL, OriginT + h*4, OriginR, OriginT + h*4);

            g.DrawString("Angle", font10, bru, new Point(OriginL + w1 / 2, OriginT + h / 2), Sf);
            g.DrawString("Max", font10, bru, new Point(OriginL + (int)(w1 * 1.5), OriginT + h / 2), Sf);
            g.DrawString("Min", font10, bru, new Point(OriginL + (int)(w1 * 2.5), OriginT + h / 2), Sf);
            g.DrawString("Avg", font10, bru, new Point(OriginL + (w1*3+w/2), OriginT + h / 2), Sf);
            g.DrawString("Stdev", font10, bru, new Point(OriginL + (int)(w1 * 3.5+w), OriginT + h / 2), Sf);
            g.DrawString("Lower limit", font10, bru, new Point(OriginL + (int)(w1 * 1.5), OriginT + (int)(h * 2.5)), Sf);
            g.DrawString("Upper limit", font10, bru, new Point(OriginL + (int)(w1 * 2.5), OriginT + (int)(h * 2.5)), Sf);
            g.DrawString("Total Test Points", font10, bru, new Point(OriginL + (int)(w1 * 3+w*0.5), OriginT + (int)(h * 2.5)), Sf);
            g.DrawString("Pass", font10, bru, new Point(OriginL + (int)(w1 * 3.5+w), OriginT + (int)(h * 2.5)), Sf);
            g.DrawString("NG", font10, bru, new Point(OriginL + (int)(w1 * 4.5+w), OriginT + (int)(h * 2.5)), Sf);
            
            //角度
            str = string.Format("{0}°", m_tDataCounterItem.m_fAngle);
            // The angle value is centred at 2.5 rows. The lines at rows 2 and 3 start after the
            // first column, so the Angle cell is merged across rows 1 to 3.
            g.DrawString(str, font10, bru, new Point(OriginL + (int)(w1 * 0.5), OriginT + (int)(h * 2.5)), Sf);

            //最大、最小及平均值 
            str = m_tDataCounterItem.m_fAngleMax.ToString("f1");
            g.DrawString(str, font10, bru, new Point(OriginL + (int)(w1 * 1.5 ), OriginT + (int)(h * 1.5)), Sf);

            str = m_tDataCounterItem.m_fAngleMin.ToString("f1");
            g.DrawString(str, font10, bru, new Point(OriginL + (int)(w1 * 2.5), OriginT + (int)(h * 1.5)), Sf);

            str = m_tDataCounterItem.m_fAngleAvg.ToString("f1");
            g.DrawString(str, font10, bru, new Point(OriginL + (int)(w1 * 3+w*0.5), OriginT + (int)(h * 1.5)), Sf);

            str = m_tDataCounterItem.m_fAngleSTDEVP.ToString("f1");
            g.DrawString(str, font10, bru, new Point(OriginL + (int)(w1 * 3.5+w), OriginT + (int)(h * 1.5)), Sf); 

            //上下限阈值
            str = m_tDataCounterItem.m_fLowerLimit.ToString("f1");
            g.DrawString(str, font10, bru, new Point(OriginL + (int)(w1 * 1.5), OriginT + (int)(h * 3.5)), Sf);

            str = m_tDataCounterItem.m_fUpperLimit.ToString("f1");
            g.DrawString(str, font10, bru, new Point(OriginL + (int)(w1 * 2.5), OriginT + (int)(h * 3.5)), Sf);
            
            //总计次数 合格 不合格
            str = m_tDataCounterItem.m_uAngleCounter.ToString();
            g.DrawString(str, font10, bru, new Point(OriginL + (int)(w1 * 3+w*0.5), OriginT + (int)(h * 3.5)), Sf);

            str = m_tDataCounterItem.m_uPassCounter.ToString();
            g.DrawString(str, font10, bru, new Point(OriginL + (int)(w1 * 3.5+w), OriginT + (int)(h * 3.5)), Sf);

            // The NG count is not stored, so it is computed as total tests minus passes. For
            // example, 20 tests with 17 passes show 3.
            str = (m_tDataCounterItem.m_uAngleCounter-m_tDataCounterItem.m_uPassCounter).ToString();
            g.DrawString(str, font10, bru, new Point(OriginL + (int)(w1 * 4.5+w), OriginT + (int)(h * 3.5)), Sf );

            g.DrawLine(penLine, OriginL, OriginT + h, OriginL+4*w1+w, OriginT + h);
            g.DrawLine(penLine, OriginL+w1, OriginT + h * 2, OriginR, OriginT + h * 2);
            g.DrawLine(penLine, OriginL+w1, OriginT + h * 3, OriginR, OriginT + h * 3);

            //竖线
            g.DrawLine(penLine, OriginL, OriginT, OriginL, OriginT+h * 4);
            g.DrawLine(penLine, OriginL+w1, OriginT , OriginL + w1, OriginT + h * 4 );
            g.DrawLine(penLine, OriginL + w1 * 2, OriginT, OriginL + w1*2, OriginT + h * 4);
            g.DrawLine(penLine, OriginL + w1 * 3, OriginT, OriginL + w1 * 3, OriginT + h * 4);
            g.DrawLine(penLine, OriginL + w1 * 3+w, OriginT, OriginL + w1 * 3+w, OriginT + h * 4);
            g.DrawLine(penLine, OriginL + w1 * 4 + w, OriginT , OriginL + w1 * 4 + w, OriginT + h * 4);
            g.DrawLine(penLine, OriginR + 1, OriginT + h*2, OriginR + 1, OriginT + h * 4);
            penLine.Dispose(); font10.Dispose(); bru.Dispose(); Sf.Dispose();

        }



        //绘制测试人员
        public void DrawTester(ref Graphics g, ref SystemCfg.CompanyInfo m_tCompanyInfo)
        {
            Font font11 = new Font("宋体", 11);
            SolidBrush bru = new SolidBrush(System.Drawing.Color.Black);

            StringFormat Sf = new StringFormat();
            Sf.Alignment = StringAlignment.Center;


            string str1 = string.Format("Tester:{0}", m_tCompanyInfo.m_cTester);
            // The tester and auditor texts are centred at one quarter and three quarters of the
            // box width.
            g.DrawString(str1, font11, bru, new Point(OriginL + RectWidth/4, OriginT), Sf);
            string str2 = string.Format("Auditor:{0}", m_tCompanyInfo.m_cReViewer);    
            g.DrawString(str2, font11, bru, new Point(OriginL + RectWidth*3/4, OriginT), Sf);
            font11.Dispose(); bru.Dispose(); Sf.Dispose();
        }

        //绘制页码
        public void DrawPage(ref Graphics g, ref SystemCfg.PrintPageItem m_tPageItem)
        {
            Font font10b = new Font("Verdana", 10,FontStyle.Regular);
            SolidBrush bru = new SolidBrush(System.Drawing.Color.Black);

            StringFormat Sf = new StringFormat();
            Sf.Alignment = StringAlignment.Center;

            string str = "";
            // The current page number is zero-based and shown with 1 added, so 0 prints "Page 1".
            // The spaces keep the two parts apart on the printed line.
            str = string.Format("Page {0}             Total {1} Pages", m_tPageItem.m_uCurrentPage + 1, m_tPageItem.m_uPageTotal);
            g.DrawString(str, font10b, bru, new Point(OriginL + RectWidth/2, OriginT),Sf);
            font10b.Dispose(); bru.Dispose(); Sf.Dispose();
        }

    }

    #endregion
}
