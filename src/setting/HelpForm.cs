/*
 * Shows the support phone, QQ and WeChat numbers as labels and four addresses as links, all read
 * from GlobalVar when the form is built. Clicking a link opens its address, and the single button
 * closes the form.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using InventoryLib;
using InventoryLib.dialog;

namespace InventoryWinPro.setting
{
    /// <summary>
    /// The contacts and links the login put into GlobalVar.
    /// </summary>
    public class HelpForm : RowsForm
    {
        public HelpForm() : base("帮助", "关闭")
        {
            addLabel("客服电话", "label_tel", GlobalVar.tel);
            addLabel("QQ", "label_qq", GlobalVar.qqhao);
            addLabel("微信", "label_weixin", GlobalVar.weixinhao);
            addLink("官方网站", "linkLabel_mainpage", GlobalVar.mainpage_url);
            addLink("视频教程", "linkLabel_video", GlobalVar.see_video_url);
            addLink("淘宝店铺", "linkLabel_taobao", GlobalVar.taobao_url);
            addLink("蓝牙打印", "linkLabel_print", GlobalVar.bluetooth_print_url);
        }

        private void addLink(string label, string name, string url)
        {
            // The click handler uses the url passed here, not whatever the LinkLabel's text later
            // holds.
            addRow(label, name, new LinkLabel { Text = url, AutoSize = true, Padding = new Padding(0, 4, 0, 0) }).LinkClicked += (s, e) => open(url);
        }

        /// <summary>
        /// Opens an http/https address in the browser, as LoginForm opens its update address.
        /// </summary>
        private static void open(string url)
        {
            Uri uri;
            // Only absolute http or https addresses are opened; an empty, relative or other-scheme
            // value does nothing and shows no message.
            if (Uri.TryCreate(url, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                try
                {
                    Process.Start(uri.AbsoluteUri);
                }
                catch (Exception)
                {
                    // Any exception from starting the browser ends in this one message.
                    MessageBox.Show("打开网页失败?", "错误");
                }
            }
        }

        protected override void submit()
        {
            Close();
        }
    }
}
