using System;
using System.Windows.Forms;
using InventoryLib.dialog;

namespace InventoryWinPro.reports
{
    /// <summary>
    /// The period combo of the reports and bill lists: 昨日 … 自定义查询, as date strings the
    /// server reads. Every period but 昨日 ends at the end of today; weeks start on Monday.
    /// </summary>
    public class ReportPeriod
    {
        public static readonly object[] choices = { "昨日", "今日", "本周", "本月", "本季度", "本年度", "自定义查询" };

        public string title = "今日";
        public string startdt = DateTime.Now.ToString("yyyy-MM-dd 00:00:00");
        public string stopdt = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");

        /// <summary>
        /// The text the reports show above their grid.
        /// </summary>
        public string label()
        {
            return title + "[" + startdt + " 至 " + stopdt + "]";
        }

        /// <summary>
        /// Takes the combo's choice; false when the custom range was cancelled.
        /// </summary>
        public bool choose(int index)
        {
            DateTime now = DateTime.Now;
            DateTime start = now;
            switch (index)
            {
                case 0: start = now.AddDays(-1); stopdt = start.ToString("yyyy-MM-dd 23:59:59"); break;
                case 2: start = now.AddDays(-(((int)now.DayOfWeek + 6) % 7)); break;
                case 3: start = new DateTime(now.Year, now.Month, 1); break;
                case 4: start = new DateTime(now.Year, (now.Month - 1) / 3 * 3 + 1, 1); break;
                case 5: start = new DateTime(now.Year, 1, 1); break;
                case 6:
                    ChooseDtForm dtdlg = new ChooseDtForm();
                    if (DialogResult.OK != dtdlg.ShowDialog()) return false;
                    title = "自定义日期";
                    startdt = dtdlg.getStartDt();
                    stopdt = dtdlg.getStopDt();
                    return true;
            }
            title = (string)choices[index];
            startdt = start.ToString("yyyy-MM-dd 00:00:00");
            if (index != 0) stopdt = now.ToString("yyyy-MM-dd 23:59:59");
            return true;
        }
    }
}
