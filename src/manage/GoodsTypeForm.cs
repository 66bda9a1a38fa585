using System.Collections.Generic;
using InventoryLib;

namespace InventoryWinPro.manage
{
    /// <summary>
    /// The goods categories (GlobalVar._goodsTypes, keyed by number).
    /// </summary>
    public class GoodsTypeForm : NameListForm
    {
        public GoodsTypeForm()
            : base("商品分类", "goodstype", () => GlobalVar._goodsTypes.ConvertAll(t => new KeyValuePair<string, string>(t.number, t.name)))
        {
        }
    }
}
