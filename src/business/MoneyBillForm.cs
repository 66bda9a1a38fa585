using System;
using System.Collections.Generic;
using System.Windows.Forms;
using InventoryLib;
using InventoryLib.dao;
using InventoryLib.utils.Structs;

namespace InventoryWinPro.business
{
    /// <summary>
    /// A customer or supplier with what it owes (a supplier: what it is owed).
    /// </summary>
    public class OwedItem : PartnerItem
    {
        public float owed;
    }

    /// <summary>
    /// 收款单 (customer) or 付款单 (supplier): money received from or paid to a partner, saved as a
    /// moneybill that moves the chosen account.
    /// </summary>
    public class MoneyBillForm : MoneyEntryForm
    {
        protected ComboBox comboBox_partner = new ComboBox();
        protected Label label_owed = new Label();
        protected DateTimePicker dateTimePicker1 = new DateTimePicker();
        private readonly bool customer;
        private readonly List<PartnerItem> partners;
        private readonly Dictionary<string, float> owed = new Dictionary<string, float>();

        /// <param name="customer">true: 收款单 of GlobalVar._customers; false: 付款单 of GlobalVar._suppliers</param>
        /// <param name="index">the partner chosen at first, -1 none</param>
        public MoneyBillForm(bool customer, int index)
        {
            this.customer = customer;
            partners = customer ? GlobalVar._customers : GlobalVar._suppliers;
            string word = customer ? "收" : "付";
            Text = word + "款单";
            comboBox_partner.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (PartnerItem p in partners)
            {
                comboBox_partner.Items.Add(p.name);
            }
            comboBox_partner.SelectedIndex = index < partners.Count ? index : -1;
            comboBox_partner.SelectedIndexChanged += (s, e) => showOwed();
            dateTimePicker1.Format = DateTimePickerFormat.Custom;
            dateTimePicker1.CustomFormat = "yyyy-MM-dd";
            layout(customer ? "客户：" : "供应商：", comboBox_partner, "应" + word + "金额：", label_owed, word + "款金额：", textBox_money,
                word + "款账户：", comboBox_account, "日期：", dateTimePicker1, "备注：", textBox_info);
            foreach (OwedItem it in queryOwed(customer) ?? new List<OwedItem>())
            {
                owed[it.number] = it.owed;
            }
            showOwed();
        }

        /// <summary>
        /// Every customer (supplier) with what it owes (is owed), or null when the query failed.
        /// </summary>
        public static List<OwedItem> queryOwed(bool customer)
        {
            List<OwedItem> items = WebDao.query<OwedItem>(GlobalVar.weburl_bill_page, "query-owed", "iscustomer", customer ? 1 : 0);
            if (items == null) MessageBox.Show("查询失败?", "错误");
            return items;
        }

        private void showOwed()
        {
            float money;
            int index = comboBox_partner.SelectedIndex;
            label_owed.Text = index >= 0 && owed.TryGetValue(partners[index].number, out money) ? "￥" + GlobalFunc.getF2(money) : "";
        }

        protected override bool save()
        {
            if (comboBox_partner.SelectedIndex < 0)
            {
                MessageBox.Show(customer ? "请选择客户?" : "请选择供应商?", "错误");
                return false;
            }
            float money = checkedMoney();
            if (money <= 0) return false;
            return saved(WebDao.post(GlobalVar.weburl_bill_page, "正在保存数据，请稍候...", "insert-moneybill", "iscustomer", customer ? 1 : 0,
                "partner", partners[comboBox_partner.SelectedIndex].number, "money", money, "accountid", accountId(),
                "businessman", GlobalVar._staff_phone, "dt", dateTimePicker1.Value.ToString("yyyy-MM-dd ") + DateTime.Now.ToString("HH:mm:ss"),
                "info", textBox_info.Text.Trim()));
        }
    }
}
