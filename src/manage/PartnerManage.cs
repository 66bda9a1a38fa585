/*
 * Lets the user browse, filter, add, edit and delete customers or suppliers held in synced global
 * lists, and manage their types. PartnerManage fills the grid from the partners and types
 * delegates, filtered by the search text and the selected type. The shown list keeps the rows in
 * grid order, so a row index maps back to a partner. Add and edit both go through save, which
 * opens PartnerEditForm and posts insert- or update- plus the kind; a successful add, edit or
 * delete calls syncServerDataOnce and then refills the grid. The type button opens the form made
 * by typeForm and rebuilds the type combo only when that form reports a change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using InventoryLib;
using InventoryLib.dao;
using InventoryLib.dialog;
using InventoryLib.utils;
using InventoryLib.utils.Structs;

namespace InventoryWinPro.manage
{
    /// <summary>
    /// The customers or the suppliers: a grid found by a search box and a type filter; add, edit and
    /// delete on the server (insert-KIND, update-KIND, delete-KIND), then the account is synced again.
    /// </summary>
    public class PartnerManage : DialogForm
    {
        protected TextBox textBox_search = new TextBox();
        protected ComboBox comboBox_type = new ComboBox();
        protected DataGridView dataGridView1 = new DataGridView();
        protected Button button_add = new Button();
        protected Button button_update = new Button();
        protected Button button_delete = new Button();
        protected Button button_type = new Button();
        private readonly string word;
        private readonly string kind;
        /// <summary>
        /// These delegates are called again on every use, so fill and typeName read whatever list
        /// the global holds at that moment, including one replaced by a resync.
        /// </summary>
        private readonly Func<List<PartnerItem>> partners;
        private readonly Func<List<TypeItem>> types;
        private readonly Func<NameListForm> typeForm;
        /// <summary>
        /// The partners now in the grid, in row order; current() indexes it by grid row, so it is
        /// replaced together with the rows in fill.
        /// </summary>
        private List<PartnerItem> shown = new List<PartnerItem>();

        /// <param name="word">客户 or 供应商</param>
        /// <param name="kind">the server's name: customer or supplier</param>
        /// <param name="partners">the synced partners</param>
        /// <param name="types">the synced partner types</param>
        /// <param name="typeForm">the form that manages the types</param>
        public PartnerManage(string word, string kind, Func<List<PartnerItem>> partners, Func<List<TypeItem>> types,
            Func<NameListForm> typeForm)
        {
            this.word = word;
            this.kind = kind;
            this.partners = partners;
            this.types = types;
            this.typeForm = typeForm;
            Text = word + "管理";
            Font = new Font("宋体", 10F);
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(900, 540);
            Label label_search = new Label { Text = "查找：", AutoSize = true, Location = new Point(12, 18) };
            textBox_search.SetBounds(60, 14, 220, 24);
            Label label_type = new Label { Text = "类别：", AutoSize = true, Location = new Point(295, 18) };
            comboBox_type.SetBounds(343, 14, 150, 24);
            comboBox_type.DropDownStyle = ComboBoxStyle.DropDownList;
            // Buttons run left to right from x=510 with 10 px gaps; the type button is 110 wide
            // and the others 80, giving x = 510, 600, 690 and 780, so the last ends at 890.
            int x = 510;
            foreach (Button b in new[] { button_add, button_update, button_delete, button_type })
            {
                b.SetBounds(x, 10, b == button_type ? 110 : 80, 30);
                x += b.Width + 10;
            }
            button_add.Text = "添加";
            button_update.Text = "修改";
            button_delete.Text = "删除";
            button_type.Text = word + "类别";
            dataGridView1.SetBounds(12, 50, 876, 478);
            dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // Columns are named col0 to col5 by the running count; 编号 and 名称 get the word in
            // front, e.g. 客户编号, while the others keep the bare title.
            foreach (string col in new[] { "编号", "名称", "类别", "电话", "地址", "备注" })
            {
                dataGridView1.Columns.Add("col" + dataGridView1.Columns.Count, (col == "编号" || col == "名称" ? word : "") + col);
            }
            // Column 4 is the address, which takes the remaining width.
            dataGridView1.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView1.Columns[1].Width = 160;
            GlobalStyle.datagridview_simple(dataGridView1);
            GlobalStyle.DoubleBuffered(dataGridView1, true);
            textBox_search.TextChanged += (s, e) => fill();
            comboBox_type.SelectedIndexChanged += (s, e) => fill();
            button_add.Click += (s, e) => save(null);
            // Editing needs a selected partner; a double-click on a data row (RowIndex >= 0, so
            // not the header) goes through the same click handler.
            button_update.Click += (s, e) => { if (current() != null) save(current()); };
            dataGridView1.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) button_update.PerformClick(); };
            button_delete.Click += button_delete_Click;
            button_type.Click += button_type_Click;
            Controls.AddRange(new Control[] { label_search, textBox_search, label_type, comboBox_type, button_add, button_update,
                button_delete, button_type, dataGridView1 });
            // The combo and the first fill wait for Shown; fillTypes ends by calling fill.
            Shown += (s, e) => fillTypes();
            Load += (s, e) => Win32Utility.SetCueText(textBox_search, "名称、编号或电话");
        }

        /// <summary>
        /// The names and keys of id/name entries, as NameListForm lists them.
        /// </summary>
        public static List<KeyValuePair<string, string>> pairs(List<TypeItem> items)
        {
            // Ids become string keys, so NameListForm sends the id as text in its update and
            // delete requests.
            return items.ConvertAll(t => new KeyValuePair<string, string>(t.id.ToString(), t.name));
        }

        /// <summary>
        /// Combo index 0 is 全部类别, so index i &gt; 0 stands for types()[i - 1]; the combo has to be
        /// rebuilt whenever the type list changes to keep that mapping aligned, and a rebuild
        /// resets the filter to all types.
        /// </summary>
        private void fillTypes()
        {
            comboBox_type.Items.Clear();
            comboBox_type.Items.Add("全部类别");
            foreach (TypeItem t in types()) comboBox_type.Items.Add(t.name);
            comboBox_type.SelectedIndex = 0;
            fill();
        }

        private string typeName(int typeid)
        {
            // Returns an empty name when no type has this id.
            TypeItem t = types().Find(i => i.id == typeid);
            return t == null ? "" : t.name;
        }

        private void fill()
        {
            string key = textBox_search.Text.Trim();
            // A type of -1 turns the type filter off. An empty key matches every partner, because
            // Contains("") is true; otherwise the key must appear in the name, number or phone,
            // e.g. "138" matches the phone 13800001111. Contains is case-sensitive.
            int type = comboBox_type.SelectedIndex > 0 ? types()[comboBox_type.SelectedIndex - 1].id : -1;
            shown = partners().FindAll(p => (type < 0 || p.typeid == type)
                && (p.name.Contains(key) || p.number.Contains(key) || p.tel.Contains(key)));
            dataGridView1.Rows.Clear();
            foreach (PartnerItem p in shown)
            {
                dataGridView1.Rows.Add(p.number, p.name, typeName(p.typeid), p.tel, p.address, p.info);
            }
        }

        private PartnerItem current()
        {
            // Returns null when there is no current row, or when its index has no entry in shown.
            return dataGridView1.CurrentRow == null || dataGridView1.CurrentRow.Index >= shown.Count ? null : shown[dataGridView1.CurrentRow.Index];
        }

        /// <summary>
        /// On success the data is synced again and the grid refiltered, so it shows the server's
        /// state; on failure only the message appears and the grid is left as it was.
        /// </summary>
        private void changed(bool ok, string failure)
        {
            if (ok)
            {
                GlobalFunc.syncServerDataOnce();
                fill();
            }
            else
            {
                MessageBox.Show(failure, "错误");
            }
        }

        /// <summary>
        /// A null old means adding a partner. The edit form is disposed once its item has been
        /// read, and a cancelled dialog sends nothing.
        /// </summary>
        private void save(PartnerItem old)
        {
            PartnerItem it;
            using (PartnerEditForm fm = new PartnerEditForm(word, types(), old))
            {
                if (DialogResult.OK != fm.ShowDialog()) return;
                it = fm.getItem();
            }
            // E.g. kind customer with old null gives the request insert-customer. The number from
            // getItem is empty for a new partner and is the old number for an edit; typeid 0
            // stands for no type.
            string result = WebDao.post(GlobalVar.weburl_partner_page, "正在保存数据，请稍候...", (old == null ? "insert-" : "update-") + kind,
                "number", it.number, "name", it.name, "typeid", it.typeid, "tel", it.tel, "address", it.address, "info", it.info);
            changed(result == "success", "保存失败?");
        }

        private void button_delete_Click(object sender, EventArgs e)
        {
            PartnerItem it = current();
            if (it == null) return;
            if (DialogResult.OK == MessageBox.Show("确定删除" + word + "[" + it.name + "]?", word, MessageBoxButtons.OKCancel))
            {
                string result = WebDao.post(GlobalVar.weburl_partner_page, "正在删除数据，请稍候...", "delete-" + kind, "number", it.number);
                // The server answer "used" gives the message that the partner already has bills;
                // any other failure, null included, gives the general one.
                changed(result == "success", result == "used" ? "此" + word + "已有单据，不能删除" : "删除失败?");
            }
        }

        /// <summary>
        /// The factory makes a new form on each click, and it is disposed after closing; the types
        /// are reloaded only when getHadChanged reports an add, rename or delete.
        /// </summary>
        private void button_type_Click(object sender, EventArgs e)
        {
            using (NameListForm fm = typeForm())
            {
                fm.ShowDialog();
                if (fm.getHadChanged()) fillTypes();
            }
        }
    }

    /// <summary>
    /// One customer or supplier: name (required, in textBox1), type, phone, address, remark.
    /// </summary>
    public class PartnerEditForm : InputForm
    {
        protected ComboBox comboBox_type = new ComboBox();
        protected TextBox textBox_tel = new TextBox();
        protected TextBox textBox_address = new TextBox();
        protected TextBox textBox_info = new TextBox();
        private readonly string word;
        private readonly List<TypeItem> types;
        private readonly PartnerItem old;

        /// <param name="old">the partner edited, null for a new one</param>
        public PartnerEditForm(string word, List<TypeItem> types, PartnerItem old)
            : base(word + "名称：", false)
        {
            this.word = word;
            this.types = types;
            this.old = old;
            Text = (old == null ? "添加" : "修改") + word;
            ClientSize = new Size(380, 250);
            string[] labels = { "类别：", "电话：", "地址：", "备注：" };
            // textBox1, the name box inherited from InputForm, is only placed at i == 0. The other
            // boxes get the label labels[i - 1], so the labels line up with boxes 1 to 4. Rows are
            // 36 px apart: y = 18, 54, 90, 126, 162.
            Control[] boxes = { textBox1, comboBox_type, textBox_tel, textBox_address, textBox_info };
            label_prompt.TextAlign = ContentAlignment.MiddleRight;
            label_prompt.SetBounds(12, 20, 88, 20);
            for (int i = 0; i < boxes.Length; i++)
            {
                boxes[i].SetBounds(105, 18 + i * 36, 260, 24);
                if (i == 0) continue;
                Controls.Add(new Label { Text = labels[i - 1], Location = new Point(12, 20 + i * 36), Size = new Size(88, 20), TextAlign = ContentAlignment.MiddleRight });
                Controls.Add(boxes[i]);
            }
            comboBox_type.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_type.Items.Add("(无)");
            foreach (TypeItem t in types) comboBox_type.Items.Add(t.name);
            // Index 0 is (无). For an existing partner, FindIndex + 1 selects its type; a typeid
            // that matches no type gives -1 + 1 = 0, so (无) is selected.
            comboBox_type.SelectedIndex = old == null ? 0 : types.FindIndex(t => t.id == old.typeid) + 1;
            if (old != null)
            {
                setConent(old.name);
                textBox_tel.Text = old.tel;
                textBox_address.Text = old.address;
                textBox_info.Text = old.info;
            }
            // The buttons sit below the last row; tab indexes 20 and 21 put them after the fields
            // in tab order.
            button_ok.SetBounds(190, 208, 80, 28);
            button_cancel.SetBounds(285, 208, 80, 28);
            button_ok.TabIndex = 20;
            button_cancel.TabIndex = 21;
        }

        /// <summary>
        /// Only the name is required; an empty name shows the message and returns false.
        /// </summary>
        protected override bool isValid()
        {
            if (getContent().Length > 0) return true;
            MessageBox.Show(word + "名称不能为空?", "错误");
            return false;
        }

        /// <summary>
        /// The item keeps the old number so that an update reaches the same record, and it is empty
        /// for a new one. typeid is 0 for (无); otherwise it is the id at types[index - 1]. Phone,
        /// address and remark are trimmed.
        /// </summary>
        public PartnerItem getItem()
        {
            return new PartnerItem
            {
                number = old == null ? "" : old.number,
                name = getContent(),
                typeid = comboBox_type.SelectedIndex > 0 ? types[comboBox_type.SelectedIndex - 1].id : 0,
                tel = textBox_tel.Text.Trim(),
                address = textBox_address.Text.Trim(),
                info = textBox_info.Text.Trim()
            };
        }
    }
}
