using System.Collections.Generic;
using System.Text;
using System.Web;
using InventoryLib.web;
using Newtonsoft.Json;

namespace InventoryLib.dao
{
    /// <summary>
    /// The server requests of the screens: "code=...&amp;phone=..." followed by the named values,
    /// URL-encoded, sent while the wait window shows.
    /// </summary>
    public static class WebDao
    {
        public static string body(string code, object[] pairs)
        {
            StringBuilder sb = new StringBuilder("code=" + code + "&phone=" + GlobalVar._current_phone);
            for (int i = 0; i + 1 < pairs.Length; i += 2)
            {
                sb.Append("&" + pairs[i] + "=" + HttpUtility.UrlEncode(pairs[i + 1].ToString(), Encoding.UTF8));
            }
            return sb.ToString();
        }

        /// <summary>
        /// The reply, or null when the request failed.
        /// </summary>
        public static string post(string url, string message, string code, params object[] pairs)
        {
            WebAsyncTaskDlg task = new WebAsyncTaskDlg(message, 0);
            task.Do(url, body(code, pairs));
            return task.getResult();
        }

        /// <summary>
        /// A reply that is a JSON list, or null when the request failed.
        /// </summary>
        public static List<T> query<T>(string url, string code, params object[] pairs)
        {
            string result = post(url, "正在查询数据，请稍候...", code, pairs);
            return result == null ? null : JsonConvert.DeserializeObject<List<T>>(result);
        }
    }
}
