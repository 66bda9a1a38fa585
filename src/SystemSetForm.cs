/*
 * Edits the company name, phone and address, prefilled from the cached settings. The edits are
 * posted with the current phone to the systemset action, and the server data is resynced before
 * the form closes.
 */
using System.Windows.Forms;
using InventoryLib;
using InventoryLib.dialog;

namespace InventoryWinPro
{
    /// <summary>
    /// The company's base information (settings corpname, corptel, corpaddress), saved on the
    /// server (systemset) and synced, so getCorporateName gives the new name.
    /// </summary>
    public class SystemSetForm : RowsForm
    {
        private TextBox textBox_name, textBox_tel, textBox_address;

        public SystemSetForm() : base("系统设置", "保存")
        {
            textBox_name = addText("公司名称", "textBox_name", setting("corpname"));
            textBox_tel = addText("联系电话", "textBox_tel", setting("corptel"));
            textBox_address = addText("公司地址", "textBox_address", setting("corpaddress"));
        }

        /// <summary>
        /// Returns the cached value, or an empty string when the key is absent, so a missing
        /// setting shows an empty box.
        /// </summary>
        private static string setting(string name)
        {
            string value;
            return GlobalVar._settings.TryGetValue(name, out value) ? value : "";
        }

        protected override void submit()
        {
            // Only the name must be filled; the phone and address are posted even when empty.
            if (!filled(textBox_name) || !post(GlobalVar.weburl_setting_page, "保存成功", new string[0], "systemset", "phone", GlobalVar._current_phone,
                "corpname", textBox_name.Text, "corptel", textBox_tel.Text, "corpaddress", textBox_address.Text))
            {
                return;
            }
            // A failed sync only shows a message; the form still closes because the post itself
            // has succeeded.
            if (!GlobalFunc.syncServerDataOnce())
            {
                MessageBox.Show("同步数据失败?", "错误");
            }
            Close();
        }
    }
}
