/*
 * Lists the settle accounts through RecordListForm, keyed by id. The editable fields are the
 * account name, an opening amount entered as a number that defaults to 0, and an optional remark;
 * the grid also shows the current balance.
 */
using System.Collections.Generic;
using System.Linq;
using InventoryLib;
using InventoryLib.dialog;
using Newtonsoft.Json.Linq;

namespace InventoryWinPro.manage
{
    /// <summary>
    /// 结算账户: name, opening balance, remark, and the current balance the bills move.
    /// </summary>
    public class SettleAccountsForm : RecordListForm
    {
        public SettleAccountsForm()
            : base("结算账户", "settleaccount", "id", true, new[] {
                new Field("name", "账户名称"), new Field("startmoney", "期初金额", FieldKind.Number, "0"), new Field("info", "备注", FieldKind.Optional) },
                "name", "账户名称", "startmoney", "期初金额", "money", "当前余额", "info", "备注")
        {
        }

        /// <summary>
        /// The search text is not used; every synced account is turned into a JObject row.
        /// </summary>
        protected override List<JObject> items(string search)
        {
            return GlobalVar._settleAccounts.Select(JObject.FromObject).ToList();
        }
    }
}
