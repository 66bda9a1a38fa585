/*
 * Manages staff through RecordListForm, keyed by the staff number. The fields are name, optional
 * phone, password, two check boxes (enabled, may log in) that default to 1, and a set of right
 * flags. The grid shows number, name, phone, state and login permission. Rows are the synced
 * GlobalVar._workers, and cell turns the two 0/1 switches into words.
 */
using System.Collections.Generic;
using System.Linq;
using InventoryLib;
using InventoryLib.dialog;
using Newtonsoft.Json.Linq;

namespace InventoryWinPro.manage
{
    /// <summary>
    /// 员工管理: the staff number logs in; the rights are the Power flags, each labelled with the
    /// BackstageForm button it enables.
    /// </summary>
    public class WorkersForm : RecordListForm
    {
        /// <summary>
        /// The list alternates key and label: each even position is a right's key and the next one
        /// its label, e.g. goods then 商品管理. Keys and labels have to be added and removed in pairs
        /// to stay aligned.
        /// </summary>
        static readonly string[] powers = {
            "goods", "商品管理", "huiyuan", "会员", "customer", "客户管理", "supplier", "供应商管理", "unit", "单位",
            "settleaccount", "结算账户", "worker", "员工管理", "salebill", "销售单", "saleback", "销售退货单", "buybill", "进货单",
            "buyback", "进货退货单", "pandian", "盘点单", "salebillmanage", "销售单管理", "salebackmanage", "销售退货单管理",
            "buybillmanage", "进货单管理", "buybackmanage", "进货退货单管理", "pandianmanage", "盘点单管理", "receviable", "收款单",
            "receviablebills", "客户应收款", "payment", "付款单", "paymentbills", "供应商应付款", "dayshouzhi", "收支管理",
            "salereport", "销售报表", "buyreport", "进货报表", "jinyingzhuangkuang", "经营状况", "profitreport", "利润报表",
            "yejireport", "业绩报表", "moneywaterreport", "资金流水", "pos_salereport", "POS销售报表", "pos_jinyingzhuangkuang", "POS经营状况",
            "pos_yejireport", "POS业绩报表", "pos_shouyingreport", "POS收银报表", "systembaseinfo", "系统设置",
            "pospaytype", "前台收银支付方式", "poswork", "进入POS收银" };

        public WorkersForm()
            : base("员工", "worker", "number", true, new[] {
                new Field("number", "员工号", FieldKind.Key), new Field("name", "姓名"), new Field("tel", "电话", FieldKind.Optional),
                new Field("password", "登录密码", FieldKind.Password), new Field("state", "启用", FieldKind.Check, "1"),
                new Field("isoperator", "允许登录", FieldKind.Check, "1"), new Field("power", "权限", FieldKind.Flags) { flags = powers } },
                "number", "员工号", "name", "姓名", "tel", "电话", "state", "状态", "isoperator", "登录权限")
        {
        }

        /// <summary>
        /// The search text is not used; every synced worker becomes one JObject row.
        /// </summary>
        protected override List<JObject> items(string search)
        {
            return GlobalVar._workers.Select(JObject.FromObject).ToList();
        }

        protected override string cell(JObject row, string field)
        {
            // Only the value 1 counts as on; any other number shows as 停用 or 不允许. All other fields
            // use the base formatting.
            if (field == "state") return (int)row[field] == 1 ? "启用" : "停用";
            if (field == "isoperator") return (int)row[field] == 1 ? "允许" : "不允许";
            return base.cell(row, field);
        }
    }
}
