/*
 * Builds and configures WinForms chart objects for report screens. InitChart adds a title to an
 * existing chart and styles its first chart area's X axis and its first legend. The Create methods
 * each return a new series of one type, bound by name to "ChartArea1" and "Legend1", with values
 * shown as labels. They do not add the series to a chart, so the caller adds them to one that has
 * an area and a legend with those names.
 */
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;

namespace WELVOLIN.POS.Forms.Report
{
    public static class ReportHelper
    {
        /// <summary>
        /// The chart needs at least one chart area and one legend, since both are read at index 0.
        /// Each call adds another title, so calling it twice shows two titles.
        /// </summary>
        public static void InitChart(Chart chart, string strTitle, bool IsStaggered = true)
        {
            Title tTitle = null;
            if (tTitle == null)
            {
                tTitle = new Title();
                tTitle.Font = new Font("微软雅黑", 20);
                tTitle.Name = "Title1";
            }

            tTitle.Text = strTitle;
            chart.Titles.Add(tTitle);

            // A transparent color hides the vertical grid lines while the grid itself stays
            // enabled.
            chart.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.Transparent;
            chart.ChartAreas[0].AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;
            chart.ChartAreas[0].AxisX.LabelStyle.IsStaggered = IsStaggered;
            // An interval of 1 labels every X category, and staggering splits crowded labels over
            // two rows.
            chart.ChartAreas[0].AxisX.Interval = 1;

            chart.Legends[0].Alignment = StringAlignment.Center;
            chart.Legends[0].Docking = Docking.Top;
        }

        public static Series CreateColumns(string strName, SeriesChartType chartType = SeriesChartType.Column)
        {
            Series series = null;
            if (series == null)
            {
                series = new Series();
                series.ChartArea = "ChartArea1";
                series.Legend = "Legend1";
            }

            series.Name = strName;
            series.ChartType = chartType;
            series.IsValueShownAsLabel = true;

            return series;
        }
        public static Series CreateLines(string strName)
        {
            Series series = null;
            if (series == null)
            {
                series = new Series();
                series.ChartArea = "ChartArea1";
                series.Legend = "Legend1";
            }

            series.Name = strName;
            series.ChartType = SeriesChartType.Line;
            // The line is drawn 2 pixels wide.
            series.BorderWidth = 2;
            series.IsValueShownAsLabel = true;

            return series;
        }

        public static Series CreatePie(string strName)
        {
            Series series = null;
            if (series == null)
            {
                series = new Series();
                series.BorderWidth = 2;
                series.ChartArea = "ChartArea1";
                series.Legend = "Legend1";
            }
            series.Name = strName;
            series.ChartType = SeriesChartType.Pie;
            // These are custom properties set by string key: labels sit outside the slices, and
            // the slices are drawn with concave shading.
            series["PieLabelStyle"] = "Outside";
            series["PieDrawingStyle"] = "Concave";
            // Each slice shows its share of the total as a whole percent, so a value of 50 out of
            // 200 shows as 25 percent.
            series.Label = "#PERCENT{P0}";
            series.IsValueShownAsLabel = true;

            return series;
        }
    }
}
