using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using InventoryLib;
using InventoryLib.dao;
using InventoryLib.dialog;

namespace InventoryWinPro.manage
{
    /// <summary>
    /// A list of names kept on the server (goods categories, units, customer and supplier types,
    /// POS pay types): add, rename, delete. The requests are insert-KIND, update-KIND, delete-KIND
    /// with key and name; after each change the account is synced again and the list redrawn.
    /// </summary>
    public class NameListForm : ListForm
    {
        private readonly string kind;
        private readonly string word;
        private readonly Func<List<KeyValuePair<string, string>>> items;
        private List<KeyValuePair<string, string>> shown = new List<KeyValuePair<string, string>>();
        private bool hadChanged = false;

        /// <param name="word">what one entry is called, e.g. 单位</param>
        /// <param name="kind">the server's name for the list, e.g. unit</param>
        /// <param name="items">the synced entries as key and name</param>
        public NameListForm(string word, string kind, Func<List<KeyValuePair<string, string>>> items)
            : base(word, 420, 400, 12)
        {
            this.word = word;
            this.kind = kind;
            this.items = items;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            dataGridView1.Columns.Add("colname", word + "名称");
            dataGridView1.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            button_add.Click += button_add_Click;
            button_update.Click += button_update_Click;
            button_delete.Click += button_delete_Click;
            Shown += (s, e) => fill();
        }

        private void fill()
        {
            shown = items();
            dataGridView1.Rows.Clear();
            foreach (KeyValuePair<string, string> it in shown)
            {
                dataGridView1.Rows.Add(it.Value);
            }
        }

        /// <summary>
        /// Whether anything was added, renamed or deleted.
        /// </summary>
        public bool getHadChanged()
        {
            return hadChanged;
        }

        private void changed(string result, string failure)
        {
            if (result == "success")
            {
                hadChanged = true;
                GlobalFunc.syncServerDataOnce();
                fill();
            }
            else
            {
                MessageBox.Show(failure, "错误");
            }
        }

        private void button_add_Click(object sender, EventArgs e)
        {
            InputForm fm = new InputForm("输入" + word + "名称：", false);
            if (DialogResult.OK == fm.ShowDialog())
            {
                changed(WebDao.post(GlobalVar.weburl_goodspage, "正在保存数据，请稍候...", "insert-" + kind, "name", fm.getContent()),
                    "保存失败?");
            }
        }

        private void button_update_Click(object sender, EventArgs e)
        {
            int index = currentIndex();
            if (index < 0) return;
            InputForm fm = new InputForm("输入新的" + word + "名称：", false);
            fm.setConent(shown[index].Value);
            if (DialogResult.OK == fm.ShowDialog())
            {
                changed(WebDao.post(GlobalVar.weburl_goodspage, "正在修改数据，请稍候...", "update-" + kind, "key", shown[index].Key,
                    "name", fm.getContent()), "保存失败?");
            }
        }

        private void button_delete_Click(object sender, EventArgs e)
        {
            int index = currentIndex();
            if (index < 0) return;
            if (DialogResult.OK == MessageBox.Show("确定删除[" + shown[index].Value + "]?", word, MessageBoxButtons.OKCancel))
            {
                string result = WebDao.post(GlobalVar.weburl_goodspage, "正在删除数据，请稍候...", "delete-" + kind, "key", shown[index].Key);
                changed(result, result == null ? "删除失败?" : "此" + word + "正在使用，不能删除");
            }
        }
    }
}
