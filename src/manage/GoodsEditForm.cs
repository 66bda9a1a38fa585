/*
 * Lays out one goods' fields as labelled controls in two columns and fills them from the given
 * goods, or from an empty one when adding. On 保存 or 保存并继续, read validates the fields, and save
 * posts them with insert-goods or update-goods and closes the form with OK. After an OK,
 * getGoodItem returns the saved goods (when adding, its number is the server's reply), and
 * addAgain tells which button saved it. The number box is always read only, and when editing the
 * stock box is too and the original stock is sent.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using InventoryLib.dialog;
using InventoryLib;
using InventoryLib.dao;
using InventoryLib.utils.Structs;

namespace InventoryWinPro.manage
{
    /// <summary>
    /// Every field of one goods, added (AGoodsForm: insert-goods answers the new number), edited
    /// (UGoodsForm: update-goods, the stock stays) or only shown (GoodsDetailForm). The category
    /// combo lists the given categories; the unit combo lists GlobalVar._units.
    /// </summary>
    public class GoodsEditForm : DialogForm
    {
        protected TextBox textBox_number = new TextBox();
        protected TextBox textBox_barcode = new TextBox();
        protected TextBox textBox_name = new TextBox();
        protected TextBox textBox_helpcode = new TextBox();
        protected TextBox textBox_format = new TextBox();
        protected ComboBox comboBox_unit = new ComboBox();
        protected ComboBox comboBox_state = new ComboBox();
        protected ComboBox comboBox_type = new ComboBox();
        protected TextBox textBox_retailprice = new TextBox();
        protected TextBox textBox_tradeprice = new TextBox();
        protected TextBox textBox_buyingprice = new TextBox();
        protected TextBox textBox_costprice = new TextBox();
        protected TextBox textBox_stock = new TextBox();
        protected Button button_again = new Button();
        protected Button button_ok = new Button();
        protected Button button_cancel = new Button();
        /// <summary>
        /// Set only by a successful save: true when 保存并继续 saved it.
        /// </summary>
        protected bool addAgain = false;
        /// <summary>
        /// When adding this is an empty GoodsItem; read copies its number, and when editing its
        /// stock, into the item saved.
        /// </summary>
        private readonly GoodsItem source;
        private readonly List<GTypeItem> types;
        private readonly bool adding;
        /// <summary>
        /// Stays null unless a save succeeded.
        /// </summary>
        private GoodsItem result;

        /// <param name="goods">the goods shown, or null to add one</param>
        /// <param name="typeIndex">the category preselected in types; -1 selects the first</param>
        public GoodsEditForm(string title, GoodsItem goods, List<GTypeItem> types, int typeIndex)
        {
            adding = goods == null;
            source = goods ?? new GoodsItem();
            this.types = types;
            Text = title;
            Font = new Font("宋体", 10F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(560, 310);

            // This text is never read back; read takes the number from source instead.
            field(0, 0, "编号", textBox_number, adding ? "保存后生成" : source.number);
            field(0, 1, "条形码", textBox_barcode, source.barcode);
            field(0, 2, "商品名称", textBox_name, source.name);
            field(0, 3, "助记码", textBox_helpcode, source.helpcode);
            field(0, 4, "规格", textBox_format, source.format);
            field(0, 5, "单位", comboBox_unit, null);
            field(1, 0, "商品分类", comboBox_type, null);
            field(1, 1, "零售价", textBox_retailprice, GlobalFunc.getSmartF2(source.retailprice));
            field(1, 2, "批发价", textBox_tradeprice, GlobalFunc.getSmartF2(source.tradeprice));
            field(1, 3, "进货价", textBox_buyingprice, GlobalFunc.getSmartF2(source.buying_price));
            field(1, 4, "成本价", textBox_costprice, GlobalFunc.getSmartF2(source.cost_price));
            field(1, 5, adding ? "期初库存" : "库存量", textBox_stock, GlobalFunc.getSmartF2(source.stock));
            field(0, 6, "状态", comboBox_state, null);
            textBox_number.ReadOnly = true;
            textBox_number.TabStop = false;
            // Stock can only be typed when adding, as the opening stock.
            textBox_stock.ReadOnly = !adding;

            // The empty first entry allows a goods with no unit.
            comboBox_unit.Items.Add("");
            comboBox_unit.Items.AddRange(GlobalVar._units.Select(u => (object)u.name).ToArray());
            // A unit missing from GlobalVar._units is added so that SelectedItem can still select
            // it.
            if (!comboBox_unit.Items.Contains(source.unit)) comboBox_unit.Items.Add(source.unit);
            comboBox_unit.SelectedItem = source.unit;
            comboBox_type.Items.AddRange(types.Select(t => (object)t.name).ToArray());
            // An out-of-range index, for example -1 or 5 with three categories, selects the first;
            // with no categories nothing is selected and read sends an empty gtnumber.
            if (types.Count > 0) comboBox_type.SelectedIndex = typeIndex < 0 || typeIndex >= types.Count ? 0 : typeIndex;
            comboBox_state.Items.AddRange(new object[] { "启用", "停用" });
            // A state of 1 shows 启用; any other value shows 停用.
            comboBox_state.SelectedIndex = source.state == 1 ? 0 : 1;

            button_again.Text = "保存并继续";
            button_again.SetBounds(230, 265, 110, 30);
            button_again.Visible = adding;
            button_again.Click += (s, e) => save(true);
            button_ok.Text = "保存";
            button_ok.SetBounds(355, 265, 85, 30);
            button_ok.Click += (s, e) => save(false);
            button_cancel.Text = "取消";
            button_cancel.SetBounds(455, 265, 85, 30);
            // Cancel closes the dialog with DialogResult.Cancel and no save.
            button_cancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { button_again, button_ok, button_cancel });
            CancelButton = button_cancel;
        }

        /// <summary>
        /// Column c and row r put the label at x 10+280c and y 15+35r; for example, field(1, 5)
        /// lands at x 290 and y 190. The control sits 85 pixels to the right of its label. Tag
        /// keeps the caption for read's error messages. Combos ignore text and are filled by the
        /// constructor.
        /// </summary>
        private void field(int column, int row, string word, Control control, string text)
        {
            Label label = new Label { Text = word + "：", TextAlign = ContentAlignment.MiddleRight };
            label.SetBounds(10 + column * 280, 15 + row * 35, 80, 24);
            control.SetBounds(95 + column * 280, 15 + row * 35, 170, 24);
            control.Tag = word;
            if (control is ComboBox) ((ComboBox)control).DropDownStyle = ComboBoxStyle.DropDownList;
            else control.Text = text;
            Controls.Add(label);
            Controls.Add(control);
        }

        /// <summary>
        /// The goods as the fields give it, or null (after a message) when a field is refused.
        /// </summary>
        private GoodsItem read()
        {
            if (textBox_name.Text.Trim().Length == 0)
            {
                MessageBox.Show("商品名称不能为空?", "错误");
                textBox_name.Focus();
                return null;
            }
            float[] v = new float[5];
            TextBox[] boxes = { textBox_retailprice, textBox_tradeprice, textBox_buyingprice, textBox_costprice, textBox_stock };
            for (int i = 0; i < boxes.Length; i++)
            {
                // Parsing uses the invariant culture, so "." is the decimal point. The four prices
                // must be at least 0, but the stock (index 4) may be negative: "-3" is refused as
                // 成本价 and accepted as 期初库存.
                if (!float.TryParse(boxes[i].Text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out v[i]) || (i < 4 && v[i] < 0))
                {
                    // Tag holds the caption, giving for example "零售价必须是不小于0的数字?".
                    MessageBox.Show(boxes[i].Tag + (i < 4 ? "必须是不小于0的数字?" : "必须是数字?"), "错误");
                    boxes[i].Focus();
                    return null;
                }
            }
            return new GoodsItem
            {
                number = source.number,
                barcode = textBox_barcode.Text.Trim(),
                name = textBox_name.Text.Trim(),
                helpcode = textBox_helpcode.Text.Trim(),
                format = textBox_format.Text.Trim(),
                unit = comboBox_unit.Text,
                gtnumber = comboBox_type.SelectedIndex < 0 ? "" : types[comboBox_type.SelectedIndex].number,
                retailprice = v[0],
                tradeprice = v[1],
                buying_price = v[2],
                cost_price = v[3],
                stock = adding ? v[4] : source.stock,
                state = comboBox_state.SelectedIndex == 0 ? 1 : 0
            };
        }

        private static string text(float value)
        {
            // "R" with the invariant culture sends the float so that it parses back to the same
            // value, with "." as the decimal point; for example, 12.5f is sent as "12.5".
            return value.ToString("R", CultureInfo.InvariantCulture);
        }

        private void save(bool again)
        {
            GoodsItem g = read();
            if (g == null) return;
            string reply = WebDao.post(GlobalVar.weburl_goodspage, "正在保存数据，请稍候...", adding ? "insert-goods" : "update-goods",
                "number", g.number, "barcode", g.barcode, "name", g.name, "helpcode", g.helpcode, "format", g.format, "unit", g.unit,
                "gtnumber", g.gtnumber, "retailprice", text(g.retailprice), "tradeprice", text(g.tradeprice),
                "buying_price", text(g.buying_price), "cost_price", text(g.cost_price), "stock", text(g.stock), "state", g.state);
            // An insert counts as saved only when the reply is non-empty and all digits (the new
            // goods' number, such as "1024"); an update counts only when the reply is exactly
            // "success".
            bool saved = adding ? reply != null && reply.Length > 0 && reply.All(char.IsDigit) : reply == "success";
            if (!saved)
            {
                MessageBox.Show("保存商品失败?", "错误");
                return;
            }
            // Until now a new goods has the number copied from the empty source; the reply
            // replaces it.
            if (adding) g.number = reply;
            result = g;
            addAgain = again;
            // Setting DialogResult closes the modal form, with result and addAgain already set for
            // the caller.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The goods as saved (a new item), or null when nothing was saved.
        /// </summary>
        public GoodsItem getGoodItem()
        {
            // Null until save succeeds, for example after a cancel or a refused field.
            return result;
        }
    }
}
