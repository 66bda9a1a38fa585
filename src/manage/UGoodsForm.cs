using System.Collections.Generic;
using InventoryLib.utils.Structs;

namespace InventoryWinPro.manage
{
    /// <summary>
    /// Edits a goods; getGoodItem returns a new item, the given one stays as it was.
    /// </summary>
    public class UGoodsForm : GoodsEditForm
    {
        public UGoodsForm(GoodsItem item, List<GTypeItem> types)
            : base("修改商品", item, types, types.FindIndex(t => t.number == item.gtnumber))
        {
        }
    }
}
