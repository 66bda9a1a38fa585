/*
 * Builds one sale or buy bill, or its return, as a grid of goods lines with count and price, and
 * posts it as save-salebill or save-buybill. The constructor fills the partner, worker and account
 * combos from the cached global lists, in the same order as those lists. It also places the header
 * and totals controls. The class overrides the base form's hooks: newRow and again shape grid
 * lines, recalc derives each line's amount and the money due, and save checks the inputs. save
 * then maps each combo's selected index back to its list entry before posting.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using InventoryLib;
using InventoryLib.dao;
using InventoryLib.utils.Structs;

namespace InventoryWinPro.business
{
    /// <summary>
    /// One sale or buy bill, or its return: partner, businessman, date, goods lines with count and
    /// price, rebate %, youhui, the money due and what is paid now from or into a settle account.
    /// Saved with save-salebill / save-buybill, which move stock and money.
    /// </summary>
    public class BillForm : GoodsLinesForm
    {
        /// <summary>
        /// Column indexes into the grid headers 数量, 单价 and 金额; COUNT and PRICE are also handed to
        /// the base form.
        /// </summary>
        private const int COUNT = 5, PRICE = 6, AMOUNT = 7;
        private readonly bool sale;
        private readonly int isback;
        private readonly List<PartnerItem> partners;
        private readonly List<string> workers = new List<string>();
        private ComboBox comboBox_partner = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private ComboBox comboBox_worker = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private DateTimePicker dateTimePicker1 = new DateTimePicker { Format = DateTimePickerFormat.Short };
        private Label label_goodsmoney = new Label();
        private TextBox textBox_rebate = new TextBox { Text = "100" };
        private TextBox textBox_youhui = new TextBox { Text = "0" };
        private Label label_money = new Label();
        private TextBox textBox_paymoney = new TextBox { Text = "0" };
        private ComboBox comboBox_account = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };

        /// <param name="sale">a sale (customer, retail price) or a buy (supplier, buying price)</param>
        /// <param name="isback">1 for the return bill</param>
        public BillForm(string title, bool sale, int isback)
            : base(title, 46, 84, new[] { "商品编号", "商品名称", "规格", "单位", "库存", "数量", "单价", "金额" }, COUNT, PRICE)
        {
            this.sale = sale;
            this.isback = isback;
            // The partner combo is filled from this list in order, so its selected index later
            // indexes partners directly.
            partners = sale ? GlobalVar._customers : GlobalVar._suppliers;
            put(comboBox_partner, sale ? "客户：" : "供应商：", 12, 12, 220);
            put(comboBox_worker, "经手人：", 320, 12, 140);
            put(dateTimePicker1, "日期：", 540, 12, 140);
            // The first totals row sits 82 pixels above the bottom of the client area and the
            // second one 38 pixels lower.
            int y = ClientSize.Height - 82;
            put(label_goodsmoney, "商品金额：", 12, y, 110);
            put(textBox_rebate, "折扣(%)：", 220, y, 70);
            put(textBox_youhui, "优惠：", 400, y, 90);
            put(label_money, isback == 1 ? "应退金额：" : sale ? "应收金额：" : "应付金额：", 560, y, 120);
            put(textBox_paymoney, isback == 1 ? "本次退款：" : sale ? "本次收款：" : "本次付款：", 12, y + 38, 110);
            put(comboBox_account, "结算账户：", 220, y + 38, 180);
            foreach (PartnerItem p in partners)
            {
                comboBox_partner.Items.Add(p.name);
            }
            // workers holds worker numbers parallel to the names in the combo. The current staff
            // member comes first, making index 0 the default.
            workers.Add(GlobalVar._staff_phone);
            // The other workers follow only if their state is 1, and the staff member's own number
            // is skipped so it is not listed twice.
            workers.AddRange(GlobalVar._workers.FindAll(w => w.state == 1 && w.number != GlobalVar._staff_phone).ConvertAll(w => w.number));
            foreach (string w in workers)
            {
                comboBox_worker.Items.Add(PlatformFunc.getWorkerName(w));
            }
            comboBox_worker.SelectedIndex = 0;
            foreach (AccountItem a in GlobalVar._settleAccounts)
            {
                comboBox_account.Items.Add(a.name);
            }
            // With no settle accounts the combo stays unselected and save sends accountid 0, which
            // it allows only when nothing is paid.
            if (comboBox_account.Items.Count > 0) comboBox_account.SelectedIndex = 0;
            textBox_rebate.TextChanged += (s, e) => changed();
            textBox_youhui.TextChanged += (s, e) => changed();
            // Runs once so the totals labels show zero before any line is added.
            changed();
        }

        protected override object[] newRow(GoodsItem g)
        {
            return new object[] { g.number, g.name, g.format, g.unit, GlobalFunc.getSmartF2(g.stock), "1",
                GlobalFunc.getSmartF2(sale ? g.retailprice : g.buying_price), "" };
        }

        protected override void again(DataGridViewRow row)
        {
            // Adding the same goods again raises its count by one; a count that number cannot read
            // counts as 0, so that cell becomes 1.
            row.Cells[COUNT].Value = GlobalFunc.getSmartF2((number(row.Cells[COUNT].Value) ?? 0) + 1);
        }

        /// <summary>
        /// money = goodsmoney × rebate / 100 − youhui; what is paid now follows it.
        /// </summary>
        protected override void recalc()
        {
            float goodsmoney = 0;
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // A count or price that number cannot read counts as 0, so such a line adds
                // nothing to goodsmoney.
                float amount = (number(row.Cells[COUNT].Value) ?? 0) * (number(row.Cells[PRICE].Value) ?? 0);
                row.Cells[AMOUNT].Value = GlobalFunc.getSmartF2(amount);
                goodsmoney += amount;
            }
            // Example: lines totalling 200 with rebate 90 and youhui 5 give 200 × 90 / 100 − 5 =
            // 175. An unreadable rebate counts as 100 and an unreadable youhui as 0.
            float money = goodsmoney * (number(textBox_rebate.Text) ?? 100) / 100 - (number(textBox_youhui.Text) ?? 0);
            label_goodsmoney.Text = GlobalFunc.getSmartF2(goodsmoney);
            label_money.Text = GlobalFunc.getSmartF2(money);
            // Every recalculation overwrites the paid box, so the payment defaults to the full
            // money due.
            textBox_paymoney.Text = GlobalFunc.getSmartF2(money);
        }

        protected override void save()
        {
            if (comboBox_partner.SelectedIndex < 0)
            {
                MessageBox.Show(sale ? "请选择客户" : "请选择供应商", Text);
                return;
            }
            List<ChooseItem> lines = readLines(COUNT, PRICE);
            if (lines == null) return;
            float? rebate = number(textBox_rebate.Text), youhui = number(textBox_youhui.Text), paymoney = number(textBox_paymoney.Text);
            if (rebate == null || youhui == null || paymoney == null)
            {
                MessageBox.Show("折扣、优惠和" + (isback == 1 ? "退款" : sale ? "收款" : "付款") + "金额须为数字", Text);
                return;
            }
            // A settle account is required only when a nonzero amount is paid or refunded.
            if (paymoney != 0 && comboBox_account.SelectedIndex < 0)
            {
                MessageBox.Show("请选择结算账户", Text);
                return;
            }
            int accountid = comboBox_account.SelectedIndex < 0 ? 0 : GlobalVar._settleAccounts[comboBox_account.SelectedIndex].id;
            // Keeps the chosen day but takes the time from the present clock.
            string dt = (dateTimePicker1.Value.Date + DateTime.Now.TimeOfDay).ToString("yyyy-MM-dd HH:mm:ss");
            if (saved(WebDao.post(GlobalVar.weburl_bill_page, "正在保存数据，请稍候...", sale ? "save-salebill" : "save-buybill",
                "isback", isback, sale ? "customernumber" : "suppliernumber", partners[comboBox_partner.SelectedIndex].number,
                "businessman", workers[comboBox_worker.SelectedIndex], "dt", dt, "goodslist", PlatformFunc.encodeGoodsToString(lines),
                "rebate", rebate, "youhui", youhui, "paymoney", paymoney, "accountid", accountid, "info", textBox_info.Text)))
            {
                // After a successful save the rebate and youhui go back to their defaults, and
                // their TextChanged handlers recalculate the totals.
                textBox_rebate.Text = "100";
                textBox_youhui.Text = "0";
            }
        }
    }
}
