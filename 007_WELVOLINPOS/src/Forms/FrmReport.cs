using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using WELVOLIN.Bll;
using WELVOLIN.Common.Loger;
using WELVOLIN.Controls.Forms;
using WELVOLIN.POS.Forms.Report;
using WELVOLIN.Utils;

namespace WELVOLIN.POS.Forms
{
    /// <summary>
    /// The sales chart (UCMore "报表", hot action 25): today's orders per hour from
    /// ReportBll.ReportTimeLine (columns fhour, num, money), drawn with ReportHelper as the sales
    /// amount (columns) and the order count (line). Where the platform's chart control is not
    /// implemented (Mono 6.8 throws NotImplementedException), the same table is shown as a grid.
    /// </summary>
    public class FrmReport : FrmWithTitle
    {
        private Chart chart;
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, BackgroundColor = Color.White, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };

        public FrmReport()
        {
            Title = "销售报表";
            ClientSize = new Size(900, 560);
            StartPosition = FormStartPosition.CenterParent;
            try
            {
                chart = new Chart { Dock = DockStyle.Fill };
                chart.ChartAreas.Add(new ChartArea("ChartArea1"));
                chart.Legends.Add(new Legend("Legend1"));
                ReportHelper.InitChart(chart, "今日销售（按小时）");
                Controls.Add(chart);
                chart.BringToFront();
            }
            catch (NotImplementedException)
            {
                chart = null;
                Controls.Add(grid);
                grid.BringToFront();
            }
            Load += (s, e) => LoadChart();
        }

        private void LoadChart()
        {
            try
            {
                DataTable dt = new ReportBll().ReportTimeLine();
                if (chart == null)
                {
                    grid.DataSource = dt;
                    return;
                }
                Series money = ReportHelper.CreateColumns("销售额");
                Series count = ReportHelper.CreateLines("单数");
                chart.Series.Add(money);
                chart.Series.Add(count);
                foreach (DataRow row in dt.Rows)
                {
                    string hour = row["fhour"].ToInt() + ":00";
                    money.Points.AddXY(hour, row["money"].ToDecimal());
                    count.Points.AddXY(hour, row["num"].ToInt());
                }
            }
            catch (Exception ex)
            {
                LogFactory.FileLoger.WriteError("销售报表", ex);
                FrmTips.ShowTipsError(this, "报表数据读取失败：" + ex.Message);
            }
        }
    }
}
