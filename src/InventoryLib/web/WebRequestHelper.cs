using System.IO;
using System.Net;
using System.Text;

namespace InventoryLib.web
{
    public static class WebRequestHelper
    {
        /// <summary>
        /// Posts the form data (UTF-8) and returns the reply's bytes, or null when the request fails.
        /// </summary>
        public static byte[] PostBytes(string data, string url)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded; charset=utf-8";
                request.Timeout = 15000;
                byte[] body = Encoding.UTF8.GetBytes(data);
                request.ContentLength = body.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
                using (WebResponse response = request.GetResponse())
                using (MemoryStream memory = new MemoryStream())
                {
                    response.GetResponseStream().CopyTo(memory);
                    return memory.ToArray();
                }
            }
            catch (WebException)
            {
                return null;
            }
        }

        /// <summary>
        /// Posts the form data and returns the reply as text, or null when the request fails.
        /// </summary>
        public static string PostData(string data, string url)
        {
            byte[] reply = PostBytes(data, url);
            return reply == null ? null : Encoding.UTF8.GetString(reply);
        }
    }
}
