using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace InventoryLib.web
{
    /// <summary>
    /// Posts a request while a small modal window asks the user to wait; getResult gives the reply,
    /// or null when the request failed.
    /// </summary>
    public class WebAsyncTaskDlg : Form
    {
        private string result;

        public WebAsyncTaskDlg(string message, int style)
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(300, 70);
            Text = "请稍候";
            Controls.Add(new Label { Text = message, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
        }

        public void Do(string url, string data)
        {
            Shown += (s, e) => new Thread(() =>
            {
                result = WebRequestHelper.PostData(data, url);
                BeginInvoke(new MethodInvoker(Close));
            }) { IsBackground = true }.Start();
            ShowDialog();
        }

        public string getResult()
        {
            return result;
        }
    }
}
