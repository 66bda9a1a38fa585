/*
 * Member list. The base RecordListForm gets the table name, the key field, the editable fields
 * with their kinds and defaults, and the column header pairs. This class only supplies the search.
 */
using System.Collections.Generic;
using InventoryLib.dao;
using InventoryLib.dialog;
using Newtonsoft.Json.Linq;

namespace InventoryLib.huiyuan
{
    /// <summary>
    /// 会员: card number, name, phone, discount (percent), remark; searched on the server.
    /// </summary>
    public class HuiyuanForm : RecordListForm
    {
        public HuiyuanForm(bool choose)
            : base("会员", "member", "number", false, new[] {
                new Field("number", "会员卡号", FieldKind.Key), new Field("name", "姓名"), new Field("tel", "电话", FieldKind.Optional),
                new Field("rebate", "折扣(%)", FieldKind.Number, "100"), new Field("info", "备注", FieldKind.Optional) },
                "number", "会员卡号", "name", "姓名", "tel", "电话", "rebate", "折扣(%)", "info", "备注")
        {
        }

        protected override List<JObject> items(string search)
        {
            // The search text is posted as key with the query-members code, so filtering happens
            // on the server, not in the form.
            return WebDao.query<JObject>(GlobalVar.weburl_worker_page, "query-members", "key", search);
        }
    }
}
