/*
 * Lets the user list, add, rename and delete income and expense item names, keeping two item
 * lists, two grids and a remote service in step. The constructor stores the lists as given, not
 * copied, so every add or remove here also changes the caller's lists. On Shown each grid gets one
 * row per item in list order, so a grid row index always equals the list index, and every edit
 * handler relies on that to find the selected item. Add, rename and delete each send a
 * form-encoded request with the current phone to one URL through WebAsyncTaskDlg, and change the
 * list and grid only after a successful reply.
 */
using Newtonsoft.Json;
using InventoryLib.web;
using InventoryLib.dialog;
using InventoryLib;
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Windows.Forms;
using InventoryLib.utils.Structs;
using InventoryWinPro.Properties;

namespace InventoryWinPro.business
{
    public partial class ShouzhiProject : DialogForm
    {
        /// <summary>
        /// Income items, kept index-aligned with the rows of dataGridView_in; _outItems pairs the
        /// same way with dataGridView_out.
        /// </summary>
        private List<ShouzhiItem> _inItems;
        private List<ShouzhiItem> _outItems;

        /// <summary>
        /// Styling runs after InitializeComponent because the grids must exist first; rows are not
        /// filled here but when the form is shown.
        /// </summary>
        public ShouzhiProject(List<ShouzhiItem> inItems, List<ShouzhiItem> outItems)
        {
            InitializeComponent();
            _inItems = inItems;
            _outItems = outItems;
            GlobalStyle.datagridview_simple(dataGridView_in);
            GlobalStyle.DoubleBuffered(dataGridView_in, true);
            GlobalStyle.datagridview_simple(dataGridView_out);
            GlobalStyle.DoubleBuffered(dataGridView_out, true);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Together with the double-buffered grids this reduces flicker, since the window
                // and its children are painted as one composited surface.
                cp.ExStyle |= 0x02000000; // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        private void ShouzhiProject_Shown(object sender, EventArgs e)
        {
            // Clearing first keeps a repeated Shown from duplicating rows; adding in list order
            // makes row j stand for _inItems[j].
            this.dataGridView_in.Rows.Clear();
            for (int j = 0; j < this._inItems.Count; j++)
            {
                ShouzhiItem it = this._inItems[j];
                this.dataGridView_in.Rows.Add(new object[] { it.name });
            }
            this.dataGridView_out.Rows.Clear();
            for (int i = 0; i < this._outItems.Count; i++)
            {
                ShouzhiItem it = this._outItems[i];
                this.dataGridView_out.Rows.Add(new object[] { it.name });
            }
        }

        /// <summary>
        /// Cancelling the input dialog changes nothing, and the dialog is disposed on both paths.
        /// </summary>
        private void button_add_in_Click(object sender, EventArgs e)
        {
            InputForm fm = new InputForm("输入收入项目名称：", false);
            if (DialogResult.OK == fm.ShowDialog())
            {
                string newproject = fm.getContent();
                PutTypesTask(newproject, true);
            }
            fm.Dispose();
        }

        private void button_add_out_Click(object sender, EventArgs e)
        {
            InputForm fm = new InputForm("输入支出项目名称：", false);
            if (DialogResult.OK == fm.ShowDialog())
            {
                string newproject = fm.getContent();
                PutTypesTask(newproject, false);
            }
            fm.Dispose();
        }

        /// <summary>
        /// Builds an insert request for the income or expense side; the name is URL-encoded as
        /// UTF-8 so characters such as &amp; or = or non-ASCII text cannot split the form fields.
        /// </summary>
        private void PutTypesTask(string newproject, bool isin)
        {
            string begin_code = "";
            if (isin)
            {
                begin_code = "code=insert-in-type&phone=" + GlobalVar._current_phone + "&name=" + HttpUtility.UrlEncode(newproject, Encoding.UTF8) + "&info=";
            }
            else
            {
                begin_code = "code=insert-out-type&phone=" + GlobalVar._current_phone + "&name=" + HttpUtility.UrlEncode(newproject, Encoding.UTF8) + "&info=";
            }
            
            string url = GlobalVar.weburl_notepad_page;
            var task = new WebAsyncTaskDlg("正在保存数据，请稍候...", 0);
            task.Do(url, begin_code);
            string strResult = task.getResult();
            // A null or empty reply counts as failure and leaves the list and grid untouched;
            // otherwise the reply is parsed as the new id, e.g. "42" gives id 42.
            if (strResult != null && strResult.Length > 0)
            {
                int new_id = int.Parse(strResult);
                // The new item is appended to the end of both the list and the grid, which keeps
                // their indexes aligned.
                if (isin)
                {
                    var newit = new ShouzhiItem();
                    newit.id = new_id;
                    newit.name = newproject;
                    _inItems.Add(newit);
                    this.dataGridView_in.Rows.Add(new object[] { newproject });
                }
                else
                {
                    var newit = new ShouzhiItem();
                    newit.id = new_id;
                    newit.name = newproject;
                    _outItems.Add(newit);
                    this.dataGridView_out.Rows.Add(new object[] { newproject });
                }
            }
            else
            {
                MessageBox.Show("保存失败?", "错误");
            }
        }

        private void button_update_in_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid is empty, so the index becomes -1 and the guard
            // skips the edit; the upper bound also rejects any row that has no matching list item.
            int index = this.dataGridView_in.CurrentRow == null ? -1 : this.dataGridView_in.CurrentRow.Index;
            if (index >= 0 && index < this._inItems.Count)
            {
                var item = _inItems[index];

                InputForm fm = new InputForm("输入新的收入项目名称：", false);
                // Prefills the input box with the current name so the user edits it rather than
                // retyping it.
                fm.setConent(item.name);
                if (DialogResult.OK == fm.ShowDialog())
                {
                    string newproject = fm.getContent();
                    // The name is changed locally only when the service confirms, so a failed
                    // request leaves the old name in both the list and the grid.
                    bool bok = UpdateTypesTask (item.id, newproject, true);
                    if (bok)
                    {
                        item.name = newproject;
                        dataGridView_in.Rows[index].Cells[0].Value = newproject;
                    }
                }
                fm.Dispose();
            }
        }

        private void button_update_out_Click(object sender, EventArgs e)
        {
            int index = this.dataGridView_out.CurrentRow == null ? -1 : this.dataGridView_out.CurrentRow.Index;
            if (index >= 0 && index < this._outItems.Count)
            {
                var item = _outItems[index];

                InputForm fm = new InputForm("输入新的支出项目名称：", false);
                fm.setConent(item.name);
                if (DialogResult.OK == fm.ShowDialog())
                {
                    string newproject = fm.getContent();
                    bool bok = UpdateTypesTask(item.id, newproject, false);
                    if (bok)
                    {
                        item.name = newproject;
                        dataGridView_out.Rows[index].Cells[0].Value = newproject;
                    }
                }
                fm.Dispose();
            }
        }

        /// <summary>
        /// Sends the item id with the new encoded name; only a reply equal to "success" returns
        /// true, and any other reply, including null, shows an error and returns false.
        /// </summary>
        private bool UpdateTypesTask(int id, string newproject, bool isin)
        {
            string begin_code = "";
            if (isin)
            {
                begin_code = "code=update-in-type&phone=" + GlobalVar._current_phone + "&id=" + id + "&name=" + HttpUtility.UrlEncode(newproject, Encoding.UTF8) + "&info=";
            }
            else
            {
                begin_code = "code=update-out-type&phone=" + GlobalVar._current_phone + "&id=" + id + "&name=" + HttpUtility.UrlEncode(newproject, Encoding.UTF8) + "&info=";
            }
            
            string url = GlobalVar.weburl_notepad_page;
            var task = new WebAsyncTaskDlg("正在修改数据，请稍候...", 0);
            task.Do(url, begin_code);
            string strResult = task.getResult();
            if (strResult != null && strResult.CompareTo("success") == 0)
            {
                return true;
            }
            else
            {
                MessageBox.Show("保存失败?", "错误");
                return false;
            }
        }

        private void button_delete_in_Click(object sender, EventArgs e)
        {
            int num = this.dataGridView_in.CurrentRow == null ? -1 : this.dataGridView_in.CurrentRow.Index;
            if (num >= 0 && num < this._inItems.Count)
            {
                var it = _inItems[num];
                MessageBoxButtons buttons = MessageBoxButtons.OKCancel;
                // The confirmation names the item, and nothing is sent unless the user chooses OK.
                if (MessageBox.Show("确定删除[" + it.name + "]此项目?", "星辰", buttons) == DialogResult.OK)
                {
                    bool bok = DeleteTypesTask(it.id, true);
                    if (bok)
                    {
                        // Removes the item from the list and the grid at the same index to keep
                        // them aligned; e.g. deleting index 1 of three leaves two items and
                        // selects row 0.
                        _inItems.RemoveAt(num);
                        this.dataGridView_in.Rows.RemoveAt(num);
                        if (_inItems.Count > 0)
                            this.dataGridView_in.Rows[0].Selected = true;
                    }
                }
            }
        }

        private void button_delete_out_Click(object sender, EventArgs e)
        {
            int num = this.dataGridView_out.CurrentRow == null ? -1 : this.dataGridView_out.CurrentRow.Index;
            if (num >= 0 && num < this._outItems.Count)
            {
                var it = _outItems[num];
                MessageBoxButtons buttons = MessageBoxButtons.OKCancel;
                if (MessageBox.Show("确定删除[" + it.name + "]此项目?", "星辰", buttons) == DialogResult.OK)
                {
                    bool bok = DeleteTypesTask(it.id, false);
                    if (bok)
                    {
                        _outItems.RemoveAt(num);
                        this.dataGridView_out.Rows.RemoveAt(num);
                        if (_outItems.Count > 0)
                            this.dataGridView_out.Rows[0].Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Sends only the id, with no name or info field, and separates three outcomes: "success"
        /// returns true, any other non-empty reply shows a message saying the item still has
        /// income/expense records that must be deleted first, and a null or empty reply shows the
        /// generic failure message.
        /// </summary>
        private bool DeleteTypesTask(int id, bool isin)
        {
            string begin_code = "";
            if (isin)
            {
                begin_code = "code=delete-in-type&phone=" + GlobalVar._current_phone + "&id=" + id;
            }
            else
            {
                begin_code = "code=delete-out-type&phone=" + GlobalVar._current_phone + "&id=" + id;
            }

            string url = GlobalVar.weburl_notepad_page;
            var task = new WebAsyncTaskDlg("正在删除数据，请稍候...", 0);
            task.Do(url, begin_code);
            string strResult = task.getResult();
            if (strResult != null && strResult.Length > 0)
            {
                if (strResult.CompareTo("success") == 0)
                {
                    return true;
                }
                else
                {
                    MessageBox.Show("此项目下有收支流水项，请先删除", "错误");
                    return false;
                }
            }
            else
            {
                MessageBox.Show("保存失败?", "错误");
                return false;
            }
        }
    }
}
