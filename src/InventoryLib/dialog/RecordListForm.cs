using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using InventoryLib.dao;
using InventoryLib.utils;
using Newtonsoft.Json.Linq;

namespace InventoryLib.dialog
{
    /// <summary>
    /// A list of records kept on the server (staff, members, settle accounts): add and edit through
    /// a FieldsForm, delete. The requests are insert-KIND, update-KIND (key and the fields) and
    /// delete-KIND (key); a synced list syncs the account again after each change.
    /// </summary>
    public abstract class RecordListForm : ListForm
    {
        protected TextBox textBox_search = new TextBox();
        protected Button button_search = new Button();
        private readonly string word, kind, key;
        private readonly bool synced;
        private readonly Field[] fields;
        private List<JObject> shown = new List<JObject>();

        /// <param name="word">what one record is called, e.g. 会员</param>
        /// <param name="kind">the server's name for the records, e.g. member</param>
        /// <param name="key">the field that names a record to the server</param>
        /// <param name="synced">whether the records are synced into GlobalVar (else searched on the server)</param>
        /// <param name="columns">the grid: field name, header, field name, header ...</param>
        protected RecordListForm(string word, string kind, string key, bool synced, Field[] fields, params string[] columns)
            : base(word, 760, 460, synced ? 12 : 48)
        {
            this.word = word;
            this.kind = kind;
            this.key = key;
            this.synced = synced;
            this.fields = fields;
            MaximizeBox = true;
            if (!synced)
            {
                textBox_search.SetBounds(12, 14, 300, 24);
                Win32Utility.SetCueText(textBox_search, "输入编号、名称或电话");
                button_search.SetBounds(320, 11, 80, 30);
                button_search.Text = "查询";
                button_search.Click += (s, e) => fill();
                Controls.AddRange(new Control[] { textBox_search, button_search });
                AcceptButton = button_search;
            }
            for (int i = 0; i + 1 < columns.Length; i += 2)
            {
                dataGridView1.Columns.Add(columns[i], columns[i + 1]);
            }
            dataGridView1.Columns[dataGridView1.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView1.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) button_update.PerformClick(); };
            button_add.Click += button_add_Click;
            button_update.Click += button_update_Click;
            button_delete.Click += button_delete_Click;
            Shown += (s, e) => fill();
        }

        /// <summary>
        /// The records to show, as their fields by name; search is the search box's text.
        /// </summary>
        protected abstract List<JObject> items(string search);

        /// <summary>
        /// The text of one cell.
        /// </summary>
        protected virtual string cell(JObject row, string field)
        {
            return FieldsForm.text(row[field]);
        }

        private void fill()
        {
            shown = items(textBox_search.Text.Trim()) ?? new List<JObject>();
            dataGridView1.Rows.Clear();
            foreach (JObject row in shown)
            {
                dataGridView1.Rows.Add(dataGridView1.Columns.Cast<DataGridViewColumn>().Select(c => (object)cell(row, c.Name)).ToArray());
            }
        }

        private JObject current()
        {
            return currentIndex() < 0 ? null : shown[currentIndex()];
        }

        private void send(string code, string message, object[] pairs)
        {
            string result = WebDao.post(GlobalVar.weburl_worker_page, message, code, pairs);
            if (result == "success")
            {
                if (synced) GlobalFunc.syncServerDataOnce();
                fill();
            }
            else
            {
                MessageBox.Show(result == "exists" ? "此编号已存在，不能重复" : result == "used" ? "此" + word + "正在使用，不能删除"
                    : code.StartsWith("delete") ? "删除失败?" : "保存失败?", "错误");
            }
        }

        private void button_add_Click(object sender, EventArgs e)
        {
            using (FieldsForm fm = new FieldsForm("添加" + word, fields, null))
            {
                if (DialogResult.OK == fm.ShowDialog()) send("insert-" + kind, "正在保存数据，请稍候...", fm.getValues());
            }
        }

        private void button_update_Click(object sender, EventArgs e)
        {
            JObject row = current();
            if (row == null) return;
            using (FieldsForm fm = new FieldsForm("修改" + word, fields, row))
            {
                if (DialogResult.OK == fm.ShowDialog())
                {
                    send("update-" + kind, "正在修改数据，请稍候...", new object[] { "key", row[key] }.Concat(fm.getValues()).ToArray());
                }
            }
        }

        private void button_delete_Click(object sender, EventArgs e)
        {
            JObject row = current();
            if (row == null) return;
            if (DialogResult.OK == MessageBox.Show("确定删除[" + row["name"] + "]?", word, MessageBoxButtons.OKCancel))
            {
                send("delete-" + kind, "正在删除数据，请稍候...", new object[] { "key", row[key] });
            }
        }
    }
}
