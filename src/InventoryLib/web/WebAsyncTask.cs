using System;
using System.Threading;
using System.Windows.Forms;

namespace InventoryLib.web
{
    /// <summary>
    /// Posts in the background and hands the reply (null on failure) to the delegate on the
    /// control's thread.
    /// </summary>
    public class WebAsyncTask
    {
        public delegate void webQuestDelegate(string result);

        public void Do(string url, string data, Control control, webQuestDelegate callback)
        {
            IntPtr handle = control.Handle; // BeginInvoke needs the handle, also before the form is shown
            new Thread(() =>
            {
                string result = WebRequestHelper.PostData(data, url);
                if (!control.IsDisposed)
                {
                    control.BeginInvoke(callback, result);
                }
            }) { IsBackground = true }.Start();
        }
    }
}
